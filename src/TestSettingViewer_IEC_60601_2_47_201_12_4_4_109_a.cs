/*
 * Shows a one-row grid whose column 0 holds a read-only label and whose columns 1–3 hold one
 * peak-delta value per channel. Each value is judged against a symmetric tolerance, and the
 * verdict is shown as the cell colour with a 1/0 flag in the cell's Tag. The verdict is computed
 * when a cell edit ends, and again for every cell after a successful load. The current cell's
 * column index picks the output and measure lead names.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
	public partial class TestSettingViewer_IEC_60601_2_47_201_12_4_4_109_a : UserControl, ITestSettingViewer
	{
		/// <summary>
		/// Pass when the absolute value is at most 0.20, so both -0.15 and 0.20 pass and 0.25
		/// fails.
		/// </summary>
		public const double PASS_ERROR = 0.20;

		/// <summary>
		/// Indexed by grid column, so each array needs one entry per column; slot 0 belongs to the
		/// label column.
		/// </summary>
		private readonly string[] outputLeads = { "", "RA", "V1", "V3" };
		private readonly string[] measureLeads = { "", "Channel 1", "Channel 2", "Channel 3" };
		private readonly string[] rowHeaders = { "Peak Delta (mV)" };

		public TestSettingViewer_IEC_60601_2_47_201_12_4_4_109_a()
		{
			InitializeComponent();

			// Rows.Add with one value fills column 0, so each label becomes a row header.
			foreach (string each in rowHeaders)
			{
				dataGridView.Rows.Add(each);
			}
		}

		public void RecalculateLayout()
		{
			int height = dataGridView.ColumnHeadersHeight;

			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				height += row.Height;
			}

			// The header height plus every row height plus 2; for example, 24 + 24 + 2 = 50.
			this.Height = height + 2;
		}
				
		public string OutputLead
		{
			// With no current cell this returns an empty string instead of indexing.
			get { return dataGridView.CurrentCell == null ? "" : outputLeads[dataGridView.CurrentCell.ColumnIndex]; }
		}

		public string MeasureLead
		{
			get { return dataGridView.CurrentCell == null ? "" : measureLeads[dataGridView.CurrentCell.ColumnIndex]; }
		}

		public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
		}

		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
			{
				return false;
			}

			// change ForeColor of each cell by verdict
			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				foreach (DataGridViewCell cell in row.Cells)
				{
					// Label-column cells and empty cells are skipped inside CalculateVerdict, so
					// only filled channel cells are recoloured.
					CalculateVerdict(cell);
				}
			}

			// result loaded
			return true;
		}

		public void ClearAll()
		{
			TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
		}

		public void CheckLicense()
		{
			// do nothing
		}

		private void CalculateVerdict(DataGridViewCell cell)
		{
			// no need to calculate on rows header
			if (cell.ColumnIndex == 0) return;
			// empty cell need not verdict, so no change
			if (cell.Value == null || cell.Value.ToString() == "") return;

			// For example, "-0.3" gives 0.3, which is above 0.20, so the cell turns red and gets
			// Tag 0.
			bool pass = Math.Abs(double.Parse(cell.Value.ToString())) <= PASS_ERROR;
			cell.Style.ForeColor = pass ? Color.Black : Color.Red;
			cell.Tag = pass ? 1 : 0;
		}

		private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
		}

		private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
		{
			TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
		}

		private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (dataGridView.CurrentCell == null) return;

			CalculateVerdict(dataGridView.CurrentCell);
		}
	}
}
