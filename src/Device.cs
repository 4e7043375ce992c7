/*
 * Declares static P/Invoke bindings to the native library named by DllFilePath, plus a few managed
 * wrappers. Every extern uses the Cdecl calling convention. Most externs are public and go
 * straight to native setters for amplitude, frequency, DC offset, leads, pacing and named
 * waveforms, plus firmware and licence entry points. The private externs that return an IntPtr or
 * take raw bytes are reached only through the public wrappers further down. The wrappers turn
 * native ANSI strings into managed strings and build a zero-terminated UTF-8 path.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MivoZa
{
    /// <summary>
    /// Progress of BurnFirmware, passed to it with Marshal.GetFunctionPointerForDelegate.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void BurnFirmwareCallback(UpdateFWState state, int percent);

    /// <summary>
    /// Holds no instance state: every member is static, so callers use the class only as a
    /// namespace for the native calls.
    /// </summary>
    public class Device
    {
        /// <summary>
        /// Every DllImport names this file, so the runtime resolves all entry points from this one
        /// module when each extern is first called.
        /// </summary>
        const string DllFilePath = "device.wtq";

        /// <summary>
        /// The native bool return is marshalled as a single byte (I1) rather than the default
        /// 4-byte BOOL. The callback goes across as a raw function pointer, so the caller must keep
        /// the delegate referenced for as long as native code may call it, or the garbage collector
        /// can collect it.
        /// </summary>
        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGInit")]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool Init([MarshalAs(UnmanagedType.FunctionPtr)] ConnectedCallback cb);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGFree")]
        public static extern void Free();

        /// <summary>
        /// Declared as returning IntPtr rather than string, so the marshaller does not try to free
        /// the native buffer. GetSerialNumber copies the text out.
        /// </summary>
        [DllImport(DllFilePath, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGGetSerialNumber")]
        private static extern IntPtr SECGGetSerialNumber();

        /// <summary>
        /// The native side fills hwInfo through the out parameter. The result is read as a one-byte
        /// bool, like Init.
        /// </summary>
        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGGetHWInformation")]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool GetHWInformation(out HW_INFORMATION hwInfo);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGResetAllLeadOff")]
        public static extern void ResetAllLeadOff();

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetSpecialWave251")]
        public static extern int SetSpecialWave251(SpecialWave251 waveform);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetSpecialWave227")]
        public static extern int SetSpecialWave227(SpecialWave227 waveform);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetAmplitude")]
        public static extern int SetAmplitude(double amplitude);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetFrequency")]
        public static extern int SetFrequency(double frequency);

        /// <summary>
        /// No MarshalAs is given here, so onOff crosses with default bool marshalling (4 bytes),
        /// unlike the I1 returns above.
        /// </summary>
        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetDCOffsetVariableMode")]
        public static extern int SetDCOffsetVariableMode(bool onOff);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetDCOffset")]
        public static extern int SetDCOffset(int dcOffset);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetOutputLead")]
        public static extern bool SetOutputLead(OutputLead lead, bool onOff);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetOutputFunction")]
        public static extern int SetOutputFunction(OutputFunction function);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetBaselineResetTest")]
        public static extern bool SetBaselineResetTest(BaselineReset baseline);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetInputImpedanceMode")]
        public static extern int SetInputImpedanceMode(bool onOff);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetANE20000Lead")]
        public static extern int SetANE20000Lead(int lead);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetECG2_27_Noise")]
        public static extern int SetECG2_27_Noise(ECG2_27_NoiseFreq_E freq, double amp);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetFrequencyScanSine")]
        public static extern int SetFrequencyScanSine(bool OnOff, double startFreq, double stopFreq, int duration);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetPulseWidth")]
        public static extern int SetPulseWidth(double width);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetDCOffsetCommonMode")]
        public static extern int SetDCOffsetCommonMode(bool OnOff);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetDynamicRangeTest")]
        public static extern int SetDynamicRangeTest(bool OnOff, bool UseTriangle, double amp, double freq);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetPacingPulseMode")]
        public static extern int SetPacingPulseMode(PacingPulseMode mode);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetPacingAmplitude")]
        public static extern int SetPacingAmplitude(double amplitude);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetPacingDuration")]
        public static extern int SetPacingDuration(double time);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetPacingRate")]
        public static extern int SetPacingRate(uint bpm);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetECG2_27_AAMIDriftTestAmplitude")]
        public static extern int SetECG2_27_AAMIDriftTestAmplitude(double amplitude);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetECG2_27_AAMIDriftTestFrequency")]
        public static extern int SetECG2_27_AAMIDriftTestFreq(double freq);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetECG2_27_AAMIDriftTest")]
        public static extern int SetECG2_27_AAMIDriftTest(bool enableDriftTest);

        /// <summary>
        /// Takes the path as raw bytes, so no string marshalling happens. The four ref ints are
        /// passed by pointer for the native code to fill with version fields. Call it through
        /// LoadFirmwareFile, which adds the terminating zero.
        /// </summary>
        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LoadFirmwareFile")]
        private static extern int LoadFirmwareFileUtf8(byte[] file, ref int majorVersion, ref int minorVersion, ref int buildVersion, ref int dateVersion);

        /// <summary>
        /// Takes a plain pointer. The caller builds it from a BurnFirmwareCallback with
        /// Marshal.GetFunctionPointerForDelegate and must keep that delegate alive until burning
        /// ends.
        /// </summary>
        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "BurnFirmware")]
        public static extern int BurnFirmware(IntPtr cb);

        [DllImport(DllFilePath, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl, EntryPoint = "GetHardwareID")]
        private static extern IntPtr GetHardwareID();

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "LicenceCheckFeature")]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool CheckLicenceFeature(int feature);

        /// <summary>
        /// The string is converted to an ANSI, zero-terminated buffer by the LPStr marshaller. size
        /// is passed separately as an int.
        /// </summary>
        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "WriteLicenseKey")]
        private static extern int WriteLicenseKey([MarshalAs(UnmanagedType.LPStr)]string data, int size);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetQRSDuration")]
        public static extern int SetQRSDuration(double time);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetTWave")]
        public static extern int SetTWave(double amplitude);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetOvershootAmplitude")]
        public static extern int SetOvershootAmplitude(double amplitude);

        [DllImport(DllFilePath, CallingConvention = CallingConvention.Cdecl, EntryPoint = "SECGSetOvershootTimeConstant")]
        public static extern int SetOvershootTimeConstant(UInt32 time);

        /// <summary>
        /// Sixteen waveform names, in a public static array that any caller can modify.
        /// </summary>
        public static string[] SpecialWave251 = {
        "CAL05000",
        "CAL10000",
        "CAL15000",
        "CAL20000",
        "CAL30000",
        "CAL50000",
        "CAL20002",
        "CAL20100",
        "CAL20110",
        "CAL20160",
        "CAL20200",
        "CAL20210",
        "CAL20260",
        "CAL20500",
        "CAL20502",
        "CAL40000"
        };

        /// <summary>
        /// Ten waveform names, held the same way as SpecialWave251 above.
        /// </summary>
        public static string[] SpecialWave227 = {
        "IEC227W_3A_A1",
        "IEC227W_3B_A2",
        "IEC227W_3C_A3",
        "IEC227W_3D_A4",
        "IEC227W_4A_B1",
        "IEC227W_4A_B1x2",
        "IEC227W_4A_B1d2",
        "IEC227W_4B_B2",
        "IEC227W_4B_B2x2",
        "IEC227W_4B_B2d2",
        };

        public static string GetSerialNumber()
        {
            // PtrToStringAnsi copies the native characters up to the first zero byte. It returns
            // null if the native call returns a null pointer.
            return Marshal.PtrToStringAnsi(SECGGetSerialNumber());
        }

        public static int LoadFirmwareFile(string file, ref int majorVersion, ref int minorVersion, ref int buildVersion, ref int dateVersion)
        {
            // A null file throws ArgumentNullException here, before any native call is made.
            byte[] axfBytes = Encoding.UTF8.GetBytes(file);
            // The new array is one byte longer than the encoding and is zero-initialised, so its
            // last byte is the terminator. Example: "a.bin" encodes to 5 bytes, giving a 6-byte
            // array ending in 0. A path with "é" needs 2 bytes for that character.
            byte[] bytes = new byte[axfBytes.Length + 1];
            Array.Copy(axfBytes, bytes, axfBytes.Length);
            return LoadFirmwareFileUtf8(bytes, ref majorVersion, ref minorVersion, ref buildVersion, ref dateVersion);
        }

        public static string _GetHardwareID()
        {
            // Same copy-out pattern as GetSerialNumber: null pointer gives null, otherwise the
            // text up to the first zero byte.
            return Marshal.PtrToStringAnsi(GetHardwareID());
        }

        public static int _WriteLicenseKey(string data)
        {
            // A null data throws NullReferenceException when data.Length is read. The length
            // passed is the UTF-16 character count of the managed string.
            return WriteLicenseKey(data, data.Length);
        }
    }
}
