/*
 * Stand-in for the ECG simulator's driver device.wtq (the native library src/Device.cs
 * P/Invokes). No hardware: it exports the same 37 cdecl entry points, reports a connected
 * simulator with a fixed identity and keeps whatever it is told.
 *
 * Identity: serial "SECG50-STUB-0001", hardware id "STUB-HWID-0001", firmware 2.5 build 0
 * date 20240101 (HW_INFORMATION: six ints), hardware 1.3.
 *
 * Log: when the environment variable SECG_STUB_LOG names a file, every setter appends one line
 * "Name(args)" to it, Name as Device.cs's EntryPoint spells it, args in call order separated by
 * ',' with no spaces: ints, enums and bools as integers (bools 0/1), doubles as %g, the firmware
 * path as given; e.g. "SECGSetAmplitude(1.5)", "SECGSetOutputLead(0,1)",
 * "SECGResetAllLeadOff()", "LoadFirmwareFile(/tmp/fw.img)", "BurnFirmware(Erase,100)",
 * "WriteLicenseKey(64)" (the size only). Getters log nothing. Out-of-range values are kept and
 * logged.
 *
 * Licence: LicenceCheckFeature answers 0 for every feature and WriteLicenseKey refuses every key
 * (answers 1), always.
 *
 * Firmware image: a file whose first line is its version "major.minor[.build[.date]]" as
 * decimal integers (e.g. "2.6" or "2.6.3.20250101"); the rest of the file is ignored.
 * LoadFirmwareFile answers 0 and writes the version back, or -1 for a missing file or a first
 * line that does not start with "major.minor". BurnFirmware(cb) answers -1 when no image is
 * loaded; otherwise it calls cb once per UpdateFWState stage (Erase=1, WriteWord, ReadWord,
 * Update, WaitReconnect, BurnCompleted=6) with percent 100 and answers 0; from WaitReconnect
 * on, its firmware version is the image's version. The callback, as declared in src/Device.cs:
 *   [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
 *   public delegate void BurnFirmwareCallback(UpdateFWState state, int percent);
 *   C: void (*)(int state, int percent)
 *
 * Extra export for tests (not in Device.cs): StubSetConnected(int connected) calls the callback
 * kept by SECGInit with that value, so a test can make the stand-in report a disconnect.
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>

typedef void (*connected_cb)(int connected);
typedef void (*burn_cb)(int state, int percent);

typedef struct
{
    int fw_major, fw_minor, fw_build, fw_date, hw_major, hw_minor;
} hw_information;

static connected_cb kept_cb;
static hw_information info = { 2, 5, 0, 20240101, 1, 3 };
static int image_loaded;
static int image_version[4];

/* The values the setters were given. */
static struct
{
    int special_wave251, special_wave227, dc_offset_variable_mode, dc_offset, output_lead,
        output_lead_on, output_function, baseline, input_impedance_mode, ane20000_lead,
        noise_freq, scan_on, scan_duration, dc_offset_common_mode, dynamic_on, dynamic_triangle,
        pacing_mode, drift_test;
    unsigned int pacing_rate, overshoot_time;
    double amplitude, frequency, noise_amp, scan_start, scan_stop, pulse_width, dynamic_amp,
        dynamic_freq, pacing_amplitude, pacing_duration, drift_amplitude, drift_freq,
        qrs_duration, t_wave, overshoot_amplitude;
} kept;

static void log_line(const char *fmt, ...)
{
    const char *path = getenv("SECG_STUB_LOG");
    FILE *f;
    va_list ap;

    if (path == NULL || *path == '\0' || (f = fopen(path, "a")) == NULL)
        return;
    va_start(ap, fmt);
    vfprintf(f, fmt, ap);
    va_end(ap);
    fputc('\n', f);
    fclose(f);
}

unsigned char SECGInit(connected_cb cb)
{
    kept_cb = cb;
    if (kept_cb != NULL)
        kept_cb(1);
    return 1;
}

void SECGFree(void)
{
    kept_cb = NULL;
}

