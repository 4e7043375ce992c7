/*
 * Shows one grid per output lead on its own tab, and the selected tab and cell define the current
 * test point. The tab index picks the output lead and the measured lead. The cell's row picks the
 * frequency, and its column picks the DC offset, impedance and common-mode setting. Measured
 * values typed or loaded into a row are checked against that row's column-1 reference. Each cell's
 * pass/fail result is stored in its Tag, and the tab headers are repainted from those results.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

namespace MivoZa
{
	public class TestSettingViewer_YY_0782_51_102_1 : UserControl, ITestSettingViewer
	{
		/// <summary>
		/// A cell passes when its value is at least this fraction of the column-1 value in the same
		/// row.
		/// </summary>
		public const double PASS_RANGE = 0.82;

		/// <summary>
		/// Holds one grid per tab, in tab order, filled by InitDataGridView; every property below
		/// indexes it with the selected tab.
		/// </summary>
		private DataGridView[] dataGridViews;

		private System.ComponentModel.IContainer components;

		private TabControl tabControlLead;

		private TabPage tabPageRA;

		private DataGridView dataGridViewRA;

		private TabPage tabPageLA;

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

		private DataGridView dataGridViewLA;

		/// <summary>
		/// Indexed by tab position, so this order must match the order the tab pages are added in
		/// InitializeComponent.
		/// </summary>
		private readonly string[] outputLeads = {
			"RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6"
		};

		private readonly string[] measureLeads = {
			"II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6"
		};

		/// <summary>
		/// Column 0 holds the row's frequency label, and columns 1 to 9 are test conditions; the
		/// three arrays that follow are indexed by the same column number.
		/// </summary>
		private readonly string[] colHeader = {
			"频率",
			"0 mV (Vref)",
			"300 mV(共模)",
			"300 mV + 620 kΩ(共模)",
			"-300 mV(共模)",
			"-300 mV + 620 kΩ(共模)",
			"300 mV(差模)",
			"300 mV + 620 kΩ(差模)",
			"-300 mV(差模)",
			"-300 mV + 620 kΩ(差模)"
		};

		private readonly int[] dcOffsets = {
			0, 0, 300, 300, -300, -300, 300, 300, -300, -300
		};

		private readonly ImpedanceMode[] impedanceModes = {
			ImpedanceMode.OFF,
			ImpedanceMode.OFF,
			ImpedanceMode.OFF,
			ImpedanceMode.ON,
			ImpedanceMode.OFF,
			ImpedanceMode.ON,
			ImpedanceMode.OFF,
			ImpedanceMode.ON,
			ImpedanceMode.OFF,
			ImpedanceMode.ON
		};

		private readonly string[] commonModes = {
			"OFF",
			"OFF",
			"ON",
			"ON",
			"ON",
			"ON",
			"OFF",
			"OFF",
			"OFF",
			"OFF"
		};

		/// <summary>
		/// Each entry becomes one grid row in this order, so a current cell's RowIndex indexes back
		/// into this array.
		/// </summary>
		private readonly double[] Frequencies = {
			10, 40, 0.67
		};

		public TestSettingViewer_YY_0782_51_102_1()
		{
			InitializeComponent();

			InitDataGridView();

			tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
			tabControlLead.DrawItem += new DrawItemEventHandler(onTabControlLeadDrawItem);
		}

		public OutputLead OutputLead {
			get {
				// Relies on the OutputLead enum values following the tab order RA, LA, LL, V1 to
				// V6.
				return (OutputLead)tabControlLead.SelectedIndex;
			}
		}

		public string MeasureLead {
			get {
				return measureLeads[tabControlLead.SelectedIndex];
			}
		}

		public double Amplitude {
			get {
				return 3.0;
			}
		}

		public double Frequency {
			get {
				var dataGridView = this.dataGridViews[tabControlLead.SelectedIndex];
				// With no current cell, the properties fall back to fixed defaults; note that
				// Impedance defaults to ON, while the column-1 setting it would otherwise start on
				// is OFF.
				if (dataGridView.CurrentCell == null)
					return 0;
				else
					return Frequencies[dataGridView.CurrentCell.RowIndex];
			}
		}

		public int DCOffset {
			get {
				var dataGridView = this.dataGridViews[tabControlLead.SelectedIndex];
				if (dataGridView.CurrentCell == null)
					return 0;
				else
					return dcOffsets[dataGridView.CurrentCell.ColumnIndex];
			}
		}

		public ImpedanceMode Impedance {
			get {
				var dataGridView = this.dataGridViews[tabControlLead.SelectedIndex];
				if (dataGridView.CurrentCell == null)
					return ImpedanceMode.ON;
				else
					return impedanceModes[dataGridView.CurrentCell.ColumnIndex];
			}
		}

		public string CommonMode {
			get {
				var dataGridView = this.dataGridViews[tabControlLead.SelectedIndex];
				if (dataGridView.CurrentCell == null)
					return "OFF";
				else
					return commonModes[dataGridView.CurrentCell.ColumnIndex];
			}
		}

		public string TestItemMsg {
			get {
				var dataGridView = this.dataGridViews[tabControlLead.SelectedIndex];
				if (dataGridView.CurrentCell == null)
					return "";
				int columnIndex = dataGridView.CurrentCell.ColumnIndex;
				// Column 0 is never a meaningful choice here; the constructor starts each grid on
				// cell [1,0].
				return $"導聯輸出: {this.OutputLead}\n正弦波 3 mV, {this.Frequency} Hz, {colHeader[columnIndex]}";
			}
		}

		public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			return TestSettingViewerExtensions.SaveTestResultTable2(this, dataGridViews, controller, xmlDoc, xmlRoot);
		}

		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			if (!TestSettingViewerExtensions.LoadTestResultTable2(this, dataGridViews, controller, xmlDoc, xmlRoot))
				return false;

			// Loaded values carry no verdicts, so every cell is rechecked, and the tab headers are
			// then repainted.
			for (int j = 0; j < dataGridViews.Length; j++) {
				foreach (DataGridViewRow row in dataGridViews[j].Rows) {
					foreach (DataGridViewCell cell in row.Cells) {
						this.CalculateVerdict(dataGridViews[j], cell);
					}
				}
			}

			tabControlLead.Invalidate();

			return true;
		}

		public void ClearAll()
		{
			for (int j = 0; j < dataGridViews.Length; j++) {
				TestSettingViewerExtensions.ClearTestResultTable1(dataGridViews[j]);
			}

			tabControlLead.Invalidate();
		}

		public void CheckLicense()
		{
		}

		public void RecalculateLayout()
		{
			// Uses only the RA grid, assuming every grid has the same header and row heights.
			int height = tabControlLead.DisplayRectangle.Top;
			height += dataGridViewRA.ColumnHeadersHeight;
			foreach (DataGridViewRow row in dataGridViewRA.Rows) {
				height += row.Height;
			}
			height += tabControlLead.Margin.Bottom;

			this.Height = height + 3;
		}

		private void InitDataGridView()
		{
			dataGridViews = new DataGridView[tabControlLead.TabCount];
			for (int j = 0; j < tabControlLead.TabCount; j++) {
				// Assumes each tab page's first child control is its grid.
				dataGridViews[j] = tabControlLead.TabPages[j].Controls[0] as DataGridView;
				dataGridViews[j].Tag = "导联: " + outputLeads[j];
				dataGridViews[j].CellValidating += onDataGridViewCellValidating;
				dataGridViews[j].CellEndEdit += onDataCellEndEdit;
				dataGridViews[j].CellEnter += onDataGridViewCellEnter;

				for (int i = 0; i < colHeader.Length; i++) {
					dataGridViews[j].Columns.Add("col" + colHeader[i], colHeader[i]);
					dataGridViews[j].Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
					// Columns 0 to 4 get weight 0.8, so each takes 80% of the width of a column
					// with weight 1.
					dataGridViews[j].Columns[i].FillWeight = (i < 5) ? 0.8f : 1;
					dataGridViews[j].Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
				}

				for (int i = 0; i < Frequencies.Length; i++) {
					dataGridViews[j].Rows.Add(new object[]{
						Frequencies[i].ToString() + " Hz"
					});
				}
				dataGridViews[j].Columns[0].ReadOnly = true;
				dataGridViews[j].Columns[0].Resizable = DataGridViewTriState.False;
				// Starts on the first condition column, so the properties return real settings
				// instead of their no-cell defaults.
				dataGridViews[j].CurrentCell = dataGridViews[j][1, 0];
			}
		}

		private void CalculateVerdict(DataGridView dataGridView, DataGridViewCell cell)
		{
			// Frequency labels and empty cells keep whatever colour and Tag they already had.
			if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
				return;

			DataGridViewCell offCommonCell;
			// Column 1 is the reference, so a change to it rechecks every other column in the row.
			if (cell.ColumnIndex == 1) {
				for (int i = 2; i < dataGridView.ColumnCount; i++) {
					this.CalculateVerdict(dataGridView, dataGridView[i, cell.RowIndex]);
				}
				return;
			}

			offCommonCell = dataGridView[1, cell.RowIndex];
			// With no reference yet, the cell counts as passed (Tag 1, black).
			if (offCommonCell.Value == null || offCommonCell.Value.ToString() == "") {
				cell.Style.ForeColor = Color.Black;
				cell.Tag = 1;
				return;
			}
			double standardValue = Double.Parse(offCommonCell.Value.ToString());
			// Example: reference 10.0 gives a threshold of 8.2, so 8.3 passes and 8.1 turns red
			// with Tag 0.
			bool passed = Double.Parse(cell.Value.ToString()) >= standardValue * PASS_RANGE;
			cell.Style.ForeColor = passed ? Color.Black : Color.Red;
			cell.Tag = passed ? 1 : 0;
		}

		private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e);
		}

		private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
		{
			TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
		}

		private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dataGridView = sender as DataGridView;
			if (dataGridView.CurrentCell == null)
				return;

			this.CalculateVerdict(dataGridView, dataGridView.CurrentCell);
			// Repaints the tabs so their headers reflect the new verdict.
			this.tabControlLead.Invalidate();
		}

		private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
		{
			// Runs only because the constructor sets DrawMode to OwnerDrawFixed; e.Index selects
			// the matching grid.
			TestSettingViewerExtensions.DrawTabControlByVerdict(e, sender as TabControl, dataGridViews[e.Index]);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}




		/// <summary>
		/// Builds the tab control and its nine pages; the order of the Controls.Add calls fixes
		/// each page's index.
		/// </summary>
		private void InitializeComponent()
		{
			tabControlLead = new TabControl();
			tabPageRA = new TabPage();
			dataGridViewRA = new DataGridView();
			tabPageLA = new TabPage();
			dataGridViewLA = new DataGridView();
			tabPageLL = new TabPage();
			dataGridViewLL = new DataGridView();
			tabPageV1 = new TabPage();
			dataGridViewV1 = new DataGridView();
			tabPageV2 = new TabPage();
			dataGridViewV2 = new DataGridView();
			tabPageV3 = new TabPage();
			dataGridViewV3 = new DataGridView();
			tabPageV4 = new TabPage();
			dataGridViewV4 = new DataGridView();
			tabPageV5 = new TabPage();
			dataGridViewV5 = new DataGridView();
			tabPageV6 = new TabPage();
			dataGridViewV6 = new DataGridView();
			tabControlLead.SuspendLayout();
			tabPageRA.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridViewRA).BeginInit();
			tabPageLA.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridViewLA).BeginInit();
			tabPageLL.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridViewLL).BeginInit();
			tabPageV1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridViewV1).BeginInit();
			tabPageV2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridViewV2).BeginInit();
			tabPageV3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridViewV3).BeginInit();
			tabPageV4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridViewV4).BeginInit();
			tabPageV5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridViewV5).BeginInit();
			tabPageV6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridViewV6).BeginInit();
			this.SuspendLayout();
			// 
			// tabControlLead
			// 
			tabControlLead.Controls.Add(this.tabPageRA);
			tabControlLead.Controls.Add(this.tabPageLA);
			tabControlLead.Controls.Add(this.tabPageLL);
			tabControlLead.Controls.Add(this.tabPageV1);
			tabControlLead.Controls.Add(this.tabPageV2);
			tabControlLead.Controls.Add(this.tabPageV3);
			tabControlLead.Controls.Add(this.tabPageV4);
			tabControlLead.Controls.Add(this.tabPageV5);
			tabControlLead.Controls.Add(this.tabPageV6);
			tabControlLead.Dock = DockStyle.Fill;
			tabControlLead.Location = new System.Drawing.Point(3, 0);
			tabControlLead.Name = "tabControlLead";
			tabControlLead.SelectedIndex = 0;
			tabControlLead.Size = new System.Drawing.Size(571, 202);
			tabControlLead.TabIndex = 8;
			// 
			// tabPageRA
			// 
			tabPageRA.Controls.Add(this.dataGridViewRA);
			tabPageRA.Location = new System.Drawing.Point(4, 24);
			tabPageRA.Name = "tabPageRA";
			tabPageRA.Size = new System.Drawing.Size(563, 174);
			tabPageRA.TabIndex = 0;
			tabPageRA.Text = "R(RA)";
			tabPageRA.UseVisualStyleBackColor = true;
			// 
			// dataGridViewRA
			// 
			dataGridViewRA.AllowUserToAddRows = false;
			dataGridViewRA.AllowUserToDeleteRows = false;
			dataGridViewRA.AllowUserToResizeRows = false;
			dataGridViewRA.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewRA.Dock = DockStyle.Fill;
			dataGridViewRA.EditMode = DataGridViewEditMode.EditOnKeystroke;
			dataGridViewRA.Location = new System.Drawing.Point(0, 0);
			dataGridViewRA.MultiSelect = false;
			dataGridViewRA.Name = "dataGridViewRA";
			dataGridViewRA.RowHeadersVisible = false;
			dataGridViewRA.RowHeadersWidth = 62;
			dataGridViewRA.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewRA.RowTemplate.Height = 24;
			dataGridViewRA.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dataGridViewRA.Size = new System.Drawing.Size(563, 174);
			dataGridViewRA.TabIndex = 0;
			// 
			// tabPageLA
			// 
			tabPageLA.Controls.Add(this.dataGridViewLA);
			tabPageLA.Location = new System.Drawing.Point(4, 24);
			tabPageLA.Name = "tabPageLA";
			tabPageLA.Size = new System.Drawing.Size(563, 144);
			tabPageLA.TabIndex = 1;
			tabPageLA.Text = "L(LA)";
			tabPageLA.UseVisualStyleBackColor = true;
			// 
			// dataGridViewLA
			// 
			dataGridViewLA.AllowUserToAddRows = false;
			dataGridViewLA.AllowUserToDeleteRows = false;
			dataGridViewLA.AllowUserToResizeRows = false;
			dataGridViewLA.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewLA.Dock = DockStyle.Fill;
			dataGridViewLA.EditMode = DataGridViewEditMode.EditOnKeystroke;
			dataGridViewLA.Location = new System.Drawing.Point(0, 0);
			dataGridViewLA.MultiSelect = false;
			dataGridViewLA.Name = "dataGridViewLA";
			dataGridViewLA.RowHeadersVisible = false;
			dataGridViewLA.RowHeadersWidth = 62;
			dataGridViewLA.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewLA.RowTemplate.Height = 24;
			dataGridViewLA.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dataGridViewLA.Size = new System.Drawing.Size(563, 144);
			dataGridViewLA.TabIndex = 1;
			// 
			// tabPageLL
			// 
			tabPageLL.Controls.Add(this.dataGridViewLL);
			tabPageLL.Location = new System.Drawing.Point(4, 24);
			tabPageLL.Name = "tabPageLL";
			tabPageLL.Size = new System.Drawing.Size(563, 144);
			tabPageLL.TabIndex = 2;
			tabPageLL.Text = "F(LL)";
			tabPageLL.UseVisualStyleBackColor = true;
			// 
			// dataGridViewLL
			// 
			dataGridViewLL.AllowUserToAddRows = false;
			dataGridViewLL.AllowUserToDeleteRows = false;
			dataGridViewLL.AllowUserToResizeRows = false;
			dataGridViewLL.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewLL.Dock = DockStyle.Fill;
			dataGridViewLL.EditMode = DataGridViewEditMode.EditOnKeystroke;
			dataGridViewLL.Location = new System.Drawing.Point(0, 0);
			dataGridViewLL.MultiSelect = false;
			dataGridViewLL.Name = "dataGridViewLL";
			dataGridViewLL.RowHeadersVisible = false;
			dataGridViewLL.RowHeadersWidth = 62;
			dataGridViewLL.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewLL.RowTemplate.Height = 24;
			dataGridViewLL.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dataGridViewLL.Size = new System.Drawing.Size(563, 144);
			dataGridViewLL.TabIndex = 0;
			// 
			// tabPageV1
			// 
			tabPageV1.Controls.Add(this.dataGridViewV1);
			tabPageV1.Location = new System.Drawing.Point(4, 24);
			tabPageV1.Name = "tabPageV1";
			tabPageV1.Size = new System.Drawing.Size(563, 144);
			tabPageV1.TabIndex = 3;
			tabPageV1.Text = "C1(V1)";
			tabPageV1.UseVisualStyleBackColor = true;
			// 
			// dataGridViewV1
			// 
			dataGridViewV1.AllowUserToAddRows = false;
			dataGridViewV1.AllowUserToDeleteRows = false;
			dataGridViewV1.AllowUserToResizeRows = false;
			dataGridViewV1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewV1.Dock = DockStyle.Fill;
			dataGridViewV1.EditMode = DataGridViewEditMode.EditOnKeystroke;
			dataGridViewV1.Location = new System.Drawing.Point(0, 0);
			dataGridViewV1.MultiSelect = false;
			dataGridViewV1.Name = "dataGridViewV1";
			dataGridViewV1.RowHeadersVisible = false;
			dataGridViewV1.RowHeadersWidth = 62;
			dataGridViewV1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewV1.RowTemplate.Height = 24;
			dataGridViewV1.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dataGridViewV1.Size = new System.Drawing.Size(563, 144);
			dataGridViewV1.TabIndex = 0;
			// 
			// tabPageV2
			// 
			tabPageV2.Controls.Add(this.dataGridViewV2);
			tabPageV2.Location = new System.Drawing.Point(4, 24);
			tabPageV2.Name = "tabPageV2";
			tabPageV2.Size = new System.Drawing.Size(563, 144);
			tabPageV2.TabIndex = 4;
			tabPageV2.Text = "C2(V2)";
			tabPageV2.UseVisualStyleBackColor = true;
			// 
			// dataGridViewV2
			// 
			dataGridViewV2.AllowUserToAddRows = false;
			dataGridViewV2.AllowUserToDeleteRows = false;
			dataGridViewV2.AllowUserToResizeRows = false;
			dataGridViewV2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewV2.Dock = DockStyle.Fill;
			dataGridViewV2.EditMode = DataGridViewEditMode.EditOnKeystroke;
			dataGridViewV2.Location = new System.Drawing.Point(0, 0);
			dataGridViewV2.MultiSelect = false;
			dataGridViewV2.Name = "dataGridViewV2";
			dataGridViewV2.RowHeadersVisible = false;
			dataGridViewV2.RowHeadersWidth = 62;
			dataGridViewV2.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewV2.RowTemplate.Height = 24;
			dataGridViewV2.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dataGridViewV2.Size = new System.Drawing.Size(563, 144);
			dataGridViewV2.TabIndex = 0;
			// 
			// tabPageV3
			// 
			tabPageV3.Controls.Add(this.dataGridViewV3);
			tabPageV3.Location = new System.Drawing.Point(4, 24);
			tabPageV3.Name = "tabPageV3";
			tabPageV3.Size = new System.Drawing.Size(563, 144);
			tabPageV3.TabIndex = 5;
			tabPageV3.Text = "C3(V3)";
			tabPageV3.UseVisualStyleBackColor = true;
			// 
			// dataGridViewV3
			// 
			dataGridViewV3.AllowUserToAddRows = false;
			dataGridViewV3.AllowUserToDeleteRows = false;
			dataGridViewV3.AllowUserToResizeRows = false;
			dataGridViewV3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewV3.Dock = DockStyle.Fill;
			dataGridViewV3.EditMode = DataGridViewEditMode.EditOnKeystroke;
			dataGridViewV3.Location = new System.Drawing.Point(0, 0);
			dataGridViewV3.MultiSelect = false;
			dataGridViewV3.Name = "dataGridViewV3";
			dataGridViewV3.RowHeadersVisible = false;
			dataGridViewV3.RowHeadersWidth = 62;
			dataGridViewV3.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewV3.RowTemplate.Height = 24;
			dataGridViewV3.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dataGridViewV3.Size = new System.Drawing.Size(563, 144);
			dataGridViewV3.TabIndex = 0;
			// 
			// tabPageV4
			// 
			tabPageV4.Controls.Add(this.dataGridViewV4);
			tabPageV4.Location = new System.Drawing.Point(4, 24);
			tabPageV4.Name = "tabPageV4";
			tabPageV4.Size = new System.Drawing.Size(563, 144);
			tabPageV4.TabIndex = 6;
			tabPageV4.Text = "C4(V4)";
			tabPageV4.UseVisualStyleBackColor = true;
			// 
			// dataGridViewV4
			// 
			dataGridViewV4.AllowUserToAddRows = false;
			dataGridViewV4.AllowUserToDeleteRows = false;
			dataGridViewV4.AllowUserToResizeRows = false;
			dataGridViewV4.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewV4.Dock = DockStyle.Fill;
			dataGridViewV4.EditMode = DataGridViewEditMode.EditOnKeystroke;
			dataGridViewV4.Location = new System.Drawing.Point(0, 0);
			dataGridViewV4.MultiSelect = false;
			dataGridViewV4.Name = "dataGridViewV4";
			dataGridViewV4.RowHeadersVisible = false;
			dataGridViewV4.RowHeadersWidth = 62;
			dataGridViewV4.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewV4.RowTemplate.Height = 24;
			dataGridViewV4.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dataGridViewV4.Size = new System.Drawing.Size(563, 144);
			dataGridViewV4.TabIndex = 0;
			// 
			// tabPageV5
			// 
			tabPageV5.Controls.Add(this.dataGridViewV5);
			tabPageV5.Location = new System.Drawing.Point(4, 24);
			tabPageV5.Name = "tabPageV5";
			tabPageV5.Size = new System.Drawing.Size(563, 144);
			tabPageV5.TabIndex = 7;
			tabPageV5.Text = "C5(V5)";
			tabPageV5.UseVisualStyleBackColor = true;
			// 
			// dataGridViewV5
			// 
			dataGridViewV5.AllowUserToAddRows = false;
			dataGridViewV5.AllowUserToDeleteRows = false;
			dataGridViewV5.AllowUserToResizeRows = false;
			dataGridViewV5.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewV5.Dock = DockStyle.Fill;
			dataGridViewV5.EditMode = DataGridViewEditMode.EditOnKeystroke;
			dataGridViewV5.Location = new System.Drawing.Point(0, 0);
			dataGridViewV5.MultiSelect = false;
			dataGridViewV5.Name = "dataGridViewV5";
			dataGridViewV5.RowHeadersVisible = false;
			dataGridViewV5.RowHeadersWidth = 62;
			dataGridViewV5.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewV5.RowTemplate.Height = 24;
			dataGridViewV5.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dataGridViewV5.Size = new System.Drawing.Size(563, 144);
			dataGridViewV5.TabIndex = 0;
			// 
			// tabPageV6
			// 
			tabPageV6.Controls.Add(this.dataGridViewV6);
			tabPageV6.Location = new System.Drawing.Point(4, 24);
			tabPageV6.Name = "tabPageV6";
			tabPageV6.Size = new System.Drawing.Size(563, 144);
			tabPageV6.TabIndex = 8;
			tabPageV6.Text = "C6(V6)";
			tabPageV6.UseVisualStyleBackColor = true;
			// 
			// dataGridViewV6
			// 
			dataGridViewV6.AllowUserToAddRows = false;
			dataGridViewV6.AllowUserToDeleteRows = false;
			dataGridViewV6.AllowUserToResizeRows = false;
			dataGridViewV6.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewV6.Dock = DockStyle.Fill;
			dataGridViewV6.EditMode = DataGridViewEditMode.EditOnKeystroke;
			dataGridViewV6.Location = new System.Drawing.Point(0, 0);
			dataGridViewV6.MultiSelect = false;
			dataGridViewV6.Name = "dataGridViewV6";
			dataGridViewV6.RowHeadersVisible = false;
			dataGridViewV6.RowHeadersWidth = 62;
			dataGridViewV6.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewV6.RowTemplate.Height = 24;
			dataGridViewV6.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dataGridViewV6.Size = new System.Drawing.Size(563, 144);
			dataGridViewV6.TabIndex = 0;
			// 
			// TestSettingViewer_YY_0782_51_102_1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(tabControlLead);
			this.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.Margin = new Padding(3, 4, 3, 4);
			this.Name = "TestSettingViewer_YY_0782_51_102_1";
			this.Padding = new Padding(3, 0, 10, 0);
			this.Size = new System.Drawing.Size(584, 202);
			tabControlLead.ResumeLayout(false);
			tabPageRA.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dataGridViewRA).EndInit();
			tabPageLA.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dataGridViewLA).EndInit();
			tabPageLL.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dataGridViewLL).EndInit();
			tabPageV1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dataGridViewV1).EndInit();
			tabPageV2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dataGridViewV2).EndInit();
			tabPageV3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dataGridViewV3).EndInit();
			tabPageV4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dataGridViewV4).EndInit();
			tabPageV5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dataGridViewV5).EndInit();
			tabPageV6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)dataGridViewV6).EndInit();
			this.ResumeLayout(false);
		}
	}
}
