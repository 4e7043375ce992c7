/*
 * A WinForms panel for entering heart-rate readings in a grid, with QRS durations of 40, 70 and
 * 120 ms as rows and rates of 10, 20, 29 and 30 BPM as columns. Each reading is graded against a
 * minimum heart rate the user sets. Edited cells are turned into an integer or "--" and graded at
 * once. Changing the minimum, or loading results, grades every cell again. The selected cell
 * drives QRSDuration and Frequency, which are parsed from its row label and column header, and
 * saving and loading hand the grid plus the amplitude and minimum settings to helper methods.
 */
#region using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

#endregion

namespace MivoZa
{
	public class TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_lowLimit : UserControl, ITestSettingViewer
	{
		#region Constructor, Destructor

		public TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_lowLimit() {
			InitializeComponent();

			// Row labels must start with a number followed by a space, because QRSDuration parses
			// the text before the first space, so "70 ms" gives 70.
			dataGridView.Rows.Add("40 ms");
			dataGridView.Rows.Add("70 ms");
			dataGridView.Rows.Add("120 ms");


			dataGridView.CellEnter += onDataGridViewCellEnter;
			dataGridView.CellEndEdit += onDataCellEndEdit;
			dataGridView.CellValidating += onDataGridViewCellValidating;

			// Starting on row 0, column 1 makes QRSDuration and Frequency read 40 ms and 10 BPM
			// before the user picks a cell, the same values as their null fallbacks.
			dataGridView.CurrentCell = dataGridView.Rows[0].Cells[1];

			EnableUI(true);
		}
		#endregion

		#region Public Field, Properties

		public double Amplitude {
			get { return (double)numAmplitude.Value; }
		}

		public double QRSDuration {
			get {
				if (dataGridView.CurrentCell == null)
					return 40d;

				return
					double.Parse(dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[0].Value.ToString().Split(' ')[0]);
			}
		}

		public double Frequency {
			get {
				if (dataGridView.CurrentCell == null)
					return 10d;

				// Headers are in beats per minute, and dividing by 60 gives beats per second, so
				// "20 BPM" yields about 0.333.
				return int.Parse(dataGridView.CurrentCell.OwningColumn.HeaderText.Split(' ')[0]) / 60.0;
			}
		}


		int LowHR {
			get { return int.Parse(numLowHR.Value.ToString()); }
		}
		#endregion

		#region Public Method
		/// <summary>
		/// Sizes the control to show every row without scrolling: the panel height, the header
		/// height, each row height, plus 2. With three 24-pixel rows the grid adds its header
		/// height plus 72.
		/// </summary>
		public void RecalculateLayout() {
			int headerHeight = dataGridView.ColumnHeadersHeight;

			foreach (DataGridViewRow row in dataGridView.Rows)
				headerHeight += row.Height;

			Height = panelSignal.Height + headerHeight + 2;
		}

		public void EnableUI(bool enable) {
			numLowHR.Enabled = enable;
		}

		public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
			// 각 공통 적으로 TestResult 에 열러 있는 정보 (initial confition, final condition) 을 가져온다.
			XmlElement resultNode = controller.CreateTestResultNode(xmlDoc);

			// controller 별 추기 정보를 이곳에 넣는다.
			XmlElement settings = xmlDoc.CreateElement("TestResult");
			resultNode.AppendChild(settings);

			Dictionary<string, string> attributes = new Dictionary<string, string> { { "amplitude", numAmplitude.Value.ToString() }, { "lowHeartRate", numLowHR.Value.ToString() } };

