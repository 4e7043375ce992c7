/*
 * Provides a WinForms control with nine tabbed grids, one per lead. Each grid has two rows, R
 * amplitude and S amplitude, with an S1 close reading and an S1 open reading. Each grid is wrapped
 * by a Table225_103_cal object. That object parses the cell text into row data and checks each S1
 * open reading against 0.8 times its S1 close reading. It also keeps the tab text colour for the
 * verdict. When a cell edit ends, the current lead's table re-reads its grid and re-judges, and
 * the tab strip is repainted in the table's colour. The selected tab sets currentLead, which
 * indexes both the grid list and the table array, so tab tags, enum values and list order must
 * line up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;


namespace MivoZa
{
	public class TestSettingViewer_IEC_60601_2_25_201_12_4_103_cal : UserControl , ITestSettingViewer
	{
		/// <summary>
		/// Number of leads. It must match the lengths of LeadTexts, the grid list and the Lead name
		/// array, because all of them are indexed by the same lead number.
		/// </summary>
		private const int TABLE_LEN = 9;
		private string[] LeadTexts = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
		/// <summary>
		/// Pass factor. An S1 open reading passes when it is at least round(0.8 × S1 close, 2). For
		/// example, S1 close 1.5 gives a threshold of 1.2.
		/// </summary>
		private const double PASS_RANGE = 0.8;
		/// <summary>
		/// Holds the enum default until the tab selection handler first runs. It is used as an
		/// array index throughout.
		/// </summary>
		OutputLead currentLead;
		List<DataGridView> datatGridViewList;
		Table225_103_cal[] tableData;

		private IContainer components;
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

		public string CurrentSignalType
		{
			// Returns "vref" when there is no current cell or the cursor is in the S1 close
			// column. Any other column gives "vpp". The header column cannot stay current because
			// the CellEnter handler moves the cursor off it.
			get 
			{
				var table = datatGridViewList[(int)currentLead];
				if (table.CurrentCell == null) return "vref";
				if (table.CurrentCell.ColumnIndex == 1) return "vref";
				return "vpp";
			}
		}

		public OutputLead OutputLead { get { return currentLead; } }
		public string Lead
		{
			// Indexed by currentLead, so this array's order must follow the OutputLead order used
			// for the tables.
			get { return new[] { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" }[(int)currentLead]; }
		}
		/// <summary>
		/// Reports ON only while the cursor of the current lead's grid sits in the S1 open column.
		/// </summary>
		public ImpedanceMode Impedance { get { return tableData[(int)currentLead].Impedance; } }
		public double PassRange 
		{
			// Threshold for the row under the cursor. It is 0 when there is no current cell or
			// that row's S1 close cell is blank.
			get
			{
				var vref = tableData[(int)currentLead].Vref();
				return tableData[(int)currentLead].PassRange(vref);
			}
		}


		/// <summary>
		/// One reading together with whether it met the threshold.
		/// </summary>
		public class TableCell
		{
			public double value { get; set; }
			public bool passed { get; set; }
		}

		public class ColData225_103_cal
		{
			public string Name { get; set; }
			public double S1Close { get; set; }
			public TableCell S1Open { get; set; }
			/// <summary>
			/// S1 open starts as passed, so a row that has never been judged counts as passing when
			/// saved.
			/// </summary>
			public ColData225_103_cal()
			{
				S1Open = new TableCell();
				S1Open.passed = true;
			}
		}

		public class Table225_103_cal
		{
			/// <summary>
			/// Equals the row count. A table turns green only when both rows produced a verdict and
			/// both passed.
			/// </summary>
			private const int ALL_PASS_COUNT = 2;
			string[] headerTextRow = { "R amplitude", "S amplitude" };
			string[] headerTextCol = { "", "S1 close", "S1 open"};
			/// <summary>
			/// Grid column names, parallel to headerTextCol.
			/// </summary>
			string[] nameCol = { "amp", "s1Close", "S1Open"};
			double pass_range;
			IList<ColData225_103_cal> datas;
			OutputLead lead;
			DataGridView dataGridView;
			System.Drawing.Color textColor = System.Drawing.Color.Black;
			enum POSITION_COL
			{
				HEADER = 0,
				S1_CLOSE,
				S1_OPEN,
				END
			}
			enum POSITION_ROW
			{
				R_AMP = 0,
				S_AMP,
				END,
			}
			public Table225_103_cal(OutputLead lead, DataGridView dataGridView, double pass_range)
			{
				this.lead = lead;
				this.dataGridView = dataGridView;
				this.pass_range = pass_range;
				datas = new List<ColData225_103_cal>();
			}
			/// <summary>
			/// Rebuilds the grid's columns and the two fixed rows, writes any held data into them,
			/// then sets the verdict colour. At construction the data list is empty, so the rows
			/// stay blank.
			/// </summary>
			public void InitTable(bool clearData)
			{
				dataGridView.Columns.Clear();
				dataGridView.Rows.Clear();
				for (var i = 0; i < headerTextCol.Length; i++)
				{
					dataGridView.Columns.Add(nameCol[i], headerTextCol[i]);
					dataGridView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
					dataGridView.Columns[i].FillWeight = 1;
					dataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
				}
				foreach (var name in headerTextRow)
				{
					dataGridView.Rows.Add(name);
				}
				UpdateDataToView();
				// Made read-only after the rows exist, so the row labels cannot be edited.
				dataGridView.Columns[(int)POSITION_COL.HEADER].ReadOnly = true;
				dataGridView.Columns[(int)POSITION_COL.HEADER].Resizable = DataGridViewTriState.False;

				Verdict();
			}
			/// <summary>
			/// Replaces the data list with a fresh parse of every grid row. Blank or unparseable
			/// cells become 0, which the rest of the class treats as "no value".
			/// </summary>
			public void UpdateAllData()
			{
				datas.Clear();
				foreach (DataGridViewRow row in dataGridView.Rows)
				{
					ColData225_103_cal rowData = new ColData225_103_cal();
					rowData.Name = row.Cells[0].Value?.ToString() ?? "";
					double value = 0;
					rowData.S1Close = double.TryParse(row.Cells[1].Value?.ToString(), out value) ? value : 0;
					rowData.S1Open.value = double.TryParse(row.Cells[2].Value?.ToString(), out value) ? value : 0;
					datas.Add(rowData);
				}
				Verdict();
			}
			/// <summary>
			/// Each row with a non-zero S1 close yields a verdict: 1 for pass, -1 for fail, 0 for
			/// an empty S1 open. For example, if row 1 has close 2.0 and open 1.7 (threshold 1.6,
			/// verdict 1) and row 2 is blank, the count is 1, so the colour is not green; with no
			/// -1 it stays black.
			/// </summary>
			public void Verdict()
			{
				int index = 0;
				List<int> verdict = new List<int>();
				foreach (var data in datas)
				{
					// Data entries map to grid rows by position, so the list must not hold more
					// entries than the grid has rows.
					var row = dataGridView.Rows[index];
					if (data.S1Close != 0)
					{
						verdict.Add(CalculateVerdict(data.S1Close, data.S1Open, row.Cells[(int)POSITION_COL.S1_OPEN]));
					}
					index++;
				}
				if (verdict.Count == ALL_PASS_COUNT)
				{
					if (verdict.All(v => v == 1))
					{
						textColor = Color.Green;
						return;
					}
				}
				if (verdict.Any(v => v == -1))
				{
					textColor = Color.Red;
					return;
				}
				textColor = System.Drawing.Color.Black;
			}
			/// <summary>
			/// Blanks only the current cell, then re-parses so the data and colour match the grid.
			/// </summary>
			public void ClearRunCell()
			{
				if (dataGridView.CurrentCell == null) return;
				dataGridView.CurrentCell.Value = "";
				UpdateAllData();
			}
			public Color TextColor { get { return textColor; } }
			public ImpedanceMode Impedance
			{
				get
				{
					if (dataGridView.CurrentCell.ColumnIndex == (int)POSITION_COL.S1_OPEN) 	return ImpedanceMode.ON;
					return ImpedanceMode.OFF;
				}
			}

			public string[] ColHeaderText { get { return headerTextCol; } }
			public IList<ColData225_103_cal> AllData
			{
				// The getter re-reads the grid first, so it returns what is on screen. The setter
				// writes to the grid and re-judges.
				get
				{
					UpdateAllData();
					return datas;
				}
				set
				{
					datas = value;
					UpdateDataToView();
					Verdict();
				}
			}

			public double PassRange(double vref)
			{
				// For example, vref 1.25 gives round(0.8 × 1.25, 2) = 1.0.
				return Math.Round(pass_range * vref, 2);
			}
			/// <summary>
			/// Reads the S1 close cell of the current row, whichever column the cursor is in.
			/// </summary>
			public double Vref()
			{
				if (dataGridView.CurrentCell == null) return 0;
				var cell = dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[(int)POSITION_COL.S1_CLOSE];
				if (cell.Value == null || cell.Value.ToString() == "") return 0;
				return double.Parse(cell.Value.ToString());
			}
			/// <summary>
			/// Zeroes the held data, resets the colour, and blanks both reading cells of each row
			/// along with the S1 open red marking.
			/// </summary>
			public void ClearAll()
			{
				foreach (var data in datas)
				{
					data.S1Close = 0;
					data.S1Open.value = 0;
				}
				textColor = System.Drawing.Color.Black;
				foreach (DataGridViewRow row in dataGridView.Rows)
				{
					if (row.Cells == null) break;
					if (row.Cells.Count < (int)POSITION_COL.END) return;
					row.Cells[(int)POSITION_COL.S1_CLOSE].Value = "";
					row.Cells[(int)POSITION_COL.S1_OPEN].Value = "";
					row.Cells[(int)POSITION_COL.S1_OPEN].Style.ForeColor = System.Drawing.Color.Black;
				}
			}

			/// <summary>
			/// A zero is written as an empty string, so an entered 0 shows as blank after a reload.
			/// </summary>
			private void UpdateDataToView()
			{
				if (datas != null)
				{
					int index = 0;
					foreach (var row in datas)
					{
						dataGridView.Rows[index].Cells[(int)POSITION_COL.S1_CLOSE].Value = row.S1Close == 0 ? "" : row.S1Close.ToString();
						dataGridView.Rows[index].Cells[(int)POSITION_COL.S1_OPEN].Value = row.S1Open.value == 0 ? "" : row.S1Open.value.ToString();
						index++;
					}
				}
			}
			/// <summary>
			/// An empty reading counts as passed and returns 0 without touching the cell colour.
			/// Otherwise the cell turns red on failure and its Tag gets 1 or 0. For example, vref
			/// 1.0 and vpp 0.79 against a threshold of 0.8 gives -1.
			/// </summary>
			private int CalculateVerdict(double vref, TableCell vpp, DataGridViewCell cell)
			{
				if (vpp.value == 0)
				{
					vpp.passed = true;
					return 0;
				}
				var result = vpp.value >= Math.Round(pass_range * vref, 2);
				if (cell != null)
				{
					cell.Style.ForeColor = result ? System.Drawing.Color.Black : System.Drawing.Color.Red;
					cell.Tag = result ? 1 : 0;
				}
				vpp.passed = result;
				return result ? 1 : -1;
			}
		}


		public TestSettingViewer_IEC_60601_2_25_201_12_4_103_cal()
		{
			// The designer controls must exist before the tags and lists below can refer to them.
			InitializeComponent();
			// tabPage 에 대한 index - table Lists의 table index 에 대응한다.
			{
				// The tags are read back as indices by the selection and tab-drawing handlers.
				tabPageRA.Tag = OutputLead.RA;
				tabPageLA.Tag = OutputLead.LA;
				tabPageLL.Tag = OutputLead.LL;
				tabPageV1.Tag = OutputLead.V1;
				tabPageV2.Tag = OutputLead.V2;
				tabPageV3.Tag = OutputLead.V3;
				tabPageV4.Tag = OutputLead.V4;
				tabPageV5.Tag = OutputLead.V5;
				tabPageV6.Tag = OutputLead.V6;
			}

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
			for (var i = 0; i < TABLE_LEN; i++)
			{
				// The table for lead i is bound to grid i. The cast assumes OutputLead values run
				// 0–8 in this same order.
				tableData[i] = new Table225_103_cal((OutputLead)i, datatGridViewList[i], PASS_RANGE);
				tableData[i].InitTable(true);
				datatGridViewList[i].Tag = i;
				datatGridViewList[i].CellEnter += onDataGridViewCellEnter;
				datatGridViewList[i].CellEndEdit += onDataCellEndEdit;
				datatGridViewList[i].CellValidating += onDataGridViewCellValidating;
				// Starts each grid on the first S1 close cell rather than on the header column.
				datatGridViewList[i].CurrentCell = datatGridViewList[i].Rows[0].Cells[1];
				foreach (DataGridViewColumn col in datatGridViewList[i].Columns) col.SortMode = DataGridViewColumnSortMode.NotSortable;
			}

			// for tab color change
			tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
			// Owner drawing lets the tab text take each table's verdict colour.
			tabControlLead.DrawItem += onTabControlLeadDrawItem;
			EnableUI(true);
		}

		public void RecalculateLayout()
		{
			// Sums the height from the RA grid only, which assumes every lead grid has the same
			// header and row heights.
			int totalHeight = 0;
			totalHeight += tabControlLead.DisplayRectangle.Top;
			totalHeight += dataGridViewRA.ColumnHeadersHeight;
			foreach (DataGridViewRow row in dataGridViewRA.Rows) totalHeight += row.Height;
			totalHeight += tabControlLead.Margin.Bottom;
			// DataGridView는 내부 Rows 들의 높이에 대해서 modification을 걸어 놓았기 때문에 아무리 해도 Height를 변경할 수 가 없다.
			// 이유는 알 수 없음..... -_-ㅋ 따라서 Rows의 높이의 Sum의 최소값으로 고정시킨다.
			this.Height = totalHeight + 3; // 정확한 크기를 나타내기 위한 Eps를 약간 추가함.
		}

		public void EnableUI(bool enable)
		{
			tabControlLead.Enabled = enable;
		}

		/// <summary>
		/// Writes one Results element per lead, titled with the lead text. Its rows carry the two
		/// readings (blank when 0) and the S1 open verdict as "True" or "Fail". Reading AllData
		/// re-parses the grid, so the displayed values are what gets saved.
		/// </summary>
		public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			// add Property group to root node
			var propGroup = controller.CreateTestResultNode(xmlDoc);

			// add result group properties
			XmlElement resultGroup = xmlDoc.CreateElement("TestResult");
			propGroup.AppendChild(resultGroup);
			for (int tableIndex = 0; tableIndex < tableData.Length; tableIndex ++)
			{
				XmlElement resultItem = xmlDoc.CreateElement("Results");
				resultItem.SetAttribute("title", "CAL30000 (Alternative) Lead: " + LeadTexts[tableIndex]);
			
			
				//save data table header
				var headerArray = tableData[tableIndex].ColHeaderText;
				var headerElement = xmlDoc.CreateElement("Header");
				for (int index = 0; index < headerArray.Length; index++)
				{
					headerElement.SetAttribute("header" + index, headerArray[index]);
					resultItem.AppendChild(headerElement);
				}
				resultGroup.AppendChild(resultItem);
			
				//save data table body
				var bodyArray = tableData[tableIndex].AllData;
				for (int index = 0; index < bodyArray.Count; index++)
				{
					headerElement = xmlDoc.CreateElement("Data");
					headerElement.SetAttribute("name", bodyArray[index].Name);
					headerElement.SetAttribute("index1", bodyArray[index].S1Close == 0 ? "" : bodyArray[index].S1Close.ToString());
					headerElement.SetAttribute("index2", bodyArray[index].S1Open.value == 0 ? "" : bodyArray[index].S1Open.value.ToString());
					headerElement.SetAttribute("verdict2", bodyArray[index].S1Open.passed ? "True" : "Fail");
					resultItem.AppendChild(headerElement);
				}
				resultGroup.AppendChild(resultItem);
			}
			xmlRoot.AppendChild(propGroup);
			return true;
		}

		/// <summary>
		/// Finds each lead's rows by the same title string that SaveTestResult writes, so the two
		/// titles must stay identical. A lead with no rows keeps its current data. Verdicts are not
		/// read from the file; the AllData setter recomputes them.
		/// </summary>
		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			for (int index = 0; index < tableData.Length; index ++)
			{
				var path = string.Format("./TestResult/Results[@title=\"{0}\"]/Data", "CAL30000 (Alternative) Lead: " + LeadTexts[index]);
				XmlNodeList list = xmlRoot.SelectNodes(path);
				if (list == null) return true;
				if (list.Count == 0) continue;

				IList<ColData225_103_cal> datas = new List<ColData225_103_cal>();
				foreach (XmlElement element in list)
				{
					ColData225_103_cal data = new ColData225_103_cal();
					data.Name = element.GetAttribute("name");
					double readData;
					// When parsing fails, TryParse leaves readData at 0, which is treated as an
					// empty reading.
					double.TryParse(element.GetAttribute("index1"), out readData);
					data.S1Close = readData;
					double.TryParse(element.GetAttribute("index2") == "" ? "0" : element.GetAttribute("index2"), out readData);
					data.S1Open.value = readData;
					datas.Add(data);
				}

				tableData[index].AllData = datas;
			}
			return true;
		}

		/// <summary>
		/// Invalidating the tab control repaints the tabs in the reset black colour.
		/// </summary>
		public void ClearAll()
		{
			for (int i = 0; i < TABLE_LEN; i++)
			{
				tableData[i].ClearAll();
			}
			tabControlLead.Invalidate();
		}

		public void CheckLicense()
		{
		}

		private void onTabPageSelectedIndexChanged(object sender, EventArgs e)
		{
			var tabPage = tabControlLead.SelectedTab;
			if (tabPage == null || tabPage.Tag == null) return;
			// Updates the lead index used by the event handlers and properties.
			currentLead = (OutputLead)tabPage.Tag;
		}
		private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Only the header column is redirected. Entering it moves the cursor to the S1 close
			// cell of the same row.
			if (e.ColumnIndex != 0) return;
			DataGridView currentGrid = datatGridViewList[(int)currentLead];
			if (e.RowIndex < currentGrid.Rows.Count)
			{
				// event handler에서 cell Index moving은 다음과 같이 처리해야 한다
				this.BeginInvoke(new Action(() =>
				{
					// Runs after CellEnter returns, because changing CurrentCell while the grid is
					// still raising that event is rejected by DataGridView.
					currentGrid.CurrentCell = currentGrid.Rows[e.RowIndex].Cells[1];
				}));
			}
		}

		private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
		}
		private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			var tab = tabControlLead.SelectedTab;
			// Re-parses and re-judges only the current lead's table. Update then forces the tab
			// repaint to happen immediately instead of waiting.
			tableData[(int)currentLead].UpdateAllData();
			tabControlLead.Invalidate(); // tabPage를 repaint
			tabControlLead.Update();
		}

		private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
		{
			TabControl tabControl = sender as TabControl;
			TabPage page = tabControl.TabPages[e.Index];
			int tableIdx = (int)page.Tag;

			System.Drawing.Rectangle paddedBounds = tabControl.GetTabRect(e.Index);
			// The selected tab gets a white background; the other tabs get light grey.
			using (SolidBrush backColorBrush = new SolidBrush(((e.State & DrawItemState.Selected) == DrawItemState.Selected) ? System.Drawing.Color.White : System.Drawing.Color.FromArgb(240, 240, 240)))
			{
				e.Graphics.FillRectangle(backColorBrush, paddedBounds);
			}
			// Pass / Fail 에 따른 색상 변경을 수행함
			System.Drawing.Color foreColor = System.Drawing.Color.Black;
			// The tab's Tag is the table index, so each tab shows its own lead's verdict colour.
			foreColor = tableData[tableIdx].TextColor;

			TextRenderer.DrawText(e.Graphics, page.Text, e.Font, paddedBounds, foreColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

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
		/// Fixed rows with single-cell selection. Users cannot add, delete or resize rows, which
		/// keeps the data-to-row mapping by position valid.
		/// </summary>
		private void SetupLeadGrid(DataGridView grid, string name, Size size, int tabIndex)
		{
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.AllowUserToResizeRows = false;
			grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			grid.Dock = DockStyle.Fill;
			grid.EditMode = DataGridViewEditMode.EditOnKeystroke;
			grid.Location = new Point(0, 0);
			grid.MultiSelect = false;
			grid.Name = name;
			grid.RowHeadersVisible = false;
			grid.RowHeadersWidth = 62;
			grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			grid.RowTemplate.Height = 24;
			grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
			grid.Size = size;
			grid.TabIndex = tabIndex;
		}

		private void SetupLeadPage(TabPage page, DataGridView grid, string name, Size size, int tabIndex, string text)
		{
			page.Controls.Add(grid);
			page.Location = new Point(4, 24);
			page.Name = name;
			page.Size = size;
			page.TabIndex = tabIndex;
			page.Text = text;
			page.UseVisualStyleBackColor = true;
		}

		/// <summary>
		/// Builds the nine page and grid pairs in lead order. Layout is suspended and each grid is
		/// put through BeginInit before configuration, then resumed with EndInit after.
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

			var pages = new[] { tabPageRA, tabPageLA, tabPageLL, tabPageV1, tabPageV2, tabPageV3, tabPageV4, tabPageV5, tabPageV6 };
			var grids = new[] { dataGridViewRA, dataGridViewLA, dataGridViewLL, dataGridViewV1, dataGridViewV2, dataGridViewV3, dataGridViewV4, dataGridViewV5, dataGridViewV6 };

			this.tabControlLead.SuspendLayout();
			for (int i = 0; i < pages.Length; i++)
			{
				pages[i].SuspendLayout();
				((ISupportInitialize)grids[i]).BeginInit();
			}
			this.SuspendLayout();
			// 
			// tabControlLead
			// 
			foreach (var page in pages) this.tabControlLead.Controls.Add(page);
			this.tabControlLead.Dock = DockStyle.Fill;
			this.tabControlLead.Location = new Point(3, 0);
			this.tabControlLead.Name = "tabControlLead";
			this.tabControlLead.SelectedIndex = 0;
			this.tabControlLead.Size = new Size(571, 202);
			this.tabControlLead.TabIndex = 8;
			this.tabControlLead.SelectedIndexChanged += new EventHandler(this.onTabPageSelectedIndexChanged);
			// 
			// tab pages and grids
			// 
			SetupLeadPage(tabPageRA, dataGridViewRA, "tabPageRA", new Size(563, 174), 0, "R(RA)");
			SetupLeadGrid(dataGridViewRA, "dataGridViewRA", new Size(563, 174), 0);
			SetupLeadPage(tabPageLA, dataGridViewLA, "tabPageLA", new Size(563, 144), 1, "L(LA)");
			SetupLeadGrid(dataGridViewLA, "dataGridViewLA", new Size(563, 144), 1);
			SetupLeadPage(tabPageLL, dataGridViewLL, "tabPageLL", new Size(563, 144), 2, "F(LL)");
			SetupLeadGrid(dataGridViewLL, "dataGridViewLL", new Size(563, 144), 0);
			SetupLeadPage(tabPageV1, dataGridViewV1, "tabPageV1", new Size(563, 144), 3, "C1(V1)");
			SetupLeadGrid(dataGridViewV1, "dataGridViewV1", new Size(563, 144), 0);
			SetupLeadPage(tabPageV2, dataGridViewV2, "tabPageV2", new Size(563, 144), 4, "C2(V2)");
			SetupLeadGrid(dataGridViewV2, "dataGridViewV2", new Size(563, 144), 0);
			SetupLeadPage(tabPageV3, dataGridViewV3, "tabPageV3", new Size(563, 144), 5, "C3(V3)");
			SetupLeadGrid(dataGridViewV3, "dataGridViewV3", new Size(563, 144), 0);
			SetupLeadPage(tabPageV4, dataGridViewV4, "tabPageV4", new Size(563, 144), 6, "C4(V4)");
			SetupLeadGrid(dataGridViewV4, "dataGridViewV4", new Size(563, 144), 0);
			SetupLeadPage(tabPageV5, dataGridViewV5, "tabPageV5", new Size(563, 144), 7, "C5(V5)");
			SetupLeadGrid(dataGridViewV5, "dataGridViewV5", new Size(563, 144), 0);
			SetupLeadPage(tabPageV6, dataGridViewV6, "tabPageV6", new Size(563, 144), 8, "C6(V6)");
			SetupLeadGrid(dataGridViewV6, "dataGridViewV6", new Size(563, 144), 0);
			// 
			// TestSettingViewer_IEC_60601_2_25_201_12_4_103_cal
			// 
			this.AutoScaleDimensions = new SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tabControlLead);
			this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new Padding(3, 4, 3, 4);
			this.Name = "TestSettingViewer_IEC_60601_2_25_201_12_4_103_cal";
			this.Padding = new Padding(3, 0, 10, 0);
			this.Size = new Size(584, 202);
			this.tabControlLead.ResumeLayout(false);
			for (int i = 0; i < pages.Length; i++)
			{
				pages[i].ResumeLayout(false);
				((ISupportInitialize)grids[i]).EndInit();
			}
			this.ResumeLayout(false);
		}
	}
}
