/*
 * A settings and results panel with three tabs, one per output lead (RA, LA, LL), each holding a
 * one-row grid whose columns 1 to 11 stand for amplitudes from 0 to 2.0 mV. The selected tab and
 * the current cell of its grid give the lead and amplitude that callers read. Heart-rate values
 * typed or loaded into the cells are checked against the 72 to 88 range. Each cell's verdict is
 * kept in its colour and Tag, and the tab control is repainted so the owner-drawn tab headers can
 * show it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_1079_4_1_2_1_c : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Indexed by the tab's SelectedIndex, so this order must match the tab pages added in
        /// InitializeComponent.
        /// </summary>
        private readonly string[] outputLeads = { "RA", "LA", "LL" };
        /// <summary>
        /// Column 0 holds the row label; every other header must start with a number followed by a
        /// space, because TWaveAmp parses it.
        /// </summary>
        private readonly string[] colHeader = { "", "0 mV", "0.2 mV", "0.4 mV", "0.6 mV", "0.8 mV", "1.0 mV", "1.2 mV", "1.4 mV", "1.6 mV", "1.8 mV", "2.0 mV" };
        private readonly string[] rowHeader = { "显示心率值" };
        private const float col_0_Weight = 1.5f;
        private const float col_n_Weight = 1f;
        /// <summary>
        /// Inclusive bounds: 72 and 88 pass, while 71 or 89 fail.
        /// </summary>
        public const int PASS_MAX = 88;
        public const int PASS_MIN = 72;
        /// <summary>
        /// One grid per tab, in tab order, filled by InitDataGridView.
        /// </summary>
        private DataGridView[] dataGridViews;

        private TabControl tabControlLead;
        private TabPage tabPageLA;
        private DataGridView dataGridViewLA;
        private TabPage tabPageLL;
        private DataGridView dataGridViewLL;
        private TabPage tabPageRA;
        private DataGridView dataGridViewRA;

        public TestSettingViewer_YY_1079_4_1_2_1_c()
        {
            // The designer controls must exist before InitDataGridView reads the tab pages.
            InitializeComponent();
            InitDataGridView();
            // Owner drawing is what makes DrawItem fire, so the tab headers can be painted by
            // verdict.
            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlLead.DrawItem += onTabControlLeadDrawItem;
        }

        #region dispost

        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region init

        private void InitializeComponent()
        {
            this.tabControlLead = new System.Windows.Forms.TabControl();
            this.tabPageRA = new System.Windows.Forms.TabPage();
            this.dataGridViewRA = new System.Windows.Forms.DataGridView();
            this.tabPageLA = new System.Windows.Forms.TabPage();
            this.dataGridViewLA = new System.Windows.Forms.DataGridView();
            this.tabPageLL = new System.Windows.Forms.TabPage();
            this.dataGridViewLL = new System.Windows.Forms.DataGridView();
            this.tabControlLead.SuspendLayout();
            this.tabPageRA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRA)).BeginInit();
            this.tabPageLA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLA)).BeginInit();
            this.tabPageLL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLL)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlLead
            // 
            this.tabControlLead.Controls.Add(this.tabPageRA);
            this.tabControlLead.Controls.Add(this.tabPageLA);
            this.tabControlLead.Controls.Add(this.tabPageLL);
            this.tabControlLead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlLead.Location = new System.Drawing.Point(3, 0);
            this.tabControlLead.Name = "tabControlLead";
            this.tabControlLead.SelectedIndex = 0;
            this.tabControlLead.Size = new System.Drawing.Size(462, 233);
            this.tabControlLead.TabIndex = 9;
            // 
            // tabPageRA
            // 
            this.tabPageRA.Controls.Add(this.dataGridViewRA);
            this.tabPageRA.Location = new System.Drawing.Point(4, 24);
            this.tabPageRA.Name = "tabPageRA";
            this.tabPageRA.Size = new System.Drawing.Size(454, 205);
            this.tabPageRA.TabIndex = 0;
            this.tabPageRA.Text = "R(RA)";
            this.tabPageRA.UseVisualStyleBackColor = true;
            // 
            // dataGridViewRA
            // 
            this.dataGridViewRA.AllowUserToAddRows = false;
            this.dataGridViewRA.AllowUserToDeleteRows = false;
            this.dataGridViewRA.AllowUserToResizeRows = false;
            this.dataGridViewRA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewRA.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewRA.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewRA.MultiSelect = false;
            this.dataGridViewRA.Name = "dataGridViewRA";
            this.dataGridViewRA.RowHeadersVisible = false;
            this.dataGridViewRA.RowHeadersWidth = 62;
            this.dataGridViewRA.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewRA.RowTemplate.Height = 24;
            this.dataGridViewRA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewRA.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewRA.TabIndex = 0;
            // 
            // tabPageLA
            // 
            this.tabPageLA.Controls.Add(this.dataGridViewLA);
            this.tabPageLA.Location = new System.Drawing.Point(4, 24);
            this.tabPageLA.Name = "tabPageLA";
            this.tabPageLA.Size = new System.Drawing.Size(454, 205);
            this.tabPageLA.TabIndex = 1;
            this.tabPageLA.Text = "L(LA)";
            this.tabPageLA.UseVisualStyleBackColor = true;
            // 
            // dataGridViewLA
            // 
            this.dataGridViewLA.AllowUserToAddRows = false;
            this.dataGridViewLA.AllowUserToDeleteRows = false;
            this.dataGridViewLA.AllowUserToResizeRows = false;
            this.dataGridViewLA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLA.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewLA.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewLA.MultiSelect = false;
            this.dataGridViewLA.Name = "dataGridViewLA";
            this.dataGridViewLA.RowHeadersVisible = false;
            this.dataGridViewLA.RowHeadersWidth = 62;
            this.dataGridViewLA.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewLA.RowTemplate.Height = 24;
            this.dataGridViewLA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewLA.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewLA.TabIndex = 1;
            // 
            // tabPageLL
            // 
            this.tabPageLL.Controls.Add(this.dataGridViewLL);
            this.tabPageLL.Location = new System.Drawing.Point(4, 24);
            this.tabPageLL.Name = "tabPageLL";
            this.tabPageLL.Size = new System.Drawing.Size(454, 205);
            this.tabPageLL.TabIndex = 2;
            this.tabPageLL.Text = "F(LL)";
            this.tabPageLL.UseVisualStyleBackColor = true;
            // 
            // dataGridViewLL
            // 
            this.dataGridViewLL.AllowUserToAddRows = false;
            this.dataGridViewLL.AllowUserToDeleteRows = false;
            this.dataGridViewLL.AllowUserToResizeRows = false;
            this.dataGridViewLL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLL.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewLL.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewLL.MultiSelect = false;
            this.dataGridViewLL.Name = "dataGridViewLL";
            this.dataGridViewLL.RowHeadersVisible = false;
            this.dataGridViewLL.RowHeadersWidth = 62;
            this.dataGridViewLL.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewLL.RowTemplate.Height = 24;
            this.dataGridViewLL.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewLL.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewLL.TabIndex = 0;
            // 
            // TestSettingViewer_YY_1079_4_1_2_1_c
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1079_4_1_2_1_c";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(475, 233);
            this.tabControlLead.ResumeLayout(false);
            this.tabPageRA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRA)).EndInit();
            this.tabPageLA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLA)).EndInit();
            this.tabPageLL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLL)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Interface Implementation

        public string OutputLead {
            // Maps the selected tab to its lead code, e.g. tab 1 gives "LA".
            get  { return  outputLeads[tabControlLead.SelectedIndex]; }
        }
        public double TWaveAmp {
            get  { 
                // Reads the current cell of the visible tab's grid, e.g. column 3, whose header is
                // "0.4 mV", gives 0.4.
                int    colIndex  = dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex;
                double result;
                // Column 0 has an empty header, so TryParse fails and the result stays 0.
                double.TryParse(colHeader[colIndex].Split(' ')[0], out result);
                return result;
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return   this.SaveTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // If loading fails, the verdicts are not recalculated and false is returned.
            if (!  this.LoadTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot))
                return false;

            //计算并显示结论
            for (int i = 0; i < dataGridViews.Length; i++) {
                foreach (DataGridViewRow  dgRow  in  dataGridViews[i].Rows) {
                    foreach (DataGridViewCell  cell  in  dgRow.Cells) {
                        CalculateVerdict(dataGridViews[i], cell);
                    }
                }
            }
            // Repaints the tab headers, which DrawItem paints from each grid.
            tabControlLead.Invalidate();
            return true;
        }

        public void ClearAll()
        {
            for (int i = 0; i < dataGridViews.Length; i++)   {
                TestSettingViewerExtensions.ClearTestResultTable1(dataGridViews[i]);
            }
            // Forces the tab headers to repaint after the results are cleared.
            tabControlLead.Invalidate();
        }

        public void CheckLicense()
        {
        }

        public void RecalculateLayout()
        {
            // Only the first grid is measured, because all three are built with the same columns
            // and rows.
            int dataGridViewHeight = dataGridViews[0].ColumnHeadersHeight;
            foreach (DataGridViewRow   dgRow   in   dataGridViews[0].Rows) {
                dataGridViewHeight += dgRow.Height;
            }
            // For example, a 30 px header, one 24 px row, a 24 px display top and a 3 px bottom
            // margin give 30+24+24+3+3 = 84 px.
            this.Height  = dataGridViewHeight
                         + tabControlLead.DisplayRectangle.Top
                         + tabControlLead.Margin.Bottom
                         + 3; // border width
        }

        #endregion  

        #region Init DataGridView

        private void InitDataGridView()
        {
            dataGridViews = new DataGridView[tabControlLead.TabCount];
            for (int i = 0; i < tabControlLead.TabCount; i++) {
                // Each tab page's first child is taken as its grid, which holds as long as the
                // designer adds one grid per page.
                dataGridViews[i] = tabControlLead.TabPages[i].Controls[0] as DataGridView;
                // The tab caption is stored on the grid, for use by the shared helper routines
                // that receive it.
                dataGridViews[i].Tag = tabControlLead.TabPages[i].Text;
                dataGridViews[i].CellValidating += onDataGridViewCellValidating;
                dataGridViews[i].CellEndEdit    += onDataGridViewCellEndEdit;
                dataGridViews[i].CellEnter      += onDataGridViewCellEnter;

                //增加列
                for (int j = 0; j < colHeader.Length; j++) {
                    dataGridViews[i].Columns.Add("col"+j, colHeader[j]);
                    dataGridViews[i].Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    // With 12 columns, column 0 gets 1.5/12.5, or 12%, of the width, and each
                    // other column gets 8%.
                    dataGridViews[i].Columns[j].FillWeight   = j == 0 ? col_0_Weight : col_n_Weight;
                    dataGridViews[i].Columns[j].SortMode     = DataGridViewColumnSortMode.NotSortable;
                }
                //增加行
                foreach (string  s  in  rowHeader) {
                    // The string fills the first cell of the new row, which is the read-only label
                    // column.
                    dataGridViews[i].Rows.Add(s);
                }
                
                //初始设置
                dataGridViews[i].Columns[0]    .ReadOnly = true;
                dataGridViews[i].Columns[0]    .Resizable = DataGridViewTriState.False;
                // Starts selection on the 0 mV column, so TWaveAmp never begins on the label
                // column.
                dataGridViews[i].CurrentCell = dataGridViews[i][1, 0];
            }
        }

        private void CalculateVerdict(DataGridView dataGridView, DataGridViewCell cell)
        {
            // Skips the label column and empty cells, which keep their current colour and Tag.
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString()== "")
                return; // ignore grid #0

            // Throws if the text is not an integer.
            int hr   = int.Parse(cell.Value.ToString());
            bool pass = (PASS_MIN <= hr  &&  hr <= PASS_MAX);
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            // 1 for pass and 0 for fail, e.g. 80 gives black and 1, while 95 gives red and 0.
            cell.Tag             = pass ? 1 : 0; // cellVerdictTag
        }

        #endregion

        #region DataGridView Events

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeInt(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            // The edited cell is current while CellEndEdit runs, so this only guards against the
            // unexpected.
            if (dataGridView.CurrentCell == null)
                return;// impossible

            CalculateVerdict(dataGridView, dataGridView.CurrentCell);
            // Repaints the tab headers so a changed verdict shows there too.
            tabControlLead.Invalidate();
        }

        #endregion

        #region TabControl Events

        private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index picks the grid that belongs to the tab being painted.
            TestSettingViewerExtensions.DrawTabControlByVerdict(e, sender as TabControl, dataGridViews[e.Index]);
        }

        #endregion
    }
}
