/*
 * Same upper-limit prompt and 200–500 range as the adult variant, but defaulting to 350.
 */
using System.Windows.Forms;

namespace MivoZa
{
    class TestSettingViewer_YY_1079_4_2_7_3_UpperBoundBaby : TestSettingViewer_YY_1079_4_2_7_3_LowerBound
    {
        public TestSettingViewer_YY_1079_4_2_7_3_UpperBoundBaby()
        {
            labelBPMBound.Text = "输入待测设备声称的最大报警限：";
            numBPM.Maximum = 500;
            numBPM.Minimum = 200;
            // Value is set last, so 350 already falls within the new range.
            numBPM.Value = 350;
        }
    }
}
