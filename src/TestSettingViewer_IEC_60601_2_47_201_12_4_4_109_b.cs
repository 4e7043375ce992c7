/*
 * Puts three channel tabs in one control, each holding a grid built at run time with a label
 * column, four pacing-setting columns and two rows (mark height and pulse frequency). The selected
 * tab picks the lead names and the grid, and that grid's current column supplies the pacing
 * amplitude and duration parsed from the header text. Cells are judged per row, coloured and
 * tagged 1/0. The tab headers are owner-drawn from each tab's grid, so every verdict change is
 * followed by Invalidate to repaint them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
	public partial class TestSettingViewer_IEC_60601_2_47_201_12_4_4_109_b : UserControl, ITestSettingViewer
	{
		/// <summary>
		/// Row 0 passes at 2.0 or more, so 1.9 fails. Row 1 passes only at exactly 100.
		/// </summary>
		public const double PASS_HEIGHT = 2.0;
		public const int PASS_BPM = 100;

		private DataGridView[] dataGridViews;
		private readonly string[] outputLeads = { "RA", "V1", "V3" };
		private readonly string[] measureLeads = { "Channel 1", "Channel 2", "Channel 3" };
		/// <summary>
		/// Each setting header reads "amplitude unit, duration unit". Split(' ') on "20 mV, 0.1 ms"
		/// gives "20", "mV,", "0.1" and "ms", so token 0 is the amplitude and token 2 is the
		/// duration.
		/// </summary>
		private readonly string[] colHeader = { "", "2 mV, 2 ms", "200 mV, 2 ms", "20 mV, 0.1 ms", "2 mV, 0.1 ms" };
		private readonly string[] rowHeader = { "Mark Height (mm)", "Pulse Freq. (BPM)" };

		public TestSettingViewer_IEC_60601_2_47_201_12_4_4_109_b()
		{
			InitializeComponent();
			// This must follow InitializeComponent because it reads the tab pages that call
			// creates.
			InitDataGridView();

			// OwnerDrawFixed makes the tab control raise DrawItem for each tab, and the handler
			// below paints it.
			this.tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
			this.tabControlLead.DrawItem += new DrawItemEventHandler(onTabControlLeadDrawItem);
		}

		public string OutputLead
		{
			// SelectedIndex matches these three-entry arrays through the Designer's tab order.
			get { return outputLeads[tabControlLead.SelectedIndex]; }
		}

		public string MeasureLead
		{
			get { return measureLeads[tabControlLead.SelectedIndex]; }
		}

		public double PacingAmplitude // in mV
		{
			get
			{
				// The current cell is non-null from the start because InitDataGridView sets it to
				// [1, 0].
				int index = dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex;
				double amp;
				// If parsing fails, the result is 0. On column 0 the empty header splits to a
				// single "", so the amplitude is 0; the duration's token 2 exists only for columns
				// 1–4.
				double.TryParse(colHeader[index].Split(' ')[0], out amp);
				return amp;
			}
		}

		public double PacingDuration // in ms
		{
			get
			{
				int index = dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex;
				double dur;
				double.TryParse(colHeader[index].Split(' ')[2], out dur);
				return dur;
			}
		}

		public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			return this.SaveTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot, null);
		}

		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			if (!this.LoadTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot))
			{
				return false;
			}

			// change ForeColor of each cell by verdict
			for (int iDataGridView = 0; iDataGridView < dataGridViews.Length; iDataGridView++)
			{
				DataGridView dataGridView = dataGridViews[iDataGridView];
				foreach (DataGridViewRow row in dataGridView.Rows)
				{
					foreach (DataGridViewCell cell in row.Cells)
					{
						CalculateVerdict(dataGridView, cell);
					}
				}
			}

			// Repaints the tab headers so they match the reloaded verdicts.
			tabControlLead.Invalidate();

			// result loaded
			return true;
		}

		public void ClearAll()
		{
			for (int i = 0; i < dataGridViews.Length; i++)
			{
				TestSettingViewerExtensions.ClearTestResultTable1(dataGridViews[i]);
			}

			tabControlLead.Invalidate();
		}

		public void CheckLicense()
		{
			// do nothing
		}

		public void RecalculateLayout()
		{
			int height = dataGridViews[0].ColumnHeadersHeight;

			foreach (DataGridViewRow row in dataGridViews[0].Rows)
			{
				height += row.Height;
			}

			// DisplayRectangle.Top adds the tab strip above the grid. Only the first grid is
			// measured, since all three share the same rows.
			this.Height = height + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom + 3;
		}
		
		private void InitDataGridView()
		{
			dataGridViews = new DataGridView[tabControlLead.TabCount];

			for (int t = 0; t < tabControlLead.TabCount; t++)
			{
				// The Designer puts exactly one grid in each tab page, so Controls[0] is that
				// grid.
				dataGridViews[t] = tabControlLead.TabPages[t].Controls[0] as DataGridView;
				dataGridViews[t].Tag = tabControlLead.TabPages[t].Text;
				dataGridViews[t].CellValidating += new DataGridViewCellValidatingEventHandler(onDataGridViewCellValidating);
				dataGridViews[t].CellEndEdit += new DataGridViewCellEventHandler(onDataGridViewCellEndEdit);
				dataGridViews[t].CellEnter += new DataGridViewCellEventHandler(onDataGridViewCellEnter);

				for (int i = 0; i < colHeader.Length; i++)
				{
					dataGridViews[t].Columns.Add("col" + i, colHeader[i]);
					dataGridViews[t].Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
					// Of a total weight of 5.2, the label column gets 1.2, which is about 23% of
					// the width.
					dataGridViews[t].Columns[i].FillWeight = (i == 0) ? 1.2f : 1.0f;
					dataGridViews[t].Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
				}

				foreach (string each in rowHeader)
				{
					dataGridViews[t].Rows.Add(each);
				}

				dataGridViews[t].Columns[0].ReadOnly = true;
				dataGridViews[t].Columns[0].Resizable = DataGridViewTriState.False;

				// Starting on the first editable cell gives the Pacing properties a valid column
				// before the user clicks.
				dataGridViews[t].CurrentCell = dataGridViews[t][1, 0];
			}
		}

		private void CalculateVerdict(DataGridView dataGridView, DataGridViewCell cell)
		{
			// no need to calculate on rows header
			// empty cell need not verdict, so no change
			if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "") return;

			// Only rows 0 and 1 have rules. Any other row index leaves the cell untouched.
			if (cell.RowIndex == 0)
			{
				// mark height
				bool pass = double.Parse(cell.Value.ToString()) >= PASS_HEIGHT;
				// For example, 1.9 mm turns red with Tag 0, and 2.0 mm stays black with Tag 1.
				cell.Style.ForeColor = pass ? Color.Black : Color.Red;
				cell.Tag = pass ? 1 : 0;
			}
			else if (cell.RowIndex == 1)
			{
				// pulse frequency
				bool pass = int.Parse(cell.Value.ToString()) == PASS_BPM;
				// For example, 99 or 101 BPM fails and only 100 passes.
				cell.Style.ForeColor = pass ? Color.Black : Color.Red;
				cell.Tag = pass ? 1 : 0;
			}
		}

		private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// The validator is chosen per row, matching the double.Parse used for row 0 and the
			// int.Parse used for row 1 in CalculateVerdict.
			if (e.RowIndex == 0)
			{
				TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
			}
			else if (e.RowIndex == 1)
			{
				TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeInt(sender, e, "");
			}
		}

		private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
		{
			TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
		}

		private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			// Sender is whichever of the three grids InitDataGridView wired this handler to.
			DataGridView dataGridView = sender as DataGridView;

			if (dataGridView.CurrentCell == null) return;

			CalculateVerdict(dataGridView, dataGridView.CurrentCell);

			// sync tab color
			tabControlLead.Invalidate();
		}

		private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
		{
			TabControl tabControl = sender as TabControl;

			// e.Index selects the grid whose verdicts decide how that tab header is drawn.
			TestSettingViewerExtensions.DrawTabControlByVerdict(e, tabControl, dataGridViews[e.Index]);
		}
	}
}
