/*
 * Shows a two-row grid where the user enters a baseline offset in mV and a slope in mV/s, colours
 * each value black or red against fixed pass limits, and writes the values to or reads them from
 * XML test results. On CellEndEdit, CalculateVerdict stores the outcome in the cell's Tag as 1 or
 * 0, and SaveTestResult later turns that Tag into a verdict attribute. LoadTestResult runs the
 * same verdict on loaded values. ClearAll wipes values, Tags and colours from every column except
 * the label column.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_2 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Inclusive upper pass limit for the offset row: 0.08 passes, while 0.15 turns the cell
        /// red.
        /// </summary>
        private const double PASS_OFFSET = 0.1;
        /// <summary>
        /// Inclusive upper pass limit for every row other than the offset row, which in this grid
        /// is the slope row.
        /// </summary>
        private const double PASS_SLOPE = 0.3;

        /// <summary>
        /// These row positions follow the order in which the constructor adds the rows, and
        /// CalculateVerdict relies on row 0 being the offset.
        /// </summary>
        private const int OFFSET_ROW_INDEX = 0;
        private const int SLOPE_ROW_INDEX = 1;

        #region Constructors

        public TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_2()
        {
            InitializeComponent();

            // Only the label cell is filled here; the value cell stays null until edited, so
            // SaveTestResult writes no attribute for it.
            dataGridView.Rows.Add(new object[] {"Baseline Offset(mV)" });
            dataGridView.Rows.Add(new object[] { "Slope(mV/s)" });
        }

        #endregion

        #region Override/IAction Members

        public void RecalculateLayout()
        {
            // Sizes the control to fit the grid exactly: with a 25-pixel header and two 24-pixel
            // rows, the height becomes 25 + 48 + 2 = 75.
            int rowHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow dgvRow in dataGridView.Rows)
            {
                rowHeight += dgvRow.Height;
            }
            Height = rowHeight + 2;
        }

        public void EnableUI(bool enable)
        {
            dataGridView.Enabled = enable;
        }

        // Cell Value检查
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Hands validation to the shared cell validator; CalculateVerdict later parses
            // whatever value is accepted with double.Parse.
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "" );
        }


        #endregion

        #region CheckLicense

        public void CheckLicense()
        {
        }

        #endregion

        #region Save/Load XML
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The controller supplies the outer result element, which is attached to xmlRoot only
            // after all of its children are built.
            XmlElement xmlResult = controller.CreateTestResultNode(xmlDoc);

            XmlElement xmlTestResult = xmlDoc.CreateElement("TestResult");
            xmlResult.AppendChild(xmlTestResult);

            XmlElement xmlColums = xmlDoc.CreateElement("Columns");
            for (int i = 0; i < dataGridView.ColumnCount; ++i)
            {
                XmlElement xmlColum = xmlDoc.CreateElement("Column");
                xmlColum.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                xmlColums.AppendChild(xmlColum);
            }
            xmlTestResult.AppendChild(xmlColums);

            // Save Data
            dataGridView.EndEdit();
            // The EndEdit call just above commits any value still being typed, so that value is
            // included in the saved rows.
            XmlElement xmlTestResults = xmlDoc.CreateElement("Results");
            for (int r = 0; r < dataGridView.RowCount; ++r)
            {
                XmlElement xmlTestResultRow = xmlDoc.CreateElement("Result");
                // The row label from column 0 becomes the name attribute, and each value column c
                // writes an attribute named indexc, for example index1.
                xmlTestResultRow.SetAttribute("name", dataGridView.Rows[r].Cells[0].Value.ToString());

                for (int c = 1; c < dataGridView.ColumnCount; ++c)
                {
                    DataGridViewCell cell = dataGridView.Rows[r].Cells[c];
                    if (cell.Value == null) // 空值，不保存数据
                        continue;
                    xmlTestResultRow.SetAttribute("index" + c.ToString(), cell.Value.ToString());

                    // 判定信息
                    if (cell.Tag != null)
                    {
                        // Only CalculateVerdict sets this Tag, to 1 for pass and 0 for fail, so a
                        // cell that was never judged writes no verdict attribute.
                        xmlTestResultRow.SetAttribute("verdict" + c.ToString(), ((int)cell.Tag == 1) ? "True" : "Fail");
                    }
                }
                xmlTestResults.AppendChild(xmlTestResultRow);
            }
            xmlTestResult.AppendChild(xmlTestResults);

            xmlRoot.AppendChild(xmlResult);
            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Result elements are matched to grid rows by position, not by their name attribute:
            // the first fills row 0 and the second fills row 1.
            XmlNodeList nodes = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (nodes == null)
                return true;

            int r = 0;
            foreach (XmlElement element in nodes)
            {
                for (int c = 1; c < dataGridView.ColumnCount; ++c)
                {
                    DataGridViewCell cell = dataGridView.Rows[r].Cells[c];
                    string attr = element.GetAttribute("index" + c.ToString());
                    // GetAttribute returns an empty string for a missing attribute, so an unsaved
                    // cell loads as blank and CalculateVerdict leaves its colour and Tag
                    // unchanged.
                    cell.Value = element.GetAttribute("index" + c.ToString());

                    CalculateVerdict(cell);
                }
                ++r;
            }
            return true;
        }

        #endregion

        #region Clear All
        public void ClearAll()
        {
            dataGridView.EndEdit();
            foreach (DataGridViewRow dgvRow in dataGridView.Rows)
            {
                int col = 0; // 0列是 Header 不清除
                foreach (DataGridViewCell dgvCell in dgvRow.Cells)
                {
                    if (col != 0 )
                    {
                        // Clearing the Tag removes the verdict, so a later save writes no verdict
                        // attribute for this cell.
                        dgvCell.Value = "";
                        dgvCell.Tag = null;
                        dgvCell.Style.ForeColor = Color.Black;
                    }
                    ++col;
                }
            }
        }

     
        #endregion

        #region Verdict
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            // Blank cells get no verdict and keep their previous colour and Tag.
            if ( cell.Value == null || cell.Value.ToString() == "" )
            {
                return false;
            }

            double val = double.Parse(cell.Value.ToString());
            bool ok = false;
            // Row 0 is judged against the offset limit and any other row against the slope limit;
            // for example, a slope of 0.3 passes and 0.31 fails.
            if ( cell.RowIndex == OFFSET_ROW_INDEX )
            {
                ok = val <= PASS_OFFSET;
            }
            else
            {
                ok = val <= PASS_SLOPE;
            }
            cell.Style.ForeColor = ok ? Color.Black : Color.Red;
            // SaveTestResult reads this Tag and writes True for 1 and Fail for any other value.
            cell.Tag = ok ? 1 : 0;
            return ok;
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // 是否是第一列
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {
                // 将Focus位置到，该行的第二列
                this.BeginInvoke(new Action(() =>
                {
                    // The move is deferred with BeginInvoke because changing CurrentCell inside
                    // the grid's own CellEnter event is a reentrant call the grid rejects; focus
                    // leaves the read-only label for the value cell of the same row.
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }

        }


        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The current cell is the one whose edit just ended, so it is the cell that gets
            // judged.
            if (dataGridView.CurrentCell == null)
                return;
            this.CalculateVerdict(dataGridView.CurrentCell);
        }
        #endregion
    }
}
