/*
 * Edits the settings and manual results for a lead-by-lead test. Four combo boxes pick a start
 * voltage, end voltage, voltage step and time step. A grid has one column per lead, with a numeric
 * row and a Pass/Fail row. Callers read the lead names, test item and parsed settings from the
 * properties, and call PreRun and PostRun around a run to lock and unlock the settings. Grid edits
 * go through CellValidating, which checks row 0 as a number, and then CellEndEdit, which recolours
 * verdict cells through CalculateVerdict.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_YY_1079_4_2_8_1_b : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Fill weights for column 0 versus each lead column. With nine lead columns, the label
        /// column gets 5/14 of the grid width and each lead gets 1/14.
        /// </summary>
        private const float col_0_Weight = 5f;
        private const float col_n_Weight = 1f;
        /// <summary>
        /// The lead arrays are indexed by grid column, so they must keep the same length and order
        /// as colHeader. Index 0 is the label column and maps to an empty string.
        /// </summary>
        readonly string[] colHeader = { "", "RA(R)", "LA(L)", "LL(F)", "C1", "C2", "C3", "C4", "C5", "C6" };
        readonly string[] outputLeads = { "", "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        readonly string[] measureLeads = { "", "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };
        /// <summary>
        /// Row 0 takes a numeric entry. The last row gets Pass/Fail combo cells in
        /// InitializeDataGridView.
        /// </summary>
        readonly string[] rowHeaders = { "直流偏压为零 (Vref)", "是否具有过载或饱和的合适的指示" };
        /// <summary>
        /// options[2] is the only value CalculateVerdict treats as failing. options[0] is the empty
        /// default that CalculateVerdict skips.
        /// </summary>
        readonly string[] options = { "", "Pass", "Fail" };

        public TestSettingViewer_YY_1079_4_2_8_1_b()
        {
            InitializeComponent();
            InitializeDataGridView();
        }

        /// <summary>
        /// Maps the current cell's column to an output lead, so column 4 gives "V1". With no
        /// current cell it returns an empty string instead of indexing the array.
        /// </summary>
        public string OutputLead
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return "";
                }
                return outputLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        /// <summary>
        /// Uses the same column mapping into measureLeads, so column 1 gives "II" here while
        /// OutputLead gives "RA".
        /// </summary>
        public string MeasureLead
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return "";
                }
                return measureLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        public string TestItem
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return "";
                }
                // Every row other than 0 maps to "Vpp", so any added row would also report "Vpp".
                return dataGridView.CurrentCell.RowIndex == 0 ? "Vref" : "Vpp";
            }
        }

        public int InitDC
        {
            // Parses the first space-separated token of the combo text, so "300 mV" gives 300.
            // Text that does not start with an integer makes Int32.Parse throw.
            get { return Int32.Parse(comboBoxInitDC.Text.Split(' ')[0]); }
        }

        public int EndDC
        {
            get { return Int32.Parse(comboBoxEndDC.Text.Split(' ')[0]); }
        }

        public int DCStep
        {
            get { return Int32.Parse(comboBoxDCStep.Text.Split(' ')[0]); }
        }

        public int TimeStep
        {
            // The unit after the space is dropped, so "2 sec." gives 2.
            get { return Int32.Parse(comboBoxTimeStep.Text.Split(' ')[0]); }
        }

        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
                height += row.Height;
            // The height is the column header, plus every row, plus 3 pixels, plus the settings
            // panel above the grid (63 pixels as designed). This lets the rows fit without
            // scrolling.
            this.Height = height + 3 + panelSignal.Height;
        }


        public void PreRun()
        {
            // Locks the settings while a run is in progress. PostRun must be called afterwards to
            // unlock them.
            this.comboBoxInitDC.Enabled = false;
            this.comboBoxEndDC.Enabled = false;
            this.comboBoxDCStep.Enabled = false;
            this.comboBoxTimeStep.Enabled = false;
        }

        public void PostRun()
        {
            this.comboBoxInitDC.Enabled = true;
            this.comboBoxEndDC.Enabled = true;
            this.comboBoxDCStep.Enabled = true;
            this.comboBoxTimeStep.Enabled = true;
            
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // These keys are the same strings LoadTestResult passes to LoadComboBoxItem. Renaming
            // only one side stops that setting from being restored.
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                { "comboBoxInitDC", comboBoxInitDC.Text },
                { "comboBoxEndDC", comboBoxEndDC.Text },
                { "comboBoxDCStep", comboBoxDCStep.Text },
                { "comboBoxTimeStep", comboBoxTimeStep.Text },
            };
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, dic);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The combo boxes are restored before the table, so they keep the loaded values even
            // when the table load fails and false is returned.
            LoadComboBoxItem(xmlRoot, "comboBoxInitDC", comboBoxInitDC);
            LoadComboBoxItem(xmlRoot, "comboBoxEndDC", comboBoxEndDC);
            LoadComboBoxItem(xmlRoot, "comboBoxDCStep", comboBoxDCStep);
            LoadComboBoxItem(xmlRoot, "comboBoxTimeStep", comboBoxTimeStep);

            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
            {
                return false;
            }

            //Calculate Verdict
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Recomputes colour and Tag from every loaded value. CalculateVerdict itself
                    // skips column 0, row 0 and empty cells.
                    CalculateVerdict(cell);
                }
            }
            return true;
        }

        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }

        public void CheckLicense()
        {
        }

        private void LoadComboBoxItem(XmlNode xmlRoot, string key, ComboBox cb)
        {
            var result = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, key);
            // A stored value that is not one of the combo's items is ignored and the current
            // selection stays, so saved text must match an item exactly.
            if (result != null && cb.Items.Contains(result))
            {
                cb.SelectedItem = result;
            }
        }

        #region Event Handler
        //对dataGridView进行初始化
        private void InitializeDataGridView()
        {
            for (int i = 0; i < colHeader.Length; ++i)
            {
                // The columns are created here rather than in the designer. Their indexes are what
                // the lead arrays and TestItem rely on.
                dataGridView.Columns.Add("col" + i, colHeader[i]);
                dataGridView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridView.Columns[i].FillWeight = (i == 0) ? col_0_Weight : col_n_Weight;
                dataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            ///添加表的行元素
            foreach (string rowHeader in rowHeaders)
            {
                // Each row gets its label in column 0 and empty lead cells.
                dataGridView.Rows.Add(rowHeader);
            }
            ///将判定选项附加到最后一行的单元格上
            for (int i = 1; i < dataGridView.ColumnCount; ++i)
            {
                DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                cell.Items.AddRange(options);
                cell.Value = options[0];
                // Replaces the text cells of the last row with combo cells that default to empty,
                // so that row can only hold "", "Pass" or "Fail".
                dataGridView.Rows[rowHeaders.Length - 1].Cells[i] = cell;
            }
            //set editing event listener
            dataGridView.CellEndEdit += new DataGridViewCellEventHandler(onDataGridViewCellEndEdit);
            // Only row 0 is checked for a numeric value. The combo row needs no validation.
            dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(onDataGridViewCellValidating);
        }
        //计算单元格的判定结果
        private void CalculateVerdict(DataGridViewCell cell)
        {
            // Label cells and empty cells carry no verdict. An empty cell keeps whatever colour
            // and Tag it had before.
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
            {
                ///列索引为0时，cell的值为null或者cell的值为""时<-》不加载计算过程
                return;
            }
            ///row的索引号为0时，不加载计算过程
            if (cell.RowIndex == 0)
            {
               // Row 0 holds a measured number, not a verdict, so it is left uncoloured.
               return;
            }
            ///cell的值不为Fail时bPass为true，否则为false
            bool bPass = (cell.Value.ToString() != options[2]);
            ///当cell中的数据为指定数值时，将cell的数值判定为Pass，否则为Fail，并将相应判定结果附加到cell的数据中
            cell.Style.ForeColor = bPass ? Color.Black : Color.Red;
            // Any value other than "Fail" counts as passing: "Pass" turns black with Tag 1, and
            // "Fail" turns red with Tag 0.
            cell.Tag = bPass ? 1 : 0;
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Works from CurrentCell rather than from e's indexes, so it relies on the edited cell
            // still being current when editing ends.
            DataGridView table = sender as DataGridView;
            ///如果cell没有被选中，则直接返回
            if (table.CurrentCell == null)
            {
                return;
            }

            ///当cell的RowIndex的位置为第一行时，重新计算该列其余各行的判定数值
            if (table.CurrentCell.RowIndex == 0)
            {
                ///当行索引为0的时候，除第一个元素都赋予verdict的值
                for (int j = 1; j < table.RowCount; j++)
                {
                    // Editing row 0 refreshes the verdicts of the rows below it in the same
                    // column. Row 0 itself gets no verdict.
                    CalculateVerdict(table[table.CurrentCell.ColumnIndex, j]);
                }
                return;
            }

            ///除第一行的元素都赋予verdict的值
            CalculateVerdict(table.CurrentCell);
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            ///当cell的RowIndex的位置为第一行时，校验输入是否为数值
            if (e.RowIndex == 0)
            {
                TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e);
            }
        }
        #endregion
    }
}
