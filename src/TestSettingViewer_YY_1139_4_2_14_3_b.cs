/*
 * Shows one pass/fail verdict table per lead, each on its own tab of a tab control, and saves and
 * loads those verdicts as XML. The constructor first collects the nine designer-built grids into
 * an array, adds a label column and a Pass/Fail combo column with one row, and only then turns on
 * owner drawing, because the tab painter reads that array by tab index. Ending an edit turns the
 * combo text into a cell Tag of 1 or 0, or null when empty. SaveTestResult writes both the text
 * and that Tag. LoadTestResult restores only the text and rebuilds the Tags. The lead name arrays
 * run in the same order as the tabs.
 */
namespace MivoZa
{
	public class TestSettingViewer_YY_1139_4_2_14_3_b : System.Windows.Forms.UserControl, ITestSettingViewer
	{
		public TestSettingViewer_YY_1139_4_2_14_3_b()
		{
			this.InitializeComponent();
			// Must run after InitializeComponent, since it takes each grid from its tab page's
			// controls, and before DrawItem is hooked, since the tab painter indexes the array it
			// fills.
			this.InitDataGridView();
			this.tabControlLead.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.tabControlLead.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.onTabControlLeadDrawItem);
		}

		public bool IsRef
		{
			get
			{
				// True only when the selected tab's current cell is in column 1, the verdict combo
				// column; no current cell gives false.
				if (this.dataGridViews[this.tabControlLead.SelectedIndex].CurrentCell == null)
				{
					return false;
				}
				return (this.dataGridViews[this.tabControlLead.SelectedIndex].CurrentCell.ColumnIndex == 1);
			}
		}

		public string OutputLead
		{
			get
			{
				return this.outputLead[this.tabControlLead.SelectedIndex];
			}
		}

		public string MeasureLead
		{
			get
			{
				return this.measureLead[this.tabControlLead.SelectedIndex];
			}
		}

		public bool SaveTestResult(ITestController controller, System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlRoot)
		{
			System.Xml.XmlElement testres = controller.CreateTestResultNode(xmlDoc);
			// One TestResult page per grid, in tab order; LoadTestResult finds pages by this exact
			// title text, so changing the prefix or the lead names stops older files from loading.
			for (int i = 0; i < this.dataGridViews.Length; i++)
			{
				System.Xml.XmlElement page = xmlDoc.CreateElement("TestResult");
				page.SetAttribute("title", "导联: " + this.outputLead[i]);
				testres.AppendChild(page);

				System.Windows.Forms.DataGridView dataGridView = this.dataGridViews[i];
				// Commits an open combo edit so its value is part of what is written.
				dataGridView.EndEdit();

				System.Xml.XmlElement columns = xmlDoc.CreateElement("Columns");
				for (int j = 0; j < dataGridView.ColumnCount; j++)
				{
					System.Xml.XmlElement column = xmlDoc.CreateElement("Column");
					column.SetAttribute("name", dataGridView.Columns[j].HeaderText);
					columns.AppendChild(column);
				}
				page.AppendChild(columns);

				System.Xml.XmlElement results = xmlDoc.CreateElement("Results");
				for (int j = 0; j < dataGridView.RowCount; j++)
				{
					System.Xml.XmlElement result = xmlDoc.CreateElement("Result");
					result.SetAttribute("name", dataGridView.Rows[j].Cells[0].Value.ToString());
					for (int k = 1; k < dataGridView.ColumnCount; k++)
					{
						System.Windows.Forms.DataGridViewCell cell = dataGridView.Rows[j].Cells[k];
						// Empty cells get no attributes. The verdict attribute is written only
						// when CalculateVerdict has set a Tag. For example, a Pass cell with Tag 1
						// gives col1="Pass" and verdict1="True", and any other Tag gives "Fail".
						if (cell.Value != null)
						{
							result.SetAttribute("col" + k.ToString(), cell.Value.ToString());
							if (cell.Tag != null)
							{
								result.SetAttribute("verdict" + k.ToString(), ((int)cell.Tag == 1) ? "True" : "Fail");
							}
						}
					}
					results.AppendChild(result);
				}
				page.AppendChild(results);
			}
			xmlRoot.AppendChild(testres);
			return true;
		}

		public bool LoadTestResult(ITestController controller, System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlRoot)
		{
			for (int i = 0; i < this.dataGridViews.Length; i++)
			{
				System.Windows.Forms.DataGridView dataGridView = this.dataGridViews[i];
				dataGridView.EndEdit();

				// Result nodes are matched to rows by position through j, not by their name
				// attribute; verdict attributes are ignored and the Tags are recomputed
				// afterwards.
				string xpath = string.Format("./TestResult[@title=\"{0}\"]/Results/Result", "导联: " + this.outputLead[i]);
				System.Xml.XmlNodeList xmlNodeList = xmlRoot.SelectNodes(xpath);
				if (xmlNodeList != null)
				{
					int j = 0;
					foreach (System.Xml.XmlElement xmlNode in xmlNodeList)
					{
						for (int k = 1; k < dataGridView.ColumnCount; k++)
						{
							System.Windows.Forms.DataGridViewCell cell = dataGridView.Rows[j].Cells[k];
							// GetAttribute yields an empty string when a column was not saved,
							// which CalculateVerdict turns into a null Tag.
							cell.Value = xmlNode.GetAttribute("col" + k.ToString());
						}
						j++;
					}
					this.UpdateAllVerdict(dataGridView);
				}
			}
			return true;
		}

