/*
 * A WinForms control that gathers one test's signal settings and a three-row table of measured
 * values, one row per DC offset case, with a differential-DC column and a common-mode column. Each
 * entered value is checked against a window built from the sine amplitude and the chosen minimum
 * gain, coloured black or red, and its value and verdict are kept in a Data_107_2 instance. That
 * instance, the amplitudes, the offsets and the gain are written to and read from XML. Other code
 * reads the current cell through DCOffset and CommonMode to set up the signal for the selected
 * case.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;


namespace MivoZa {
	public class TestSettingViewer_GB_9706_225_201_12_4_107_2_square : UserControl, ITestSettingViewer {
		/// <summary>
		/// Relative tolerance of the pass window, ±5% around the expected value.
		/// </summary>
		const double ERR_RANGE = 0.05;
		const int DC_COL_INDEX = 1;
		const int COMMON_COL_INDEX = 2;
		/// <summary>
		/// Sized to the three rows that RowHeaders adds. ClearAll later resizes it to the grid's
		/// row count.
		/// </summary>
		private Data_107_2 allData = new Data_107_2(3);
		/// <summary>
		/// Starts at 10 to match the radio button the designer checks, and to match the designer
		/// amplitudes of 1 (sine) and 9 (square).
		/// </summary>
		double minGain = 10;
		public TestSettingViewer_GB_9706_225_201_12_4_107_2_square() {
			InitializeComponent();
			// Replaces the designer's string Tags with numbers. Both onMinGainCheckedChange and
			// LoadTestResult go through Tag.ToString(), so the text must still match what
			// minGain.ToString() saves.
			radioBtnMinGain2_5.Tag = 2.5;
			radioBtnMinGain5.Tag = 5;
			radioBtnMinGain10.Tag = 10;

			foreach(string rowHeader in RowHeaders()) {
				dataGridView.Rows.Add(rowHeader);
			}

			SineAmpNumUpDown.ValueChanged += onSineAmpValueChanged;

			EnableUI(true);
		}


		public void RecalculateLayout() {
			// Sizes the control to fit the signal panel, the column header and every row without
			// scrolling. The extra 2 pixels are added on top.
			int height = this.panelSignal.Height + this.dataGridView.ColumnHeadersHeight;
			foreach(DataGridViewRow row in dataGridView.Rows) {
				height += row.Height;
			}
			this.Height = height + 2;
		}

		public void EnableUI(bool enable) {
			dataGridView.Enabled = enable;
			panelMinGain.Enabled = enable;
			// The offset and sine-amplitude inputs are editable only with the premium licence
			// flag. Without it, CheckLicense forces them to fixed values.
			numPosDCOffset.Enabled = enable && Licence.SupportAssistantGB9706_225_2021_premium;
			numNegDCOffset.Enabled = enable && Licence.SupportAssistantGB9706_225_2021_premium;
			SquareAmpNumUpDown.Enabled = enable;
			SineAmpNumUpDown.Enabled = enable && Licence.SupportAssistantGB9706_225_2021_premium;
		}

		public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
			XmlElement testWrapper = controller.CreateTestResultNode(xmlDoc);
			XmlElement xmlTestResult = xmlDoc.CreateElement("TestResult");
			testWrapper.AppendChild(xmlTestResult);
			// Create Settings node
			Dictionary<string, string> settings = new Dictionary<string, string>() {
				{ "minGain", this.minGain.ToString()},
				{ "posDCOffset", this.numPosDCOffset.Value.ToString()},
				{ "negDCOffset", this.numNegDCOffset.Value.ToString()},
				{ "squareAmp", this.SquareAmpNumUpDown.Value.ToString()},
				{ "sineAmp", this.SineAmpNumUpDown.Value.ToString()}
			};
			xmlTestResult.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));

			// Columns
			XmlElement xmlColumns = xmlDoc.CreateElement("Columns");
			for(int i = 0; i < this.dataGridView.ColumnCount; ++i) {
				XmlElement xmlColumn = xmlDoc.CreateElement("Column");
				xmlColumn.SetAttribute("name", this.dataGridView.Columns[i].HeaderText);
				xmlColumns.AppendChild(xmlColumn);
			}
			xmlTestResult.AppendChild(xmlColumns);

			// Results
			this.dataGridView.EndEdit();
			XmlElement xmlResults = xmlDoc.CreateElement("Results");
			for(int i = 0; i < this.dataGridView.RowCount; ++i) {
				XmlElement xmlResult = xmlDoc.CreateElement("Result");
				xmlResult.SetAttribute("name", this.dataGridView.Rows[i].Cells[0].Value.ToString());
				// Values come from allData, not straight from the grid. A value of 0 is written as
				// an empty attribute, which LoadTestResult reads back as an empty cell.
				xmlResult.SetAttribute("index1", allData.DC[i].value == 0 ? "" : allData.DC[i].value.ToString());
				xmlResult.SetAttribute("verdict1", allData.DC[i].passed ? "True" : "Fail");
				xmlResult.SetAttribute("index2", allData.Common[i].value == 0 ? "" : allData.Common[i].value.ToString());
				xmlResult.SetAttribute("verdict2", allData.Common[i].passed ? "True" : "Fail");

				xmlResults.AppendChild(xmlResult);
			}
			xmlTestResult.AppendChild(xmlResults);

			xmlRoot.AppendChild(testWrapper);

			return true;
		}

		void LoadPara(XmlNode xmlRoot, NumericUpDown numCtrl, string para) {
			XmlNode xmlSetting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"" + para + "\"]");
			double value;
			if(xmlSetting != null && double.TryParse(xmlSetting.InnerText, out value)) {
				numCtrl.Value = (decimal)value;
			}
		}

		/// <summary>
		/// Premium-only settings are restored only when the flag is set. Otherwise the controls
		/// keep the values that CheckLicense forced.
		/// </summary>
		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
			if(Licence.SupportAssistantGB9706_225_2021_premium) {
				LoadPara(xmlRoot, this.numPosDCOffset, "posDCOffset");
				LoadPara(xmlRoot, this.numNegDCOffset, "negDCOffset");
				LoadPara(xmlRoot, this.SineAmpNumUpDown, "sineAmp");
			}
			LoadPara(xmlRoot, this.SquareAmpNumUpDown, "squareAmp");
			XmlNode xmlSetting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"minGain\"]");
			double value;
			if (xmlSetting != null &&
				double.TryParse(xmlSetting.InnerText, out value)) {
				this.minGain = value;
				foreach (Control control in this.panelMinGain.Controls) {
					var radio = control as RadioButton;
					if (radio != null) {
						if(Licence.SupportAssistantGB9706_225_2021_premium) {
							// With premium, the handler is detached while the radio is set. This
							// stops it from recomputing the amplitudes and overwriting the sineAmp
							// value just loaded. Without premium the handler stays attached, so
							// the amplitudes follow the gain.
							radio.CheckedChanged -= onMinGainCheckedChange;
						}
						radio.Checked = radio.Tag.ToString() == xmlSetting.InnerText;
						if(Licence.SupportAssistantGB9706_225_2021_premium) {
							radio.CheckedChanged += onMinGainCheckedChange;
						}
					}
				}
			}

			XmlNodeList xmlResults = xmlRoot.SelectNodes("./TestResult/Results/Result");
			if (xmlResults == null) {
				return true;
			}
			int i = 0;
			foreach (XmlElement xmlResult in xmlResults) {
				// XML row i fills grid row i. Attribute indexN goes to column N, so index1 maps to
				// the DC column and index2 to the common column.
				for (int j = 1; j < dataGridView.ColumnCount; ++j) {
					DataGridViewCell cell = dataGridView.Rows[i].Cells[j];
					cell.Value = xmlResult.GetAttribute("index" + j.ToString());
					CalculateVerdict(cell);
				}
				++i;
			}
			UpdateData();
			return true;
		}

		public void ClearAll() {
			this.dataGridView.EndEdit();

			foreach (DataGridViewRow row in this.dataGridView.Rows) {
				int col = 0;
				foreach (DataGridViewCell cell in row.Cells) {
					// skip the first column
					if(col == 0) {
						++col;
						continue;
					}
					cell.Value = "";
					cell.Style.ForeColor = Color.Empty;
				}
			}
			// A fresh Data_107_2 marks every cell as passed with value 0, so saving straight after
			// a clear gives empty values with verdict "True".
			allData = new Data_107_2(this.dataGridView.RowCount);
		}

		public double Amplitude {
			get { return (double)this.SquareAmpNumUpDown.Value; }
		}
		public double DynamicAmplitude {
			get { return (double)this.SineAmpNumUpDown.Value; }
		}
		/// <summary>
		/// Row 1 is the positive and row 2 the negative offset case. In the DC column the user's
		/// offset is used. In the common column a fixed ±300 is used. Row 0, other columns, or no
		/// current cell give 0.
		/// </summary>
		public int DCOffset {
			get {
				if(this.dataGridView.CurrentCell == null) { return 0; }
				if(this.dataGridView.CurrentCell.ColumnIndex == DC_COL_INDEX
					&& this.dataGridView.CurrentCell.RowIndex == 1) {
					return (int)this.numPosDCOffset.Value;
				} else if(this.dataGridView.CurrentCell.ColumnIndex == DC_COL_INDEX
					&& this.dataGridView.CurrentCell.RowIndex == 2) {
					return (int)this.numNegDCOffset.Value;
				} else if(this.dataGridView.CurrentCell.ColumnIndex == COMMON_COL_INDEX
					&& this.dataGridView.CurrentCell.RowIndex == 1) {
					return 300;
				} else if(this.dataGridView.CurrentCell.ColumnIndex == COMMON_COL_INDEX
					&& this.dataGridView.CurrentCell.RowIndex == 2) {
					return -300;
				}
				return 0;
			}
		}
		public string CommonMode {
			get {
				if (dataGridView.CurrentCell == null) { return "OFF"; }
                if (dataGridView.CurrentCell.ColumnIndex != COMMON_COL_INDEX)
                { return "OFF";}
                else { return "ON"; }
			}
		}
		public double PassMin {
			// Example: a sine amplitude of 1 and a gain of 10 give a window from 9.5 to 10.5.
			get { return DynamicAmplitude * (1 - ERR_RANGE) * minGain; }
		}
		public double PassMax {
			get { return DynamicAmplitude * (1 + ERR_RANGE) * minGain; }
		}

		public void CheckLicense() {
			EnableUI(true);
			// reset if no premium
			if(!Licence.SupportAssistantGB9706_225_2021_premium) {
			    this.numPosDCOffset.Value = 300;
			    this.numNegDCOffset.Value = -300;
				// Example: a gain of 5 gives a sine amplitude of 10/5 = 2 and a square amplitude
				// of 10 − 2 = 8. The two always sum to 10.
				this.SineAmpNumUpDown.Value = (decimal)(10 / minGain);
				this.SquareAmpNumUpDown.Value = 10 - this.SineAmpNumUpDown.Value;
				this.SquareAmpNumUpDown.Maximum = 10 - this.SineAmpNumUpDown.Value;
			}
		}

		/// <summary>
		/// Null or empty cells count as 0. Any other text is parsed with double.Parse.
		/// </summary>
		double GetCellValue(int rowIndex, string colKey) {
			object valueObj = dataGridView.Rows[rowIndex].Cells[colKey].Value;
			if (valueObj == null || valueObj.ToString().Equals("")) {
				return 0;
			}
			return double.Parse(valueObj.ToString());
		}

		private void UpdateData() {
			// Only the current cell gets a fresh verdict. After that, every row's values are
			// copied into allData.
			CalculateVerdict(dataGridView.CurrentCell);
			for (int i = 0; i < dataGridView.RowCount; i++) {
				allData.DC[i].value = GetCellValue(i, "colDC");
				allData.Common[i].value = GetCellValue(i, "colCommon");
			}
		}
		bool CalculateVerdict(DataGridViewCell cell) {
			// Null or empty cells get no verdict and leave the stored passed flag unchanged.
			if(cell == null || cell.Value == null) { return false;}
			if(cell.Value.ToString() == "") { return false; }
			double value = double.Parse(cell.Value.ToString());
			bool isOk = PassMin <= value && value <= PassMax;
			cell.Style.ForeColor = isOk ?
				Color.Black : Color.Red;
			// The Tag holds 1 for pass and 0 for fail. Only columns 1 and 2 are recorded in
			// allData.
			cell.Tag = isOk ? 1 : 0;

			if(cell.ColumnIndex == DC_COL_INDEX) {
				allData.DC[cell.RowIndex].passed = isOk;
			} else if(cell.ColumnIndex == COMMON_COL_INDEX) {
				allData.Common[cell.RowIndex].passed = isOk;
			}
			return isOk;
		}


		#region Events
		void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e) {
			// Column 0 holds the row labels, so focus is moved to the row's DC cell. Changing
			// CurrentCell inside CellEnter is a reentrant call the grid rejects, so BeginInvoke
			// queues the change to run after the event.
			if(e.ColumnIndex == 0 && e.RowIndex < this.dataGridView.Rows.Count) {
				this.BeginInvoke((Action)(() =>
					this.dataGridView.CurrentCell = this.dataGridView.Rows[e.RowIndex].Cells[1]
				));
			}
		}

		private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
			TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
		}

		void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e) {
			UpdateData();
		}

		void onMinGainCheckedChange(object sender, EventArgs e) {
			var radio = sender as RadioButton;
			// Only the newly checked radio acts, so the unchecking of the previous one is ignored.
			if (radio != null && radio.Checked) {
				this.minGain = double.Parse(radio.Tag.ToString());
				// Setting the sine value first raises onSineAmpValueChanged, which raises the
				// square Maximum before the square Value is assigned. Example: going from 2.5 to
				// 10 turns the sine amplitude 4 into 1, the Maximum 6 into 9, and then sets the
				// square value to 9.
				this.SineAmpNumUpDown.Value = (decimal)(10 / minGain);
				this.SquareAmpNumUpDown.Value = 10 - this.SineAmpNumUpDown.Value;
				this.SquareAmpNumUpDown.Maximum = 10 - this.SineAmpNumUpDown.Value;
			}
		}

		void onSineAmpValueChanged(object sender, EventArgs e) {
			// The pass window depends on the sine amplitude, so every verdict in both data columns
			// is computed again.
			this.SquareAmpNumUpDown.Maximum = 10 - this.SineAmpNumUpDown.Value;
			for (int i = 0; i < this.dataGridView.RowCount; i++) {
				 for (int j = DC_COL_INDEX; j <= COMMON_COL_INDEX; j++) {
                CalculateVerdict(this.dataGridView[j, i]);
				 }
			}
		}
		#endregion Events

		#region Designer
		private System.ComponentModel.IContainer components;
		private Panel panelSignal;
		private DataGridView dataGridView;
		private Label labelMinGain;
		private RadioButton radioBtnMinGain10;
		private RadioButton radioBtnMinGain5;
		private Panel panelMinGain;
		private RadioButton radioBtnMinGain2_5;
		private Label labelPosDCOffsetBeginMV;
		private NumericUpDown numPosDCOffset;
		protected Label labelPosDCOffsetBegin;
		private Label label1;
		private NumericUpDown numNegDCOffset;
		protected Label label2;
		private Label SineAmpUnit;
		private NumericUpDown SineAmpNumUpDown;
		protected Label SineAmpLabel;
		private Label SquareAmpUnit;
		private NumericUpDown SquareAmpNumUpDown;
		protected Label SquareAmpLabel;
		private DataGridViewTextBoxColumn colHeader;
		private DataGridViewTextBoxColumn colDC;
		private DataGridViewTextBoxColumn colCommon;
		/// <summary>
		/// The row order matters: DCOffset treats row 1 as positive and row 2 as negative.
		/// </summary>
		protected string[] RowHeaders() {
			return new string[]{ "0 mV"
							, "正直流偏压"
							, "负直流偏压"};
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets up the layout and the starting values: sine 1 (max 10), square 9 (max 9), and
		/// offsets ±300 within ±1000. It also wires up the grid and radio events.
		/// </summary>
		private void InitializeComponent() {
			this.panelSignal = new System.Windows.Forms.Panel();
			this.SineAmpUnit = new System.Windows.Forms.Label();
			this.SineAmpNumUpDown = new System.Windows.Forms.NumericUpDown();
			this.SineAmpLabel = new System.Windows.Forms.Label();
			this.SquareAmpUnit = new System.Windows.Forms.Label();
			this.SquareAmpNumUpDown = new System.Windows.Forms.NumericUpDown();
			this.SquareAmpLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.numNegDCOffset = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.labelPosDCOffsetBeginMV = new System.Windows.Forms.Label();
			this.numPosDCOffset = new System.Windows.Forms.NumericUpDown();
			this.labelPosDCOffsetBegin = new System.Windows.Forms.Label();
			this.panelMinGain = new System.Windows.Forms.Panel();
			this.radioBtnMinGain2_5 = new System.Windows.Forms.RadioButton();
			this.radioBtnMinGain10 = new System.Windows.Forms.RadioButton();
			this.radioBtnMinGain5 = new System.Windows.Forms.RadioButton();
			this.labelMinGain = new System.Windows.Forms.Label();
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colDC = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colCommon = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panelSignal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SineAmpNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SquareAmpNumUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numNegDCOffset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPosDCOffset)).BeginInit();
			this.panelMinGain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// panelSignal
			// 
			this.panelSignal.Controls.Add(this.SineAmpUnit);
			this.panelSignal.Controls.Add(this.SineAmpNumUpDown);
			this.panelSignal.Controls.Add(this.SineAmpLabel);
			this.panelSignal.Controls.Add(this.SquareAmpUnit);
			this.panelSignal.Controls.Add(this.SquareAmpNumUpDown);
			this.panelSignal.Controls.Add(this.SquareAmpLabel);
			this.panelSignal.Controls.Add(this.label1);
			this.panelSignal.Controls.Add(this.numNegDCOffset);
			this.panelSignal.Controls.Add(this.label2);
			this.panelSignal.Controls.Add(this.labelPosDCOffsetBeginMV);
			this.panelSignal.Controls.Add(this.numPosDCOffset);
			this.panelSignal.Controls.Add(this.labelPosDCOffsetBegin);
			this.panelSignal.Controls.Add(this.panelMinGain);
			this.panelSignal.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSignal.Location = new System.Drawing.Point(3, 0);
			this.panelSignal.Name = "panelSignal";
			this.panelSignal.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
			this.panelSignal.Size = new System.Drawing.Size(685, 86);
			this.panelSignal.TabIndex = 7;
			// 
			// SineAmpUnit
			// 
			this.SineAmpUnit.AutoSize = true;
			this.SineAmpUnit.Location = new System.Drawing.Point(140, 63);
			this.SineAmpUnit.Name = "SineAmpUnit";
			this.SineAmpUnit.Size = new System.Drawing.Size(34, 15);
			this.SineAmpUnit.TabIndex = 32;
			this.SineAmpUnit.Text = "mV   ";
			this.SineAmpUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SineAmpNumUpDown
			// 
			this.SineAmpNumUpDown.AccessibleName = "";
			this.SineAmpNumUpDown.AutoSize = true;
			this.SineAmpNumUpDown.DecimalPlaces = 2;
			this.SineAmpNumUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.SineAmpNumUpDown.Location = new System.Drawing.Point(82, 59);
			this.SineAmpNumUpDown.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.SineAmpNumUpDown.Name = "SineAmpNumUpDown";
			this.SineAmpNumUpDown.Size = new System.Drawing.Size(58, 23);
			this.SineAmpNumUpDown.TabIndex = 31;
			this.SineAmpNumUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.SineAmpNumUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// SineAmpLabel
			// 
			this.SineAmpLabel.AutoSize = true;
			this.SineAmpLabel.Location = new System.Drawing.Point(3, 63);
			this.SineAmpLabel.Name = "SineAmpLabel";
			this.SineAmpLabel.Size = new System.Drawing.Size(75, 15);
			this.SineAmpLabel.TabIndex = 30;
			this.SineAmpLabel.Text = "正弦波振幅:";
			this.SineAmpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SquareAmpUnit
			// 
			this.SquareAmpUnit.AutoSize = true;
			this.SquareAmpUnit.Location = new System.Drawing.Point(140, 36);
			this.SquareAmpUnit.Name = "SquareAmpUnit";
			this.SquareAmpUnit.Size = new System.Drawing.Size(34, 15);
			this.SquareAmpUnit.TabIndex = 29;
			this.SquareAmpUnit.Text = "mV   ";
			this.SquareAmpUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SquareAmpNumUpDown
			// 
			this.SquareAmpNumUpDown.AccessibleName = "";
			this.SquareAmpNumUpDown.AutoSize = true;
			this.SquareAmpNumUpDown.DecimalPlaces = 2;
			this.SquareAmpNumUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.SquareAmpNumUpDown.Location = new System.Drawing.Point(82, 32);
			this.SquareAmpNumUpDown.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
			this.SquareAmpNumUpDown.Name = "SquareAmpNumUpDown";
			this.SquareAmpNumUpDown.Size = new System.Drawing.Size(58, 23);
			this.SquareAmpNumUpDown.TabIndex = 28;
			this.SquareAmpNumUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.SquareAmpNumUpDown.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
			// 
			// SquareAmpLabel
			// 
			this.SquareAmpLabel.AutoSize = true;
			this.SquareAmpLabel.Location = new System.Drawing.Point(3, 36);
			this.SquareAmpLabel.Name = "SquareAmpLabel";
			this.SquareAmpLabel.Size = new System.Drawing.Size(62, 15);
			this.SquareAmpLabel.TabIndex = 27;
			this.SquareAmpLabel.Text = "方波振幅:";
			this.SquareAmpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(341, 63);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 15);
			this.label1.TabIndex = 26;
			this.label1.Text = "mV   ";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numNegDCOffset
			// 
			this.numNegDCOffset.AccessibleName = "";
			this.numNegDCOffset.AutoSize = true;
			this.numNegDCOffset.Location = new System.Drawing.Point(283, 59);
			this.numNegDCOffset.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.numNegDCOffset.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
			this.numNegDCOffset.Name = "numNegDCOffset";
			this.numNegDCOffset.Size = new System.Drawing.Size(58, 23);
			this.numNegDCOffset.TabIndex = 25;
			this.numNegDCOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numNegDCOffset.Value = new decimal(new int[] {
            300,
            0,
            0,
            -2147483648});
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(179, 63);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(101, 15);
			this.label2.TabIndex = 24;
			this.label2.Text = "差模负直流偏压:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelPosDCOffsetBeginMV
			// 
			this.labelPosDCOffsetBeginMV.AutoSize = true;
			this.labelPosDCOffsetBeginMV.Location = new System.Drawing.Point(341, 36);
			this.labelPosDCOffsetBeginMV.Name = "labelPosDCOffsetBeginMV";
			this.labelPosDCOffsetBeginMV.Size = new System.Drawing.Size(34, 15);
			this.labelPosDCOffsetBeginMV.TabIndex = 23;
			this.labelPosDCOffsetBeginMV.Text = "mV   ";
			this.labelPosDCOffsetBeginMV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numPosDCOffset
			// 
			this.numPosDCOffset.AccessibleName = "";
			this.numPosDCOffset.AutoSize = true;
			this.numPosDCOffset.Location = new System.Drawing.Point(283, 32);
			this.numPosDCOffset.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.numPosDCOffset.Name = "numPosDCOffset";
			this.numPosDCOffset.Size = new System.Drawing.Size(58, 23);
			this.numPosDCOffset.TabIndex = 22;
			this.numPosDCOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numPosDCOffset.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
			// 
			// labelPosDCOffsetBegin
			// 
			this.labelPosDCOffsetBegin.AutoSize = true;
			this.labelPosDCOffsetBegin.Location = new System.Drawing.Point(179, 36);
			this.labelPosDCOffsetBegin.Name = "labelPosDCOffsetBegin";
			this.labelPosDCOffsetBegin.Size = new System.Drawing.Size(101, 15);
			this.labelPosDCOffsetBegin.TabIndex = 21;
			this.labelPosDCOffsetBegin.Text = "差模正直流偏压:";
			this.labelPosDCOffsetBegin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelMinGain
			// 
			this.panelMinGain.Controls.Add(this.radioBtnMinGain2_5);
			this.panelMinGain.Controls.Add(this.radioBtnMinGain10);
			this.panelMinGain.Controls.Add(this.radioBtnMinGain5);
			this.panelMinGain.Controls.Add(this.labelMinGain);
			this.panelMinGain.Location = new System.Drawing.Point(0, -1);
			this.panelMinGain.Name = "panelMinGain";
			this.panelMinGain.Size = new System.Drawing.Size(556, 31);
			this.panelMinGain.TabIndex = 20;
			// 
			// radioBtnMinGain2_5
			// 
			this.radioBtnMinGain2_5.AutoSize = true;
			this.radioBtnMinGain2_5.Location = new System.Drawing.Point(70, 5);
			this.radioBtnMinGain2_5.Name = "radioBtnMinGain2_5";
			this.radioBtnMinGain2_5.Size = new System.Drawing.Size(88, 19);
			this.radioBtnMinGain2_5.TabIndex = 20;
			this.radioBtnMinGain2_5.Tag = "2.5";
			this.radioBtnMinGain2_5.Text = "2.5 mm/mV";
			this.radioBtnMinGain2_5.UseVisualStyleBackColor = true;
			this.radioBtnMinGain2_5.CheckedChanged += new System.EventHandler(this.onMinGainCheckedChange);
			// 
			// radioBtnMinGain10
			// 
			this.radioBtnMinGain10.AutoSize = true;
			this.radioBtnMinGain10.Checked = true;
			this.radioBtnMinGain10.Location = new System.Drawing.Point(247, 5);
			this.radioBtnMinGain10.Name = "radioBtnMinGain10";
			this.radioBtnMinGain10.Size = new System.Drawing.Size(85, 19);
			this.radioBtnMinGain10.TabIndex = 17;
			this.radioBtnMinGain10.TabStop = true;
			this.radioBtnMinGain10.Tag = "10";
			this.radioBtnMinGain10.Text = "10 mm/mV";
			this.radioBtnMinGain10.UseVisualStyleBackColor = true;
			this.radioBtnMinGain10.CheckedChanged += new System.EventHandler(this.onMinGainCheckedChange);
			// 
			// radioBtnMinGain5
			// 
			this.radioBtnMinGain5.AutoSize = true;
			this.radioBtnMinGain5.Location = new System.Drawing.Point(164, 5);
			this.radioBtnMinGain5.Name = "radioBtnMinGain5";
			this.radioBtnMinGain5.Size = new System.Drawing.Size(79, 19);
			this.radioBtnMinGain5.TabIndex = 16;
			this.radioBtnMinGain5.Tag = "5";
			this.radioBtnMinGain5.Text = "5 mm/mV";
			this.radioBtnMinGain5.UseVisualStyleBackColor = true;
			this.radioBtnMinGain5.CheckedChanged += new System.EventHandler(this.onMinGainCheckedChange);
			// 
			// labelMinGain
			// 
			this.labelMinGain.AutoSize = true;
			this.labelMinGain.Location = new System.Drawing.Point(3, 7);
			this.labelMinGain.Name = "labelMinGain";
			this.labelMinGain.Size = new System.Drawing.Size(62, 15);
			this.labelMinGain.TabIndex = 11;
			this.labelMinGain.Text = "最小增益:";
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.AllowUserToResizeRows = false;
			this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHeader,
            this.colDC,
            this.colCommon});
			this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
			this.dataGridView.Location = new System.Drawing.Point(3, 86);
			this.dataGridView.MultiSelect = false;
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.RowHeadersVisible = false;
			this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridView.RowTemplate.Height = 24;
			this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridView.Size = new System.Drawing.Size(685, 321);
			this.dataGridView.TabIndex = 8;
			this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataCellEndEdit);
			this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
			this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
			// 
			// colHeader
			// 
			this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colHeader.FillWeight = 40F;
			this.colHeader.HeaderText = "直流偏压";
			this.colHeader.Name = "colHeader";
			this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colDC
			// 
			this.colDC.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colDC.HeaderText = "差模直流偏置电压";
			this.colDC.Name = "colDC";
			this.colDC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colCommon
			// 
			this.colCommon.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colCommon.HeaderText = "共模至 RL/N (仅提供 0、±300 mV)";
			this.colCommon.Name = "colCommon";
			this.colCommon.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			// 
			// TestSettingViewer_GB_9706_225_201_12_4_107_2_square
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dataGridView);
			this.Controls.Add(this.panelSignal);
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "TestSettingViewer_GB_9706_225_201_12_4_107_2_square";
			this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
			this.Size = new System.Drawing.Size(698, 407);
			this.panelSignal.ResumeLayout(false);
			this.panelSignal.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.SineAmpNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SquareAmpNumUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numNegDCOffset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPosDCOffset)).EndInit();
			this.panelMinGain.ResumeLayout(false);
			this.panelMinGain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Designer
	}

	/// <summary>
	/// Holds the value and verdict for each row of the two data columns, indexed the same way as
	/// the grid rows.
	/// </summary>
	public class Data_107_2 {
		public string Name { get; set; }
		public TableCell[] DC { get; set; }
		public TableCell[] Common { get; set; }

		public Data_107_2(int len) {
			this.DC = new TableCell[len];
			this.Common = new TableCell[len];
			for(int i = 0; i < len; i++) {
				this.DC[i] = new TableCell();
				// New cells start as passed. Clear instead sets them to not passed.
				this.DC[i].passed = true;
				this.Common[i] = new TableCell();
				this.Common[i].passed = true;
			}
		}
		public void Clear() {
			for(int i = 0; i < DC.Length; i++) {
				DC[i].value = 0;
				DC[i].passed = false;
				Common[i].value = 0;
				Common[i].passed = false;
			}
		}
	}
}
