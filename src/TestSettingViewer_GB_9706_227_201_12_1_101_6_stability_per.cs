/*
 * Holds one editable row of drift readings for the 10 mm/mV gain, taken at 1, 5, 30 and 60
 * minutes, plus a per-minute change rate, and judges them. When an edit ends, VerdictAll stores a
 * pass or fail as an int Tag on each judged cell and paints that cell black or red. SaveTestResult
 * writes the values and those Tags to XML. LoadTestResult refills the cells and recomputes the
 * Tags, and ClearAll resets values, Tags and colours. The cell Tags are the state these methods
 * share.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace MivoZa
{
    /// <summary>
    /// 12.1.101.6
    /// </summary>
    public partial class TestSettingViewer_GB_9706_227_201_12_1_101_6_stability_per : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Column indices of the reading cells; column 0 holds the read-only gain label.
        /// </summary>
        protected const int POSITION_1_MIN = 1;
        protected const int POSITION_5_MIN = 2;
        protected const int POSITION_30_MIN = 3;
        protected const int POSITION_60_MIN = 4;
        protected const int POSITION_EACH_MIN = 5;

        /// <summary>
        /// Values reported by Type: EachMin while the current cell sits in column 5, 60Min
        /// otherwise.
        /// </summary>
        const string TYPE_60_MIN = "60Min";
        const string TYPE_EACH_MIN = "EachMin";
        const int TYPE_EACH_MIN_COL_INDEX = 5;

        /// <summary>
        /// Pass limits: the per-minute change must not exceed 0.66 (%), and each later reading must
        /// stay within 1 of the 1 min reading.
        /// </summary>
        const double PASS_PER_MIN = 0.66;
        const int PASS_MM_RANGE = 1;

        private string currentType;

        public TestSettingViewer_GB_9706_227_201_12_1_101_6_stability_per()
        {
            InitializeComponent();
            // The grid's single row is added here, labelled in the read-only first column;
            // VerdictAll and ClearAll address row 0 directly.
            dataGridView.Rows.Add("10 mm/mV");
            dataGridView.CellEnter += onDataGridViewCellEnter;
            dataGridView.CellValidating += onDataGridViewCellValidating;
            dataGridView.CellEndEdit += onDataCellEndEdit;

            // Type reports 60Min until a cell is entered.
            currentType = TYPE_60_MIN;
        }

        public void RecalculateLayout()
        {
            // Sizes the control to the header plus every row plus 2 pixels, so it is tall enough
            // for the whole grid.
            int sumHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                sumHeight += row.Height;
            }

            this.Height = sumHeight + 2;
        }

        public string Type { get { return currentType; } }

        private void VerdictAll()
        {

            // The per-minute rate passes when it is at most 0.66: 0.5 gives black with Tag 1, and
            // 0.7 gives red with Tag 0. An empty cell keeps whatever colour and Tag it had, and
            // Double.Parse throws FormatException on text that isn't a number.
            DataGridViewCell eachMinCell = dataGridView[TYPE_EACH_MIN_COL_INDEX, 0];
            if (eachMinCell.Value != null && eachMinCell.Value.ToString() != "")
            {
                bool isPass = Double.Parse(eachMinCell.Value.ToString()) <= PASS_PER_MIN;
                eachMinCell.Style.ForeColor = isPass ? Color.Black : Color.Red;
                eachMinCell.Tag = isPass ? (Object)1 : (Object)0;
            }


            DataGridViewCell cell1 = dataGridView[POSITION_1_MIN, 0];

            // -1 marks a missing 1 min reading; while it is missing, the 5, 30 and 60 min cells
            // are all set to black with Tag 1.
            Double cell1Value = -1;
            if (cell1.Value != null && cell1.Value.ToString() != "")
            {
                cell1Value = Double.Parse(cell1.Value.ToString());
            }

            DataGridViewCell cell5 = dataGridView[POSITION_5_MIN, 0];
            if (cell1Value != -1 && cell5.Value != null && cell5.Value.ToString() != "")
            {

                Double cell5Value = Double.Parse(cell5.Value.ToString());
                // A later reading passes only if it lies inside two bands around the 1 min value:
                // 0.66 % per minute times the minutes since that reading (4 = 5 − 1), and ±1. With
                // a 1 min reading of 10: 10 × 0.66 × 0.01 × 4 = 0.264, so the 5 min value must lie
                // within 9.736–10.264, which is narrower than 9–11.
                Double maxDiffPercent = cell1Value * PASS_PER_MIN * 0.01 * 4;
                bool isInside = ((cell1Value) - maxDiffPercent <= cell5Value && cell5Value <= (cell1Value) + maxDiffPercent)
                                && ((cell1Value - PASS_MM_RANGE) <= (cell5Value)) && ((cell5Value) <= (cell1Value + PASS_MM_RANGE));
                cell5.Style.ForeColor = isInside ? Color.Black : Color.Red;
                cell5.Tag = isInside ? (Object)1 : (Object)0;
            }
            else
            {
                // Reached when either the 1 min or the 5 min value is empty; the cell then counts
                // as a pass.
                cell5.Style.ForeColor = Color.Black;
                cell5.Tag = (Object)1;
            }


            DataGridViewCell cell30 = dataGridView[POSITION_30_MIN, 0];
            if (cell1Value != -1 && cell30.Value != null && cell30.Value.ToString() != "")
            {

                Double cell30Value = Double.Parse(cell30.Value.ToString());
                // 29 minutes after the 1 min reading: with 10, the percent band is ±1.914
                // (8.086–11.914), so the ±1 band (9–11) decides.
                Double maxDiffPercent = cell1Value * PASS_PER_MIN * 0.01 * 29;
                bool isInside = ((cell1Value) - maxDiffPercent <= cell30Value && cell30Value <= (cell1Value) + maxDiffPercent)
                                && ((cell1Value - PASS_MM_RANGE) <= (cell30Value)) && ((cell30Value) <= (cell1Value + PASS_MM_RANGE));
                cell30.Style.ForeColor = isInside ? Color.Black : Color.Red;
                cell30.Tag = isInside ? (Object)1 : (Object)0;
            }
            else
            {
                cell30.Style.ForeColor = Color.Black;
                cell30.Tag = (Object)1;
            }

            DataGridViewCell cell60 = dataGridView[POSITION_60_MIN, 0];
            if (cell1Value != -1 && cell60.Value != null && cell60.Value.ToString() != "")
            {

                Double cell60Value = Double.Parse(cell60.Value.ToString());
                // 59 minutes: with 10, the percent band is ±3.894, so again the ±1 band decides.
                // Column 1 itself never gets a Tag or a colour here.
                Double maxDiffPercent = cell1Value * PASS_PER_MIN * 0.01 * 59;
                bool isInside = ((cell1Value) - maxDiffPercent <= cell60Value && cell60Value <= (cell1Value) + maxDiffPercent) 
                                && ((cell1Value - PASS_MM_RANGE) <= (cell60Value)) && ((cell60Value) <= (cell1Value + PASS_MM_RANGE));
                cell60.Style.ForeColor = isInside ? Color.Black : Color.Red;
                cell60.Tag = isInside ? (Object)1 : (Object)0;
            } else
            {
                cell60.Style.ForeColor = Color.Black;
                cell60.Tag = (Object)1;
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The controller builds the outer result node. This method nests a TestResult element
            // under it, holding a Columns list of every header, including the gain column, and a
            // Results list with one Result per row.
            XmlElement resultNode = controller.CreateTestResultNode(xmlDoc);
            XmlElement testResultNode = xmlDoc.CreateElement("TestResult");
            resultNode.AppendChild(testResultNode);

            XmlElement columnsNode = xmlDoc.CreateElement("Columns");
            for (int i = 0; i < dataGridView.ColumnCount; ++i)
            {
                XmlElement columnNode = xmlDoc.CreateElement("Column");
                columnNode.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                columnsNode.AppendChild(columnNode);
            }
            testResultNode.AppendChild(columnsNode);

            // Commits a cell still being edited, so its typed text is what gets saved.
            dataGridView.EndEdit();
            XmlElement resultsNode = xmlDoc.CreateElement("Results");
            for (int i = 0; i < dataGridView.RowCount; ++i)
            {
                XmlElement rowNode = xmlDoc.CreateElement("Result");
                // Each data cell k becomes attribute indexk, and a Tag adds verdictk as True for 1
                // or Fail otherwise. The Tag must be a boxed int for the cast to work, and null
                // cells are left out.
                rowNode.SetAttribute("name", dataGridView.Rows[i].Cells[0].Value.ToString());
                for (int k = 1; k < dataGridView.ColumnCount; ++k)
                {
                    DataGridViewCell cell = dataGridView.Rows[i].Cells[k];
                    if (cell.Value != null)
                    {
                        rowNode.SetAttribute("index" + k.ToString(), cell.Value.ToString());
                        if (cell.Tag != null)
                        {
                            rowNode.SetAttribute("verdict" + k.ToString(), ((int)cell.Tag) == 1 ? "True" : "Fail");
                        }
                    }
                }
                resultsNode.AppendChild(rowNode);
            }
            testResultNode.AppendChild(resultsNode);

            // The finished node is appended to xmlRoot, and the method returns true.
            xmlRoot.AppendChild(resultNode);

            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The path looks for TestResult as a direct child of xmlRoot, so the caller passes the
            // node that holds it, not the parent given to SaveTestResult.
            XmlNodeList xmlNodeList = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (xmlNodeList == null)
            {
                return true;
            }

            int i = 0;
            // Result elements fill grid rows in document order, so the document may hold no more
            // of them than the grid's single row.
            foreach (XmlElement row in xmlNodeList)
            {
                for (int k = 1; k < dataGridView.ColumnCount; ++k)
                {
                    DataGridViewCell cell = dataGridView.Rows[i].Cells[k];
                    row.GetAttribute("index" + k.ToString());
                    // GetAttribute returns an empty string for a missing attribute, so absent
                    // columns load as empty cells.
                    cell.Value = row.GetAttribute("index" + k.ToString());
                }
                ++i;
            }

            // Verdicts are recomputed from the loaded values; saved verdict attributes are not
            // read.
            VerdictAll();

            return true;
        }

        /// <summary>
        /// Clears values, Tags and colours.
        /// </summary>
        public void ClearAll()
        {
            // After this, a save writes empty index attributes and no verdicts, since the Tags are
            // gone.
            dataGridView.Rows[0].Cells[1].Value = "";
            dataGridView.Rows[0].Cells[2].Value = "";
            dataGridView.Rows[0].Cells[3].Value = "";
            dataGridView.Rows[0].Cells[4].Value = "";
            dataGridView.Rows[0].Cells[5].Value = "";
            for (int i = 1; i <= 5; i++)
            {
                dataGridView.Rows[0].Cells[i].Tag = null;
                dataGridView.Rows[0].Cells[i].Style.ForeColor = Color.Black;
            }
        }

        public void CheckLicense()
        {

        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {
                // Column 0 is read-only, so focus moves to column 1 of the same row. BeginInvoke
                // delays the move until the grid has finished its own cell change, because
                // DataGridView rejects setting CurrentCell from inside CellEnter.
                this.BeginInvoke((System.Action)delegate
                {
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                });
            }

            // Updates the value returned by Type from the column of the current cell.
            currentType = dataGridView.CurrentCell.ColumnIndex == TYPE_EACH_MIN_COL_INDEX ? TYPE_EACH_MIN : TYPE_60_MIN;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            sender.ValidateDataGridViewCellNonNegativeFloat(e, "");
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Each finished edit re-judges the whole row; with no current cell, nothing is
            // recomputed.
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            VerdictAll();
        }
    }
}
