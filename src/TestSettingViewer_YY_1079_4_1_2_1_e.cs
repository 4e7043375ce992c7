/*
 * A three-tab panel, one tab per output lead, that chooses one of four special test waveforms.
 * Each tab's one-row grid has a label column followed by one column per waveform, and the selected
 * tab and the current cell give the lead and the wave. Results are saved, loaded and cleared
 * through shared table helpers, and cell edits are validated. No verdict is computed here.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_1079_4_1_2_1_e : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Indexed by the selected tab, so this order must follow the tab pages added in
        /// InitializeComponent.
        /// </summary>
        private readonly string[] outputLeads = { "RA", "LA", "LL" };
        private readonly string[] colHeader = {  "", "A1 (二联律)", "A2 (缓变二联律)", "A3 (快变二联律)", "A4 (双向收缩)" };
        /// <summary>
        /// Parallel to colHeader: column j of a grid selects specialWaves[j], and column 0 maps to
        /// the empty string.
        /// </summary>
        private readonly string[] specialWaves = { "", "IEC227W_3A_A1", "IEC227W_3B_A2", "IEC227W_3C_A3", "IEC227W_3D_A4" };
        private readonly string[] rowHeader = { "显示心率值" };
        private const float col_0_Weight = 1f;
        /// <summary>
        /// Column 0 gets 1/(1+4×1.5), or about 14%, of the grid width, and each waveform column
        /// gets about 21%.
        /// </summary>
        private const float col_n_Weight = 1.5f;
        private DataGridView[] dataGridViews;

        private TabControl tabControlLead;
        private TabPage tabPageLA;
        private DataGridView dataGridViewLA;
        private TabPage tabPageLL;
        private DataGridView dataGridViewLL;
        private TabPage tabPageRA;
        private DataGridView dataGridViewRA;

        public TestSettingViewer_YY_1079_4_1_2_1_e()
        {
            // The designer must create the tabs and grids before InitDataGridView looks them up.
            InitializeComponent();
            InitDataGridView();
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
            // TestSettingViewer_YY_1079_4_1_2_1_e
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1079_4_1_2_1_e";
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

        public string OutputLead
        {
            get  { return  outputLeads[tabControlLead.SelectedIndex]; }
        }
        public string SpecialWave
        {
            get  { 
                // The current cell of the visible tab decides the wave, e.g. column 2 gives
                // "IEC227W_3B_A2".
                int    colIndex  = dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex;
                return specialWaves[colIndex];
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return   this.SaveTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Only the values are restored; no colours or verdicts are derived from them.
            return   this.LoadTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot);
        }

        public void ClearAll()
        {
            for (int i = 0; i < dataGridViews.Length; i++)   {
                TestSettingViewerExtensions.ClearTestResultTable1(dataGridViews[i]);
            }
            // Repaints the tab control after the grids are cleared.
            tabControlLead.Invalidate();
        }

        public void CheckLicense()
        {
        }

        public void RecalculateLayout()
        {
            // Only grid 0 is measured, because all three grids have the same header and row
            // layout.
            int dataGridViewHeight = dataGridViews[0].ColumnHeadersHeight;
            foreach (DataGridViewRow   dgRow   in   dataGridViews[0].Rows) {
                dataGridViewHeight += dgRow.Height;
            }
            // The total is the header plus all rows, the tab strip offset, the bottom margin and a
            // 3 px border.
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
                // Relies on each tab page holding its grid as its first control.
                dataGridViews[i] = tabControlLead.TabPages[i].Controls[0] as DataGridView;
                dataGridViews[i].Tag = tabControlLead.TabPages[i].Text;
                dataGridViews[i].CellValidating += onDataGridViewCellValidating;
                dataGridViews[i].CellEnter      += onDataGridViewCellEnter;

                //增加列
                for (int j = 0; j < colHeader.Length; j++) {
                    dataGridViews[i].Columns.Add("col"+j, colHeader[j]);
                    dataGridViews[i].Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    // Makes the waveform columns wider than the label column, the reverse of the
                    // amplitude panel.
                    dataGridViews[i].Columns[j].FillWeight   = j == 0 ? col_0_Weight : col_n_Weight;
                    dataGridViews[i].Columns[j].SortMode     = DataGridViewColumnSortMode.NotSortable;
                }
                //增加行
                foreach (string  s  in  rowHeader) {
                    // The label text goes into column 0 of the single row.
                    dataGridViews[i].Rows.Add(s);
                }
                
                //初始设置
                dataGridViews[i].Columns[0]    .ReadOnly = true;
                dataGridViews[i].Columns[0]    .Resizable = DataGridViewTriState.False;
                // Starts on column 1, so SpecialWave initially returns the first waveform and not
                // the empty entry.
                dataGridViews[i].CurrentCell = dataGridViews[i][1, 0];
            }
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
        #endregion
    }
}
