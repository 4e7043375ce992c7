/*
 * A user control where the tester enters a measured time in the 50 Hz and 60 Hz cells of a one-row
 * grid and picks a test duration of 1 to 3 seconds. Edited cells are checked as non-negative
 * numbers, then colored and tagged pass or fail when editing ends or results are loaded. The
 * current grid column decides the BaselineMode given to the caller. Saving writes the wait time as
 * an extra "waitTime" setting beside the table; loading restores that setting first, then the
 * table, then recomputes every verdict.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_27_201_12_1_101_11 : UserControl, ITestSettingViewer
    {
        const int EMPTY_RESULT_COUNT = 2;
        const int COL_INDEX_50 = 1;
        /// <summary>
        /// Upper pass limit, inclusive: 3.0 passes and 3.01 fails.
        /// </summary>
        const double PASS_RANGE = 3;

        public double Amplitude
        {
            get
            {
                return (double)numAmplitude.Value;
            }
        }

        /// <summary>
        /// Gives "50" when no cell is current or the current cell is in column 1; any other column
        /// gives "60".
        /// </summary>
        public string BaselineMode
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return "50";
                }
                else if (dataGridView.CurrentCell.ColumnIndex == COL_INDEX_50)
                {
                    return "50";
                }
                else
                {
                    return "60";
                }
            }
        }

        public double WaitTime
        {
            get
            {
                return (double)numWaitTime.Value;
            }
        }

        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_11()
        {
            InitializeComponent();

            // The single row's first cell is its "Time" label. Making column 1 current afterwards
            // sets the 50 Hz baseline as the default.
            dataGridView.Rows.Add(new object[] { "Time" });
            dataGridView.CellEnter += onDataGridViewCellEnter;
            dataGridView.CellEndEdit += onDataCellEndEdit;
            dataGridView.CellValidating += onDataGridViewCellValidating;
            dataGridView.CurrentCell = dataGridView.Rows[0].Cells[COL_INDEX_50];

            // By default, wait time is editable.
            EnableUI(true);
        }

        /// <summary>
        /// Sizes the control so the grid shows every row without scrolling. For example, a 66-pixel
        /// panel, a 25-pixel header and one 24-pixel row give a height of 66 + 25 + 24 + 2 = 117.
        /// </summary>
        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }

            this.Height = panelSignal.Height + height + 2;
        }

        /// <summary>
        /// Only the duration box is toggled; the amplitude controls stay hidden.
        /// </summary>
        public void EnableUI(bool enable)
        {
            numWaitTime.Enabled = enable;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement testResultNode = controller.CreateTestResultNode(xmlDoc);
            XmlElement resultNode = xmlDoc.CreateElement("TestResult");
            testResultNode.AppendChild(resultNode);

            Dictionary<string, string> otherSettings = new Dictionary<string, string>();
            otherSettings["waitTime"] = numWaitTime.Value.ToString();

            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, otherSettings);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Load user settings. Skip if the user settings were missing (backward compartibility).
            XmlNode waitTimeNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"waitTime\"]");
            if (waitTimeNode != null)
            {
                try
                {
                    // Text that does not parse, or a value outside 1 to 3, throws here and is
                    // ignored, so the current duration is kept.
                    numWaitTime.Value = (decimal)double.Parse(waitTimeNode.InnerText);
                }
                catch (Exception) { }
            }

            // Load table.
            if (this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot) == false)
            {
                return false;
            }

            // Update verdicts.
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    CalculateVerdict(cell);
                }
            }

            return true;
        }

        public void ClearAll()
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (row.Cells == null)
                {
                    return;
                }

                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Column 0 holds the row label and is left as it is.
                    if (cell.ColumnIndex == 0)
                    {
                        continue;
                    }

                    // 黒に戻す.
                    cell.Style.ForeColor = Color.Black;

                    // Reset the verdict.
                    cell.Tag = TagVerdict.Pass;

                    // Clear the value.
                    cell.Value = "";
                }

            }
        }

        public void CheckLicense()
        {
            // Resets the hidden amplitude to 1 and re-enables the duration box.
            numAmplitude.Value = 1;

            EnableUI(true);
        }

        /// <summary>
        /// Returns 1 for a pass. It returns 0 for a fail, for column 0, for a null or blank value,
        /// and for zero. Values are parsed as doubles, relying on the validating handler to have
        /// rejected non-numeric text.
        /// </summary>
        private int CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0 || cell == null || cell.Value == null || cell.Value.ToString() == "")
            {
                return 0;
            }

            double value = double.Parse(cell.Value.ToString());

            // Zero counts as no measurement, so the cell's color and tag stay as ClearAll or an
            // earlier verdict left them.
            if (value == 0)
            {
                return 0;
            }

            bool isPass = value <= PASS_RANGE;
            if (cell != null)
            {
                // Red marks a value above the limit, and the tag carries the same verdict for
                // later use.
                cell.Style.ForeColor = isPass ? Color.Black : Color.Red;
                cell.Tag = isPass ? TagVerdict.Pass : TagVerdict.Fail;
            }

            if (isPass == false)
            {
                return 0;
            }

            return 1;
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            sender.DisableColumn0Selection(e, this);
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            sender.ValidateDataGridViewCellNonNegativeFloat(e, "");
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Abort if voltage is null.
            if (dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
            {
                return;
            }

            // Update verdict.
            CalculateVerdict(dataGridView.CurrentCell);
        }

        private void onAmpValueChanged(object sender, EventArgs e)
        {
        }
    }
}
