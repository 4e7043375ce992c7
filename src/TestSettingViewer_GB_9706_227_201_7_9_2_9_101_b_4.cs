/*
 * A single-row grid for entering one value per column and saving it to or loading it from XML. The
 * constructor adds the row whose read-only first cell holds its label, then wires three grid
 * events: entering that label cell moves focus to column 1, edits are validated, and a finished
 * edit recolours and tags the cell through CalculateVerdict. SaveTestResult writes the column
 * headers and each row's non-null values, plus a verdict from each cell's Tag. LoadTestResult puts
 * the attributes back into the cells in document order and re-runs CalculateVerdict on each one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /*
     GB 9706.227-2021
      201.7.9.2.9.101 b)4)
     */
    public partial class TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_4 : UserControl, ITestSettingViewer
    {
        public TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_4()
        {
            InitializeComponent();

            // The label in column 0 is written out as the Result "name" attribute by
            // SaveTestResult.
            dataGridView.Rows.Add(new object[]{"指示心率"});
            dataGridView.CellEnter += new DataGridViewCellEventHandler(onDataGridViewCellEnter);
            dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(onDataGridViewCellValidating);
            dataGridView.CellEndEdit += new DataGridViewCellEventHandler(onDataCellEndEdit);
        }

        /// <summary>
        /// Grid column indices of the four editable value columns; column 0 is the read-only label.
        /// </summary>
        private const int HR_POSITION_A1 = 1;
        private const int HR_POSITION_A2 = 2;
        private const int HR_POSITION_A3 = 3;
        private const int HR_POSITION_A4 = 4;

        /// <summary>
        /// Sizes the control to fit the header and every row, with 2 extra pixels; with one
        /// 24-pixel row the height becomes header height + 26.
        /// </summary>
        public void RecalculateLayout()
        {
            int rowsHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                rowsHeight += row.Height;
            }

            this.Height = rowsHeight + 2;
        }

        /// <summary>
        /// Gives the column index of the current cell, which for the value columns matches the
        /// HR_POSITION constants.
        /// </summary>
        public int HRType { get { return dataGridView.CurrentCell.ColumnIndex; } }

        /// <summary>
        /// The verdict is fixed at true here, so every cell passed in turns black and gets Tag 1;
        /// SaveTestResult reads that Tag.
        /// </summary>
        bool CalculateVerdict(DataGridViewCell cell)
        {
            bool verdict = true;

            cell.Style.ForeColor = (verdict) ? Color.Black : Color.Red;
            cell.Tag = (verdict) ? 1 : 0;

            return verdict;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The controller creates the item node; it is attached to xmlRoot only at the end.
            XmlElement testItemNode = controller.CreateTestResultNode(xmlDoc);

            XmlElement testResultNode = xmlDoc.CreateElement("TestResult");
            testItemNode.AppendChild(testResultNode);

            //COLUMNS
            XmlElement columnsNode = xmlDoc.CreateElement("Columns");
            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                XmlElement columnNode = xmlDoc.CreateElement("Column");
                columnNode.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                columnsNode.AppendChild(columnNode);
            }

            testResultNode.AppendChild(columnsNode);

            // Commits any edit still in progress so the cell values read below include it.
            dataGridView.EndEdit();
            XmlElement resultsNode = xmlDoc.CreateElement("Results");
            for(int row = 0; row < dataGridView.RowCount; row++)
            {
                XmlElement resultNode = xmlDoc.CreateElement("Result");
                resultNode.SetAttribute("name", dataGridView.Rows[row].Cells[0].Value.ToString());

                for (int col = 1; col < dataGridView.ColumnCount; col++)
                {
                    DataGridViewCell cell = dataGridView.Rows[row].Cells[col];

                    // A null cell writes neither attribute, but an empty string, as left by
                    // ClearAll, still writes an empty indexN.
                    if (cell.Value != null)
                    {
                        resultNode.SetAttribute("index" + col.ToString(), cell.Value.ToString());
                        if (cell.Tag != null)
                        {
                            // Tag 1 becomes "True" and any other int becomes "Fail".
                            resultNode.SetAttribute("verdict" + col.ToString(), 
                                ((int)cell.Tag == 1) ? "True" : "Fail");
                        }
                    }
                }

                resultsNode.AppendChild(resultNode);
            }

            testResultNode.AppendChild(resultsNode);

            xmlRoot.AppendChild(testItemNode);
            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The path is resolved relative to xmlRoot, so the caller must pass the node that
            // holds TestResult.
            XmlNodeList nodes = xmlRoot.SelectNodes("./TestResult/Results/Result");

            if (nodes == null)
            {
                return true;
            }
            
            int row = 0;
            // Result nodes fill grid rows in order, so there must be no more of them than the grid
            // has rows, which is one.
            foreach(XmlElement node in nodes)
            {
                for (int col = 1; col < dataGridView.ColumnCount; col++)
                {
                    DataGridViewCell cell = dataGridView.Rows[row].Cells[col];
                    string strIndex = node.GetAttribute("index" + col.ToString());


                    // GetAttribute returns an empty string when the attribute is missing, so
                    // unsaved columns load as empty.
                    cell.Value = node.GetAttribute("index" + col.ToString());

                    CalculateVerdict(cell);
                }
                row++;
            }

            return true;
        }

        /// <summary>
        /// Empties only the value cells; the label, the Tag and the colour stay as they were.
        /// </summary>
        public void ClearAll()
        {
            dataGridView.Rows[0].Cells[HR_POSITION_A1].Value = "";
            dataGridView.Rows[0].Cells[HR_POSITION_A2].Value = "";
            dataGridView.Rows[0].Cells[HR_POSITION_A3].Value = "";
            dataGridView.Rows[0].Cells[HR_POSITION_A4].Value = "";
        }

        void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            //用来处理当前被选择是第一列‘心率’的情况，需要自动跳动到下一列
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {
                // The move is deferred with BeginInvoke because setting CurrentCell while
                // CellEnter is still running is a reentrant call that the grid rejects.
                this.BeginInvoke(new Action(() =>
                {
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }
        }

        void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            sender.ValidateDataGridViewCellNonNegativeInt(e, "");
        }

        void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            // Uses the current cell, not the event's indices, and the guard above skips the update
            // when the grid has none.
            CalculateVerdict(dataGridView.CurrentCell);
        }
        
        /// <summary>
        /// Has no body, so calling it does nothing for this viewer.
        /// </summary>
        public void CheckLicense()
        {
        }

    }
}
