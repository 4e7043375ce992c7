/*
 * Declares two enumerations. One is a set of feature flags, each a single bit, so several can be
 * combined in one uint. The other numbers ten standards from zero and ends in a Max count.
 */
namespace MivoZa
{
	public enum AssistantFeatureSECG_E : uint
	{
		None = 0,
		IEC60601_2_25 = 0x00000001,
		IEC60601_2_27 = 0x00000002,
		IEC60601_2_47 = 0x00000004,

		YY_1079_2008 = 0x00000008,
		YY_1139_2013 = 0x00000010,
		YY_0782_2010 = 0x00000020,
		YY_0885_2013 = 0x00000040,

		IEC60601_2_26_EEG = 0x00000200,

		SDK_Command_Log = 0x00002000,

		GB9706_225_2021 = 0x00004000,
		/// <summary>
		/// The premium values are out of numeric order, but each is still a distinct bit, so
		/// combining them is unaffected.
		/// </summary>
		GB9706_225_2021_premium = 0x00100000,
		GB9706_227_2021 = 0x00008000,
		GB9706_227_2021_premium = 0x01000000,
		YY9706_247_2021 = 0x00010000,
		YY9706_247_2021_premium = 0x00020000,

		Unknown_Feature = 0x40000000,
	}

	public enum StandardAssistant : int
	{
		GB_9706_225_2021 = 0,
		GB_9706_227_2021,
		IEC_60601_2_25_2011,
		IEC_60601_2_27_2011,
		IEC_60601_2_47_2012,
		YY_0782_2010,
		YY_0885_2013,
		YY_1079_2008,
		YY_1139_2013,
		YY_9706_247_2021,
		/// <summary>
		/// Equals 10, the number of standards listed above, because numbering starts at 0.
		/// </summary>
		Max,
	}

}
