/*
 * Records the heart rate displayed in a single grid cell and colours it by whether it falls in the
 * inclusive range 72 to 88. A numeric box sets the maximum T-wave amplitude. That amplitude is
 * saved as an extra setting next to the table and is read back before the table is loaded. After a
 * load, every cell is scored again, and any edit to a cell rescores it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_27_201_12_1_101_17 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Inclusive bounds: 72 and 88 pass, while 71.9 and 88.1 fail.
        /// </summary>
        private const double PASS_RANGE_MIN = 72;
        private const double PASS_RANGE_MAX = 88;

        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_17()
        {
            InitializeComponent();
            dataGridView.Rows.Add(new object[] { "Displayed Heart Rate" });
            EnableUI(true);

            dataGridView.CurrentCell = dataGridView.Rows[0].Cells[1];
        }

        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in this.dataGridView.Rows)
                height += row.Height;

            // The parameter panel is docked above the grid, so its height is added to the header
            // height and row heights.
            this.Height = panelParameter.Height + height + 2;
        }

        public double TAmplitude
        {
            get { return (double)numTAmp.Value; }
        }

        public double PassMin { get { return PASS_RANGE_MIN; } }
        public double PassMax { get { return PASS_RANGE_MAX; } }

        public void EnableUI(bool enable)
        {
            numTAmp.Enabled = enable;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeInt(sender, e, "");
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Stored under the key "TAmplitude", the same name that LoadTestResult searches for.
            Dictionary<string, string> extraInfo = new Dictionary<string, string>() { { "TAmplitude", TAmplitude.ToString() } };
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, extraInfo);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlNode tAmpNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"TAmplitude\"]");
            if (tAmpNode != null)
            {
                try
                {
                    // If the stored text does not parse or falls outside the box's range, the
                    // exception is swallowed and the current amplitude is kept.
                    numTAmp.Value = decimal.Parse(tAmpNode.InnerText);
                }
                catch (Exception) { }
            }

            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
                return false;

            // Restores the colour and Tag of each loaded cell. Column 0 and empty cells are
            // skipped inside CalculateVerdict.
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                    CalculateVerdict(cell);
            }

            return true;
        }

        public void ClearAll()
        {
            // Commits any edit in progress first, so the edit cannot write its value back after
            // the cell is cleared.
            dataGridView.EndEdit();

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                // Counts cells within the row so that the label cell at position 0 keeps its text.
                int i = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (i == 0)
                    {
                        i++;
                        continue;
                    }

                    cell.Value = "";
                    i++;
                }
            }
        }

        public void CheckLicense()
        {
            EnableUI(true);
        }

        private bool CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
                return false;

            // double.Parse throws if the stored text is not numeric, so the cell's contents must
            // already be a number.
            double value = double.Parse(cell.Value.ToString());
            bool pass = (PASS_RANGE_MIN <= value && value <= PASS_RANGE_MAX);

            // For example, 80 gives black with Tag 1 and returns true, while 90 gives red with Tag
            // 0 and returns false.
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;

            return pass;
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Not allow edit the header
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
                this.BeginInvoke(new Action(() => { dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1]; }));

            if (dataGridView.CurrentCell.ReadOnly)
            {
                // Also deferred: scans the same column from the top and moves to the first cell
                // that is not read-only.
                this.BeginInvoke(new Action(() =>
                {
                    for (int i = 0; i < dataGridView.RowCount; i++)
                        if (dataGridView[e.ColumnIndex, i].ReadOnly == false)
                        {
                            dataGridView.CurrentCell = dataGridView[e.ColumnIndex, i];
                            break;
                        }

                }));
            }
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
                return;

            CalculateVerdict(dataGridView.CurrentCell);
        }
    }
}
