/*
 * Grid control for recording a displayed signal amplitude (mm) and a per-minute change rate (%)
 * for each gain, with a pass/fail verdict per entry and persistence to XML. The gain checkboxes
 * decide which grid columns can be edited: SetNotUseCell greys out and locks the unchecked ones,
 * and CheckCurrentCell moves the cursor off any locked or label cell. When an edit ends,
 * CalculateVerdict colours the cell and stores its verdict in the cell's Tag. SaveTestResult
 * writes the checkbox settings, the column headers, the values and the verdicts. LoadTestResult
 * restores the checkboxes first, so their change handler relocks the columns, and then restores
 * the values and recomputes each verdict. The gains array and checkboxList are both indexed by
 * grid column, and slot 0 stands for the label column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_227_201_12_1_101_6_stability_non : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Slot i holds the checkbox for grid column i; slot 0 stays null because column 0 holds
        /// the row labels.
        /// </summary>
        List<CheckBox> checkboxList;
        /// <summary>
        /// Gain in mm/mV for each grid column index; column 0 is the label column and gets 0.0.
        /// </summary>
        readonly double[] gains = { 0.0, 2.5, 5, 10, 20, 40, 50 };
        /// <summary>
        /// A change-rate entry (row 1) passes only when it is strictly below this value.
        /// </summary>
        const double PASS_EACH_MIN = 0.66;

        public TestSettingViewer_GB_9706_227_201_12_1_101_6_stability_non()
        {
            InitializeComponent();
            // The rows must be added before SetNotUseCell runs, because it styles every existing
            // row's cells.
            dataGridView.Rows.Add(new object[] { "显示信号幅度(mm)"});
            dataGridView.Rows.Add(new object[] { "每分钟变化率(%)"});
            checkboxList = new List<CheckBox>();
            checkboxList.Add(null);
            checkboxList.Add(checkBox2_5);
            checkboxList.Add(checkBox5);
            checkboxList.Add(checkBox10);
            checkboxList.Add(checkBox20);
            checkboxList.Add(checkBox40);
            checkboxList.Add(checkBox50);
            SetNotUseCell();
            EnableUI(true);
        }

        /// <summary>
        /// Sizes the control to fit exactly: the parameter panel, the column header row and every
        /// data row, plus 2 pixels.
        /// </summary>
        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }
            this.Height = panelParameter.Height + height + 2;
        }

        /// <summary>
        /// Lower limit for the current cell's column, -10% of its gain; for example the 20 mm/mV
        /// column gives -2.0. It is 0 when there is no current cell or when the label column is
        /// current.
        /// </summary>
        public double PassMin
        {
            get {
                if (dataGridView.CurrentCell == null) return 0.0;
                double gain = gains[dataGridView.CurrentCell.ColumnIndex];
                return gain * -0.1;
            }
        }

        /// <summary>
        /// Upper limit, the mirror of PassMin: +10% of the current column's gain, for example 50
        /// mm/mV gives 5.0.
        /// </summary>
        public double PassMax
        {
            get
            {
                if (dataGridView.CurrentCell == null) return 0.0;
                double gain = gains[dataGridView.CurrentCell.ColumnIndex];
                return gain * 0.1;
            }
        }

        /// <summary>
        /// Skips the null placeholder. The designer sets checkBox10 to AutoCheck false, so even
        /// when enabled here a click does not untick it.
        /// </summary>
        public void EnableUI(bool enable)
        {
            foreach (CheckBox check in checkboxList)
            {
                if (check == null) continue;
                check.Enabled = enable;
            }
        }

        /// <summary>
        /// Builds TestResult under the controller's node: Settings (the six checkboxes), Columns
        /// (every header text) and Results (one Result per row). The test case node is attached to
        /// xmlRoot only after it is complete.
        /// </summary>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement testCaseNode = controller.CreateTestResultNode(xmlDoc);
            XmlElement resultNode = xmlDoc.CreateElement("TestResult");
            testCaseNode.AppendChild(resultNode);

            // 添加测试设置
            Dictionary<string, string> dict = new Dictionary<string, string>(){
                {"check2_5", checkBox2_5.Checked.ToString()}, 
                {"check5", checkBox5.Checked.ToString()}, 
                {"check10", checkBox10.Checked.ToString()}, 
                {"check20", checkBox20.Checked.ToString()}, 
                {"check40", checkBox40.Checked.ToString()}, 
                {"check50", checkBox50.Checked.ToString()}
            };
            resultNode.AppendChild(controller.CreateSettingsNode(xmlDoc, dict));

            // 添加各列名称
            XmlElement columnsNode = xmlDoc.CreateElement("Columns");
            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                XmlElement column = xmlDoc.CreateElement("Column");
                column.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                columnsNode.AppendChild(column);
            }
            resultNode.AppendChild(columnsNode);

            // Commits a cell still being edited so that its typed value is written too.
            dataGridView.EndEdit();
            XmlElement resultsNode = xmlDoc.CreateElement("Results");
            for(int rowIndex = 0; rowIndex < dataGridView.RowCount; rowIndex++){
                XmlElement result = xmlDoc.CreateElement("Result");
                // Column 0 holds the row label, which becomes the Result name that identifies the
                // row.
                result.SetAttribute("name", dataGridView.Rows[rowIndex].Cells[0].Value.ToString());
                for (int colindex = 1; colindex < dataGridView.ColumnCount; colindex++)
                {
                    DataGridViewCell cell = dataGridView.Rows[rowIndex].Cells[colindex];
                    if (cell.ReadOnly)
                    {
                        // Locked (unchecked gain) cells are written as "--", which LoadTestResult
                        // skips on reload.
                        result.SetAttribute("index" + colindex.ToString(), "--");
                    }
                    else if(cell.Value != null)
                    {
                        result.SetAttribute("index" + colindex.ToString(), cell.Value.ToString());
                        if (cell.Tag != null)
                        {
                            // Tag 1 becomes "True" and Tag 0 becomes "Fail"; a cell never judged
                            // has no Tag and gets no verdict attribute.
                            result.SetAttribute("verdict" + colindex.ToString(), ((int)cell.Tag) == 1 ? "True" : "Fail");
                        }
                    }
                }
                resultsNode.AppendChild(result);
            }
            resultNode.AppendChild(resultsNode);

            xmlRoot.AppendChild(testCaseNode);
            return true;
        }

        /// <summary>
        /// Each checkbox is restored independently; a missing setting or one that is not a boolean
        /// leaves that box unchanged. Setting Checked raises onGainCheckedChanged, so the columns
        /// are relocked before any values arrive.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlNode resultNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"check2_5\"]");
            if (resultNode != null)
            {
                try
                {
                    checkBox2_5.Checked = Boolean.Parse(resultNode.InnerText);
                }
                catch (Exception) { }
            }
            resultNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"check5\"]");
            if (resultNode != null)
            {
                try
                {
                    checkBox5.Checked = Boolean.Parse(resultNode.InnerText);
                }
                catch (Exception) { }
            }
            resultNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"check10\"]");
            if (resultNode != null)
            {
                try
                {
                    checkBox10.Checked = Boolean.Parse(resultNode.InnerText);
                }
                catch (Exception) { }
            }
            resultNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"check20\"]");
            if (resultNode != null)
            {
                try
                {
                    checkBox20.Checked = Boolean.Parse(resultNode.InnerText);
                }
                catch (Exception) { }
            }
            resultNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"check40\"]");
            if (resultNode != null)
            {
                try
                {
                    checkBox40.Checked = Boolean.Parse(resultNode.InnerText);
                }
                catch (Exception) { }
            }
            resultNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"check50\"]");
            if (resultNode != null)
            {
                try
                {
                    checkBox50.Checked = Boolean.Parse(resultNode.InnerText);
                }
                catch (Exception) { }
            }
            // Result elements are matched to grid rows by their order, not by their name
            // attribute.
            XmlNodeList resultNodeList = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (resultNodeList == null)
            {
                return true;
            }
            int index = 0;
            foreach (XmlElement result in resultNodeList){
                for (int colindex = 1; colindex < dataGridView.ColumnCount; colindex++)
                {
                    DataGridViewCell cell = dataGridView.Rows[index].Cells[colindex];
                    // "--" marks a column that was locked when saved. A missing attribute returns
                    // "" instead, so the cell becomes empty and CalculateVerdict leaves its Tag
                    // and colour untouched.
                    if (result.GetAttribute("index" + colindex.ToString()) == "--") continue;
                    cell.Value = result.GetAttribute("index" + colindex.ToString());
                    // Saved verdict attributes are ignored; the verdict is recomputed from the
                    // value against the current rules.
                    CalculateVerdict(cell);
                }
                index++;
			}

            return true;
        }

        /// <summary>
        /// Empties every data cell and drops its verdict and red colour, but keeps the locked state
        /// and the column 0 labels.
        /// </summary>
        public void ClearAll()
        {
            dataGridView.EndEdit();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int colIndex = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // colIndex is only advanced on the first cell, so only column 0 is skipped.
                    if (colIndex == 0)
                    {
                        colIndex++;
                        continue;
                    }
                    cell.Value = "";
                    cell.Tag = null;
                    cell.Style.ForeColor = Color.Black;
                }
            }
            return;
        }

        /// <summary>
        /// Performs no licence check.
        /// </summary>
        public void CheckLicense()
        {
            return;
        }

        /// <summary>
        /// Checkbox i controls column i in every row: unchecked means read-only and grey, checked
        /// means editable and white.
        /// </summary>
        private void SetNotUseCell()
        {
            for (int i = 1; i < checkboxList.Count; i++)
            {
                CheckBox check = checkboxList[i];
                for (int rowIndex = 0; rowIndex < dataGridView.RowCount; rowIndex++)
                {
                    DataGridViewCell cell = dataGridView[i, rowIndex];
                    if (!check.Checked)
                    {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = Color.LightGray;
                        cell.Style.SelectionBackColor = Color.LightGray;
                        // The selection keeps the cell's own text colour, so a red fail stays
                        // visible while the cell is selected.
                        cell.Style.SelectionForeColor = cell.Style.ForeColor;
                    }
                    else
                    {
                        cell.ReadOnly = false;
                        cell.Style.BackColor = Color.White;
                        cell.Style.SelectionBackColor = SystemColors.Highlight;
                        cell.Style.SelectionForeColor = SystemColors.HighlightText;
                    }
                }
            }
        }

        /// <summary>
        /// Row 0 passes when the amplitude lies strictly inside ±10% of the column's gain. For
        /// example, at 10 mm/mV, 0.9 passes and 1.0 fails. Row 1 passes when the rate is below
        /// PASS_EACH_MIN, so 0.5 passes and 0.66 fails. An empty cell returns false without
        /// changing its Tag or colour.
        /// </summary>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            if (cell == null || cell.Value == null || cell.Value.ToString() == "")
            {
                return false;
            }

            double value = double.Parse(cell.Value.ToString());
            bool isPass;

            if (cell.RowIndex == 0)
            {
                double gain = gains[cell.ColumnIndex];
                isPass = (gain * -0.1 < value && value < gain * 0.1);
            }
            else
            {
                isPass = (value < PASS_EACH_MIN);
            }

            cell.Style.ForeColor = isPass ? Color.Black : Color.Red;
            // Tag 1 or 0 is what SaveTestResult turns into the verdict attribute.
            cell.Tag = isPass ? 1 : 0;
            return isPass;
        }

        /// <summary>
        /// When the current cell is missing, in the label column or locked, moves to the first
        /// editable column of the same row (row 0 when there is no current cell). Nothing happens
        /// if that row has no editable cell.
        /// </summary>
        private void CheckCurrentCell()
        {
            if (dataGridView.CurrentCell == null || 
                dataGridView.CurrentCell.ColumnIndex == 0 ||
                dataGridView.CurrentCell.ReadOnly)
            {
                int row = dataGridView.CurrentCell == null ? 0 : dataGridView.CurrentCell.RowIndex;
                for (int col = 0; col < dataGridView.ColumnCount; col++)
                {
                    if (!dataGridView[col, row].ReadOnly)
                    {
                        // The move is queued with BeginInvoke because setting CurrentCell while a
                        // cell event is still being handled is a reentrant call that WinForms
                        // rejects. The return right after keeps the captured col from changing.
                        this.BeginInvoke(new Action(() =>
                        {
                            dataGridView.CurrentCell = dataGridView[col, row];
                        }));
                        return;
                    }
                }
            }
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            CheckCurrentCell();
        }

        /// <summary>
        /// Judges the cell just left so its colour and Tag follow the new value.
        /// </summary>
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }
            CalculateVerdict(dataGridView.CurrentCell);
        }

        /// <summary>
        /// Relocks the columns first, then moves the cursor if its cell has just become read-only.
        /// </summary>
        private void onGainCheckedChanged(object sender, EventArgs e)
        {
            SetNotUseCell();
            CheckCurrentCell();
        }

        /// <summary>
        /// Passes validation to the shared non-negative float check, with an empty string as its
        /// third argument.
        /// </summary>
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }
    }
}
