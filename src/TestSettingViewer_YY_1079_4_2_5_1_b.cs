/*
 * Shows one grid per output lead (RA, LA, LL), with QRS duration/amplitude settings as rows and
 * heart rates as columns. Each entered number passes only if it is exactly zero. The selected
 * tab's current cell supplies the settings: its row header gives QRS duration and amplitude, and
 * its column header gives BPM and frequency. Ending an edit re-judges that cell, records 1 or 0 in
 * its Tag, colours it black or red and invalidates the owner-drawn tab strip. Loading results
 * re-judges all cells the same way.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public class TestSettingViewer_YY_1079_4_2_5_1_b : UserControl, ITestSettingViewer {
        #region const
        /// <summary>
        /// Equal weights, so the label column and both data columns each take a third of the width.
        /// </summary>
        const float col_0_Weight = 1f;
        const float col_n_Weight = 1f;
        /// <summary>
        /// A data cell passes only when its value parses to exactly this number.
        /// </summary>
        public const double PASS_VALUE = 0D;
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
        /// Must follow the tab order RA, LA, LL, since OutputLead indexes it by SelectedIndex.
        /// </summary>
        readonly string[] outputLeads = { "RA", "LA", "LL" };
        /// <summary>
        /// Column 0 labels the rows; BPM parses the text before the first space of the others,
        /// giving 30 and 200.
        /// </summary>
        readonly string[] colHeader = { "", "30 bpm", "200 bpm" };
        /// <summary>
        /// Split on spaces, token 0 is the QRS duration in ms and token 2 the amplitude in mV, e.g.
        /// "120 ms, 0.15 mV" gives 120 and 0.15.
        /// </summary>
        readonly string[] rowHeader = { "70 ms, 0.15 mV", "120 ms, 0.15 mV", "10 ms, 1 mV" };

        public TestSettingViewer_YY_1079_4_2_5_1_b() {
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
                int rowIndex = this.dataGridViews[tabControlLead.SelectedIndex].CurrentCell.RowIndex;
                double amplitude;
                // The TryParse result is ignored, so an unparsable token yields 0.
                double.TryParse(this.rowHeader[rowIndex].Split(' ')[2], out amplitude);
                return amplitude;
            }
        }

        /// <summary>
        /// The rate comes from the current cell's column header, e.g. column 2 gives 200; column
        /// 0's empty header fails to parse and gives 0.
        /// </summary>
        public int BPM {
            get {
                int columnIndex = this.dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex;
                int bpm;
                int.TryParse(this.colHeader[columnIndex].Split(' ')[0], out bpm);
                return bpm;
            }
        }

        /// <summary>
        /// Beats per second with five decimals: 30 bpm gives 0.50000 and 200 bpm gives 3.33333.
        /// </summary>
        public string Frequency {
            get {
                return (BPM / 60.0).ToString("F5");
            }
        }

        public double QRSDuration {
            get {
                // The QRS duration comes from the current cell's row, e.g. row 2 ("10 ms, 1 mV")
                // gives 10.
                int rowIndex = this.dataGridViews[tabControlLead.SelectedIndex].CurrentCell.RowIndex;
                int qrs;
                int.TryParse(this.rowHeader[rowIndex].Split(' ')[0], out qrs);
                return qrs;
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
        /// Header height plus every row height of the first grid, plus the tab strip offset, its
        /// bottom margin and 3 px; all grids share the same rows.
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
                // caption.
                dataGridViews[index] = tabControlLead.TabPages[index].Controls[0] as DataGridView;
                dataGridViews[index].Tag = tabControlLead.TabPages[index].Text;
                dataGridViews[index].CellValidating += new DataGridViewCellValidatingEventHandler(onDataGridViewCellValidating);
                dataGridViews[index].CellEndEdit += new DataGridViewCellEventHandler(onDataGridViewCellEndEdit);
                dataGridViews[index].CellEnter += new DataGridViewCellEventHandler(onDataGridViewCellEnter);

                // 初始化
                for (int i = 0; i < colHeader.Length; i++) {
                    dataGridViews[index].Columns.Add("col" + i, colHeader[i]);
                    dataGridViews[index].Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dataGridViews[index].Columns[i].FillWeight = (i == 0) ? col_0_Weight : col_n_Weight;
                    dataGridViews[index].Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                foreach (string j in this.rowHeader) {
                    // Only column 0 gets the label; both data cells start empty.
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
        /// Skips the label column and empty cells, which keep their colour and Tag. Any other value
        /// passes only if it equals 0, so "0" and "0.0" pass and "0.01" fails.
        /// </summary>
        void CalculateVerdict(DataGridView dataGridView, DataGridViewCell cell) {
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
                return;

            bool result = (double.Parse(cell.Value.ToString()) == PASS_VALUE);
            cell.Style.ForeColor = result ? Color.Black : Color.Red;
            // Tag 1 marks a pass and 0 a fail.
            cell.Tag = result ? 1 : 0;
        }
        #endregion

        #region event
        void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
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
            // TestSettingViewer_YY_1079_4_2_5_1_b
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1079_4_2_5_1_b";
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