void StubSetConnected(int connected)
{
    if (kept_cb != NULL)
        kept_cb(connected);
}

const char *SECGGetSerialNumber(void)
{
    return "SECG50-STUB-0001";
}

const char *GetHardwareID(void)
{
    return "STUB-HWID-0001";
}

unsigned char SECGGetHWInformation(hw_information *hw)
{
    if (hw == NULL)
        return 0;
    *hw = info;
    return 1;
}

void SECGResetAllLeadOff(void)
{
    log_line("SECGResetAllLeadOff()");
}

int SECGSetSpecialWave251(int waveform)
{
    kept.special_wave251 = waveform;
    log_line("SECGSetSpecialWave251(%d)", waveform);
    return 0;
}

int SECGSetSpecialWave227(int waveform)
{
    kept.special_wave227 = waveform;
    log_line("SECGSetSpecialWave227(%d)", waveform);
    return 0;
}

int SECGSetAmplitude(double amplitude)
{
    kept.amplitude = amplitude;
    log_line("SECGSetAmplitude(%g)", amplitude);
    return 0;
}

int SECGSetFrequency(double frequency)
{
    kept.frequency = frequency;
    log_line("SECGSetFrequency(%g)", frequency);
    return 0;
}

int SECGSetDCOffsetVariableMode(int on_off)
{
    kept.dc_offset_variable_mode = on_off;
    log_line("SECGSetDCOffsetVariableMode(%d)", on_off);
    return 0;
}

int SECGSetDCOffset(int dc_offset)
{
    kept.dc_offset = dc_offset;
    log_line("SECGSetDCOffset(%d)", dc_offset);
    return 0;
}

/* Four-byte bool return (no I1 in Device.cs). */
int SECGSetOutputLead(int lead, int on_off)
{
    kept.output_lead = lead;
    kept.output_lead_on = on_off;
    log_line("SECGSetOutputLead(%d,%d)", lead, on_off);
    return 1;
}

int SECGSetOutputFunction(int function)
{
    kept.output_function = function;
    log_line("SECGSetOutputFunction(%d)", function);
    return 0;
}

/* Four-byte bool return. */
int SECGSetBaselineResetTest(int baseline)
{
    kept.baseline = baseline;
    log_line("SECGSetBaselineResetTest(%d)", baseline);
    return 1;
}

int SECGSetInputImpedanceMode(int on_off)
{
    kept.input_impedance_mode = on_off;
    log_line("SECGSetInputImpedanceMode(%d)", on_off);
    return 0;
}

int SECGSetANE20000Lead(int lead)
{
    kept.ane20000_lead = lead;
    log_line("SECGSetANE20000Lead(%d)", lead);
    return 0;
}

int SECGSetECG2_27_Noise(int freq, double amp)
{
    kept.noise_freq = freq;
    kept.noise_amp = amp;
    log_line("SECGSetECG2_27_Noise(%d,%g)", freq, amp);
    return 0;
}

int SECGSetFrequencyScanSine(int on_off, double start_freq, double stop_freq, int duration)
{
    kept.scan_on = on_off;
    kept.scan_start = start_freq;
    kept.scan_stop = stop_freq;
    kept.scan_duration = duration;
    log_line("SECGSetFrequencyScanSine(%d,%g,%g,%d)", on_off, start_freq, stop_freq, duration);
    return 0;
}

int SECGSetPulseWidth(double width)
{
    kept.pulse_width = width;
    log_line("SECGSetPulseWidth(%g)", width);
    return 0;
}

int SECGSetDCOffsetCommonMode(int on_off)
{
    kept.dc_offset_common_mode = on_off;
    log_line("SECGSetDCOffsetCommonMode(%d)", on_off);
    return 0;
}

int SECGSetDynamicRangeTest(int on_off, int use_triangle, double amp, double freq)
{
    kept.dynamic_on = on_off;
    kept.dynamic_triangle = use_triangle;
    kept.dynamic_amp = amp;
    kept.dynamic_freq = freq;
    log_line("SECGSetDynamicRangeTest(%d,%d,%g,%g)", on_off, use_triangle, amp, freq);
    return 0;
}

