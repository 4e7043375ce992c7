/*
 * Gives the inherited drift and filter test viewer English texts, a "Lead: " result title prefix
 * and a new layout. The constructor runs after the base one. It relabels the first column of each
 * result grid and evens out its column widths. It then places the measure button below the
 * full-scale label and passes the full-scale row and the voltage row to
 * TurnWindowsControlGridLocation, anchored at those controls' positions.
 */
using System.Windows.Forms;

namespace MivoZa
{
    /// <summary>
    /// Ecg 监护-漂移特性和滤波特性测试。
    /// <br/>TI:2.E201.16.3
    /// <br/>TII:2.E201.16.3.1
    /// </summary>
    public class TestSettingViewer_IEC_60601_2_27_201_12_1_101_3 : TestSettingViewer_GB_9706_227_201_12_1_101_3
    {
        protected override string ResultTitlePrefix => "Lead: ";

        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_3()
        {
            labelFull.Text = "Full Scale (F):";
            labelVolTest.Text = "80% full scale peak to valley amplitude:";
            btnTest.Text = "Measure the 80% full scale";

            foreach (var dgv in datatGridViewList)
            {
                dgv.Columns[0].HeaderText = "Frequency";
                for (var c = 0; c < dgv.ColumnCount; c++)
                {
                    // An equal FillWeight on every column makes fill-sized columns share the grid
                    // width evenly.
                    dgv.Columns[c].FillWeight = 1;
                }
            }

            btnTest.AutoSize = true;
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
                        btnTest, labelVolTest, numVol, labelVolUnit,
                    },
                },
                btnTest.Location, 1, 2);
        }
    }
}
