/*
 * Same viewer as the analogy base, except the rows are labelled with four amplitudes, 0.5 mV to 10
 * mV.
 */
using System.Windows.Forms;

namespace MivoZa
{
    public class TestSettingViewer_IEC_60601_2_47_201_12_4_4_101_digital : TestSettingViewer_IEC_60601_2_47_201_12_4_4_101_analogy
    {
        protected override string[] rowHeader
        {
            get
            {
                return new string[] { "0.5 mV", "1 mV", "2 mV", "10 mV" };
            }
        }
    }
}
