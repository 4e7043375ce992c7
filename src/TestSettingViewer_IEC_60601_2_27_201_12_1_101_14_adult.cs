/*
 * Keeps the GB adult screen as it is, except that the constructor swaps its three column headers
 * for English texts after the base sets them.
 */
namespace MivoZa
{
    /// <summary>
    /// The GB adult screen with English headers.
    /// </summary>
    public class TestSettingViewer_IEC_60601_2_27_201_12_1_101_14_adult : TestSettingViewer_GB_9706_227_201_12_1_101_14_adult
    {
        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_14_adult()
        {
            colHeader.HeaderText = "QRS Duration";
            colAmpLow.HeaderText = "0.5 mV Sync Pulse Delay (ms)";
            colAmpHigh.HeaderText = "5 mV Sync Pulse Delay (ms)";
        }
    }
}
