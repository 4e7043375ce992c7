/*
 * Shows one editable result table per output lead on a tab control, and turns the selected tab and
 * current cell into test settings. The constructor builds the designer controls first, then fills
 * every grid with seven columns and one row per measuring frequency, then switches the tabs to
 * owner drawing. The current cell's column picks reference, impedance and DC offset, and its row
 * picks the frequency. Edits and loads recompute per-cell verdicts kept in each cell's colour and
 * Tag. Edits, loads and clears then invalidate the tab control, so each tab header is redrawn from
 * its own grid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
	public class TestSettingViewer_YY_1139_4_2_9 : UserControl, ITestSettingViewer
	{
		#region 字段
        /// <summary>
        /// Holds one grid per tab, in tab order, so a tab index can select the grid of that tab.
        /// </summary>
        private DataGridView[] dataGridViews;
		private System.ComponentModel.IContainer components;
		private TabControl tabControlLead;
		private TabPage tabPageRA;
		private DataGridView dataGridViewRA;
		private TabPage tabPageLA;
		private DataGridView dataGridViewLA;
		private TabPage tabPageLL;
		private DataGridView dataGridViewLL;
		private TabPage tabPageV1;
		private DataGridView dataGridViewV1;
		private TabPage tabPageV2;
		private DataGridView dataGridViewV2;
		private TabPage tabPageV3;
		private DataGridView dataGridViewV3;
		private TabPage tabPageV4;
		private DataGridView dataGridViewV4;
		private TabPage tabPageV5;
		private DataGridView dataGridViewV5;
		private TabPage tabPageV6;
		private DataGridView dataGridViewV6;
		#endregion

		#region 属性
		/// <summary>
		/// Each tab index pairs an output lead with the lead it measures. For example, tab 0
		/// outputs on RA and measures II.
		/// </summary>
		private string[] outputLead = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
		private string[] measureLead = { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };
		/// <summary>
		/// Gives one row per entry, in this order, so row index 2 means 10 Hz.
		/// </summary>
		private double[] measureFrequency = { 1, 0.5, 10, 20, 100 };
		#endregion

		#region 构造函数
		public TestSettingViewer_YY_1139_4_2_9()
		{
			InitializeComponent();
            // This must run after InitializeComponent, because it reads the tab pages that the
            // designer code creates.
            InitDataGridView();

            // DrawItem is raised only when the tabs are owner-drawn, so the handler below depends
            // on this mode.
            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlLead.DrawItem += onTabControlLeadDrawItem;

		}
		#endregion

		#region 属性
        public bool IsRef
        {
            get
            {
                // A grid can have no current cell, for example after it has been cleared, so this
                // returns false instead of dereferencing null.
                if (dataGridViews[tabControlLead.SelectedIndex].CurrentCell == null)
                    return false;

                return dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex == 1;
            }
        }
        public string OutputLead
		{
			get { return outputLead[tabControlLead.SelectedIndex]; }
		}
        public string MeasureLead
		{
			get { return measureLead[tabControlLead.SelectedIndex]; }
		}
        public int DCOffset
        {
            get
            {
                if (dataGridViews[tabControlLead.SelectedIndex].CurrentCell == null)
                    return 0;

                // Columns 3 and 5 are the +300mV cases and columns 4 and 6 are the -300mV cases.
                // Columns 5 and 6 also add impedance.
                switch (dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex)
                {
                    case 3:
                    case 5:
                        return 300;
                    case 4:
                    case 6:
                        return -300;
                    default:
                        return 0;
                }
            }
        }
        public double Frequency
		{
			get
            {
                if (dataGridViews[tabControlLead.SelectedIndex].CurrentCell == null)
                    return 0;

                // Rows were added in measureFrequency order, so the row index maps directly to the
                // frequency. For example, row 4 gives 100.
                return measureFrequency[dataGridViews[tabControlLead.SelectedIndex].CurrentCell.RowIndex];
            }
		}

        public bool ImpedanceMode
        {
            get
            {
                if (dataGridViews[tabControlLead.SelectedIndex].CurrentCell == null)
                    return false;

                int index = dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex;
                // These are the three columns whose headers include 620KΩ.
                if (index == 2 || index == 5 || index == 6)
                    return true;

                return false;
            }
        }
		#endregion

		#region 方法
        /* 保存测试结果 */
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.SaveTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot, null))
                return false;

            return true;
        }

        /* 加载测试结果 */
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // When loading succeeds, verdicts are recomputed for every grid, so the colours and
            // Tags match the loaded values.
            if (!this.LoadTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot))
                return false;

            for (int i = 0; i < dataGridViews.Length; i++)
            {
                UpdateAllVerdict(dataGridViews[i]);
            }

            return true;
        }

		/* 清除所有测试结果 */
		public void ClearAll()
		{
            for (int i = 0; i < dataGridViews.Length; i++)
            {
                dataGridViews[i].ClearTestResultTable1();
            }

            // Repaints the tab headers, which are drawn from the grids.
            tabControlLead.Invalidate();
		}

        /* 检查授权 */
        public void CheckLicense()
        { }

		/* 重新计算控件大小，让其高度刚好包含整个表格 */
		public void RecalculateLayout()
		{
			// Uses only the first grid, because every grid has the same rows. For example, five
			// rows of 24 plus the header height.
			int height = dataGridViews[0].ColumnHeadersHeight;
			foreach (DataGridViewRow row in dataGridViews[0].Rows)
			{
				height += row.Height;
			}

			// Adds the top of the tab page area, the tab control's bottom margin and three spare
			// pixels, so the grid fits without scrolling.
			Height = height + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom + 3;
		}

		#endregion

        #region 私有方法
        /* 初始化DataGridView */
        private void InitDataGridView()
        {
            string[] headers = { "频率", "0mV", "620KΩ", "300mV", "-300mV", "300mV+620KΩ", "-300mV+620KΩ" };

            dataGridViews = new DataGridView[tabControlLead.TabCount];
            for (int i = 0; i < tabControlLead.TabCount; i++)
            {
                // Expects the grid to be the first control on each tab page, and the tab count to
                // match the nine entries of outputLead.
                dataGridViews[i] = tabControlLead.TabPages[i].Controls[0] as DataGridView;

                dataGridViews[i].Tag = "导联: " + outputLead[i];

                dataGridViews[i].CellValidating += onDataGridViewCellValidating;
                dataGridViews[i].CellEndEdit += onDataGridViewCellEndEdit;
                dataGridViews[i].CellEnter += onDataGridViewCellEnter;

                for (int j = 0; j < headers.Length; j++)
                {
                    dataGridViews[i].Columns.Add("col" + headers[j], headers[j]);
                    dataGridViews[i].Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    // The first five columns get weight 0.8 and the two combined-condition columns
                    // get 1, so the wider headers get more room.
                    dataGridViews[i].Columns[j].FillWeight = j < 5 ? 0.8f : 1f;
                    dataGridViews[i].Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                for (int j = 0; j < measureFrequency.Length; j++)
                {
                    dataGridViews[i].Rows.Add(new object[] { measureFrequency[j].ToString() + "Hz" });
                }

                // Column 0 only labels the frequency, so it is read-only and cannot be resized.
                dataGridViews[i].Columns[0].ReadOnly = true;
                dataGridViews[i].Columns[0].Resizable = DataGridViewTriState.False;
                // Starts on the 0mV reference cell at 1 Hz, so the properties have a cell to read.
                dataGridViews[i].CurrentCell = dataGridViews[i][1, 0];
            }
        }

        /* 计算测试结果的判定 */
        private void CalculateVerdict(DataGridView dataGridView, DataGridViewCell cell)
        {
            // Skips the frequency column, and skips empty measurement cells. The reference column
            // still passes, because changing it affects the whole row.
            if (cell.ColumnIndex == 0 || (cell.ColumnIndex != 1 && (cell.Value == null || cell.Value.ToString() == "")))
                return;

            if (cell.ColumnIndex == 1)
            {
                // A new reference value changes every verdict in its row, so each measurement cell
                // in that row is recomputed.
                for (int i = 2; i < dataGridView.ColumnCount; i++)
                {
                    CalculateVerdict(dataGridView, dataGridView[i, cell.RowIndex]);
                }
                return;
            }

            var refCell = dataGridView[1, cell.RowIndex];
            if (refCell.Value == null || refCell.Value.ToString() == "")
            {
                // With no reference value the cell counts as passing, with black text and Tag 1.
                cell.Style.ForeColor = Color.Black;
                cell.Tag = 1;
                return;
            }

            double refValue = double.Parse(refCell.Value.ToString());
            // A value passes if it is at least 80% of the reference. For example, with a reference
            // of 2.0 the threshold is 1.6, so 1.5 fails and is shown red with Tag 0.
            bool pass = double.Parse(cell.Value.ToString()) >= refValue * 0.8;
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;

        }

        /* 计算所有测试结果的判定 */
        private void UpdateAllVerdict(DataGridView dataGridView)
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    CalculateVerdict(dataGridView, cell);
                }
            }

            // Invalidates once after all cells have been recomputed, instead of once per cell.
            tabControlLead.Invalidate();
        }
        #endregion

        #region 事件处理
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            sender.ValidateDataGridViewCellDouble(e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            sender.DisableColumn0Selection(e, this);
        }

        /* 编辑后数据有效的处理 */
        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            if (dataGridView.CurrentCell == null)
                return;

            // Works on the grid's current cell, and returns early if there is none.
            CalculateVerdict(dataGridView, dataGridView.CurrentCell);
            // Repaints the tabs, so this lead's header reflects the new verdict.
            tabControlLead.Invalidate();
        }

        /* 绘制TabControl项 */
        private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index is the index of the tab being drawn, so each header is drawn from the grid
            // of its own lead.
            e.DrawTabControlByVerdict(sender as TabControl, dataGridViews[e.Index]);
        }
        #endregion

		#region 界面设计
        /* 释放 */
		protected override void Dispose(bool disposing)
		{
			// components is released only on explicit disposal.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /* Windows窗体设计器需要的方法，自动生成的代码 */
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
            // TestSettingViewer_YY_1139_4_2_9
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
        #endregion

    }
}
