/*
 * Provides a panel with a test amplitude spinner and a one-row grid that holds a baseline value
 * and a response slope, each checked against its own upper limit. Any edit or load runs
 * CalculateVerdict, which re-checks both value columns of row 0, colours each cell and sets its
 * Tag to 1 or 0. The amplitude is saved as the amplitude setting, but it can be changed or
 * restored only while the premium licence flag is set; otherwise CheckLicense resets it to 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
	public class TestSettingViewer_GB_9706_227_201_12_1_101_8_c : UserControl, ITestSettingViewer
	{
		private const double PASS_BASELINE = 0.1;

		private const double PASS_PULSE = 0.3;

		private const int V_BASELINE_INDEX = 1;

		private const int V_PULSE_INDEX = 2;

		private IContainer components = null;

		private DataGridView dataGridView;

		private DataGridViewTextBoxColumn colHeader;

		private Panel panelParameter;

		private Label labelAmpUnit;

		private NumericUpDown numAmp;

		private Label labelAmplitude;

		private DataGridViewTextBoxColumn ColBaseline;

		private DataGridViewTextBoxColumn ColPulse;

		/// <summary>
		/// Indexed by column minus one: column 1 maps to baseline and column 2 to vtest.
		/// </summary>
		private string[] types = new string[2] { "baseline", "vtest" };

		/// <summary>
		/// Falls back to the first entry when no cell is current.
		/// </summary>
		public string Type
		{
			get
			{
				if (dataGridView.CurrentCell == null)
				{
					return types[0];
				}
				return types[dataGridView.CurrentCell.ColumnIndex - 1];
			}
		}

		public double Amplitude
		{
			get
			{
				return (double)numAmp.Value;
			}
		}

		public double PassBaseline => 0.1;

		public double PassPulse => 0.3;

		public TestSettingViewer_GB_9706_227_201_12_1_101_8_c()
		{
			InitializeComponent();
			dataGridView.Rows.Add(new object[1] { "量测结果" });
			EnableUI(enable: true);
			dataGridView.CurrentCell = dataGridView.Rows[0].Cells[1];
		}

		public void RecalculateLayout()
		{
			int controlHeight = dataGridView.ColumnHeadersHeight;
			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				controlHeight += row.Height;
			}
			base.Height = panelParameter.Height + controlHeight + 2;
		}

		public void EnableUI(bool enable)
		{
			// The spinner is editable only when both enable and the licence flag are true.
			numAmp.Enabled = enable && Licence.SupportAssistantGB9706_227_2021_premium;
		}

		private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
		}

		public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			Dictionary<string, string> settings = new Dictionary<string, string>();
			settings["amplitude"] = Amplitude.ToString();
			return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, settings);
		}

		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			// Without the licence flag a saved amplitude is ignored, and the spinner keeps the
			// value that CheckLicense set.
			if (Licence.SupportAssistantGB9706_227_2021_premium)
			{
				XmlNode xmlNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
				if (xmlNode != null)
				{
					try
					{
						numAmp.Value = decimal.Parse(xmlNode.InnerText);
					}
					catch (Exception)
					{
					}
				}
			}
			if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
			{
				return false;
			}
			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				foreach (DataGridViewCell cell in row.Cells)
				{
					CalculateVerdict(cell);
				}
			}
			return true;
		}

		public void ClearAll()
		{
			dataGridView.EndEdit();
			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				int index = 0;
				foreach (DataGridViewCell cell in row.Cells)
				{
					if (index != 0)
					{
						cell.Value = "";
					}
					index++;
				}
			}
		}

		public void CheckLicense()
		{
			if (!Licence.SupportAssistantGB9706_227_2021_premium)
			{
				numAmp.Value = 3m;
			}
			EnableUI(enable: true);
		}

		/// <summary>
		/// Always reads row 0, the only row the constructor adds; a null or empty cell reads as
		/// 0.0.
		/// </summary>
		private double GetCellData(int colIndex)
		{
			DataGridViewCell cell = dataGridView.Rows[0].Cells[colIndex];
			if (cell.Value == null || cell.Value.ToString() == "")
			{
				return 0.0;
			}
			return double.Parse(cell.Value.ToString());
		}

		/// <summary>
		/// A value of 0, whether from an empty cell or a typed zero, counts as no data: the method
		/// returns false and leaves colour and Tag as they were. Column 1 must be at most 0.1 and
		/// any other column at most 0.3, so 0.25 passes in column 2 but fails in column 1. The
		/// method returns true whether or not the cell passes.
		/// </summary>
		private bool CheckCellVerdict(int colIndex)
		{
			double d = GetCellData(colIndex);
			if (d == 0.0)
			{
				return false;
			}
			DataGridViewCell cell = dataGridView.Rows[0].Cells[colIndex];
			bool pass = false;
			pass = ((colIndex != 1) ? (d <= 0.3) : (d <= 0.1));
			cell.Style.ForeColor = (pass ? Color.Black : Color.Red);
			cell.Tag = (pass ? new int?(1) : new int?(0));
			return true;
		}

		/// <summary>
		/// Whichever value cell raised the call, both columns are re-checked, so one edit refreshes
		/// the verdicts of the whole row.
		/// </summary>
		private void CalculateVerdict(DataGridViewCell cell)
		{
			int colIndex = cell.ColumnIndex;
			if (colIndex != 0 && cell.Value != null && !(cell.Value.ToString() == ""))
			{
				CheckCellVerdict(1);
				CheckCellVerdict(2);
			}
		}

		private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
			{
				BeginInvoke((Action)delegate
				{
					dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
				});
			}
			if (dataGridView.CurrentCell.ReadOnly)
			{
				BeginInvoke((Action)delegate
				{
					for (int i = 0; i < dataGridView.RowCount; i++)
					{
						if (!dataGridView[e.ColumnIndex, i].ReadOnly)
						{
							dataGridView.CurrentCell = dataGridView[e.ColumnIndex, i];
							break;
						}
					}
				});
			}
		}

		private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (dataGridView.CurrentCell != null)
			{
				CalculateVerdict(dataGridView.CurrentCell);
			}
		}

		private void onAmpValueChanged(object sender, EventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColBaseline = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColPulse = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panelParameter = new System.Windows.Forms.Panel();
			this.labelAmpUnit = new System.Windows.Forms.Label();
			this.numAmp = new System.Windows.Forms.NumericUpDown();
			this.labelAmplitude = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			this.panelParameter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numAmp)).BeginInit();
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
            this.colHeader,
            this.ColBaseline,
            this.ColPulse});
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
			this.dataGridView.Size = new System.Drawing.Size(574, 161);
			this.dataGridView.TabIndex = 0;
			this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataCellEndEdit);
			this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
			this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
			// 
			// colHeader
			// 
			this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colHeader.FillWeight = 10F;
			this.colHeader.HeaderText = "";
			this.colHeader.MinimumWidth = 8;
			this.colHeader.Name = "colHeader";
			this.colHeader.ReadOnly = true;
			this.colHeader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ColBaseline
			// 
			this.ColBaseline.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColBaseline.FillWeight = 10F;
			this.ColBaseline.HeaderText = "基线(mV)";
			this.ColBaseline.MinimumWidth = 8;
			this.ColBaseline.Name = "ColBaseline";
			this.ColBaseline.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ColBaseline.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ColPulse
			// 
			this.ColPulse.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColPulse.FillWeight = 10F;
			this.ColPulse.HeaderText = "响应斜率(mV/s)";
			this.ColPulse.MinimumWidth = 8;
			this.ColPulse.Name = "ColPulse";
			this.ColPulse.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ColPulse.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// panelParameter
			// 
			this.panelParameter.Controls.Add(this.labelAmpUnit);
			this.panelParameter.Controls.Add(this.numAmp);
			this.panelParameter.Controls.Add(this.labelAmplitude);
			this.panelParameter.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelParameter.Location = new System.Drawing.Point(3, 0);
			this.panelParameter.Name = "panelParameter";
			this.panelParameter.Size = new System.Drawing.Size(574, 30);
			this.panelParameter.TabIndex = 2;
			// 
			// labelAmpUnit
			// 
			this.labelAmpUnit.AutoSize = true;
			this.labelAmpUnit.Location = new System.Drawing.Point(122, 6);
			this.labelAmpUnit.Name = "labelAmpUnit";
			this.labelAmpUnit.Size = new System.Drawing.Size(25, 15);
			this.labelAmpUnit.TabIndex = 7;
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
			this.numAmp.Location = new System.Drawing.Point(71, 3);
			this.numAmp.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.numAmp.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            -2147483648});
			this.numAmp.Name = "numAmp";
			this.numAmp.Size = new System.Drawing.Size(48, 23);
			this.numAmp.TabIndex = 5;
			this.numAmp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numAmp.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this.numAmp.ValueChanged += new System.EventHandler(this.onAmpValueChanged);
			// 
			// labelAmplitude
			// 
			this.labelAmplitude.AutoSize = true;
			this.labelAmplitude.Location = new System.Drawing.Point(4, 7);
			this.labelAmplitude.Name = "labelAmplitude";
			this.labelAmplitude.Size = new System.Drawing.Size(62, 15);
			this.labelAmplitude.TabIndex = 4;
			this.labelAmplitude.Text = "测试振幅:";
			// 
			// TestSettingViewer_GB_9706_227_201_12_1_101_8_c
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dataGridView);
			this.Controls.Add(this.panelParameter);
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "TestSettingViewer_GB_9706_227_201_12_1_101_8_c";
			this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
			this.Size = new System.Drawing.Size(587, 191);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			this.panelParameter.ResumeLayout(false);
			this.panelParameter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numAmp)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
