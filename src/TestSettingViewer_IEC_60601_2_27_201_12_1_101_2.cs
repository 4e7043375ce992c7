/*
 * Adapts two inherited gain test viewers to English text and a new layout. The tri viewer replaces
 * the base viewer's row headers, label and button texts and first grid column header. It then
 * places the measure button below the full-scale label and passes each control row to
 * TurnWindowsControlGridLocation, anchored at that row's first control. The sine viewer adds
 * nothing and gets the same setup through the tri constructor.
 */
using System.Windows.Forms;

namespace MivoZa
{
    /// <summary>
    /// 增益特性检测。
    /// <br/>TII:2.E201.16.2.1
    /// </summary>
    public class TestSettingViewer_IEC_60601_2_27_201_12_1_101_2_sine : TestSettingViewer_IEC_60601_2_27_201_12_1_101_2_tri
    {
        /// <summary>
        /// The body is empty because the tri base constructor runs first and already gives this
        /// viewer its text and layout.
        /// </summary>
        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_2_sine()
        {}
    }

    /// <summary>
    /// 增益特性检测。
    /// <br/>TI:2.E201.16.2
    /// <br/>TII:2.E201.16.2.1
    /// </summary>
    public class TestSettingViewer_IEC_60601_2_27_201_12_1_101_2_tri : TestSettingViewer_GB_9706_227_201_12_1_101_2_tri
    {
        protected override string[] rowHeader => new[]
        {
            "80% full scale (Vref)",

            "+300 mV",
            "-300 mV",
        };

        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_2_tri()
        {
            labelFull.Text = "Full Scale (F):";
            labelFullTest.Text = "80% full scale peak to valley amplitude:";
            btnTest.Text = "Measure the 80% full scale";

            dataGridView.Columns[0].HeaderText = "DC Offset Voltage";
            // This overwrites the cell at column 0, row 0 with shorter text than the first
            // rowHeader entry.
            dataGridView[0, 0].Value = "80% full scale";

            btnTest.AutoSize = true;
            // The button sits 10 pixels below the label's bottom margin: a label at Y 20 with
            // height 15 and bottom margin 3 gives Y 48.
            btnTest.Location = new(labelFull.Location.X, labelFull.Location.Y + labelFull.Height + labelFull.Margin.Bottom + 10);

            TestSettingViewerExtensions.TurnWindowsControlGridLocation(
                new[]
                {
                    new Control[]
                    {
                        labelFull, numFullLen, labelFullUnit,
                    },
                },
                labelFull.Location, 1, 2);

            TestSettingViewerExtensions.TurnWindowsControlGridLocation(
                new[]
                {
                    new Control[]
                    {
                        btnTest, labelFullTest, numFullVol, labelFullTestUnit,
                    },
                },
                btnTest.Location, 1, 2);
        }
    }
}
