/*
 * Presents one grid per output lead (RA, LA, LL). In each grid the rows are rate/amplitude
 * settings, the columns are QRS durations, and the user types a measured heart rate into each cell
 * and gets a pass/fail colour for it. The current cell of the selected tab's grid drives the
 * properties: its row header yields BPM and amplitude, and its column header yields the QRS
 * duration. Ending an edit re-judges that cell, stores 1 or 0 in its Tag and invalidates the
 * owner-drawn tab strip. Loading results re-judges every cell. The constructor builds the grids
 * before hooking DrawItem because the draw handler indexes dataGridViews.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public class TestSettingViewer_YY_1079_4_2_5_1_a : UserControl, ITestSettingViewer {
        #region const
        /// <summary>
        /// Fill weights: the label column gets 1.7 shares against 1.0 for each of the five data
        /// columns, so it takes 1.7/6.7 of the grid width.
        /// </summary>
        const float col_0_Weight = 1.7f;
        const float col_n_Weight = 1.0f;
        /// <summary>
        /// Half-width of the pass band as a fraction of the row's BPM; PASS_MIN_DIFF is a floor on
        /// that half-width, so the band is at least ±5 BPM wide.
        /// </summary>
        public const double PASS_RANGE = 0.1; // 加减10%
        public const int PASS_MIN_DIFF = 5; // BPM绝对差值
        #endregion

        /// <summary>
        /// Filled by InitDataGridView in tab order, so index i matches tab i and outputLeads[i].
        /// </summary>
        DataGridView[] dataGridViews;

        #region Windows Form Designer generated code
        IContainer components;

        TabControl tabControlLead;
        TabPage tabPageLA;
        DataGridView dataGridViewLA;
        TabPage tabPageLL;
        DataGridView dataGridViewLL;
        TabPage tabPageRA;
        DataGridView dataGridViewRA;
        #endregion

        /// <summary>
        /// Must follow the tab order built in InitializeComponent (RA, LA, LL), since OutputLead
        /// indexes it by SelectedIndex.
        /// </summary>
        readonly string[] outputLeads = { "RA", "LA", "LL" };
        /// <summary>
        /// Column 0 is the row-label column; for data columns QRSDuration parses the text before
        /// the first space as milliseconds, e.g. "100 ms (...)" gives 100.
        /// </summary>
        readonly string[] colHeader = { "", "40 ms (新生/小儿)", "70 ms (成人)", "80 ms (新生/小儿)", "100 ms (成人)", "120 ms (成人/新生/小儿)" };
        /// <summary>
        /// Split on spaces, token 0 is the BPM and token 2 the amplitude in mV, e.g. "200 bpm, 2 mV
        /// (...)" gives 200 and 2; CalculateVerdict reads the BPM from here as well.
        /// </summary>
        readonly string[] rowHeader = { "30 bpm, 0.5 mV (成人/新生/小儿)", "80 bpm, 0.5 mV (成人/新生/小儿)", "200 bpm, 0.5 mV (成人)",  "250 bpm, 0.5 mV (新生/小儿)",
                                        "30 bpm, 2 mV (成人/新生/小儿)",   "80 bpm, 2 mV (成人/新生/小儿)",   "200 bpm, 2 mV (成人)",    "250 bpm, 2 mV (新生/小儿)",
                                        "30 bpm, 5 mV (成人/新生/小儿)",   "80 bpm, 5 mV (成人/新生/小儿)",   "200 bpm, 5 mV (成人)",    "250 bpm, 5 mV (新生/小儿)" };

        public TestSettingViewer_YY_1079_4_2_5_1_a() {
            InitializeComponent();
            InitDataGridView();

            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlLead.DrawItem += new DrawItemEventHandler(onTabControlLeadDrawItem);
        }

        #region Properties
        public string OutputLead {
            get {
                return outputLeads[this.tabControlLead.SelectedIndex];
            }
        }

        public double Amplitude {
            get {
                // Uses the row of the selected tab's current cell; InitDataGridView sets that cell
                // to column 1, row 0, so one exists after construction.
                int rowIndex = this.dataGridViews[tabControlLead.SelectedIndex].CurrentCell.RowIndex;
                double amplitude;
                // The TryParse result is ignored, so an unparsable token yields 0.
                double.TryParse(this.rowHeader[rowIndex].Split(' ')[2], out amplitude);
                return amplitude;
            }
        }

        public int BPM {
            get {
                int rowIndex = this.dataGridViews[tabControlLead.SelectedIndex].CurrentCell.RowIndex;
                int bpm;
                int.TryParse(this.rowHeader[rowIndex].Split(' ')[0], out bpm);
                return bpm;
            }
        }

        /// <summary>
        /// Beats per minute to beats per second with five decimals, e.g. 80 bpm gives 1.33333.
        /// </summary>
        public string Frequency {
            get {
                return (BPM / 60.0).ToString("F5");
            }
        }

        public double QRSDuration {
            get {
                int columnIndex = this.dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex;
                int qrs;
                // A header with no leading number, such as column 0's empty one, fails to parse
                // and gives 0.
                int.TryParse(this.colHeader[columnIndex].Split(' ')[0], out qrs);
                return qrs;
            }
        }

        /// <summary>
        /// Upper limit is BPM plus max(truncated 10% of BPM, 5): 30 bpm gives 35 and 200 bpm gives
        /// 220.
        /// </summary>
        public int PASS_MAX {
            get {
                int diff = Math.Max((int)(this.BPM * PASS_RANGE), PASS_MIN_DIFF);
                return (int)this.BPM + diff;
            }
        }

        /// <summary>
        /// Uses the same half-width as PASS_MAX: 30 bpm gives 25 and 250 bpm gives 225.
        /// </summary>
        public int PASS_MIN {
            get {
                int diff = Math.Max((int)(this.BPM * PASS_RANGE), PASS_MIN_DIFF);
                return (int)this.BPM - diff;
            }
        }

        #endregion


        #region ITestSettingViewer members

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
            return TestSettingViewerExtensions.SaveTestResultTable2(this, dataGridViews, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
            // After the helper fills the grids, every cell's colour and Tag are recomputed from
            // its value, so the verdicts match the loaded numbers before the tabs repaint.
            if (!TestSettingViewerExtensions.LoadTestResultTable2(this, dataGridViews, controller, xmlDoc, xmlRoot))
                return false;

            // recalculate verdict
            for (int i = 0; i < dataGridViews.Length; i++) {
                foreach (DataGridViewRow row in dataGridViews[i].Rows) {
                    foreach (DataGridViewCell cell in row.Cells) {
                        CalculateVerdict(dataGridViews[i], cell);
                    }
                }
            }

            // Repaints the tab strip so the owner-drawn tabs reflect the new verdicts.
            tabControlLead.Invalidate();

            return true;
        }

        public void ClearAll() {
            for (int i = 0; i < dataGridViews.Length; i++) {
                TestSettingViewerExtensions.ClearTestResultTable1(dataGridViews[i]);
            }

            tabControlLead.Invalidate();
        }

        public void CheckLicense() {
        }

        /// <summary>
        /// Sizes the control to show a grid without scrolling: header height plus every row height,
        /// plus the tab strip offset, its bottom margin and 3 px. All three grids get the same
        /// rows, so the first one stands for all.
        /// </summary>
        public void RecalculateLayout() {
            int hh = dataGridViews[0].ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridViews[0].Rows) {
                hh += row.Height;
            }
            this.Height = hh + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom + 3;
        }

        #endregion

        #region goal
        void InitDataGridView() {
            dataGridViews = new DataGridView[tabControlLead.TabCount];
            for (int index = 0; index < tabControlLead.TabCount; index++) {
                // Relies on each tab page holding its grid as its first child; Tag keeps the tab
                // caption, e.g. "R(RA)".
                dataGridViews[index] = tabControlLead.TabPages[index].Controls[0] as DataGridView;
                dataGridViews[index].Tag = tabControlLead.TabPages[index].Text;
                dataGridViews[index].CellValidating += new DataGridViewCellValidatingEventHandler(onDataGridViewCellValidating);
                dataGridViews[index].CellEndEdit += new DataGridViewCellEventHandler(onDataGridViewCellEndEdit);
                dataGridViews[index].CellEnter += new DataGridViewCellEventHandler(onDataGridViewCellEnter);

                // 初始化
                for (int i = 0; i < colHeader.Length; i++) {
                    dataGridViews[index].Columns.Add("col" + i, colHeader[i]);
                    dataGridViews[index].Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    // The label column gets the larger weight, and sorting is off so row order
                    // keeps matching rowHeader indexes.
                    dataGridViews[index].Columns[i].FillWeight = (i == 0) ? col_0_Weight : col_n_Weight;
                    dataGridViews[index].Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                foreach (string j in this.rowHeader) {
                    // Only column 0 is filled with the label; the data cells start empty.
                    dataGridViews[index].Rows.Add(j);
                }

                // 禁用列项第一列选中，以便获取rowindex，及最后的单列选中
                dataGridViews[index].Columns[0].ReadOnly = true;
                dataGridViews[index].Columns[0].Resizable = DataGridViewTriState.False;
                // 默认选中第一列数据
                dataGridViews[index].CurrentCell = dataGridViews[index][1, 0];
            }
        }

        /// <summary>
        /// Judges a cell against a band built from its own row's BPM, not the current cell's. For
        /// example, an 80 bpm row gives a half-width of max(8,5)=8, so 86 passes and 89 fails.
        /// </summary>
        void CalculateVerdict(DataGridView dataGridView, DataGridViewCell cell) {
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
                return;

            int measured = int.Parse(cell.Value.ToString());
            int inputBPM;
            if (!int.TryParse(this.rowHeader[cell.RowIndex].Split(' ')[0], out inputBPM)) {
                return;
            }
            int diff = Math.Max((int)(inputBPM * PASS_RANGE), PASS_MIN_DIFF);

            bool result = ((inputBPM - diff) <= measured) && (measured <= inputBPM + diff);
            cell.Style.ForeColor = result ? Color.Black : Color.Red;
            // Tag 1 marks a pass and 0 a fail; label and empty cells return early and keep their
            // previous Tag and colour.
            cell.Tag = result ? 1 : 0;
        }
        #endregion

        #region event
        void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeInt(sender, e, "");
        }

        void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e) {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e) {
            DataGridView dataGridView = sender as DataGridView;
            // Without a current cell there is nothing to judge; otherwise the edited cell is
            // re-judged and the tabs repainted.
            if (dataGridView.CurrentCell == null)
                return;

            CalculateVerdict(dataGridView, dataGridView.CurrentCell);
            tabControlLead.Invalidate();
        }

        void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e) {
            // e.Index is the tab's index, which equals its grid's index in dataGridViews.
            TestSettingViewerExtensions.DrawTabControlByVerdict(e, sender as TabControl, dataGridViews[e.Index]);
        }
        #endregion

        /// <summary>
        /// Releases the designer container when disposing, then defers to the base control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        void InitializeComponent() {
            tabControlLead = new System.Windows.Forms.TabControl();
            tabPageRA = new System.Windows.Forms.TabPage();
            dataGridViewRA = new DataGridView();
            tabPageLA = new System.Windows.Forms.TabPage();
            dataGridViewLA = new DataGridView();
            tabPageLL = new System.Windows.Forms.TabPage();
            dataGridViewLL = new DataGridView();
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
            // TestSettingViewer_YY_1079_4_2_5_1_a
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1079_4_2_5_1_a";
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
    }
}
