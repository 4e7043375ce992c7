/*
 * A user control that records measured lengths for two scan speeds and two cycle counts in a grid,
 * colours each entry black or red against fixed limits, and writes or reads the grid through XML.
 * The constructor adds the two speed rows, and the limit arrays and the text table depend on that
 * row order. Editing a cell, or loading a saved result, runs CalculateVerdict, which stores the
 * pass flag in the cell's Tag. SaveTestResult later reads that Tag to write a verdict attribute,
 * and ClearAll empties the measured cells and their flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_25_201_12_4_108_3_2_A : UserControl, ITestSettingViewer
    {
        const int SPEED_25_INDEX = 0;
        const int SPEED_50_INDEX = 1;

        /// <summary>
        /// Limits in mm for the 25 mm/s row, indexed by grid column minus one: element 0 serves the
        /// 10-cycle column and element 1 the 40-cycle column. The MIN and MAX arrays must keep the
        /// same length and order.
        /// </summary>
        double[] PASS_SPEED_25_MIN = new double[2] { 9.5f, 38f};
        double[] PASS_SPEED_25_MAX = new double[2] { 10.5f, 42f};


        /// <summary>
        /// Same layout for the 50 mm/s row, with each limit twice its 25 mm/s counterpart.
        /// </summary>
        double[] PASS_SPEED_50_MIN = new double[2] { 19f,76f};
        double[] PASS_SPEED_50_MAX = new double[2] { 21f,84f};

        public TestSettingViewer_IEC_60601_2_25_201_12_4_108_3_2_A()
        {
            InitializeComponent();

            // Row 0 must be 25 mm/s and row 1 50 mm/s, because CalculateVerdict picks its limits
            // by row index and TestString computes its table index from it.
            dataGridView.Rows.Add("25 mm/s");
            dataGridView.Rows.Add("50 mm/s");

            EnableUI(true);
        }

        public void RecalculateLayout()
        {
            // Sums the settings panel, the column header and each row, then adds 2 pixels. For
            // example, a 34 px panel, a 25 px header and two 24 px rows give 109.
            int height = this.panelSetting.Height + this.dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                height += row.Height;
            }
            this.Height = height + 2;
        }
        public void EnableUI(bool enable)
        {
            this.dataGridView.Enabled = enable;
        }

        public double Amplitude
        {
            get
            {
                // Converts the hidden numeric box's decimal to double through its text form; the
                // designer default is 0.5.
                return double.Parse(this.numAmp.Value.ToString());
            }
        }
        public string TestString
        {
            get
            {
                // With no selected cell there is nothing to index, so an empty string is returned.
                if (dataGridView.CurrentCell == null)
                    return "";

                string[] testStrings = new string[] {
                    "At speed of 25 mm/s, the distance occupied by 10 cycles should be between 9.5 mm ~ 10.5 mm.",
                    "At speed of 25 mm/s, the distance occupied by 40 cycles should be between 38 mm ~ 42 mm.",

                    "At speed of 50 mm/s, the distance occupied by 10 cycles should be between 19 mm ~ 21 mm.",
                    "At speed of 50 mm/s, the distance occupied by 40 cycles should be between 76 mm ~ 84 mm.",
                };
                // There are two strings per row, one for each measured column. For example, row 1,
                // column 2 gives 1*2 + 2 - 1 = 3, which is the 50 mm/s 40-cycle text.
                return testStrings[(this.dataGridView.CurrentCell.RowIndex * 2) + this.dataGridView.CurrentCell.ColumnIndex - 1];
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement xmlTestResult = controller.CreateTestResultNode(xmlDoc);
            XmlElement testRoot = xmlDoc.CreateElement("TestResult");
            xmlTestResult.AppendChild(testRoot);

            // The amplitude is the only setting written; it goes out as text through
            // controller.CreateSettingsNode.
            Dictionary<String, String> settingList = new Dictionary<string,string>()
            {
                {"amplitude", this.Amplitude.ToString()},
            };
            testRoot.AppendChild(controller.CreateSettingsNode(xmlDoc, settingList));

            // export column list
            XmlElement xmlColumns = xmlDoc.CreateElement("Columns");
            for (int i = 0; i < this.dataGridView.ColumnCount; i++)
            {
                XmlElement xmlColumn = xmlDoc.CreateElement("Column");
                xmlColumn.SetAttribute("name", this.dataGridView.Columns[i].HeaderText);
                xmlColumns.AppendChild(xmlColumn);
            }
            testRoot.AppendChild(xmlColumns);

            // Commits any cell still being edited so that its value is in the grid before the rows
            // are read.
            this.dataGridView.EndEdit();
            // export data grid table
            XmlElement xmlTestResults = xmlDoc.CreateElement("Results");
            for (int rows = 0; rows < this.dataGridView.RowCount; rows++)
            {
                XmlElement xmlResult = xmlDoc.CreateElement("Result");
                // Column 0 holds the speed label set in the constructor. Measured columns become
                // attributes index1 and index2, named by column position.
                xmlResult.SetAttribute("name", this.dataGridView.Rows[rows].Cells[0].Value.ToString());
                for (int columns = 1; columns < this.dataGridView.ColumnCount; columns++)
                {
                    DataGridViewCell cell = this.dataGridView.Rows[rows].Cells[columns];
                    // Cells cleared by ClearAll hold an empty string rather than null, so they are
                    // still written, with an empty value. The verdict attribute is added only once
                    // CalculateVerdict has set a Tag.
                    if (cell.Value != null)
                    {
                        xmlResult.SetAttribute("index" + columns.ToString(), cell.Value.ToString());
                        if (cell.Tag != null)
                        {
                            // A Tag of 1 is written as True and a Tag of 0 as Fail.
                            xmlResult.SetAttribute("verdict" + columns.ToString(), (int)cell.Tag == 1 ? "True" : "Fail");
                        }
                    }
                }
                xmlTestResults.AppendChild(xmlResult);
            }
            testRoot.AppendChild(xmlTestResults);

            xmlRoot.AppendChild(xmlTestResult);

            return true;
        }
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Result elements are matched to grid rows by their order, not by their name
            // attribute.
            XmlNodeList xmlTestResults = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (xmlTestResults == null)
                return true; // contingency

            int rows = 0;
            foreach (XmlElement xmlResult in xmlTestResults)
            {
                for (int columns = 1; columns < this.dataGridView.ColumnCount; columns++)
                {
                    DataGridViewCell cell = this.dataGridView.Rows[rows].Cells[columns];
                    // GetAttribute returns an empty string when the attribute is absent, and
                    // CalculateVerdict then leaves the cell's colour and Tag unchanged.
                    cell.Value = xmlResult.GetAttribute("index" + columns.ToString());

                    this.CalculateVerdict(cell);
                }
                rows++;
            }
            return true;
        }

        #region Private Methods
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            // Empty cells get no verdict and keep their Tag and colour.
            if (cell.Value == null || cell.Value.ToString() == "")
            {
                return false;
            }
            // The text is parsed with the current culture's number format.
            double value = double.Parse(cell.Value.ToString());

            // Column 1 maps to limit index 0 and column 2 to limit index 1.
            int index = cell.ColumnIndex - 1;
            bool isPass = false;
            // Any row other than 0 uses the 50 mm/s limits. For example, 41 in row 0, column 2
            // lies within 38..42 and passes, while 18.5 in row 1, column 1 is below 19 and fails.
            if (cell.RowIndex == 0) // 25mm / s
                isPass = (PASS_SPEED_25_MIN[index] <= value && value <= PASS_SPEED_25_MAX[index]);
            else
                isPass = (PASS_SPEED_50_MIN[index] <= value && value <= PASS_SPEED_50_MAX[index]);

            cell.Style.ForeColor = isPass ? Color.Black : Color.Red;
            // Tag holds 1 for pass and 0 for fail; SaveTestResult casts it to int to write the
            // verdict.
            cell.Tag = isPass ? 1 : 0;

            return isPass;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            sender.ValidateDataGridViewCellNonNegativeFloat(e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the read-only speed label, so focus moves to the first measured cell of
            // the same row. BeginInvoke defers the move until CellEnter has finished, because the
            // grid rejects a CurrentCell change made inside that event.
            if (e.ColumnIndex == 0 && e.RowIndex < this.dataGridView.Rows.Count)
            {
                this.BeginInvoke(new Action(() =>
                {
                    this.dataGridView.CurrentCell = this.dataGridView.Rows[e.RowIndex].Cells[1];

                }));
            }
        }
        #endregion

        /// <summary>
        /// convert display text of current cell to pass/fail result and store it to cell.Tag
        /// </summary>
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
                return;
            // The grid's current cell is, at this point, still the cell just edited.
            CalculateVerdict(dataGridView.CurrentCell);
        }

        public void ClearAll()
        {
            this.dataGridView.EndEdit();
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                int columnIndex = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // SPEED_25_INDEX is 0, so the first column with the speed labels is kept,
                    // while every other cell loses its value, its verdict Tag and its colour.
                    if (columnIndex != SPEED_25_INDEX)
                    {
                        cell.Value = "";
                        cell.Tag = null;
                        cell.Style.ForeColor = Color.Empty;
                    }
                    columnIndex++;
                }

            }
        }

        public void CheckLicense()
        {
            // Restores the default amplitude of 0.5 and re-enables the grid.
            this.numAmp.Value = 0.5M;
            this.EnableUI(true);
        }
    }
}
