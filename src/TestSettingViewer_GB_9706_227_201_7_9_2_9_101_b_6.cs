/*
 * Records alarm onset times in a single row for six test signals: B1 and B2, each at normal,
 * double and half amplitude. UpdateColIndex captures the current cell's column as the running
 * column. SetTime and ClearTime then write to that column, and EnableUI(false) locks every other
 * data column. SaveTestResult and LoadTestResult move the row to and from XML as column headers
 * plus one indexk attribute per data cell, without judging any values.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_6 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// The column that SetTime, ClearTime and EnableUI treat as running; it starts at 1, the
        /// first B1 column.
        /// </summary>
        private int runColIndex = 1;

        public TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_6()
        {
            InitializeComponent();
            // Single row, labelled in the read-only first column; ClearAll works on row 0 only.
            dataGridView.Rows.Add("报警时间");

            dataGridView.CellEnter += onDataGridViewCellEnter;
            dataGridView.CellValidating += onDataGridViewCellValidating;
        }

        public void RecalculateLayout()
        {
            // Height is the header plus the rows plus 2 pixels, so the control fits its grid.
            int sumHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                sumHeight += row.Height;
            }

            this.Height = sumHeight + 2;
        }

        /// <summary>
        /// Column index of the current cell, read without a null check, so a current cell must
        /// exist; indices 1 to 6 are the six signal columns from left to right.
        /// </summary>
        public int HRType { get { return dataGridView.CurrentCell.ColumnIndex; } }

        public void EnableUI(bool enable)
        {
            // Column 0 is skipped, and a data cell stays editable if enable is true or it is the
            // running column. With runColIndex 3 and enable false, columns 1, 2, 4, 5 and 6 turn
            // grey and read-only while column 3 stays white.
            for (int i = 0; i < dataGridView.RowCount; ++i)
            {
                for (int k = 1; k < dataGridView.ColumnCount; ++k)
                {
                    EnableCell(dataGridView[k, i], enable || (k == runColIndex ? true : false));
                }
            }
        }

        private void EnableCell(DataGridViewCell cell, bool enable)
        {
            if (enable)
            {
                cell.ReadOnly = false;
                cell.Style.BackColor = System.Drawing.Color.White;
                cell.Style.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                cell.Style.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            }
            else
            {
                cell.ReadOnly = true;
                // Selection colours copy the locked look, so a selected locked cell shows no
                // highlight.
                cell.Style.BackColor = System.Drawing.Color.LightGray;
                cell.Style.SelectionBackColor = System.Drawing.Color.LightGray;
                cell.Style.SelectionForeColor = cell.Style.ForeColor;
            }
        }

        public void UpdateColIndex()
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            // The running column changes only here. Call this after the user picks a cell and
            // before SetTime or ClearTime, which otherwise keep writing to the previous column.
            runColIndex = dataGridView.CurrentCell.ColumnIndex;
        }

        public void ClearTime()
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            // The row comes from the current cell and the column from runColIndex, which can
            // differ from the current column.
            dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[runColIndex].Value = "";
        }

        /// <summary>
        /// Does nothing without a current cell.
        /// </summary>
        public void SetTime(double time)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            // Stores the double itself; it is turned into text with ToString when saved.
            dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[runColIndex].Value = time;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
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

            // Commits any pending edit before values are read.
            dataGridView.EndEdit();
            XmlElement resultsNode = xmlDoc.CreateElement("Results");
            for (int i = 0; i < dataGridView.RowCount; ++i)
            {
                XmlElement rowNode = xmlDoc.CreateElement("Result");
                rowNode.SetAttribute("name", dataGridView.Rows[i].Cells[0].Value.ToString());
                for (int k = 1; k < dataGridView.ColumnCount; ++k)
                {
                    DataGridViewCell cell = dataGridView.Rows[i].Cells[k];
                    if (cell.Value != null)
                    {
                        rowNode.SetAttribute("index" + k.ToString(), cell.Value.ToString());
                        if (cell.Tag != null)
                        {
                            // Verdicts are written only for cells holding a Tag, and the cast
                            // needs that Tag to be a boxed int.
                            rowNode.SetAttribute("verdict" + k.ToString(), ((int)cell.Tag) == 1 ? "True" : "Fail");
                        }
                    }
                }
                resultsNode.AppendChild(rowNode);
            }
            testResultNode.AppendChild(resultsNode);

            xmlRoot.AppendChild(resultNode);

            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Expects TestResult directly under xmlRoot. Result elements fill grid rows in order,
            // and missing attributes load as empty strings. Values come back as text, not doubles,
            // and no verdicts are restored.
            XmlNodeList xmlNodeList = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (xmlNodeList == null)
            {
                return true;
            }

            int i = 0;
            foreach (XmlElement row in xmlNodeList)
            {
                for (int k = 1; k < dataGridView.ColumnCount; ++k)
                {
                    DataGridViewCell cell = dataGridView.Rows[i].Cells[k];
                    row.GetAttribute("index" + k.ToString());
                    cell.Value = row.GetAttribute("index" + k.ToString());
                }
                ++i;
            }

            return true;
        }

        public void ClearAll()
        {
            // Cells are addressed by column name; the label column is left as it is.
            dataGridView.Rows[0].Cells["ColB1"].Value = "";
            dataGridView.Rows[0].Cells["ColB1_2"].Value = "";
            dataGridView.Rows[0].Cells["ColB1_half"].Value = "";
            dataGridView.Rows[0].Cells["ColB2"].Value = "";
            dataGridView.Rows[0].Cells["ColB2_2"].Value = "";
            dataGridView.Rows[0].Cells["ColB2_half"].Value = "";
        }

        public void CheckLicense()
        {

        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {
                // Entering the label column moves focus to column 1 only after the grid finishes
                // its cell change, because CurrentCell can't be set directly inside CellEnter.
                this.BeginInvoke((System.Action)delegate
                {
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                });
            }
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            sender.ValidateDataGridViewCellNonNegativeFloat(e, "");
        }
    }
}
