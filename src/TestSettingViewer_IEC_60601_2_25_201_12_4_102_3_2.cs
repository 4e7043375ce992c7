/*
 * Shows four calibration waveform rows and takes one measured QRS amplitude for each, colouring
 * the entry black when it passes and red when it fails. Each row has a fixed nominal amplitude,
 * and a value passes when it lies within ±10% of that amplitude. The current cell's row picks the
 * waveform and the limits that Selected, PassMax and PassMin report. Verdicts are recomputed when
 * an edit ends and for every cell after a load, and PreRun and PostRun lock and unlock the grid
 * around a run.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
	public partial class TestSettingViewer_IEC_60601_2_25_201_12_4_102_3_2 : UserControl, ITestSettingViewer
	{
		/// <summary>
		/// Row i of the grid is cals[i] and its nominal amplitude is value[i] in GetAmplitude, so
		/// both arrays must keep the same order and length.
		/// </summary>
		private string[] cals = { "CAL10000", "CAL20000", "CAL30000", "CAL50000" };

		public TestSettingViewer_IEC_60601_2_25_201_12_4_102_3_2()	{
			InitializeComponent();

			foreach (string c in cals)
			{
				dataGridView.Rows.Add(new object[] { c });
			}
			dataGridView.CellEndEdit += onDataCellEndEdit;
		}


		public void RecalculateLayout() {
			int w = dataGridView.ColumnHeadersHeight;
			foreach(DataGridViewRow r in dataGridView.Rows) {
				w += r.Height;
			}
			// Total height is the header plus every row plus 2; with a 24-pixel header and four
			// 24-pixel rows this gives 122.
			this.Height = w+2;	// 2 : For vertical line segment
		}

		public string Selected {
			get { return cals[dataGridView.CurrentCell.RowIndex]; }
		}

		public double PassMax {
			// Example: current row 1 (CAL20000) has amplitude 4, so PassMax is 4.4 and PassMin is
			// 3.6.
			get { return GetAmplitude(dataGridView.CurrentCell.RowIndex)*1.1; }
		}

		public double PassMin {
			get { return GetAmplitude(dataGridView.CurrentCell.RowIndex)*0.9; }
		}

		public void PreRun()
		{
			dataGridView.Enabled = false;
		}
		public void PostRun()
		{
			dataGridView.Enabled = true;
		}


		public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
			return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot);
		}

		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
			if(!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot)) {
				return false;
			}

			// Check Verdict
			foreach(DataGridViewRow r in dataGridView.Rows) {
				foreach(DataGridViewCell c in r.Cells) {
					CalculateVerdict(c);
				}
			}
			return true;
		}

		public void ClearAll() {
            for(int i=0; i<cals.Length; i++) {
                // Only the value is cleared here, and ForeColor and Tag keep their last verdict.
                dataGridView.Rows[i].Cells[1].Value = "";
            }
        }

		public void CheckLicense() {
			// Do nothing
		}
		private double GetAmplitude(int rowIndex) {
			double[] value = {2, 4, 6, 10};
			return value[rowIndex];
		}
		private double GetPassMax(int rowIndex) {
			return GetAmplitude(rowIndex)*1.1;
		}
		private double GetPassMin(int rowIndex) {
			return GetAmplitude(rowIndex)*0.9;
		}
		/// <summary>
		/// Returns false for the label column or an empty cell and leaves its style as it is.
		/// Bounds are inclusive: on row 3 (amplitude 10) the limits are 9 and 11, so 11 passes with
		/// Tag 1 and 11.5 turns red with Tag 0.
		/// </summary>
		private bool CalculateVerdict(DataGridViewCell cell) {
			if(cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "") {
				return false;
			}
			string strValue = cell.Value.ToString();
			double value = 0;
			if("" == strValue) {
				return false;
			}

			value = Double.Parse(strValue);
			bool ret = (GetPassMin(cell.RowIndex) <= value && value <= GetPassMax(cell.RowIndex));
			cell.Style.ForeColor = ret ? System.Drawing.Color.Black : System.Drawing.Color.Red;
			cell.Tag = (ret) ? 1 : 0;
			return ret;
		}

		private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e) {
			if(e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count) {
				// The move is posted rather than made at once, because setting CurrentCell inside
				// the grid's own CellEnter handler would re-enter the grid. Posted this way, it
				// runs after the event returns and puts focus on the amplitude cell of the same
				// row.
				this.BeginInvoke((Action)(() => {
					dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
				}));
			}
		}

		private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
			TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
		}

		private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e) {
			if(dataGridView.CurrentCell == null)
				return;

			// Uses CurrentCell rather than the event's indices, which relies on the edited cell
			// still being the current one.
			CalculateVerdict(dataGridView.CurrentCell);
		}
	}
}