			return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, attributes);
		}

		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
			// The minimum is restored before the table so that the final VerdictAll grades against
			// it. A missing node keeps the current value, and text that is unparseable or out of
			// range is ignored.
			XmlNode minHR = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"lowHeartRate\"]");
			if (minHR != null) {
				try { numLowHR.Value = int.Parse(minHR.InnerText); }
				catch (Exception) { }
			}

			if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
				return false;

			VerdictAll();
			return true;
		}

		public void ClearAll() {
			foreach (DataGridViewRow row in dataGridView.Rows) {
				if (row.Cells == null)
					break;

				foreach (DataGridViewCell cell in row.Cells) {
					if (cell.ColumnIndex == 0)
						continue;

					cell.Style.ForeColor = Color.Black;
					// Tag 1 is the same pass mark that CalculateVerdict sets.
					cell.Tag = 1;
					cell.Value = "";
				}
			}
		}

		// Test Setting Viewer 를 열고 나갈때 라이센스 유무에 따라 ui 의 사용 유무를 결정한다.
		// 아래는 예시  
		public void CheckLicense() {
			numAmplitude.Value = 1;

			EnableUI(true);
		}

		#endregion

		#region Private Method
		const int EMPTY_RESULT_COUNT = 12;
		const string NOT_SHOW = "--";
		const double PASS_RANGE = 5d;

		/// <returns>성공 1, 실패 0, 결과없음 -1</returns>
		private int CalculateVerdict(DataGridViewCell cell) {
			// The label column and empty cells return 0 without changing colour or tag.
			if (cell.ColumnIndex == 0 || cell == null || cell.Value == null || cell.Value.ToString() == "")
				return 0;

			bool pass;
			// The expected rate is the header number, for example 29 from "29 BPM".
			int expectedHR = int.Parse(cell.OwningColumn.HeaderText.Split(' ')[0]);

			// "--" means no rate was shown. It passes only when the expected rate is below the
			// minimum, so with the default minimum of 30 it passes under 10, 20 and 29 BPM and
			// fails under 30 BPM.
			if (cell.Value.ToString() == NOT_SHOW)
				pass = expectedHR < LowHR;
			else {
				int deviceHR = int.Parse(cell.Value.ToString());
				// A reading below the minimum always fails. Otherwise it must be within 5 of the
				// expected rate, so under "30 BPM" with minimum 30, readings from 30 to 35 pass.
				if (deviceHR < LowHR)
					pass = false;

				else
					pass = expectedHR - PASS_RANGE <= deviceHR && deviceHR <= expectedHR + PASS_RANGE;
			}

			cell.Style.ForeColor = pass ? Color.Black : Color.Red;
			cell.Tag = pass ? 1 : 0;
			return pass ? 1 : 0;
		}

		private void VerdictAll() {
			foreach (DataGridViewRow row in dataGridView.Rows) {
				foreach (DataGridViewCell cell in row.Cells)
					CalculateVerdict(cell);
			}
		}

		private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e) {
			TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
		}

		private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
			if (e.ColumnIndex == 0) return;
		}

		private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e) {
			double value;
			// Numbers are truncated to an integer string, so 31.7 becomes "31". Empty or
			// non-numeric input becomes "--", which is graded as "no rate shown" rather than left
			// blank.
			if (double.TryParse(Convert.ToString(dataGridView.CurrentCell.Value), out value))
				dataGridView.CurrentCell.Value = ((int)value).ToString();
			else
				dataGridView.CurrentCell.Value = NOT_SHOW;


			CalculateVerdict(dataGridView.CurrentCell);
		}

		private void onAmpValueChanged(object sender, EventArgs e) {
		}

		/// <summary>
		/// A new minimum changes which readings and "--" entries pass, so every cell is graded
		/// again.
		/// </summary>
		private void onMinHRValueChanged(object sender, EventArgs e) {
			VerdictAll();
		}
		#endregion

		#region 이벤트
		#endregion

		#region Component Designer generated code


		#region IDisposable Support

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		/// <summary>
		/// The column header text set here is parsed as numbers by Frequency and CalculateVerdict.
		/// The amplitude controls are hidden.
		/// </summary>
		private void InitializeComponent() {
			this.labelAmp = new System.Windows.Forms.Label();
			this.numAmplitude = new System.Windows.Forms.NumericUpDown();
			this.panelSignal = new System.Windows.Forms.Panel();
			this.labelHRUnit = new System.Windows.Forms.Label();
			this.numLowHR = new System.Windows.Forms.NumericUpDown();
			this.labelLowHR = new System.Windows.Forms.Label();
			this.labelAmpUnit = new System.Windows.Forms.Label();
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.col20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Col29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Col30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.numAmplitude)).BeginInit();
			this.panelSignal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numLowHR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// labelAmp
			// 
			this.labelAmp.AutoSize = true;
			this.labelAmp.Location = new System.Drawing.Point(2, 8);
			this.labelAmp.Name = "labelAmp";
			this.labelAmp.Size = new System.Drawing.Size(66, 15);
			this.labelAmp.TabIndex = 2;
			this.labelAmp.Text = "Amplitude:";
			this.labelAmp.Visible = false;
			// 
			// numAmplitude
			// 
			this.numAmplitude.DecimalPlaces = 2;
			this.numAmplitude.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numAmplitude.Location = new System.Drawing.Point(127, 4);
			this.numAmplitude.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.numAmplitude.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.numAmplitude.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
			this.numAmplitude.Name = "numAmplitude";
			this.numAmplitude.Size = new System.Drawing.Size(54, 23);
			this.numAmplitude.TabIndex = 3;
			this.numAmplitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numAmplitude.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numAmplitude.Visible = false;
			this.numAmplitude.ValueChanged += new System.EventHandler(this.onAmpValueChanged);
			// 
			// panelSignal
			// 
			this.panelSignal.Controls.Add(this.labelHRUnit);
			this.panelSignal.Controls.Add(this.numLowHR);
			this.panelSignal.Controls.Add(this.labelLowHR);
			this.panelSignal.Controls.Add(this.labelAmpUnit);
			this.panelSignal.Controls.Add(this.numAmplitude);
			this.panelSignal.Controls.Add(this.labelAmp);
			this.panelSignal.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSignal.Location = new System.Drawing.Point(3, 0);
			this.panelSignal.Name = "panelSignal";
			this.panelSignal.Size = new System.Drawing.Size(571, 57);
			this.panelSignal.TabIndex = 7;
			// 
			// labelHRUnit
			// 
			this.labelHRUnit.AutoSize = true;
			this.labelHRUnit.Location = new System.Drawing.Point(184, 33);
			this.labelHRUnit.Name = "labelHRUnit";
			this.labelHRUnit.Size = new System.Drawing.Size(32, 15);
			this.labelHRUnit.TabIndex = 9;
			this.labelHRUnit.Text = "BPM";
			// 
			// numLowHR
			// 
			this.numLowHR.Location = new System.Drawing.Point(127, 29);
			this.numLowHR.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.numLowHR.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
			this.numLowHR.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numLowHR.Name = "numLowHR";
			this.numLowHR.Size = new System.Drawing.Size(54, 23);
			this.numLowHR.TabIndex = 8;
			this.numLowHR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numLowHR.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.numLowHR.ValueChanged += new System.EventHandler(this.onMinHRValueChanged);
			// 
			// labelLowHR
			// 
			this.labelLowHR.AutoSize = true;
			this.labelLowHR.Location = new System.Drawing.Point(2, 34);
			this.labelLowHR.Name = "labelLowHR";
			this.labelLowHR.Size = new System.Drawing.Size(121, 15);
			this.labelLowHR.TabIndex = 7;
			this.labelLowHR.Text = "Minimum Heart Rate:";
			// 
			// labelAmpUnit
			// 
			this.labelAmpUnit.AutoSize = true;
			this.labelAmpUnit.Location = new System.Drawing.Point(184, 8);
			this.labelAmpUnit.Name = "labelAmpUnit";
			this.labelAmpUnit.Size = new System.Drawing.Size(25, 15);
			this.labelAmpUnit.TabIndex = 6;
			this.labelAmpUnit.Text = "mV";
			this.labelAmpUnit.Visible = false;
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.AllowUserToResizeRows = false;
			this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHeader,
            this.col10,
            this.col20,
            this.Col29,
            this.Col30});
			this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView.Location = new System.Drawing.Point(3, 57);
			this.dataGridView.MultiSelect = false;
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.RowHeadersVisible = false;
			this.dataGridView.RowTemplate.Height = 24;
			this.dataGridView.Size = new System.Drawing.Size(571, 145);
			this.dataGridView.TabIndex = 8;
			// 
			// colHeader
			// 
			this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colHeader.FillWeight = 200F;
			this.colHeader.HeaderText = "QRS Duration";
			this.colHeader.Name = "colHeader";
			this.colHeader.ReadOnly = true;
			this.colHeader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// col10
			// 
			this.col10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.col10.HeaderText = "10 BPM";
			this.col10.Name = "col10";
			this.col10.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.col10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// col20
			// 
			this.col20.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.col20.HeaderText = "20 BPM";
			this.col20.Name = "col20";
			this.col20.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.col20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Col29
			// 
			this.Col29.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Col29.HeaderText = "29 BPM";
			this.Col29.Name = "Col29";
			this.Col29.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Col29.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Col30
			// 
			this.Col30.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Col30.HeaderText = "30 BPM";
			this.Col30.Name = "Col30";
			this.Col30.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.Col30.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_lowLimit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dataGridView);
			this.Controls.Add(this.panelSignal);
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_lowLimit";
			this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
			this.Size = new System.Drawing.Size(584, 202);
			((System.ComponentModel.ISupportInitialize)(this.numAmplitude)).EndInit();
			this.panelSignal.ResumeLayout(false);
			this.panelSignal.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numLowHR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelAmp;
		private System.Windows.Forms.NumericUpDown numAmplitude;
		private System.Windows.Forms.Panel panelSignal;
		private System.Windows.Forms.Label labelAmpUnit;
		private System.Windows.Forms.DataGridView dataGridView;
		private System.Windows.Forms.Label labelHRUnit;
		private System.Windows.Forms.NumericUpDown numLowHR;
		private System.Windows.Forms.Label labelLowHR;
		private System.Windows.Forms.DataGridViewTextBoxColumn colHeader;
		private System.Windows.Forms.DataGridViewTextBoxColumn col10;
		private System.Windows.Forms.DataGridViewTextBoxColumn col20;
		private System.Windows.Forms.DataGridViewTextBoxColumn Col29;
		private System.Windows.Forms.DataGridViewTextBoxColumn Col30;
		#endregion
	}
}