		public void ClearAll()
		{
			for (int i = 0; i < this.dataGridViews.Length; i++)
			{
				this.dataGridViews[i].ClearTestResultTable1();
			}
			// Repaints the tab headers so they stop showing the cleared verdicts.
			this.tabControlLead.Invalidate();
		}

		public void CheckLicense()
		{
		}

		public void RecalculateLayout()
		{
			// Height is measured from the first grid only: column header plus each row, then the
			// tab strip offset, the bottom margin and 2 pixels. For example, a 30 px header, one
			// 24 px row, a display top of 24 and a margin of 3 give 30+24+24+3+2 = 83.
			int height = this.dataGridViews[0].ColumnHeadersHeight;
			foreach (System.Windows.Forms.DataGridViewRow row in this.dataGridViews[0].Rows)
			{
				height += row.Height;
			}
			this.Height = height + this.tabControlLead.DisplayRectangle.Top + this.tabControlLead.Margin.Bottom + 2;
		}

		private void InitDataGridView()
		{
			string[] headers = { "", "起搏振幅为2 mV, 起搏间期 0.5 ms" };
			string[] verdict = { "", "Pass", "Fail" };

			this.dataGridViews = new System.Windows.Forms.DataGridView[this.tabControlLead.TabCount];
			for (int i = 0; i < this.tabControlLead.TabCount; i++)
			{
				// Assumes each tab page's first control is its grid, so array index i matches tab
				// index i.
				this.dataGridViews[i] = this.tabControlLead.TabPages[i].Controls[0] as System.Windows.Forms.DataGridView;
				this.dataGridViews[i].CellEndEdit += this.onDataGridViewCellEndEdit;
				this.dataGridViews[i].CellEnter += this.onDataGridViewCellEnter;

				this.dataGridViews[i].Columns.Add("col0", "");
				this.dataGridViews[i].Columns[0].ReadOnly = true;
				this.dataGridViews[i].Columns[0].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
				// Weights 0.6 against 1.0 split the filled width 0.6/1.6 = 37.5% for the label and
				// 62.5% for the verdict.
				this.dataGridViews[i].Columns[0].FillWeight = 600.0f / 1000.0f;
				this.dataGridViews[i].Columns[0].SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

				System.Windows.Forms.DataGridViewComboBoxColumn comboBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
				comboBoxColumn.Name = "col1";
				comboBoxColumn.HeaderText = headers[1];
				// The empty item lets the user clear a verdict, which maps back to a null Tag.
				comboBoxColumn.Items.AddRange(verdict);
				comboBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
				comboBoxColumn.FillWeight = 1.0f;
				comboBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
				this.dataGridViews[i].Columns.Add(comboBoxColumn);

				// One row per grid with only the label filled; the verdict starts empty.
				this.dataGridViews[i].Rows.Add("脉冲清晰 2mm; 基线漂移 < ±10mm");

				this.dataGridViews[i].Columns[0].Resizable = System.Windows.Forms.DataGridViewTriState.False;
				this.dataGridViews[i].Columns[1].Resizable = System.Windows.Forms.DataGridViewTriState.False;

				// Starting on the verdict cell makes IsRef true before any click.
				this.dataGridViews[i].CurrentCell = this.dataGridViews[i][1, 0];
			}
		}

		private void CalculateVerdict(System.Windows.Forms.DataGridViewCell cell)
		{
			// The label column never carries a verdict. Null or empty text clears the Tag. Pass
			// gives 1, and any other text, including Fail, gives 0.
			if (cell.ColumnIndex == 0)
			{
				return;
			}
			if (cell.Value == null || cell.Value.ToString() == "")
			{
				cell.Tag = null;
				return;
			}

			bool isVerdictValid;

			if (cell.Value.ToString() == "Pass")
			{
				isVerdictValid = true;
			}
			else
			{
				isVerdictValid = false;
			}

			cell.Tag = isVerdictValid ? 1 : 0;
			return;
		}

		private void UpdateAllVerdict(System.Windows.Forms.DataGridView dataGridView)
		{
			// Visits every cell; column 0 cells return at once inside CalculateVerdict.
			foreach (System.Windows.Forms.DataGridViewRow row in dataGridView.Rows)
			{
				foreach (System.Windows.Forms.DataGridViewCell cell in row.Cells)
				{
					this.CalculateVerdict(cell);
				}
			}
			this.tabControlLead.Invalidate();
		}

		private void onDataGridViewCellEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
		}

		private void onDataGridViewCellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			System.Windows.Forms.DataGridView dataGridView = sender as System.Windows.Forms.DataGridView;
			// Only the current cell is recomputed, then the tab header is repainted to match.
			if (dataGridView.CurrentCell == null)
			{
				return;
			}
			this.CalculateVerdict(dataGridView.CurrentCell);
			this.tabControlLead.Invalidate();
		}

		private void onTabControlLeadDrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			// e.Index is used directly as the grid index, relying on tabs and array sharing one
			// order.
			e.DrawTabControlByVerdict(sender as System.Windows.Forms.TabControl, this.dataGridViews[e.Index]);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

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

		/// <summary>
		/// Filled by InitDataGridView in tab order; every indexed lookup in this class depends on
		/// that order.
		/// </summary>
		private System.Windows.Forms.DataGridView[] dataGridViews;
		/// <summary>
		/// Also forms the TestResult page titles in saved XML.
		/// </summary>
		private string[] outputLead = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
		/// <summary>
		/// Paired by index with outputLead; entry i belongs to tab i.
		/// </summary>
		private string[] measureLead = { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };

		private System.ComponentModel.IContainer components = null;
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
