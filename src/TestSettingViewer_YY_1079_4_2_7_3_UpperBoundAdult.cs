/*
 * Reuses the lower-bound settings form to ask for the device's claimed upper alarm limit.
 */
using System.Windows.Forms;

namespace MivoZa
{
    class TestSettingViewer_YY_1079_4_2_7_3_UpperBoundAdult : TestSettingViewer_YY_1079_4_2_7_3_LowerBound
    {
        public TestSettingViewer_YY_1079_4_2_7_3_UpperBoundAdult()
        {
            labelBPMBound.Text = "输入待测设备声称的最大报警限：";
            numBPM.Maximum = 500;
            numBPM.Minimum = 200;
            // Value is assigned after the range, so 300 already lies within 200–500.
            numBPM.Value = 300;
        }
    }
}