int SECGSetPacingPulseMode(int mode)
{
    kept.pacing_mode = mode;
    log_line("SECGSetPacingPulseMode(%d)", mode);
    return 0;
}

int SECGSetPacingAmplitude(double amplitude)
{
    kept.pacing_amplitude = amplitude;
    log_line("SECGSetPacingAmplitude(%g)", amplitude);
    return 0;
}

int SECGSetPacingDuration(double time)
{
    kept.pacing_duration = time;
    log_line("SECGSetPacingDuration(%g)", time);
    return 0;
}

int SECGSetPacingRate(unsigned int bpm)
{
    kept.pacing_rate = bpm;
    log_line("SECGSetPacingRate(%u)", bpm);
    return 0;
}

int SECGSetECG2_27_AAMIDriftTestAmplitude(double amplitude)
{
    kept.drift_amplitude = amplitude;
    log_line("SECGSetECG2_27_AAMIDriftTestAmplitude(%g)", amplitude);
    return 0;
}

int SECGSetECG2_27_AAMIDriftTestFrequency(double freq)
{
    kept.drift_freq = freq;
    log_line("SECGSetECG2_27_AAMIDriftTestFrequency(%g)", freq);
    return 0;
}

int SECGSetECG2_27_AAMIDriftTest(int enable)
{
    kept.drift_test = enable;
    log_line("SECGSetECG2_27_AAMIDriftTest(%d)", enable);
    return 0;
}

int SECGSetQRSDuration(double time)
{
    kept.qrs_duration = time;
    log_line("SECGSetQRSDuration(%g)", time);
    return 0;
}

int SECGSetTWave(double amplitude)
{
    kept.t_wave = amplitude;
    log_line("SECGSetTWave(%g)", amplitude);
    return 0;
}

int SECGSetOvershootAmplitude(double amplitude)
{
    kept.overshoot_amplitude = amplitude;
    log_line("SECGSetOvershootAmplitude(%g)", amplitude);
    return 0;
}

int SECGSetOvershootTimeConstant(unsigned int time)
{
    kept.overshoot_time = time;
    log_line("SECGSetOvershootTimeConstant(%u)", time);
    return 0;
}

int LoadFirmwareFile(const char *file, int *major, int *minor, int *build, int *date)
{
    FILE *f;
    int v[4] = { 0, 0, 0, 0 };
    int n;

    log_line("LoadFirmwareFile(%s)", file != NULL ? file : "");
    if (file == NULL || (f = fopen(file, "r")) == NULL)
        return -1;
    n = fscanf(f, "%d.%d.%d.%d", &v[0], &v[1], &v[2], &v[3]);
    fclose(f);
    if (n < 2)
        return -1;
    image_loaded = 1;
    for (n = 0; n < 4; n++)
        image_version[n] = v[n];
    *major = v[0];
    *minor = v[1];
    *build = v[2];
    *date = v[3];
    return 0;
}

int BurnFirmware(burn_cb cb)
{
    static const char *stages[] = { "Erase", "WriteWord", "ReadWord", "Update", "WaitReconnect",
                                    "BurnCompleted" };
    int i;

    if (!image_loaded)
        return -1;
    for (i = 0; i < 6; i++)
    {
        /* The new image runs from WaitReconnect on. */
        if (i == 4)
        {
            info.fw_major = image_version[0];
            info.fw_minor = image_version[1];
            info.fw_build = image_version[2];
            info.fw_date = image_version[3];
        }
        log_line("BurnFirmware(%s,100)", stages[i]);
        if (cb != NULL)
            cb(i + 1, 100);
    }
    return 0;
}

unsigned char LicenceCheckFeature(int feature)
{
    (void)feature;
    return 0;
}

int WriteLicenseKey(const char *data, int size)
{
    (void)data;
    log_line("WriteLicenseKey(%d)", size);
    return 1;
}
