/*
 * Provides a panel with an amplitude spinner in mV and a one-row grid whose single value column is
 * judged against a fixed range of 72 to 88. Values typed in and values loaded from XML both go
 * through CalculateVerdict, which colours the cell and stores 1 or 0 in its Tag. Saving writes the
 * amplitude as the TAmplitude setting next to the table. Loading reads that setting back, restores
 * the table and then recomputes every verdict.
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
	/// <summary>
	/// Named set of per-lead cells. Each cell starts with passed set; Clear zeroes every value and
	/// sets passed back to true.
	/// </summary>
	public class DataGB227_106_height
	{
		public string Name
		{
			get;
			set;
		}

		public TableCell[] Leads
		{
			get;
			set;
		}

		public DataGB227_106_height(int length)
		{
			Leads = new TableCell[length];
			for (int i = 0; i < length; i++)
			{
				Leads[i] = new TableCell();
				Leads[i].passed = true;
			}
		}


        public void Clear()
        {
            foreach (var cell in Leads)
            {
                cell.value = 0;
                cell.passed = true;
            }
        }
    }

	public class TestSettingViewer_GB_9706_227_201_12_1_101_17 : UserControl, ITestSettingViewer
	{
		private const double PASS_RANGE_MIN = 72;

		private const double PASS_RANGE_MAX = 88;

		private IContainer components = null;

		private DataGridView dataGridView;

		private DataGridViewTextBoxColumn colHeader;

		private Panel panelParameter;

		private Label labelAmpUnit;

		private NumericUpDown numTAmp;

		private Label labelAmplitude;

		private DataGridViewTextBoxColumn ColLeadII;

		public double TAmplitude
		{
			get
			{
				return (double)numTAmp.Value;
			}
		}

		public double PassMin => 72.0;

		public double PassMax => 88.0;

		/// <summary>
		/// The grid gets a single row labelled in column 0, and focus goes to column 1 so typing
		/// starts in the value cell rather than the read-only label.
		/// </summary>
		public TestSettingViewer_GB_9706_227_201_12_1_101_17()
		{
			InitializeComponent();
			dataGridView.Rows.Add(new object[1] { "心率显示" });
			EnableUI(enable: true);
			dataGridView.CurrentCell = dataGridView.Rows[0].Cells[1];
		}

		/// <summary>
		/// Sizes the control to fit its content exactly: a 30-pixel parameter panel, a 25-pixel
		/// header and one 24-pixel row give 30 + 25 + 24 + 2 = 81.
		/// </summary>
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
			numTAmp.Enabled = enable;
		}

		private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeInt(sender, e, "");
		}

		public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			Dictionary<string, string> settings = new Dictionary<string, string>();
			settings["TAmplitude"] = TAmplitude.ToString();
			return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, settings);
		}

		/// <summary>
		/// Reads the TAmplitude setting written by SaveTestResult; a value that fails to parse is
		/// ignored and the spinner keeps its current value. Verdicts are recomputed only when the
		/// table load succeeds, so colours and Tags then match the loaded numbers.
		/// </summary>
		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			XmlNode xmlNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"TAmplitude\"]");
			if (xmlNode != null)
			{
				try
				{
					numTAmp.Value = decimal.Parse(xmlNode.InnerText);
				}
				catch (Exception)
				{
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

		/// <summary>
		/// Commits any open edit first, then blanks every cell except column 0, so row labels
		/// survive.
		/// </summary>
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
			EnableUI(enable: true);
		}

		/// <summary>
		/// Skips the label column and empty cells, returning false for them. Otherwise the text is
		/// parsed as a double and passes when it lies between 72 and 88 inclusive: 80 gives black
		/// text and Tag 1, and 90 gives red text and Tag 0.
		/// </summary>
		private bool CalculateVerdict(DataGridViewCell cell)
		{
			int colIndex = cell.ColumnIndex;
			if (colIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
			{
				return false;
			}
			double d = double.Parse(cell.Value.ToString());
			bool pass = 72.0 <= d && d <= 88.0;
			cell.Style.ForeColor = (pass ? Color.Black : Color.Red);
			cell.Tag = (pass ? 1 : 0);
			return pass;
		}

		/// <summary>
		/// WinForms rejects a change of CurrentCell inside CellEnter as reentrant, so both
		/// redirects are queued with BeginInvoke. The first moves focus off the label column, and
		/// the second moves it to the first editable cell in the same column.
		/// </summary>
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
			this.ColLeadII = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panelParameter = new System.Windows.Forms.Panel();
			this.labelAmpUnit = new System.Windows.Forms.Label();
			this.numTAmp = new System.Windows.Forms.NumericUpDown();
			this.labelAmplitude = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
			this.panelParameter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numTAmp)).BeginInit();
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
            this.ColLeadII});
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
			// ColLeadII
			// 
			this.ColLeadII.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ColLeadII.FillWeight = 10F;
			this.ColLeadII.HeaderText = "Lead I";
			this.ColLeadII.MinimumWidth = 8;
			this.ColLeadII.Name = "ColLeadII";
			this.ColLeadII.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ColLeadII.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// panelParameter
			// 
			this.panelParameter.Controls.Add(this.labelAmpUnit);
			this.panelParameter.Controls.Add(this.numTAmp);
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
			// numTAmp
			// 
			this.numTAmp.DecimalPlaces = 2;
			this.numTAmp.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.numTAmp.Location = new System.Drawing.Point(71, 3);
			this.numTAmp.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.numTAmp.Name = "numTAmp";
			this.numTAmp.Size = new System.Drawing.Size(48, 23);
			this.numTAmp.TabIndex = 5;
			this.numTAmp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numTAmp.Value = new decimal(new int[] {
            4,
            0,
            0,
            65536});
			// 
			// labelAmplitude
			// 
			this.labelAmplitude.AutoSize = true;
			this.labelAmplitude.Location = new System.Drawing.Point(4, 7);
			this.labelAmplitude.Name = "labelAmplitude";
			this.labelAmplitude.Size = new System.Drawing.Size(59, 15);
			this.labelAmplitude.TabIndex = 4;
			this.labelAmplitude.Text = "T 波幅度:";
			// 
			// TestSettingViewer_GB_9706_227_201_12_1_101_17
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dataGridView);
			this.Controls.Add(this.panelParameter);
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "TestSettingViewer_GB_9706_227_201_12_1_101_17";
			this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
			this.Size = new System.Drawing.Size(587, 191);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
			this.panelParameter.ResumeLayout(false);
			this.panelParameter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numTAmp)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
