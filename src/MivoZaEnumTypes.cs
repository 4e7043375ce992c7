/*
 * Declares the enumerations for signal output settings: impedance, pacing, baseline, DC offset,
 * output lead and waveform. It also covers sub-choices of named special waveforms and noise
 * frequencies, and the steps of a firmware update. All but UpdateFWState start at zero.
 */
namespace MivoZa
{
    /// <summary>
    /// ON is zero, so an unset ImpedanceMode field defaults to ON.
    /// </summary>
    public enum ImpedanceMode { ON = 0, OFF = 1 };


    public enum PacingPulseMode { SinglePulse = 0, DoublePulse_150ms = 1, DoublePulse_250ms = 2 };
    public enum BaselineReset { BaselineOff, Baseline50, Baseline60, Baseline80, Baseline100 };

    public enum DCOffsetMode { Common, Differential };

    public enum OutputLead
    {
        /// <summary>
        /// Values run implicitly from RA at 0 to V6 at 8.
        /// </summary>
        RA = 0, LA, LL, V1, V2, V3, V4, V5, V6,
    }

    public enum OutputFunction
    {
        Off = 0,
        Sine = 1,
        Triangle,
        Square,
        RectanglePulse,
        TrianglePulse,

        Exponential,

        ECG2_27,
        IEC227W,
        IEC251W,
        JJG1041,
        JJG1041_HR,
        JJG_Hysteresis,
        ECG_File,       //ECG File
        Custom_ECG,
        YY1079_Ramp,
        IEC247W,

        ANE20000,

        /// <summary>
        /// This value is set explicitly, apart from the implicit run, which ends at 17 with
        /// ANE20000. Adding members above it leaves 10000 unchanged.
        /// </summary>
        YY1079DynamicRange = 10000,
    }

    public enum SpecialWave227
    {
        IEC227W_3A_A1,
        IEC227W_3B_A2,
        IEC227W_3C_A3,
        IEC227W_3D_A4,

        IEC227W_4A_B1,
        IEC227W_4A_B1x2,
        IEC227W_4A_B1d2,
        IEC227W_4B_B2,
        IEC227W_4B_B2x2,
        IEC227W_4B_B2d2,
    }
    public enum SpecialWave251
    {
        /// <summary>
        /// Numbering continues implicitly from 0, so CAL40000 is 15.
        /// </summary>
        CAL05000 = 0,
        CAL10000,
        CAL15000,
        CAL20000,
        CAL30000,
        CAL50000,

        CAL20002,
        CAL20100,
        CAL20110,
        CAL20160,
        CAL20200,
        CAL20210,
        CAL20260,
        CAL20500,
        CAL20502,
        CAL40000,
    }
    

    public enum ECG2_27_NoiseFreq_E
    {
        Noise_None = 0,
        Noise_50Hz,
        Noise_60Hz,
        Noise_100Hz,
        Noise_120Hz,
        Noise_150Hz,
        Noise_180Hz,
        Noise_200Hz,
        Noise_240Hz,
        Noise_White,
    }

    public enum UpdateFWState
    {
        /// <summary>
        /// Erase starts at 1, so a zero or default UpdateFWState matches no named step, and
        /// BurnCompleted is 6.
        /// </summary>
        Erase = 1,
        WriteWord,
        ReadWord,
        Update,
        WaitReconnect,
        BurnCompleted,
    }
}
