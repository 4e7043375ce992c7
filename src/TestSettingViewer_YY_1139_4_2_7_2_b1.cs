/*
 * A tabbed WinForms control with nine tabs, one per lead, where each tab holds a one-row grid: a
 * read-only label column, a reference column (1) and a measured column (2). Ending an edit runs
 * CalculateVerdict, which colours a measured cell black (Tag 1) or red (Tag 0) by comparing it
 * with the reference. The tab headers are owner-drawn from each grid's verdicts. Loading and
 * saving go through TestSettingViewerExtensions, and a load is followed by a full verdict pass.
 * The grid array, outputLead and measureLead are all indexed by tab position, so the tab order
 * must match them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_1139_4_2_7_2_b1 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// One grid per tab, at the same index as its tab page. It is filled by InitDataGridView
        /// from each page's first child control.
        /// </summary>
        DataGridView[] dataGridViews;
        public TestSettingViewer_YY_1139_4_2_7_2_b1()
        {
            InitializeComponent();
            InitDataGridView();
            // Owner drawing makes DrawItem fire, which lets onTabControlLeadDrawItem paint each
            // header from its grid's verdict Tags.
            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlLead.DrawItem += new DrawItemEventHandler(onTabControlLeadDrawItem);
        }

        /// <summary>
        /// True only when the selected tab's grid has a current cell in the reference column. It is
        /// false when there is no current cell.
        /// </summary>
        public bool IsRef
        {
            get
            {
                if (dataGridViews[tabControlLead.SelectedIndex].CurrentCell == null)
                {
                    return false;
                }
                return dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex == 1;
            }
        }

        /// <summary>
        /// Both lead arrays have nine entries that must follow the tab page order, because the
        /// selected tab index reads them directly.
        /// </summary>
        string[] outputLead = new string[] { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        public string OutputLead { get => outputLead[tabControlLead.SelectedIndex]; }

        string[] measureLead = new string[] { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };
        public string MeasureLead { get => measureLead[tabControlLead.SelectedIndex]; }

        
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return TestSettingViewerExtensions.SaveTestResultTable2(this, dataGridViews, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Loaded values do not raise CellEndEdit, so colours and Tags are rebuilt for every
            // grid once the load succeeds.
            if (!TestSettingViewerExtensions.LoadTestResultTable2(this, dataGridViews, controller, xmlDoc, xmlRoot))
            {
                return false;
            }
            for (int i = 0; i < dataGridViews.Length; i++)
            {
                UpdateAllVerdict(dataGridViews[i]);
            }
            return true;
        }

        public void ClearAll()
        {
            for (int i = 0; i < dataGridViews.Length; i++)
            {
                TestSettingViewerExtensions.ClearTestResultTable1(dataGridViews[i]);
            }
            // Repaints the tab headers so their verdict colours reflect the cleared tables.
            tabControlLead.Invalidate();
        }
        public void CheckLicense()
        {
        }
        public void RecalculateLayout()
        {
            // Only the first grid is measured, which assumes every grid has the same header and
            // rows. For example, header 25 + one 24px row = 49, plus a DisplayRectangle.Top of 28,
            // Margin.Bottom 3 and 3 more gives 83.
            int height = dataGridViews[0].ColumnHeadersHeight;
            foreach (DataGridViewRow r in dataGridViews[0].Rows)
            {
                height += r.Height;
            }
            this.Height = height + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom + 3;
        }

        private void InitDataGridView()
        {
            string[] titles = new string[]
            {
                "峰值幅度",
                "正弦波 0.5mV,10 Hz(Vref)",
                "40Hz ~ 100Hz",
            };
            // Must run after InitializeComponent, because TabCount and the pages' grids come from
            // the designer layout.
            dataGridViews = new DataGridView[tabControlLead.TabCount];
            for (int tabIndex = 0; tabIndex < tabControlLead.TabCount; tabIndex++)
            {
                dataGridViews[tabIndex] = tabControlLead.TabPages[tabIndex].Controls[0] as DataGridView;
                dataGridViews[tabIndex].Tag = "导联: " + outputLead[tabIndex];
                dataGridViews[tabIndex].CellValidating += new DataGridViewCellValidatingEventHandler(onDataGridViewCellValidating);
                dataGridViews[tabIndex].CellEndEdit += new DataGridViewCellEventHandler(onDataGridViewCellEndEdit);
                dataGridViews[tabIndex].CellEnter += new DataGridViewCellEventHandler(onDataGridViewCellEnter);
                for (int i = 0; i < titles.Length; i++)
                {
                    dataGridViews[tabIndex].Columns.Add("col" + titles[i], titles[i]);
                    dataGridViews[tabIndex].Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    // With three titles every index is below 5, so all columns get weight 0.8 and
                    // share the width equally.
                    dataGridViews[tabIndex].Columns[i].FillWeight = i < 5? 0.8f : 1f;
                    dataGridViews[tabIndex].Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                dataGridViews[tabIndex].Rows.Add(new object[] { "导联峰值幅度" });
                dataGridViews[tabIndex].Columns[0].ReadOnly = true;
                dataGridViews[tabIndex].Columns[0].Resizable = DataGridViewTriState.False;
                // Starts on the reference cell so the first keystroke edits column 1 rather than
                // the read-only label.
                dataGridViews[tabIndex].CurrentCell = dataGridViews[tabIndex][1, 0];
            }
        }

        void CalculateVerdict(DataGridView dataGridView, DataGridViewCell cell)
        {
            // Column 0 holds the row label. Empty measured cells get no verdict and keep their
            // previous colour and Tag.
            if (cell.ColumnIndex == 0 || (cell.ColumnIndex != 1 && (cell.Value == null || cell.Value.ToString() == "")))
            {
                return;
            }
            // A changed reference re-evaluates every measured column in the same row.
            if (cell.ColumnIndex == 1) //更改指标
            {
                for (int i = 2; i < dataGridView.ColumnCount; i++)
                {
                    CalculateVerdict(dataGridView, dataGridView[i, cell.RowIndex]);
                }
                return;
            }
            DataGridViewCell cellRef = dataGridView[1, cell.RowIndex];
            if (cellRef.Value == null || cellRef.Value.ToString() == "")
            {
                cell.Style.ForeColor = Color.Black;
                cell.Tag = 1;
                return;
            }
            // Parses both cells directly, relying on the cell validation handler having accepted
            // only numbers.
            double refValue = double.Parse(cellRef.Value.ToString());
            double value = double.Parse(cell.Value.ToString());
            // Passes when the value is within 70%–110% of the reference. Ref 0.5 gives bounds
            // 0.35..0.55, so 0.54 passes (black, 1) and 0.56 fails (red, 0).
            bool b = value <= refValue * 1.10 && value >= refValue * 0.70;
            cell.Style.ForeColor = b ? Color.Black : Color.Red;
            cell.Tag = b ? 1 : 0;
        }

        void UpdateAllVerdict(DataGridView dataGridView)
        {
            // Column 1 cascades into the measured columns, so each measured cell is evaluated both
            // directly and through that cascade.
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    CalculateVerdict(dataGridView, cell);
                }
            }
            tabControlLead.Invalidate();
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var dataGridView = sender as DataGridView;
            if (dataGridView.CurrentCell == null)
            {
                return;
            }
            // Uses CurrentCell rather than the event's coordinates, so the edited cell is expected
            // to still be current here.
            CalculateVerdict(dataGridView, dataGridView.CurrentCell);
            // Repaints the tab headers so a changed verdict shows on the tab at once.
            tabControlLead.Invalidate();
        }

        private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index picks the grid because the grid array is in tab order.
            TestSettingViewerExtensions.DrawTabControlByVerdict(e, sender as TabControl, dataGridViews[e.Index]);
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Each page docks one grid that allows no user row adding, deleting or
        /// resizing, and that starts editing on a keystroke.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlLead = new System.Windows.Forms.TabControl();
            this.tabPageRA = new System.Windows.Forms.TabPage();
            this.dataGridViewRA = new System.Windows.Forms.DataGridView();
            this.tabPageLA = new System.Windows.Forms.TabPage();
            this.dataGridViewLA = new System.Windows.Forms.DataGridView();
            this.tabPageLL = new System.Windows.Forms.TabPage();
            this.dataGridViewLL = new System.Windows.Forms.DataGridView();
            this.tabPageV1 = new System.Windows.Forms.TabPage();
            this.dataGridViewV1 = new System.Windows.Forms.DataGridView();
            this.tabPageV2 = new System.Windows.Forms.TabPage();
            this.dataGridViewV2 = new System.Windows.Forms.DataGridView();
            this.tabPageV3 = new System.Windows.Forms.TabPage();
            this.dataGridViewV3 = new System.Windows.Forms.DataGridView();
            this.tabPageV4 = new System.Windows.Forms.TabPage();
            this.dataGridViewV4 = new System.Windows.Forms.DataGridView();
            this.tabPageV5 = new System.Windows.Forms.TabPage();
            this.dataGridViewV5 = new System.Windows.Forms.DataGridView();
            this.tabPageV6 = new System.Windows.Forms.TabPage();
            this.dataGridViewV6 = new System.Windows.Forms.DataGridView();
            this.tabControlLead.SuspendLayout();
            this.tabPageRA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRA)).BeginInit();
            this.tabPageLA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLA)).BeginInit();
            this.tabPageLL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLL)).BeginInit();
            this.tabPageV1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV1)).BeginInit();
            this.tabPageV2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV2)).BeginInit();
            this.tabPageV3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV3)).BeginInit();
            this.tabPageV4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV4)).BeginInit();
            this.tabPageV5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV5)).BeginInit();
            this.tabPageV6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV6)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlLead
            // 
            this.tabControlLead.Controls.Add(this.tabPageRA);
            this.tabControlLead.Controls.Add(this.tabPageLA);
            this.tabControlLead.Controls.Add(this.tabPageLL);
            this.tabControlLead.Controls.Add(this.tabPageV1);
            this.tabControlLead.Controls.Add(this.tabPageV2);
            this.tabControlLead.Controls.Add(this.tabPageV3);
            this.tabControlLead.Controls.Add(this.tabPageV4);
            this.tabControlLead.Controls.Add(this.tabPageV5);
            this.tabControlLead.Controls.Add(this.tabPageV6);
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
            // tabPageV1
            // 
            this.tabPageV1.Controls.Add(this.dataGridViewV1);
            this.tabPageV1.Location = new System.Drawing.Point(4, 24);
            this.tabPageV1.Name = "tabPageV1";
            this.tabPageV1.Size = new System.Drawing.Size(454, 205);
            this.tabPageV1.TabIndex = 3;
            this.tabPageV1.Text = "C1(V1)";
            this.tabPageV1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV1
            // 
            this.dataGridViewV1.AllowUserToAddRows = false;
            this.dataGridViewV1.AllowUserToDeleteRows = false;
            this.dataGridViewV1.AllowUserToResizeRows = false;
            this.dataGridViewV1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewV1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewV1.MultiSelect = false;
            this.dataGridViewV1.Name = "dataGridViewV1";
            this.dataGridViewV1.RowHeadersVisible = false;
            this.dataGridViewV1.RowHeadersWidth = 62;
            this.dataGridViewV1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV1.RowTemplate.Height = 24;
            this.dataGridViewV1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV1.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewV1.TabIndex = 0;
            // 
            // tabPageV2
            // 
            this.tabPageV2.Controls.Add(this.dataGridViewV2);
            this.tabPageV2.Location = new System.Drawing.Point(4, 24);
            this.tabPageV2.Name = "tabPageV2";
            this.tabPageV2.Size = new System.Drawing.Size(454, 205);
            this.tabPageV2.TabIndex = 4;
            this.tabPageV2.Text = "C2(V2)";
            this.tabPageV2.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV2
            // 
            this.dataGridViewV2.AllowUserToAddRows = false;
            this.dataGridViewV2.AllowUserToDeleteRows = false;
            this.dataGridViewV2.AllowUserToResizeRows = false;
            this.dataGridViewV2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewV2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV2.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewV2.MultiSelect = false;
            this.dataGridViewV2.Name = "dataGridViewV2";
            this.dataGridViewV2.RowHeadersVisible = false;
            this.dataGridViewV2.RowHeadersWidth = 62;
            this.dataGridViewV2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV2.RowTemplate.Height = 24;
            this.dataGridViewV2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV2.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewV2.TabIndex = 0;
            // 
            // tabPageV3
            // 
            this.tabPageV3.Controls.Add(this.dataGridViewV3);
            this.tabPageV3.Location = new System.Drawing.Point(4, 24);
            this.tabPageV3.Name = "tabPageV3";
            this.tabPageV3.Size = new System.Drawing.Size(454, 205);
            this.tabPageV3.TabIndex = 5;
            this.tabPageV3.Text = "C3(V3)";
            this.tabPageV3.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV3
            // 
            this.dataGridViewV3.AllowUserToAddRows = false;
            this.dataGridViewV3.AllowUserToDeleteRows = false;
            this.dataGridViewV3.AllowUserToResizeRows = false;
            this.dataGridViewV3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewV3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV3.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewV3.MultiSelect = false;
            this.dataGridViewV3.Name = "dataGridViewV3";
            this.dataGridViewV3.RowHeadersVisible = false;
            this.dataGridViewV3.RowHeadersWidth = 62;
            this.dataGridViewV3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV3.RowTemplate.Height = 24;
            this.dataGridViewV3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV3.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewV3.TabIndex = 0;
            // 
            // tabPageV4
            // 
            this.tabPageV4.Controls.Add(this.dataGridViewV4);
            this.tabPageV4.Location = new System.Drawing.Point(4, 24);
            this.tabPageV4.Name = "tabPageV4";
            this.tabPageV4.Size = new System.Drawing.Size(454, 205);
            this.tabPageV4.TabIndex = 6;
            this.tabPageV4.Text = "C4(V4)";
            this.tabPageV4.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV4
            // 
            this.dataGridViewV4.AllowUserToAddRows = false;
            this.dataGridViewV4.AllowUserToDeleteRows = false;
            this.dataGridViewV4.AllowUserToResizeRows = false;
            this.dataGridViewV4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewV4.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV4.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewV4.MultiSelect = false;
            this.dataGridViewV4.Name = "dataGridViewV4";
            this.dataGridViewV4.RowHeadersVisible = false;
            this.dataGridViewV4.RowHeadersWidth = 62;
            this.dataGridViewV4.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV4.RowTemplate.Height = 24;
            this.dataGridViewV4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV4.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewV4.TabIndex = 0;
            // 
            // tabPageV5
            // 
            this.tabPageV5.Controls.Add(this.dataGridViewV5);
            this.tabPageV5.Location = new System.Drawing.Point(4, 24);
            this.tabPageV5.Name = "tabPageV5";
            this.tabPageV5.Size = new System.Drawing.Size(454, 205);
            this.tabPageV5.TabIndex = 7;
            this.tabPageV5.Text = "C5(V5)";
            this.tabPageV5.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV5
            // 
            this.dataGridViewV5.AllowUserToAddRows = false;
            this.dataGridViewV5.AllowUserToDeleteRows = false;
            this.dataGridViewV5.AllowUserToResizeRows = false;
            this.dataGridViewV5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewV5.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV5.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewV5.MultiSelect = false;
            this.dataGridViewV5.Name = "dataGridViewV5";
            this.dataGridViewV5.RowHeadersVisible = false;
            this.dataGridViewV5.RowHeadersWidth = 62;
            this.dataGridViewV5.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV5.RowTemplate.Height = 24;
            this.dataGridViewV5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV5.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewV5.TabIndex = 0;
            // 
            // tabPageV6
            // 
            this.tabPageV6.Controls.Add(this.dataGridViewV6);
            this.tabPageV6.Location = new System.Drawing.Point(4, 24);
            this.tabPageV6.Name = "tabPageV6";
            this.tabPageV6.Size = new System.Drawing.Size(454, 205);
            this.tabPageV6.TabIndex = 8;
            this.tabPageV6.Text = "C6(V6)";
            this.tabPageV6.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV6
            // 
            this.dataGridViewV6.AllowUserToAddRows = false;
            this.dataGridViewV6.AllowUserToDeleteRows = false;
            this.dataGridViewV6.AllowUserToResizeRows = false;
            this.dataGridViewV6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewV6.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV6.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewV6.MultiSelect = false;
            this.dataGridViewV6.Name = "dataGridViewV6";
            this.dataGridViewV6.RowHeadersVisible = false;
            this.dataGridViewV6.RowHeadersWidth = 62;
            this.dataGridViewV6.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV6.RowTemplate.Height = 24;
            this.dataGridViewV6.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV6.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewV6.TabIndex = 0;
            // 
            // TestSettingViewer_YY_1139_4_2_7_2_b1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1139_4_2_9";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(475, 233);
            this.tabControlLead.ResumeLayout(false);
            this.tabPageRA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRA)).EndInit();
            this.tabPageLA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLA)).EndInit();
            this.tabPageLL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLL)).EndInit();
            this.tabPageV1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV1)).EndInit();
            this.tabPageV2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV2)).EndInit();
            this.tabPageV3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV3)).EndInit();
            this.tabPageV4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV4)).EndInit();
            this.tabPageV5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV5)).EndInit();
            this.tabPageV6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV6)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The code reaches these grids through dataGridViews by tab index rather than through
        /// these fields.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlLead;
        private System.Windows.Forms.TabPage tabPageRA;
        private System.Windows.Forms.DataGridView dataGridViewRA;
        private System.Windows.Forms.TabPage tabPageLA;
        private System.Windows.Forms.DataGridView dataGridViewLA;
        private System.Windows.Forms.TabPage tabPageLL;
        private System.Windows.Forms.DataGridView dataGridViewLL;
        private System.Windows.Forms.TabPage tabPageV1;
        private System.Windows.Forms.DataGridView dataGridViewV1;
        private System.Windows.Forms.TabPage tabPageV2;
        private System.Windows.Forms.DataGridView dataGridViewV2;
        private System.Windows.Forms.TabPage tabPageV3;
        private System.Windows.Forms.DataGridView dataGridViewV3;
        private System.Windows.Forms.TabPage tabPageV4;
        private System.Windows.Forms.DataGridView dataGridViewV4;
        private System.Windows.Forms.TabPage tabPageV5;
        private System.Windows.Forms.DataGridView dataGridViewV5;
        private System.Windows.Forms.TabPage tabPageV6;
        private System.Windows.Forms.DataGridView dataGridViewV6;
    }
}
