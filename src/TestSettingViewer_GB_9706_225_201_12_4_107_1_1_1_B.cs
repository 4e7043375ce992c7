/*
 * A WinForms control that shows a two-row grid with maximum and minimum columns, plus amplitude
 * and Vref frequency inputs. Row 0 holds reference values and row 1 holds measured values. When an
 * edit ends, CalculateVerdict checks the row-1 cell against the row-0 cell in the same column,
 * then tags and colours the row-1 cell. SaveTestResult writes the settings, headers, cell values
 * and tags to XML. LoadTestResult reads them back and judges each cell again. The premium Licence
 * flag controls whether the numeric inputs are enabled and whether settings are loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MivoZa
{
	public class TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_B : UserControl, ITestSettingViewer
	{
		public enum SignalType
		{
			VREF,
			VPP,
		}

		/// <summary>
		/// Fractions of the reference value that set the pass band, from ref*(1-0.3) to
		/// ref*(1+0.1). For example, a reference of 10 passes measured values from 7 to 11.
		/// </summary>
		const double PASS_RANGE_UPPER = 0.1;
		const double PASS_RANGE_LOWER = 0.3;

		private System.ComponentModel.IContainer components = null;
		private DataGridView dataGridView;
		private Panel panelParameter;
		private Label labelAmpUnit;
		private NumericUpDown numAmp;
		private Label labelAmplitude;
		private Label label1;
		private NumericUpDown numVrefFreq;
		private Label label2;
		private DataGridViewTextBoxColumn colFrequency;
		private DataGridViewTextBoxColumn ColMax;
		private DataGridViewTextBoxColumn ColMin;

		public TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_B()
		{
			InitializeComponent();
			dataGridView.Rows.Add(new object[] { "正弦波 (Vref)" });
			dataGridView.Rows.Add(new object[] { "开始值 40 Hz。结束值 100 Hz，扫描 10 秒" });
			EnableUI(true);
		}

		/// <summary>
		/// Sizes the control to fit the parameter panel, the column header and every row, plus two
		/// pixels.
		/// </summary>
		public void RecalculateLayout()
		{
			int rowHeight = dataGridView.ColumnHeadersHeight;
			foreach (DataGridViewRow r in dataGridView.Rows)
			{
				rowHeight += r.Height;
			}
			Height = panelParameter.Height + rowHeight + 1 + 1;
		}

		public double Amplitude => (double)numAmp.Value;

		public double VrefFrequency => (double)numVrefFreq.Value;

		/// <summary>
		/// Casts the row index of the current cell to the enum, so row 0 gives VREF and row 1 gives
		/// VPP. With no current cell it gives VREF.
		/// </summary>
		public SignalType CurrentSignalType => dataGridView.CurrentCell != null ?
			(SignalType)dataGridView.CurrentCell.RowIndex : SignalType.VREF;

		/// <summary>
		/// The numeric inputs are enabled only when both enable and the premium flag are true. The
		/// grid follows enable alone.
		/// </summary>
		public void EnableUI(bool enable)
		{
			numAmp.Enabled = enable && Licence.SupportAssistantGB9706_225_2021_premium;
			numVrefFreq.Enabled = enable && Licence.SupportAssistantGB9706_225_2021_premium;
			dataGridView.Enabled = enable;
		}

		private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			sender.ValidateDataGridViewCellNonNegativeFloat(e, "");
		}

		/// <summary>
		/// Each row becomes a Result element named from its column-0 label. An indexN attribute is
		/// written for each non-null cell in column 1 onward. A verdictN attribute is added when
		/// the cell has a Tag and a non-empty value: "True" for Tag 1, otherwise "Fail". The method
		/// always returns true.
		/// </summary>
		public bool SaveTestResult(ITestController controller, System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlRoot)
		{
			System.Xml.XmlElement newNode = controller.CreateTestResultNode(xmlDoc);
			var xmlTR = xmlDoc.CreateElement("TestResult");
			newNode.AppendChild(xmlTR);
			var settings = new Dictionary<string, string>()
			{
				{ "amplitude",Amplitude.ToString() },
				{ "vrefFrequency",VrefFrequency.ToString() },
			};
			xmlTR.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));
			System.Xml.XmlElement xmlColumns = xmlDoc.CreateElement("Columns");
			for (int nc = 0; nc < dataGridView.ColumnCount; nc++)
			{
				System.Xml.XmlElement xmlColumn = xmlDoc.CreateElement("Column");
				xmlColumn.SetAttribute("name", dataGridView.Columns[nc].HeaderText);
				xmlColumns.AppendChild(xmlColumn);
			}
			xmlTR.AppendChild(xmlColumns);
			// Commits any cell still being edited so its text is included in the results.
			dataGridView.EndEdit();
			System.Xml.XmlElement xmlResults = xmlDoc.CreateElement("Results");
			for (int nr = 0; nr < dataGridView.RowCount; nr++)
			{
				var xmlElem = xmlDoc.CreateElement("Result");
				xmlElem.SetAttribute("name", dataGridView.Rows[nr].Cells[0].Value.ToString());
				for (int nc = 1; nc < dataGridView.ColumnCount; nc++)
				{
					var cel = dataGridView.Rows[nr].Cells[nc];
					if (cel.Value != null)
					{
						xmlElem.SetAttribute("index" + nc.ToString(), cel.Value.ToString());
						if (cel.Tag != null && cel.Value.ToString() != "")
						{
							xmlElem.SetAttribute("verdict" + nc.ToString(), (int)cel.Tag == 1 ? "True" : "Fail");
						}
					}
				}
				xmlResults.AppendChild(xmlElem);
			}
			xmlTR.AppendChild(xmlResults);
			xmlRoot.AppendChild(newNode);
			return true;
		}

		/// <summary>
		/// Parse errors, and values outside a NumericUpDown's range, are caught, and the old value
		/// is kept. Results are matched to grid rows by their order, not by name.
		/// </summary>
		public bool LoadTestResult(ITestController controller, System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlRoot)
		{
			if (Licence.SupportAssistantGB9706_225_2021_premium)
			{
				var node = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
				if (node != null)
					try
					{
						numAmp.Value = decimal.Parse(node.InnerText);
					}
					catch(Exception)
					{ }
				node = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"vrefFrequency\"]");
				if (node != null)
					try
					{
						numVrefFreq.Value = decimal.Parse(node.InnerText);
					}
					catch (Exception)
					{ }
			}
			var xmlElems = xmlRoot.SelectNodes("./TestResult/Results/Result");
			if (xmlElems == null)
				return true;
			int nr = 0;
			foreach (System.Xml.XmlElement xmlElem in xmlElems)
			{
				for (int nc = 1; nc < dataGridView.ColumnCount; nc++)
				{
					var cel = dataGridView.Rows[nr].Cells[nc];
					// GetAttribute returns an empty string for a missing attribute, so absent
					// cells are cleared.
					cel.Value = xmlElem.GetAttribute("index" + nc.ToString());
					CalculateVerdict(cel);
				}
				nr++;
			}
			return true;
		}

		/// <summary>
		/// Empties every cell from column 1 onward and keeps the row labels in column 0.
		/// </summary>
		public void ClearAll()
		{
			dataGridView.EndEdit();
			foreach (DataGridViewRow r in dataGridView.Rows)
			{
				int nc = 0;
				foreach (DataGridViewCell c in r.Cells)
				{
					if (nc != 0)
					{
						c.Value = "";
					}
					++nc;
				}
			}
		}

		/// <summary>
		/// Without the premium flag, the amplitude is set to 0.5 and EnableUI(true) then disables
		/// the numeric inputs.
		/// </summary>
		public void CheckLicense()
		{
			if (!Licence.SupportAssistantGB9706_225_2021_premium)
			{
				numAmp.Value = 0.5m;
			}
			this.EnableUI(true);
		}

		/// <summary>
		/// Always judges the row-1 cell in the given cell's column, so editing a reference value in
		/// row 0 judges row 1 again. The Tag and colour are reset first. Example: reference 10 and
		/// measured 12 give an upper limit of 11, so the cell fails, turns red and gets Tag 0.
		/// </summary>
		bool CalculateVerdict(DataGridViewCell cell)
		{
			var targetCell = dataGridView.Rows[1].Cells[cell.ColumnIndex];
			targetCell.Tag = null;
			targetCell.Style.ForeColor = System.Drawing.Color.Black;
			if (targetCell.Value == null || targetCell.Value.ToString() == "")
				return false;
			if (cell.Value == null)
			{
				if (targetCell.Value.ToString() != "")
				{
					targetCell.Tag = 1;
					targetCell.Style.ForeColor = System.Drawing.Color.Black;
				}
				return false;
			}
			if (cell.Value.ToString() == "")
				return false;
			var cellVref = dataGridView.Rows[0].Cells[cell.ColumnIndex];
			if (cellVref == null)
				return false;
			if (cellVref.Value == null || cellVref.Value.ToString() == "")
				return false;
			double refValue = double.Parse(cellVref.Value.ToString());
			double lower = refValue * (1 - PASS_RANGE_LOWER);
			double upper = refValue * (1 + PASS_RANGE_UPPER);
			double value = double.Parse(targetCell.Value.ToString());
			bool pass = lower <= value && value <= upper;
			targetCell.Style.ForeColor = pass ? System.Drawing.Color.Black : System.Drawing.Color.Red;
			targetCell.Tag = pass ? 1 : 0;
			return pass;
		}

		private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// When the user enters the read-only label column, focus moves to column 1 of the same
			// row.
			if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
			{
				// Deferred with BeginInvoke because CurrentCell cannot be changed from inside a
				// CellEnter handler.
				BeginInvoke(new Action(() => { dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1]; }));
			}
		}

		private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (dataGridView.CurrentCell == null)
				return;
			// Judges the edited cell as soon as its edit ends.
			CalculateVerdict(dataGridView.CurrentCell);
		}

		private void onAmpValueChanged(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.panelParameter = new System.Windows.Forms.Panel();
			this.labelAmpUnit = new System.Windows.Forms.Label();
			this.numAmp = new System.Windows.Forms.NumericUpDown();
			this.labelAmplitude = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.numVrefFreq = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.colFrequency = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColMin = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			this.panelParameter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numAmp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numVrefFreq)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.AllowUserToDeleteRows = false;
			this.dataGridView.AllowUserToResizeRows = false;
			this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colFrequency,
			this.ColMax,
			this.ColMin});
			this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
			this.dataGridView.Location = new System.Drawing.Point(3, 30);
			this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
			this.dataGridView.MultiSelect = false;
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.RowHeadersVisible = false;
			this.dataGridView.RowHeadersWidth = 62;
			this.dataGridView.RowTemplate.Height = 24;
			this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridView.Size = new System.Drawing.Size(529, 257);
			this.dataGridView.TabIndex = 0;
			this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataCellEndEdit);
			this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
			this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
			// 
			// panelParameter
			// 
			this.panelParameter.Controls.Add(this.label1);
			this.panelParameter.Controls.Add(this.numVrefFreq);
			this.panelParameter.Controls.Add(this.label2);
			this.panelParameter.Controls.Add(this.labelAmpUnit);
			this.panelParameter.Controls.Add(this.numAmp);
			this.panelParameter.Controls.Add(this.labelAmplitude);
			this.panelParameter.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelParameter.Location = new System.Drawing.Point(3, 0);
			this.panelParameter.Name = "panelParameter";
			this.panelParameter.Size = new System.Drawing.Size(529, 30);
			this.panelParameter.TabIndex = 2;
			// 
			// labelAmpUnit
			// 
			this.labelAmpUnit.AutoSize = true;
			this.labelAmpUnit.Location = new System.Drawing.Point(121, 7);
			this.labelAmpUnit.Name = "labelAmpUnit";
			this.labelAmpUnit.Size = new System.Drawing.Size(25, 15);
			this.labelAmpUnit.TabIndex = 13;
			this.labelAmpUnit.Text = "mV";
			// 
			// numAmp
			// 
			this.numAmp.DecimalPlaces = 2;
			this.numAmp.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.numAmp.Location = new System.Drawing.Point(70, 3);
			this.numAmp.Maximum = new decimal(new int[] {
			40,
			0,
			0,
			0});
			this.numAmp.Minimum = new decimal(new int[] {
			40,
			0,
			0,
			-2147483648});
			this.numAmp.Name = "numAmp";
			this.numAmp.Size = new System.Drawing.Size(48, 23);
			this.numAmp.TabIndex = 12;
			this.numAmp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numAmp.Value = new decimal(new int[] {
			5,
			0,
			0,
			65536});
			this.numAmp.ValueChanged += new System.EventHandler(this.onAmpValueChanged);
			// 
			// labelAmplitude
			// 
			this.labelAmplitude.AutoSize = true;
			this.labelAmplitude.Location = new System.Drawing.Point(3, 7);
			this.labelAmplitude.Name = "labelAmplitude";
			this.labelAmplitude.Size = new System.Drawing.Size(62, 15);
			this.labelAmplitude.TabIndex = 11;
			this.labelAmplitude.Text = "测试振幅:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(314, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(21, 15);
			this.label1.TabIndex = 19;
			this.label1.Text = "Hz";
			// 
			// numVrefFreq
			// 
			this.numVrefFreq.DecimalPlaces = 2;
			this.numVrefFreq.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.numVrefFreq.Location = new System.Drawing.Point(263, 3);
			this.numVrefFreq.Maximum = new decimal(new int[] {
			500,
			0,
			0,
			0});
			this.numVrefFreq.Minimum = new decimal(new int[] {
			5,
			0,
			0,
			131072});
			this.numVrefFreq.Name = "numVrefFreq";
			this.numVrefFreq.Size = new System.Drawing.Size(48, 23);
			this.numVrefFreq.TabIndex = 18;
			this.numVrefFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numVrefFreq.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(196, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 15);
			this.label2.TabIndex = 17;
			this.label2.Text = "Vref 频率:";
			// 
			// colFrequency
			// 
			this.colFrequency.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colFrequency.DividerWidth = 1;
			this.colFrequency.FillWeight = 50F;
			this.colFrequency.HeaderText = "频率";
			this.colFrequency.MinimumWidth = 8;
			this.colFrequency.Name = "colFrequency";
			this.colFrequency.ReadOnly = true;
			this.colFrequency.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colFrequency.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ColMax
			// 
			this.ColMax.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColMax.FillWeight = 25F;
			this.ColMax.HeaderText = "最大值(mV)";
			this.ColMax.MinimumWidth = 8;
			this.ColMax.Name = "ColMax";
			this.ColMax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ColMin
			// 
			this.ColMin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColMin.FillWeight = 25F;
			this.ColMin.HeaderText = "最小值(mV)";
			this.ColMin.MinimumWidth = 8;
			this.ColMin.Name = "ColMin";
			this.ColMin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_B
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dataGridView);
			this.Controls.Add(this.panelParameter);
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_B";
			this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
			this.Size = new System.Drawing.Size(542, 287);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			this.panelParameter.ResumeLayout(false);
			this.panelParameter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numAmp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numVrefFreq)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
