/*
 * Shows a fixed grid of three rows (X heart rate, Y heart rate, response time) by two value
 * columns, next to a read-only label column. The current cell decides the run: TestItem reads its
 * row, while BPM, BPM1, BPM2 and BPMTarget read its column, and bpms is indexed by the same grid
 * positions. PreRun remembers the current cell, and PostRun writes the measured time back into it
 * only when that cell is on the response-time row. Saving, loading, clearing, cell validation and
 * column-0 selection handling go through helper methods called on the grid.
 */
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_YY_1079_4_1_2_1_f : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Weights for BPMTarget, which computes 0.37 * X + 0.63 * Y.
        /// </summary>
        private const double xWeight = 0.37;
        private const double yWeight = 0.63;

        readonly string[] rowHeaders = new string[] { "纪录显示心率 X", "纪录显示心率 Y", "心率变化响应时间 (s)" };
        /// <summary>
        /// Indexed [row, column] to match the grid. Column 0 is the label column and row 2 is the
        /// time row, and both hold zeros. Column 1 gives X = 80 and Y = 120; column 2 gives X = 80
        /// and Y = 40.
        /// </summary>
        readonly int[,] bpms = new int[,] { { 0, 80, 80 }, { 0, 120, 40 }, { 0, 0, 0 } };

        DataGridViewCell runningCell = null;

        public TestSettingViewer_YY_1079_4_1_2_1_f()
        {
            InitializeComponent();
            foreach (var str in rowHeaders)
            {
                dataGridView.Rows.Add(new object[] { str });
            }
        }

        public void RecalculateLayout()
        {
            var rows = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                rows += row.Height;
            }
            Height = rows + 2;
        }

        #region ITestSettingViewer

        public string TestItem
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return "";
                }
                // Rows 0 and 1 mean a heart-rate measurement, and any other row means a time
                // measurement.
                return (dataGridView.CurrentCell.RowIndex < 2) ? "measureBPM" : "measureTime";
            }
        }


        public int BPM
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return 0;
                }
                return bpms[dataGridView.CurrentCell.RowIndex, dataGridView.CurrentCell.ColumnIndex];
            }
        }

        public int BPM1
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return 0;
                }
                // BPM1 and BPM2 always take the X and Y rows of the current column, whichever row
                // is selected.
                return bpms[0, dataGridView.CurrentCell.ColumnIndex];
            }
        }

        public int BPM2
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return 0;
                }
                return bpms[1, dataGridView.CurrentCell.ColumnIndex];
            }
        }

        public string BPMTarget
        {
            get
            {
                // With no current cell, or when X or Y is blank in the current column, the formula
                // text is returned instead of a number. It is formatted with the current culture.
                string result = $"{xWeight}X + {yWeight}Y";
                if (dataGridView.CurrentCell == null)
                {
                    return result;
                }
                int index = dataGridView.CurrentCell.ColumnIndex;
                if (dataGridView[index, 0].Value == null || dataGridView[index, 0].Value.ToString() == "" ||
                    dataGridView[index, 1].Value == null || dataGridView[index, 1].Value.ToString() == "")
                {
                    return result;
                }
                var a = double.Parse(dataGridView[index, 0].Value.ToString());
                var b = double.Parse(dataGridView[index, 1].Value.ToString());
                // Example: X = 80, Y = 120 gives 29.6 + 75.6 = 105.2, and the int cast truncates
                // it to 105. double.Parse throws if a cell holds text that is not a number.
                return ((int)(xWeight * a + yWeight * b)).ToString();
            }
        }

        public void PreRun()
        {
            // Saves the cell now, so the result lands there even if the selection moves before
            // PostRun.
            runningCell = dataGridView.CurrentCell;
        }

        public void PostRun(double time)
        {
            if (runningCell == null)
            {
                return;
            }

            // Only the response-time row takes the time, and heart-rate cells stay as they are.
            // runningCell is cleared either way, so a repeated PostRun does nothing.
            if (runningCell.RowIndex == 2)
            {
                runningCell.Value = time;
            }
            runningCell = null;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot);
        }

        public void ClearAll()
        {
            dataGridView.ClearTestResultTable1();
        }

        public void CheckLicense()
        {
        }
        #endregion

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            (sender as DataGridView).ValidateDataGridViewCellDouble(e);
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            (sender as DataGridView).DisableColumn0Selection(e, this);
        }
    }
}
