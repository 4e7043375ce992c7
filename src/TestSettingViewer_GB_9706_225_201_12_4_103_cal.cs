/*
 * A WinForms control with nine lead tabs, each holding a grid that a Table225_103_cal object
 * fills, and it implements ITestSettingViewer for the test host. The constructor tags each tab
 * with its OutputLead, builds one table per grid in index order, and wires the grid events.
 * Changing the tab sets currentLead, which the properties and edit handlers use as an index to
 * pick the grid and table. After an edit is checked as a non-negative number, the table data is
 * refreshed and the tabs are repainted, with each tab's text colour taken from its table. Save and
 * load match Results elements by the same title string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;


namespace MivoZa
{
	public class TestSettingViewer_GB_9706_225_201_12_4_103_cal : UserControl, ITestSettingViewer
	{
		/// <summary>
		/// Stays at the default enum value until the tab selection changes, and is cast to an index
		/// 0..8 into datatGridViewList and tableData.
		/// </summary>
		private OutputLead currentLead;

		/// <summary>
		/// Grids in the same order as LeadTexts and tableData, and each grid's Tag also stores its
		/// position.
		/// </summary>
		List<DataGridView> datatGridViewList;
		/// <summary>
		/// Has to equal the number of grids and LeadTexts entries, because both are indexed up to
		/// this bound.
		/// </summary>
		const int TABLE_LEN = 9;
		// Vpp= ±% (或 max. limit)
		const double PASS_RANGE = 0.8;	// Vpp: max. 0.8倍
		private Table225_103_cal[] tableData;

		/// <summary>
		/// Used only to build the Results title, so save and load rely on this exact text.
		/// </summary>
		String[] LeadTexts = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };

		public TestSettingViewer_GB_9706_225_201_12_4_103_cal()
		{
			InitializeComponent();
			tabPageRA.Tag = OutputLead.RA;
			tabPageLA.Tag = OutputLead.LA;
			tabPageLL.Tag = OutputLead.LL;
			tabPageV1.Tag = OutputLead.V1;
			tabPageV2.Tag = OutputLead.V2;
			tabPageV3.Tag = OutputLead.V3;
			tabPageV4.Tag = OutputLead.V4;
			tabPageV5.Tag = OutputLead.V5;
			tabPageV6.Tag = OutputLead.V6;

			tabControlLead.Selecting += onTabControlLeadSelecting;

			datatGridViewList = new List<DataGridView>();
			datatGridViewList.Add(dataGridViewRA);
			datatGridViewList.Add(dataGridViewLA);
			datatGridViewList.Add(dataGridViewLL);
			datatGridViewList.Add(dataGridViewV1);
			datatGridViewList.Add(dataGridViewV2);
			datatGridViewList.Add(dataGridViewV3);
			datatGridViewList.Add(dataGridViewV4);
			datatGridViewList.Add(dataGridViewV5);
			datatGridViewList.Add(dataGridViewV6);

			tableData = new Table225_103_cal[TABLE_LEN];
			for (var i = 0; i < tableData.Length; i++)
			{
				// The lead comes from casting the loop index, so grid order must follow OutputLead
				// order.
				tableData[i] = new Table225_103_cal((OutputLead)i, datatGridViewList[i], PASS_RANGE);
				tableData[i].InitTable(true);

				datatGridViewList[i].Tag = i;	// store index

				datatGridViewList[i].CellEnter += onDataGridViewCellEnter;
				datatGridViewList[i].CellEndEdit += onDataCellEndEdit;
				datatGridViewList[i].CellValidating += onDataGridViewCellValidating;

				// Starts in column 1, because entering column 0 is redirected there anyway.
				datatGridViewList[i].CurrentCell = datatGridViewList[i].Rows[0].Cells[1];

				// With sorting off, rows stay in the order the table wrote them.
				foreach(DataGridViewColumn col in datatGridViewList[i].Columns)
				{
					col.SortMode = DataGridViewColumnSortMode.NotSortable;
				}
			}

			// Owner drawing lets onTabControlLeadDrawItem colour each tab's text from its table.
			tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
			tabControlLead.DrawItem += onTabControlLeadDrawItem;
			EnableUI(true);
		}

		#region ITestSettingViewer implementations
		/// <summary>
		/// Height is the top of the tab display area, plus the header height, plus every RA row,
		/// plus the bottom margin, plus 3. For example, 24 + 30 + 5×24 + 3 + 3 = 180. The RA grid
		/// stands in for all grids.
		/// </summary>
		public void RecalculateLayout()
		{
			int h = this.tabControlLead.DisplayRectangle.Top;
			h += this.dataGridViewRA.ColumnHeadersHeight;

			foreach (DataGridViewRow row in this.dataGridViewRA.Rows)
			{
				h += row.Height;
			}
			h += this.tabControlLead.Margin.Bottom;
			this.Height = h + 3;
		}

		public void EnableUI(bool enable)
		{
			tabControlLead.Enabled = enable;
		}

		/// <summary>
		/// Creates one TestResult under the controller node, with one Results per lead. Each holds
		/// a Header whose header0.. attributes hold the column titles, then one Data element per
		/// row.
		/// </summary>
		public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			var controllerNode = controller.CreateTestResultNode(xmlDoc);
			var testResultNode = xmlDoc.CreateElement("TestResult");
			controllerNode.AppendChild(testResultNode);


			for (int i = 0; i < tableData.Length; i++)
			{
				var tableNode = xmlDoc.CreateElement("Results");
				tableNode.SetAttribute("title", "CAL30000 (替代測試) 导联: " + LeadTexts[i]);

				var header = tableData[i].ColHeaderText;
				var header1 = xmlDoc.CreateElement("Header");
				for (int j = 0; j < header.Length; j++)
				{
					header1.SetAttribute("header" + j, header[j]);
					tableNode.AppendChild(header1);
				}

				testResultNode.AppendChild(tableNode);

				var allData = tableData[i].AllData;

				for (int j = 0; j < allData.Count; j++)
				{
					var dataNode = xmlDoc.CreateElement("Data");
					dataNode.SetAttribute("name", allData[j].Name);
					// A value of zero is written as an empty string, so on reload zero and blank
					// both come back as 0.
					dataNode.SetAttribute("index1", (allData[j].S1Close == 0 ? "" : allData[j].S1Close.ToString()));
					dataNode.SetAttribute("index2", (allData[j].S1Open.value == 0 ? "" : allData[j].S1Open.value.ToString()));
					// The verdict is written as "True" or "Fail", but LoadTestResult does not read
					// it back.
					dataNode.SetAttribute("verdict2", allData[j].S1Open.passed ? "True" : "Fail");
					tableNode.AppendChild(dataNode);
				}
				testResultNode.AppendChild(tableNode);
			}

			xmlRoot.AppendChild(controllerNode);
			return true;
		}

		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			for (int i = 0; i < tableData.Length; i++)
			{
				// The title must match SaveTestResult character for character, or no nodes are
				// found.
				String xpath = String.Format("./TestResult/Results[@title=\"{0}\"]/Data", "CAL30000 (替代測試) 导联: " + LeadTexts[i]);
				var nodes = xmlRoot.SelectNodes(xpath);
				// A null result ends the whole load early; an empty result leaves that lead's
				// table unchanged and moves on.
				if (nodes == null)
				{
					return true;
				}
				if (nodes.Count == 0)
				{
					continue;
				}

				var allData = new List<ColData225_103_cal>();
				double value = 0;
				foreach (XmlElement dataNode in nodes)
				{
					var data = new ColData225_103_cal();
					data.Name = dataNode.GetAttribute("name");
					// TryParse sets value to 0 when it fails, so an empty or bad index1 becomes 0
					// and no earlier value carries over.
					double.TryParse(dataNode.GetAttribute("index1"), out value);
					data.S1Close = value;
					double.TryParse((dataNode.GetAttribute("index2") == string.Empty ? "0": dataNode.GetAttribute("index2")), out value);
					data.S1Open.value = value;
					allData.Add(data);
				}
				tableData[i].AllData = allData;
			}

			return true;
		}

		public void ClearAll()
		{
			for (int i = 0; i < TABLE_LEN; i++)
			{
				tableData[i].ClearAll();
			}
			tabControlLead.Invalidate();
		}

		/// <summary>
		/// Returns "vref" when there is no current cell or the current cell is in column 1, and
		/// "vpp" for any other column.
		/// </summary>
		public string CurrentSignalType
		{
			get
			{
				var dataGridView = datatGridViewList[(int)currentLead];
				if (dataGridView.CurrentCell == null)
				{
					return "vref";
				}

				if (dataGridView.CurrentCell.ColumnIndex == 1)
				{
					return "vref";
				}
				else
				{
					return "vpp";
				}
			}
		}

		public OutputLead OutputLead { get { return currentLead; } }

		public string Lead
		{
			// Maps the current lead's index to a name, so RA gives "II", LA gives "I", LL gives
			// "III", and chest leads keep their own names.
			get { return (new String[] { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" }[(int)currentLead]); }
		}

		public ImpedanceMode Impedance
		{
			get
			{
				return tableData[(int)currentLead].Impedance;
			}
		}

		public double PassRange
		{
			get
			{
				// The pass range comes from the current table's Vref value.
				var vref = tableData[(int)currentLead].Vref();
				return tableData[(int)currentLead].PassRange(vref);
			}
		}
		#endregion

		#region Shared Functions
		public void CheckLicense() { }
		#endregion

		#region Control Event Handlers
		/// <summary>
		/// Wired in InitializeComponent, and reads the OutputLead that the constructor stored in
		/// each tab's Tag.
		/// </summary>
		private void onTabPageSelectedIndexChanged(object sender, EventArgs e)
		{
			TabPage tabPage = tabControlLead.SelectedTab;
			if (tabPage != null && tabPage.Tag != null)
			{
				currentLead = (OutputLead)tabPage.Tag;
			}
		}
		private void onTabControlLeadSelecting(object sender, TabControlCancelEventArgs e) { }

		/// <summary>
		/// Moves focus from column 0 to column 1 of the same row on the current lead's grid. The
		/// move waits until the event returns, because setting CurrentCell inside CellEnter is not
		/// allowed.
		/// </summary>
		private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex != 0)
			{
				return;
			}

			var currentGrid = datatGridViewList[(int)currentLead];
			if (e.RowIndex < currentGrid.Rows.Count)
			{
				this.BeginInvoke(new Action(() =>
				{
					currentGrid.CurrentCell = currentGrid.Rows[e.RowIndex].Cells[1];
				}));
			}
		}

		private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
		}

		/// <summary>
		/// Calling Update right after Invalidate repaints the tab colours at once to match the new
		/// data.
		/// </summary>
		private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			tableData[(int)currentLead].UpdateAllData();

			tabControlLead.Invalidate();
			tabControlLead.Update();
		}
		/// <summary>
		/// The selected tab is filled white and the others light grey. Text is centred, and its
		/// colour comes from the table that the page's Tag indexes.
		/// </summary>
		private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
		{
			var tab = sender as TabControl;
			var page = tab.TabPages[e.Index];
			int tag = (int)page.Tag;

			var tabArea = tab.GetTabRect(e.Index);
			using (var tabBrush = new SolidBrush((e.State & DrawItemState.Selected) == DrawItemState.Selected ? Color.White : Color.FromArgb(240, 240,240)))
			{
				e.Graphics.FillRectangle(tabBrush, tabArea);
			}

			var color = Color.Black;
			color = tableData[tag].TextColor;

			var flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
			TextRenderer.DrawText(e.Graphics, page.Text, e.Font, tabArea, color, flags);
		}

		#endregion

		#region Components Initialization
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.TabControl tabControlLead;
		private System.Windows.Forms.TabPage tabPageRA;
		private System.Windows.Forms.DataGridView dataGridViewRA;
		private System.Windows.Forms.TabPage tabPageLA;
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
		private System.Windows.Forms.DataGridView dataGridViewLA;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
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
			this.tabControlLead.Size = new System.Drawing.Size(571, 202);
			this.tabControlLead.TabIndex = 8;
			this.tabControlLead.SelectedIndexChanged += new System.EventHandler(this.onTabPageSelectedIndexChanged);
			// 
			// tabPageRA
			// 
			this.tabPageRA.Controls.Add(this.dataGridViewRA);
			this.tabPageRA.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabPageRA.Location = new System.Drawing.Point(4, 24);
			this.tabPageRA.Name = "tabPageRA";
			this.tabPageRA.Size = new System.Drawing.Size(563, 174);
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
			this.dataGridViewRA.Size = new System.Drawing.Size(563, 174);
			this.dataGridViewRA.TabIndex = 0;
			// 
			// tabPageLA
			// 
			this.tabPageLA.Controls.Add(this.dataGridViewLA);
			this.tabPageLA.Location = new System.Drawing.Point(4, 24);
			this.tabPageLA.Name = "tabPageLA";
			this.tabPageLA.Size = new System.Drawing.Size(563, 174);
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
			this.dataGridViewLA.Size = new System.Drawing.Size(563, 174);
			this.dataGridViewLA.TabIndex = 1;
			// 
			// tabPageLL
			// 
			this.tabPageLL.Controls.Add(this.dataGridViewLL);
			this.tabPageLL.Location = new System.Drawing.Point(4, 24);
			this.tabPageLL.Name = "tabPageLL";
			this.tabPageLL.Size = new System.Drawing.Size(563, 174);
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
			this.dataGridViewLL.Size = new System.Drawing.Size(563, 174);
			this.dataGridViewLL.TabIndex = 0;
			// 
			// tabPageV1
			// 
			this.tabPageV1.Controls.Add(this.dataGridViewV1);
			this.tabPageV1.Location = new System.Drawing.Point(4, 24);
			this.tabPageV1.Name = "tabPageV1";
			this.tabPageV1.Size = new System.Drawing.Size(563, 174);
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
			this.dataGridViewV1.Size = new System.Drawing.Size(563, 174);
			this.dataGridViewV1.TabIndex = 0;
			// 
			// tabPageV2
			// 
			this.tabPageV2.Controls.Add(this.dataGridViewV2);
			this.tabPageV2.Location = new System.Drawing.Point(4, 24);
			this.tabPageV2.Name = "tabPageV2";
			this.tabPageV2.Size = new System.Drawing.Size(563, 174);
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
			this.dataGridViewV2.Size = new System.Drawing.Size(563, 174);
			this.dataGridViewV2.TabIndex = 0;
			// 
			// tabPageV3
			// 
			this.tabPageV3.Controls.Add(this.dataGridViewV3);
			this.tabPageV3.Location = new System.Drawing.Point(4, 24);
			this.tabPageV3.Name = "tabPageV3";
			this.tabPageV3.Size = new System.Drawing.Size(563, 174);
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
			this.dataGridViewV3.Size = new System.Drawing.Size(563, 174);
			this.dataGridViewV3.TabIndex = 0;
			// 
			// tabPageV4
			// 
			this.tabPageV4.Controls.Add(this.dataGridViewV4);
			this.tabPageV4.Location = new System.Drawing.Point(4, 24);
			this.tabPageV4.Name = "tabPageV4";
			this.tabPageV4.Size = new System.Drawing.Size(563, 174);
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
			this.dataGridViewV4.Size = new System.Drawing.Size(563, 174);
			this.dataGridViewV4.TabIndex = 0;
			// 
			// tabPageV5
			// 
			this.tabPageV5.Controls.Add(this.dataGridViewV5);
			this.tabPageV5.Location = new System.Drawing.Point(4, 24);
			this.tabPageV5.Name = "tabPageV5";
			this.tabPageV5.Size = new System.Drawing.Size(563, 174);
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
			this.dataGridViewV5.Size = new System.Drawing.Size(563, 174);
			this.dataGridViewV5.TabIndex = 0;
			// 
			// tabPageV6
			// 
			this.tabPageV6.Controls.Add(this.dataGridViewV6);
			this.tabPageV6.Location = new System.Drawing.Point(4, 24);
			this.tabPageV6.Name = "tabPageV6";
			this.tabPageV6.Size = new System.Drawing.Size(563, 174);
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
			this.dataGridViewV6.Size = new System.Drawing.Size(563, 174);
			this.dataGridViewV6.TabIndex = 0;
			// 
			// TestSettingViewer_GB_9706_225_201_12_4_103_cal
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControlLead);
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "TestSettingViewer_GB_9706_225_201_12_4_103_cal";
			this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
			this.Size = new System.Drawing.Size(584, 202);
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
