/*
 * Shows a grid of nine measuring-lead rows by ten columns headed LL, RA, LA and V1 to V6, where
 * the operator types a measured amplitude per lead pair. Each value is judged against 0.5: at or
 * below it the text is black with Tag 1, above it red with Tag 0. The constructor adds rows, greys
 * unused cells through SetNotUseCell, tags data columns with their OutputLead and enables the
 * grid. Callers read the current column through outputLead and OutputLeadText, and EnableUI
 * switches the whole grid on or off.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_YY_1139_4_2_12_2 : UserControl, ITestSettingViewer
    {
        private const double PASS_AMP_MAX = 0.5;//最大通过值
        /// <summary>
        /// Index 0 is the label column and repeats LL; indexes 1 to 9 match the LL, RA, LA, V1 to
        /// V6 columns.
        /// </summary>
        private OutputLead[] outputLeads = { OutputLead.LL, OutputLead.LL, OutputLead.RA, OutputLead.LA, OutputLead.V1, OutputLead.V2, OutputLead.V3, OutputLead.V4, OutputLead.V5, OutputLead.V6 };
        public TestSettingViewer_YY_1139_4_2_12_2()
        {
            InitializeComponent();

            #region 导联初始化
            dataGridView.Rows.Add("I");
            dataGridView.Rows.Add("III");
            dataGridView.Rows.Add("II");
            dataGridView.Rows.Add("V1");
            dataGridView.Rows.Add("V2");
            dataGridView.Rows.Add("V3");
            dataGridView.Rows.Add("V4");
            dataGridView.Rows.Add("V5");
            dataGridView.Rows.Add("V6");
            #endregion
            // Runs after the rows exist, since it walks RowCount and ends by selecting row 0,
            // column 1.
            SetNotUseCell();

            for (int i = 1; i < dataGridView.ColumnCount; i++)
            {
                dataGridView.Columns[i].Tag = outputLeads[i];
            }

            // The grid starts enabled; within this class only EnableUI changes that.
            EnableUI(true);
        }

        public OutputLead outputLead
        {
            // Throws when there is no current cell, unlike OutputLeadText.
            get { return outputLeads[dataGridView.CurrentCell.ColumnIndex]; }
        }

        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
                height += row.Height;
            // Header height plus every row plus 2 pixels; nine 24-pixel rows give the header plus
            // 218.
            Height = height + 2;
        }

        public string OutputLeadText
        {
            // Gives the visible header, e.g. "V3" for column 6, or "" with no current cell.
            get { return dataGridView.CurrentCell == null ? "" : dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].HeaderText; }
        }

        public void EnableUI(bool enable)
        {
            dataGridView.Enabled = enable;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // No per-cell callback is passed on save.
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Each loaded cell is re-judged so its colour and pass Tag are set again.
            return this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, cell => CalculateVerdict(cell));
        }

        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }

        public void CheckLicense()
        {
            // Re-enables the grid without any other check.
            EnableUI(true);
        }

        #region 设置不可用 Cell
        private void SetNotUseCell()
        {
            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                for (int j = 0; j < dataGridView.RowCount; j++)
                {
                    DataGridViewCell cell = dataGridView.Rows[j].Cells[i];

                    // Columns 1, 2 and 3 stay editable only on rows 0, 1 and 2; in columns 4 to 9
                    // only the cell on row i-1 is greyed (row 3 for column 4). Column 0 is
                    // read-only through its column setting.
                    if ((j != 0 && i == 1) || (j != 1 && i == 2) || (j != 2 && i == 3)
                        || (j == 3 && i == 4) || (j == 4 && i == 5) || (j == 5 && i == 6)
                        || (j == 6 && i == 7) || (j == 7 && i == 8) || (j == 8 && i == 9))
                    {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = Color.LightGray;
                        cell.Style.SelectionBackColor = Color.LightGray;
                        // Matching selection colours keep a greyed cell from looking selected.
                        cell.Style.SelectionForeColor = cell.Style.ForeColor;
                    }
                }
            }
            // Starts on the one editable LL cell, row I.
            dataGridView.CurrentCell = dataGridView.Rows[0].Cells[1];
        }
        #endregion

        #region 判定表格校验结果（写入单元格的Tag属性）
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            // Missing or empty values return false without touching colour or Tag, so a caller
            // using the return value cannot tell a blank from a fail.
            if (cell.Value == null)
                return false;
            if (cell.Value.ToString() == "")
                return false;
            
            // Inclusive limit: 0.5 passes, 0.51 fails. double.Parse uses the current culture and
            // throws on unreadable text.
            bool pass = double.Parse(cell.Value.ToString()) <= 0.5;

            if (cell != null)
            {
                cell.Style.ForeColor = pass ? Color.Black : Color.Red;
                cell.Tag = pass ? 1 : 0;
            }
            return pass;
        }
        #endregion

        #region 单元格控制
        #region 进入单元格时
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Setting CurrentCell inside CellEnter is a reentrant call the grid rejects, so the
            // move waits in BeginInvoke until this event ends.
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
                this.BeginInvoke((Action)(() => { dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1]; }));
            // Entering a read-only cell queues a jump to the first editable row of the same
            // column; the jump fires CellEnter again on an editable cell, which ends the chain.
            if (dataGridView.CurrentCell.ReadOnly)
                this.BeginInvoke((Action)(() =>
                {
                    for (int i = 0; i < dataGridView.RowCount; i++)
                    {
                        if (!dataGridView[e.ColumnIndex, i].ReadOnly)
                        {
                            dataGridView.CurrentCell = dataGridView[e.ColumnIndex, i];
                            break;
                        }
                    }
                }));
        }
        #endregion

        #region 校验输入值
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }
        #endregion

        #region 结束Cell编辑后
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
                return;
            // The returned verdict is ignored here; only the colour and Tag set on the cell
            // matter.
            CalculateVerdict(dataGridView.CurrentCell);
        }
        #endregion
        #endregion
    }
}
