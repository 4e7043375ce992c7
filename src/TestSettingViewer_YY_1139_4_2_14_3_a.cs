/*
 * A WinForms control with nine lead tabs, each holding a one-row grid in which column 1 is the
 * reference value and columns 2 and 3 are checked against it. A checked cell passes when it lies
 * within ten percent of the reference; the result is stored in the cell's Tag and drives the cell
 * colour and the tab drawing. The selected tab index picks entries from the two lead arrays, so
 * tab order, grid order and array order must stay aligned. Results are saved to and reloaded from
 * XML, matched per lead by a title string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
	public class TestSettingViewer_YY_1139_4_2_14_3_a : UserControl, ITestSettingViewer
	{
		/// <summary>
		/// Filled in InitDataGridView in tab-page order, so index i is the grid on tab i.
		/// </summary>
		private DataGridView[] dataGridViews;
		private IContainer components = null;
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
		/// <summary>
		/// Parallel to measureLead and to the tab order; reordering tabs without these arrays makes
		/// OutputLead and MeasureLead report the wrong lead.
		/// </summary>
		private string[] outputLead = new string[] { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
		private string[] measureLead = new string[] { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };
		public TestSettingViewer_YY_1139_4_2_14_3_a()
		{
			// Order matters: InitDataGridView reads the tab pages that InitializeComponent
			// creates, and the draw handler indexes dataGridViews, so it is hooked only after that
			// array exists.
			InitializeComponent();
			InitDataGridView();
			tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
			tabControlLead.DrawItem += new DrawItemEventHandler(onTabControlLeadDrawItem);
		}
		#region ITestSettingViewer 成员
		public bool IsRef  //ref有效性下传
		{
			get
			{
				// With no current cell this returns false; otherwise it is true only while the
				// active tab's current cell is in column 1.
				if (dataGridViews[tabControlLead.SelectedIndex].CurrentCell == null) return false;
				return dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex == 1;
			}
		}

		public string OutputLead //输出导联
		{
			get
			{
				return this.outputLead[tabControlLead.SelectedIndex];
			}
		}

		public string MeasureLead //测量导联
		{
			get
			{
				return this.measureLead[tabControlLead.SelectedIndex];
			}
		}

		/// <summary>
		/// Writes one TestResult per lead, with a Columns list taken from header texts and one
		/// Result per row. For example, a reference of 10 and a reading of 10.5 give col1="10",
		/// col2="10.5", verdict2="True". CalculateVerdict never tags column 1 itself.
		/// </summary>
		public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			XmlElement xmlTestResults = controller.CreateTestResultNode(xmlDoc);

			for (int i = 0; i < this.dataGridViews.Length; i++)
			{
				XmlElement xmlTestResult = xmlDoc.CreateElement("TestResult");
				xmlTestResult.SetAttribute("title", "导联: " + this.outputLead[i]);
				xmlTestResults.AppendChild(xmlTestResult);

				DataGridView dataGridView = this.dataGridViews[i];
				// Commits any edit in progress so the value being typed is included.
				dataGridView.EndEdit();

				XmlElement xmlColumns = xmlDoc.CreateElement("Columns");
				for (int j = 0; j < dataGridView.ColumnCount; j++)
				{
					XmlElement xmlColumn = xmlDoc.CreateElement("Column");
					xmlColumn.SetAttribute("name", dataGridView.Columns[j].HeaderText);
					xmlColumns.AppendChild(xmlColumn);
				}
				xmlTestResult.AppendChild(xmlColumns);

				XmlElement xmlResults = xmlDoc.CreateElement("Results");
				for (int j = 0; j < dataGridView.RowCount; j++)
				{
					XmlElement xmlResult = xmlDoc.CreateElement("Result");
					xmlResult.SetAttribute("name", dataGridView.Rows[j].Cells[0].Value.ToString());
					for (int k = 1; k < dataGridView.ColumnCount; k++)
					{
						DataGridViewCell cell = dataGridView.Rows[j].Cells[k];
						if (cell.Value != null)
						{
							xmlResult.SetAttribute("col" + k.ToString(), cell.Value.ToString());
							if (cell.Tag != null)
							{
								xmlResult.SetAttribute("verdict" + k.ToString(), ((int)cell.Tag) == 1 ? "True" : "Fail");
							}
						}
					}
					xmlResults.AppendChild(xmlResult);
				}
				xmlTestResult.AppendChild(xmlResults);
			}

			xmlRoot.AppendChild(xmlTestResults);
			return true;
		}

		/// <summary>
		/// Looks up each lead by the same title text that SaveTestResult writes, so the two strings
		/// must change together. Result k fills row k, and a missing colN attribute arrives as an
		/// empty string. Saved verdict attributes are ignored; verdicts are recomputed afterwards.
		/// </summary>
		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			for (int i = 0; i < this.dataGridViews.Length; i++)
			{
				DataGridView dataGridView = this.dataGridViews[i];
				dataGridView.EndEdit();
				string xpath = string.Format("./TestResult[@title=\"{0}\"]/Results/Result", "导联: " + this.outputLead[i]);
				XmlNodeList xmlResults = xmlRoot.SelectNodes(xpath);
				if (xmlResults != null)
				{
					int k = 0;
					foreach (XmlElement xmlResult in xmlResults)
					{
						for (int j = 1; j < dataGridView.ColumnCount; j++)
						{
							DataGridViewCell cell = dataGridView.Rows[k].Cells[j];
							cell.Value = xmlResult.GetAttribute("col" + j.ToString());
						}
						k++;
					}
					UpdateAllVerdict(dataGridView);
				}
			}
			return true;
		}

		public void ClearAll()
		{
			for (int i = 0; i < this.dataGridViews.Length; i++)
			{
				dataGridViews[i].ClearTestResultTable1();
			}
			// Repaints tab headers, whose drawing depends on the grid verdicts.
			tabControlLead.Invalidate();
		}

		public void CheckLicense()
		{
		}
		/// <summary>
		/// Sizes the control to fit the first grid, assuming every grid matches it. With a 30 px
		/// header, one 24 px row, a DisplayRectangle.Top of 26 and a Margin.Bottom of 3, Height
		/// becomes 30+24+26+3+2 = 85.
		/// </summary>
		public void RecalculateLayout()
		{
			int height = dataGridViews[0].ColumnHeadersHeight;
			foreach (DataGridViewRow row in dataGridViews[0].Rows)
			{
				height += row.Height;
			}
			
			Height = height + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom + 2;
		}
		#endregion

		/// <summary>
		/// Builds three columns per grid (a label column and two signal columns) and adds a single
		/// labelled row. It also sets the current cell to the first editable cell.
		/// </summary>
		private void InitDataGridView()
		{
			String[] amplitude_head = new String[] { "", "正弦波40 Hz, 1 mV", "起搏脉冲250 mV, 2 ms, 100 BPM" };
			this.dataGridViews = new DataGridView[tabControlLead.TabCount];

			for (int i = 0; i < tabControlLead.TabCount; i++)
			{
				// Relies on the grid being each page's first control, as InitLeadPage adds it; any
				// other control here yields null.
				this.dataGridViews[i] = tabControlLead.TabPages[i].Controls[0] as DataGridView;
				dataGridViews[i].CellValidating += new DataGridViewCellValidatingEventHandler(onDataGridViewCellValidating);
				dataGridViews[i].CellEndEdit += new DataGridViewCellEventHandler(onDataGridViewCellEndEdit);
				dataGridViews[i].CellEnter += new DataGridViewCellEventHandler(onDataGridViewCellEnter);

				for (int j = 0; j < amplitude_head.Length; j++)
				{
					dataGridViews[i].Columns.Add("col"+j.ToString(), amplitude_head[j]);
					dataGridViews[i].Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
					// Column 0 gets 0.6 of 2.6 total fill weight, about 23 percent of the width.
					dataGridViews[i].Columns[j].FillWeight = j == 0 ? 0.6f : 1f;
					dataGridViews[i].Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
				}
				dataGridViews[i].Rows.Add(new object[] { "信号幅度(mm)" });
				dataGridViews[i].Columns[0].ReadOnly = true;
				dataGridViews[i].Columns[0].Resizable = DataGridViewTriState.False;
				dataGridViews[i].CurrentCell = dataGridViews[i][1, 0];
			}
		}

		private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			sender.ValidateDataGridViewCellDouble(e, "");
		}

		private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
		{
			sender.DisableColumn0Selection(e, this);
		}

		private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			DataGridView dataGridView = sender as DataGridView;
			if (dataGridView.CurrentCell == null) return;
			// Re-judges only the edited cell, or its whole row when the reference changed, then
			// repaints the tabs so their headers reflect the new verdict.
			CalculateVerdict(dataGridView, dataGridView.CurrentCell);
			tabControlLead.Invalidate();
		}

		private void CalculateVerdict(DataGridView dataGridView, DataGridViewCell cell)
		{
			// Label cells are left unjudged; empty cells lose any verdict they had before.
			if (cell.ColumnIndex == 0) return;
			// The other columns depend on the reference, so changing it re-judges each of them
			// instead of judging column 1.
			if (cell.ColumnIndex == 1)
			{
				for (int i = 2; i < dataGridView.ColumnCount; i++)
				{
					CalculateVerdict(dataGridView, dataGridView[i, cell.RowIndex]);
				}
				return;
			}
			if (cell.Value == null || cell.Value.ToString() == "")
			{
				cell.Style.ForeColor = Color.Black;
				cell.Tag = null;
				return;
			}
			DataGridViewCell cellRef = dataGridView[1, cell.RowIndex];

			// A blank reference counts as a pass (Tag 1) rather than leaving the cell unjudged.
			if (cellRef.Value == null || cellRef.Value.ToString() == "")
			{
				cell.Style.ForeColor = Color.Black;
				cell.Tag = 1;
			}
			else
			{
				double refS = double.Parse(cellRef.Value.ToString());
				double valueS = double.Parse(cell.Value.ToString());

				// The band is inclusive: for a reference of 10, values from 9 through 11 pass;
				// 11.2 fails, turns red and gets Tag 0.
				bool pass = valueS >= refS * 0.9 && valueS <= refS * 1.1;
				cell.Style.ForeColor = pass ? Color.Black : Color.Red;
				cell.Tag = (pass ? 1 : 0);
			}
		}

		private void UpdateAllVerdict(DataGridView dataGridView)
		{
			// Column 1 cells re-run their row, so the other columns are judged twice with the same
			// outcome.
			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				foreach (DataGridViewCell cell in row.Cells)
				{
					CalculateVerdict(dataGridView, cell);
				}
			}
			tabControlLead.Invalidate();
		}

		private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
		{
			// The tab index e.Index selects the matching grid, whose verdicts decide how the tab
			// header is drawn.
			e.DrawTabControlByVerdict(sender as TabControl, this.dataGridViews[e.Index]);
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
		/// Shared layout for every lead page. Disallowing added or deleted rows keeps each grid at
		/// the single row InitDataGridView creates, which SaveTestResult and LoadTestResult rely
		/// on.
		/// </summary>
		private static void InitLeadPage(TabPage tabPage, DataGridView dataGridView, string name, string text, int pageTabIndex, int gridTabIndex)
		{
			tabPage.Controls.Add(dataGridView);
			tabPage.Location = new Point(4, 24);
			tabPage.Name = "tabPage" + name;
			tabPage.Size = new Size(454, 205);
			tabPage.TabIndex = pageTabIndex;
			tabPage.Text = text;
			tabPage.UseVisualStyleBackColor = true;

			dataGridView.AllowUserToAddRows = false;
			dataGridView.AllowUserToDeleteRows = false;
			dataGridView.AllowUserToResizeRows = false;
			dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridView.Dock = DockStyle.Fill;
			dataGridView.EditMode = DataGridViewEditMode.EditOnKeystroke;
			dataGridView.Location = new Point(0, 0);
			dataGridView.MultiSelect = false;
			dataGridView.Name = "dataGridView" + name;
			dataGridView.RowHeadersVisible = false;
			dataGridView.RowHeadersWidth = 62;
			dataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridView.RowTemplate.Height = 24;
			dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dataGridView.Size = new Size(454, 205);
			dataGridView.TabIndex = gridTabIndex;
		}

		/// <summary>
		/// The order in which pages are added here sets the tab indexes that the lead arrays and
		/// dataGridViews follow. Layout is suspended while controls are added and resumed at the
		/// end.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControlLead = new TabControl();
			this.tabPageRA = new TabPage();
			this.dataGridViewRA = new DataGridView();
			this.tabPageLA = new TabPage();
			this.dataGridViewLA = new DataGridView();
			this.tabPageLL = new TabPage();
			this.dataGridViewLL = new DataGridView();
			this.tabPageV1 = new TabPage();
			this.dataGridViewV1 = new DataGridView();
			this.tabPageV2 = new TabPage();
			this.dataGridViewV2 = new DataGridView();
			this.tabPageV3 = new TabPage();
			this.dataGridViewV3 = new DataGridView();
			this.tabPageV4 = new TabPage();
			this.dataGridViewV4 = new DataGridView();
			this.tabPageV5 = new TabPage();
			this.dataGridViewV5 = new DataGridView();
			this.tabPageV6 = new TabPage();
			this.dataGridViewV6 = new DataGridView();
			this.tabControlLead.SuspendLayout();
			this.tabPageRA.SuspendLayout();
			((ISupportInitialize)(this.dataGridViewRA)).BeginInit();
			this.tabPageLA.SuspendLayout();
			((ISupportInitialize)(this.dataGridViewLA)).BeginInit();
			this.tabPageLL.SuspendLayout();
			((ISupportInitialize)(this.dataGridViewLL)).BeginInit();
			this.tabPageV1.SuspendLayout();
			((ISupportInitialize)(this.dataGridViewV1)).BeginInit();
			this.tabPageV2.SuspendLayout();
			((ISupportInitialize)(this.dataGridViewV2)).BeginInit();
			this.tabPageV3.SuspendLayout();
			((ISupportInitialize)(this.dataGridViewV3)).BeginInit();
			this.tabPageV4.SuspendLayout();
			((ISupportInitialize)(this.dataGridViewV4)).BeginInit();
			this.tabPageV5.SuspendLayout();
			((ISupportInitialize)(this.dataGridViewV5)).BeginInit();
			this.tabPageV6.SuspendLayout();
			((ISupportInitialize)(this.dataGridViewV6)).BeginInit();
			this.SuspendLayout();

			this.tabControlLead.Controls.Add(this.tabPageRA);
			this.tabControlLead.Controls.Add(this.tabPageLA);
			this.tabControlLead.Controls.Add(this.tabPageLL);
			this.tabControlLead.Controls.Add(this.tabPageV1);
			this.tabControlLead.Controls.Add(this.tabPageV2);
			this.tabControlLead.Controls.Add(this.tabPageV3);
			this.tabControlLead.Controls.Add(this.tabPageV4);
			this.tabControlLead.Controls.Add(this.tabPageV5);
			this.tabControlLead.Controls.Add(this.tabPageV6);
			this.tabControlLead.Dock = DockStyle.Fill;
			this.tabControlLead.Location = new Point(3, 0);
			this.tabControlLead.Name = "tabControlLead";
			this.tabControlLead.SelectedIndex = 0;
			this.tabControlLead.Size = new Size(462, 233);
			this.tabControlLead.TabIndex = 9;

			InitLeadPage(this.tabPageRA, this.dataGridViewRA, "RA", "R(RA)", 0, 0);
			InitLeadPage(this.tabPageLA, this.dataGridViewLA, "LA", "L(LA)", 1, 1);
			InitLeadPage(this.tabPageLL, this.dataGridViewLL, "LL", "F(LL)", 2, 0);
			InitLeadPage(this.tabPageV1, this.dataGridViewV1, "V1", "C1(V1)", 3, 0);
			InitLeadPage(this.tabPageV2, this.dataGridViewV2, "V2", "C2(V2)", 4, 0);
			InitLeadPage(this.tabPageV3, this.dataGridViewV3, "V3", "C3(V3)", 5, 0);
			InitLeadPage(this.tabPageV4, this.dataGridViewV4, "V4", "C4(V4)", 6, 0);
			InitLeadPage(this.tabPageV5, this.dataGridViewV5, "V5", "C5(V5)", 7, 0);
			InitLeadPage(this.tabPageV6, this.dataGridViewV6, "V6", "C6(V6)", 8, 0);

			this.AutoScaleDimensions = new SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tabControlLead);
			this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new Padding(3, 4, 3, 4);
			this.Name = "TestSettingViewer_YY_1139_4_2_9";
			this.Padding = new Padding(3, 0, 10, 0);
			this.Size = new Size(475, 233);
			this.tabControlLead.ResumeLayout(false);
			this.tabPageRA.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridViewRA)).EndInit();
			this.tabPageLA.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridViewLA)).EndInit();
			this.tabPageLL.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridViewLL)).EndInit();
			this.tabPageV1.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridViewV1)).EndInit();
			this.tabPageV2.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridViewV2)).EndInit();
			this.tabPageV3.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridViewV3)).EndInit();
			this.tabPageV4.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridViewV4)).EndInit();
			this.tabPageV5.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridViewV5)).EndInit();
			this.tabPageV6.ResumeLayout(false);
			((ISupportInitialize)(this.dataGridViewV6)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
