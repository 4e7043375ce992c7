/*
 * Hosts a grid of test settings and results for a signal test. The user enters a full-scale length
 * and a measured full-scale voltage, then picks a cell: its column fixes the output and measure
 * leads, and its row fixes a fraction of full scale. The host reads the chosen cell through the
 * lead, amplitude and pass-limit properties, which GetProcedureParameters packs into a dictionary,
 * and wraps each run in PreRun and PostRun. Typed results in columns 1 onward are checked against
 * a band derived from the full-scale length and colored red or black. Settings and the table
 * round-trip through XML via extension helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Drawing.Imaging;

namespace MivoZa
{
	public class TestSettingViewer_GB_9706_227_201_12_1_101_1_tri2 : UserControl, ITestSettingViewer
	{
		public enum TestItem
		{
			FullScaleVoltage,
			LinearVoltage
		}

		/// <summary>
		/// Indexed by grid column; entry 0 matches the read-only label column, so selecting it
		/// yields an empty lead name.
		/// </summary>
		private readonly string[] outputLeads = new string[] { "", "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
		private readonly string[] measureLeads = new string[] { "", "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };
		private readonly string[] rowHeaders = new string[] { "R × 50%", "R × 20%", "R × 10%" };
		/// <summary>
		/// Indexed by grid row and aligned with rowHeaders; scales both the stimulus amplitude and
		/// the expected reading.
		/// </summary>
		protected readonly double[] rowPercentages = new double[] { 0.5, 0.2, 0.1 };

		/// <summary>
		/// The pass band is ±20% of the expected value, but never narrower than ±1.0
		/// (PASS_RANGE_MIN).
		/// </summary>
		protected const double PASS_RANGE = 0.2;
		protected const double PASS_RANGE_MIN = 1.0;

		/// <summary>
		/// Set to full scale by the test button and reset by PostRun, so other runs use the
		/// row-scaled amplitude.
		/// </summary>
		public TestItem testItem = TestItem.LinearVoltage;
		public EventHandler TestRun;

		private IContainer components;
		private DataGridView dataGridView;
		private Panel panelSignal;
		protected NumericUpDown numFullVol;
		protected Label labelFullTestUnit;
		protected Label labelFullTest;
		protected Button btnTest;
		protected Label labelFullUnit;
		protected NumericUpDown numFullLen;
		protected Label labelFull;
		private DataGridViewTextBoxColumn colHeader;
		private DataGridViewTextBoxColumn colRA;
		private DataGridViewTextBoxColumn colLA;
		private DataGridViewTextBoxColumn colLL;
		private DataGridViewTextBoxColumn colV1;
		private DataGridViewTextBoxColumn colV2;
		private DataGridViewTextBoxColumn colV3;
		private DataGridViewTextBoxColumn colV4;
		private DataGridViewTextBoxColumn colV5;
		private DataGridViewTextBoxColumn colV6;

		public TestSettingViewer_GB_9706_227_201_12_1_101_1_tri2()
		{
			InitializeComponent();
			InitializeDataGridView();

			// Runs after InitializeComponent because it repositions controls created there.
			TestSettingViewerExtensions.TurnWindowsControlGridLocation(new Control[][] { new Control[] { labelFull, numFullLen, labelFullUnit } }, labelFull.Location, 1, 2);
			TestSettingViewerExtensions.TurnWindowsControlGridLocation(new Control[][] { new Control[] { btnTest, labelFullTest, numFullVol, labelFullTestUnit } }, btnTest.Location, 1, 2);
		}

		public string OutputLead
		{ get { return dataGridView.CurrentCell == null ? "" : outputLeads[dataGridView.CurrentCell.ColumnIndex]; } }

		public string MeasureLead
		{ get { return dataGridView.CurrentCell == null ? "" : measureLeads[dataGridView.CurrentCell.ColumnIndex]; } }

		public double FullScaleAmplitude
		{ get { return (double)numFullVol.Value; } }

		/// <summary>
		/// Example: a full-scale voltage of 4.0 mV in the R × 20% row gives 0.8 mV.
		/// </summary>
		public double Amplitude
		{ get { return dataGridView.CurrentCell == null ? 0.0 : FullScaleAmplitude * rowPercentages[dataGridView.CurrentCell.RowIndex]; } }

		/// <summary>
		/// Requires a selected cell; unlike the lead and amplitude properties it has no fallback
		/// for an empty selection.
		/// </summary>
		public double PASS_MIN
		{ get { return GetPassMin(dataGridView.CurrentCell.RowIndex); } }

		public double PASS_MAX
		{ get { return GetPassMax(dataGridView.CurrentCell.RowIndex); } }

		public void RecalculateLayout()
		{
			int height = dataGridView.ColumnHeadersHeight;
			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				height += row.Height;
			}
			// Sizes the control to show the top panel plus every header and row height, plus 2, so
			// all rows fit.
			this.Height = panelSignal.Height + height + 2;
		}

		public void PreRun()
		{
			numFullLen.Enabled = false;
			numFullVol.Enabled = false;
			btnTest.Enabled = false;
		}

		public void PostRun()
		{
			numFullLen.Enabled = true;
			numFullVol.Enabled = true;
			btnTest.Enabled = true;
			testItem = TestItem.LinearVoltage;
		}

		public Dictionary<string, string> GetProcedureParameters()
		{
			// The amplitude entry sends the raw full-scale voltage for the full-scale measurement
			// and the row-scaled value otherwise.
			return new Dictionary<string, string>() {
				{ "testItem", testItem.ToString() },
				{ "outputLead", this.OutputLead },
				{ "measureLead", this.MeasureLead },
				{ "ampitude", testItem == TestItem.FullScaleVoltage ? FullScaleAmplitude.ToString() : Amplitude.ToString() },
				{ "passMin", PASS_MIN.ToString() },
				{ "passMax", PASS_MAX.ToString() },
			};
		}

		public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			Dictionary<string, string> settings = new Dictionary<string, string>
			{
				{ "numFullLen", numFullLen.Value.ToString() }, 
				{ "numFullVol", numFullVol.Value.ToString() }
			};

			return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, settings);
		}

		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			String param;
			param = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "numFullLen");
			// Setting numFullLen raises ValueChanged, which re-checks the old table; verdicts are
			// recomputed after the table loads so colors match the restored limits.
			if (param != null) { numFullLen.Value = decimal.Parse(param); }
			param = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "numFullVol");
			if (param != null) { numFullVol.Value = decimal.Parse(param); }

			if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
			{
				return false;
			}

			CalculateVerdictAll();
			return true;
		}

		public void ClearAll()
		{
			TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
		}

		public void CheckLicense()	// X 这个函数保持为空
		{
		}

		private void InitializeDataGridView()
		{
			foreach (string rowHeader in rowHeaders)
			{
				dataGridView.Rows.Add(new object[] { rowHeader });
			}
			dataGridView.CellEndEdit += new DataGridViewCellEventHandler(onDataGridViewCellEndEdit);
		}

		protected virtual double GetPassMin(int row)
		{
			// The length is truncated to an integer before scaling. Example: length 40 in row 0.5
			// gives 20 with tolerance max(1.0, 4.0) = 4, so the band is 16 to 24; row 0.1 gives 4
			// with tolerance max(1.0, 0.8) = 1, so 3 to 5.
			double val = (int)numFullLen.Value * rowPercentages[row];
			double tolerance = Math.Max(PASS_RANGE_MIN, val * PASS_RANGE);
			return val - tolerance;
		}
		
		protected virtual double GetPassMax(int row)
		{
			double val = (int)numFullLen.Value * rowPercentages[row];
			double tolerance = Math.Max(PASS_RANGE_MIN, val * PASS_RANGE);
			return val + tolerance;
		}

		private void CalculateVerdict(DataGridViewCell cell)
		{
			// Skips the label column and empty cells, leaving their color and Tag unchanged.
			if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "") { return; }

			double val = double.Parse(cell.Value.ToString());
			bool pass = GetPassMin(cell.RowIndex) <= val && val <= GetPassMax(cell.RowIndex);
			cell.Style.ForeColor = cell.Style.ForeColor = pass ? Color.Black : Color.Red;
			// Tag holds 1 for pass and 0 for fail.
			cell.Tag = pass ? 1 : 0;
		}

		private void CalculateVerdictAll()
		{
			// Starts at column 1 to skip the row labels.
			for (int col = 1; col < dataGridView.ColumnCount; col++)
			{
				for (int row = 0; row < dataGridView.RowCount; row++)
				{
					CalculateVerdict(dataGridView[col, row]);
				}
			}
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
			DataGridView dataGridView = sender as DataGridView;
			if (dataGridView.CurrentCell == null) { return; }

			CalculateVerdict(dataGridView.CurrentCell);
		}

		private void onTestClick(object sender, EventArgs e)
		{
			testItem = TestItem.FullScaleVoltage;
			// Marks the next run as the full-scale measurement before notifying the host; TestRun
			// must have a subscriber.
			TestRun(this, null);
		}

		private void onFullLenValueChanged(object sender, EventArgs e)
		{
			// Pass bands depend only on the full-scale length, so every result is re-checked when
			// it changes.
			CalculateVerdictAll();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the grid with one read-only label column and nine lead columns, plus the top
		/// panel holding the length and voltage inputs and the test button.
		/// </summary>
		private void InitializeComponent()
		{
			this.dataGridView = new DataGridView();
			this.colHeader = new DataGridViewTextBoxColumn();
			this.colRA = new DataGridViewTextBoxColumn();
			this.colLA = new DataGridViewTextBoxColumn();
			this.colLL = new DataGridViewTextBoxColumn();
			this.colV1 = new DataGridViewTextBoxColumn();
			this.colV2 = new DataGridViewTextBoxColumn();
			this.colV3 = new DataGridViewTextBoxColumn();
			this.colV4 = new DataGridViewTextBoxColumn();
			this.colV5 = new DataGridViewTextBoxColumn();
			this.colV6 = new DataGridViewTextBoxColumn();
			this.panelSignal = new Panel();
			this.numFullVol = new NumericUpDown();
			this.labelFullTestUnit = new Label();
			this.labelFullTest = new Label();
			this.btnTest = new Button();
			this.labelFullUnit = new Label();
			this.numFullLen = new NumericUpDown();
			this.labelFull = new Label();
			((ISupportInitialize)(this.dataGridView)).BeginInit();
			this.panelSignal.SuspendLayout();
			((ISupportInitialize)(this.numFullVol)).BeginInit();
			((ISupportInitialize)(this.numFullLen)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.AllowUserToResizeRows = false;
			this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
			this.dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
				this.colHeader,
				this.colRA,
				this.colLA,
				this.colLL,
				this.colV1,
				this.colV2,
				this.colV3,
				this.colV4,
				this.colV5,
				this.colV6});
			this.dataGridView.Dock = DockStyle.Fill;
			this.dataGridView.EditMode = DataGridViewEditMode.EditOnKeystroke;
			this.dataGridView.Location = new Point(3, 66);
			this.dataGridView.Margin = new Padding(3, 3, 10, 3);
			this.dataGridView.MultiSelect = false;
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.RowHeadersVisible = false;
			this.dataGridView.RowHeadersWidth = 62;
			this.dataGridView.RowTemplate.Height = 24;
			this.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this.dataGridView.Size = new Size(821, 145);
			this.dataGridView.TabIndex = 0;
			this.dataGridView.CellEnter += new DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
			this.dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
			// 
			// colHeader
			// 
			this.colHeader.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colHeader.FillWeight = 2F;
			this.colHeader.HeaderText = "";
			this.colHeader.MinimumWidth = 8;
			this.colHeader.Name = "colHeader";
			this.colHeader.ReadOnly = true;
			this.colHeader.Resizable = DataGridViewTriState.False;
			this.colHeader.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// colRA
			// 
			this.colRA.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colRA.FillWeight = 1F;
			this.colRA.HeaderText = "R(RA)";
			this.colRA.Name = "colRA";
			this.colRA.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// colLA
			// 
			this.colLA.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colLA.FillWeight = 1F;
			this.colLA.HeaderText = "L(LA)";
			this.colLA.Name = "colLA";
			this.colLA.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// colLL
			// 
			this.colLL.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colLL.FillWeight = 1F;
			this.colLL.HeaderText = "F(LL)";
			this.colLL.Name = "colLL";
			this.colLL.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// colV1
			// 
			this.colV1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colV1.FillWeight = 1F;
			this.colV1.HeaderText = "C1(V1)";
			this.colV1.Name = "colV1";
			this.colV1.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// colV2
			// 
			this.colV2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colV2.FillWeight = 1F;
			this.colV2.HeaderText = "C2(V2)";
			this.colV2.Name = "colV2";
			this.colV2.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// colV3
			// 
			this.colV3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colV3.FillWeight = 1F;
			this.colV3.HeaderText = "C3(V3)";
			this.colV3.Name = "colV3";
			this.colV3.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// colV4
			// 
			this.colV4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colV4.FillWeight = 1F;
			this.colV4.HeaderText = "C4(V4)";
			this.colV4.Name = "colV4";
			this.colV4.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// colV5
			// 
			this.colV5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colV5.FillWeight = 1F;
			this.colV5.HeaderText = "C5(V5)";
			this.colV5.Name = "colV5";
			this.colV5.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// colV6
			// 
			this.colV6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.colV6.FillWeight = 1F;
			this.colV6.HeaderText = "C6(V6)";
			this.colV6.Name = "colV6";
			this.colV6.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// panelSignal
			// 
			this.panelSignal.Controls.Add(this.numFullVol);
			this.panelSignal.Controls.Add(this.labelFullTestUnit);
			this.panelSignal.Controls.Add(this.labelFullTest);
			this.panelSignal.Controls.Add(this.btnTest);
			this.panelSignal.Controls.Add(this.labelFullUnit);
			this.panelSignal.Controls.Add(this.numFullLen);
			this.panelSignal.Controls.Add(this.labelFull);
			this.panelSignal.Dock = DockStyle.Top;
			this.panelSignal.Location = new Point(3, 0);
			this.panelSignal.Name = "panelSignal";
			this.panelSignal.Size = new Size(821, 66);
			this.panelSignal.TabIndex = 8;
			// 
			// numFullVol
			// 
			this.numFullVol.DecimalPlaces = 2;
			this.numFullVol.Increment = 0.1m;
			this.numFullVol.Location = new Point(340, 33);
			this.numFullVol.Maximum = 40m;
			this.numFullVol.Minimum = -40m;
			this.numFullVol.Name = "numFullVol";
			this.numFullVol.Size = new Size(59, 23);
			this.numFullVol.TabIndex = 10;
			this.numFullVol.TextAlign = HorizontalAlignment.Right;
			this.numFullVol.Value = 4.0m;
			// 
			// labelFullTestUnit
			// 
			this.labelFullTestUnit.AutoSize = true;
			this.labelFullTestUnit.Location = new Point(401, 37);
			this.labelFullTestUnit.Name = "labelFullTestUnit";
			this.labelFullTestUnit.Size = new Size(25, 15);
			this.labelFullTestUnit.TabIndex = 9;
			this.labelFullTestUnit.Text = "mV";
			// 
			// labelFullTest
			// 
			this.labelFullTest.AutoSize = true;
			this.labelFullTest.Location = new Point(128, 37);
			this.labelFullTest.Name = "labelFullTest";
			this.labelFullTest.Size = new Size(204, 15);
			this.labelFullTest.TabIndex = 8;
			this.labelFullTest.Text = "测量到100%滿量程的输出电压为 R:";
			// 
			// btnTest
			// 
			this.btnTest.Location = new Point(5, 33);
			this.btnTest.Name = "btnTest";
			this.btnTest.Size = new Size(112, 23);
			this.btnTest.TabIndex = 7;
			this.btnTest.Text = "测量100%满量程";
			this.btnTest.UseVisualStyleBackColor = true;
			this.btnTest.Click += new EventHandler(this.onTestClick);
			// 
			// labelFullUnit
			// 
			this.labelFullUnit.AutoSize = true;
			this.labelFullUnit.Location = new Point(143, 8);
			this.labelFullUnit.Name = "labelFullUnit";
			this.labelFullUnit.Size = new Size(29, 15);
			this.labelFullUnit.TabIndex = 6;
			this.labelFullUnit.Text = "mm";
			// 
			// numFullLen
			// 
			this.numFullLen.Location = new Point(86, 4);
			this.numFullLen.Margin = new Padding(3, 4, 3, 4);
			this.numFullLen.Maximum = 400m;
			this.numFullLen.Minimum = 1m;
			this.numFullLen.Name = "numFullLen";
			this.numFullLen.Size = new Size(54, 23);
			this.numFullLen.TabIndex = 3;
			this.numFullLen.TextAlign = HorizontalAlignment.Right;
			this.numFullLen.Value = 40m;
			this.numFullLen.ValueChanged += new EventHandler(this.onFullLenValueChanged);
			// 
			// labelFull
			// 
			this.labelFull.AutoSize = true;
			this.labelFull.Location = new Point(2, 8);
			this.labelFull.Name = "labelFull";
			this.labelFull.Size = new Size(66, 15);
			this.labelFull.TabIndex = 2;
			this.labelFull.Text = "满量程 (F):";
			// 
			// TestSettingViewer_GB_9706_227_201_12_1_101_1_tri2
			// 
			this.AutoScaleDimensions = new SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.dataGridView);
			this.Controls.Add(this.panelSignal);
			this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new Padding(3, 4, 3, 4);
			this.Name = "TestSettingViewer_GB_9706_227_201_12_1_101_1_tri2";
			this.Padding = new Padding(3, 0, 10, 0);
			this.Size = new Size(834, 211);
			((ISupportInitialize)(this.dataGridView)).EndInit();
			this.panelSignal.ResumeLayout(false);
			this.panelSignal.PerformLayout();
			((ISupportInitialize)(this.numFullVol)).EndInit();
			((ISupportInitialize)(this.numFullLen)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
