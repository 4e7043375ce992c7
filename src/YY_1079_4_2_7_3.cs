/*
 * Derives three settings forms from the lower-bound-60 form, each overriding the starting output
 * rate and the pass window.
 */
using System.Windows.Forms;

namespace MivoZa
{
    public class TestSettingViewer_YY_1079_4_2_7_3_UpperBound200 : TestSettingViewer_YY_1079_4_2_7_3_LowerBound60
    {
        public TestSettingViewer_YY_1079_4_2_7_3_UpperBound200()
        {
            // 175 lies just below the 180–220 pass window, which is 200 ±10%.
            numInitialBPM.Value = 175;
            pass_Max = 220;
            pass_Min = 180;
            labelInitialBPM.Text = "设定足够低的初始输出心率，不会引发待测设备报警：";
        }
    }

    public class TestSettingViewer_YY_1079_4_2_7_3_UpperBound120 : TestSettingViewer_YY_1079_4_2_7_3_LowerBound60
    {
        public TestSettingViewer_YY_1079_4_2_7_3_UpperBound120()
        {
            // 105 lies below the 108–132 pass window, which is 120 ±10%.
            numInitialBPM.Value = 105;
            pass_Max = 132;
            pass_Min = 108;
            labelInitialBPM.Text = "设定足够低的初始输出心率，不会引发待测设备报警：";
        }
    }
    public class TestSettingViewer_YY_1079_4_2_7_3_LowerBound30 : TestSettingViewer_YY_1079_4_2_7_3_LowerBound60
    {
        public TestSettingViewer_YY_1079_4_2_7_3_LowerBound30()
        {
            // 40 starts above the 25–35 window, and the inherited initial-rate prompt is kept.
            numInitialBPM.Value = 40;
            pass_Max = 35;
            pass_Min = 25;
        }
    }
}
