/*
 * A WinForms user control that shows a two-row grid of measured values, one column per lead, and
 * judges each entered value against fixed pass limits. Row 0 passes when the value is at most 1,
 * and row 1 passes when it lies between 9 and 11 inclusive. Failing cells turn red and get a Tag
 * of 0; passing ones stay black with Tag 1. Ending an edit recomputes the current cell's verdict.
 * SaveTestResult writes the amplitude setting, the column headers and each row's values and
 * verdicts as XML. LoadTestResult reads the values back by row order and recomputes verdicts
 * rather than reading the stored ones. The selected column picks the output and measure lead
 * names, and the selected row picks the instruction text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
	public partial class TestSettingViewer_IEC_60601_2_25_201_12_4_109_A : UserControl, ITestSettingViewer
	{
		/// <summary>
		/// Row indices of the two rows added in the constructor. CalculateVerdict uses BEFORE_INDEX
		/// to pick the limit; any other row gets the 9 to 11 range.
		/// </summary>
		const int BEFORE_INDEX = 0;
		const int AFTER_INDEX = 1;

		private double PASS_BEFORE = 1;
		private double PASS_AFTER_MIN = 9;
		private double PASS_AFTER_MAX = 11;

		/// <summary>
		/// Entry i maps to grid column i+1, because column 0 holds the row label. For example,
		/// column 3, F(LL), yields output "LL" and measure "III".
		/// </summary>
		private string[] outputLead = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
		private string[] measureLead = { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };

		public TestSettingViewer_IEC_60601_2_25_201_12_4_109_A()
		{
			InitializeComponent();
			dataGridView.Rows.Add(new object[] { "Diff. between 2 mm before pulse and 3 mm after"});
			dataGridView.Rows.Add(new object[] { "Sine wave amplitude 3 mm after pulse" });

			EnableUI(true);
		}

		public void RecalculateLayout()
		{
			// Adds the panel, header and every row height, plus 2, so the control grows to show
			// the whole grid.
			int height = panelSetting.Height + dataGridView.ColumnHeadersHeight;
			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				height += row.Height;
			}
			this.Height = height + 2;
		}

		public void EnableUI(bool enable)
		{
			dataGridView.Enabled = enable;
		}

		public double Amplitude
		{
			get
			{
				return double.Parse(numAmp.Value.ToString());
			}
		}
		public string OuputLead { get { return dataGridView.CurrentCell != null && dataGridView.CurrentCell.ColumnIndex > 0 ? outputLead[dataGridView.CurrentCell.ColumnIndex - 1] : ""; } }

		public string MeasureLead { get { return dataGridView.CurrentCell != null && dataGridView.CurrentCell.ColumnIndex > 0 ? measureLead[dataGridView.CurrentCell.ColumnIndex - 1] : ""; } }

		public string TestString
		{
			get {
				// With no selection this returns "". RowIndex indexes the array, so it needs one
				// entry per grid row.
				if (dataGridView.CurrentCell == null) return "";
				return new string[] {
					"3 mm after each pacemaker pulse, measure the position of the top of the sinusoidal signal. This position must not differ by more than 1 mm from that measured 2 mm before the start of the pulse.",
					"The peak-to-valley amplitude of the sinusoidal signal should be between 9 mm ~ 11 mm (does not differ by more than ± 10 percent from the original value)"
				}[dataGridView.CurrentCell.RowIndex];
			}
		}

		public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			XmlElement xmlTestResult = controller.CreateTestResultNode(xmlDoc);
			XmlElement xmlTypedResult = xmlDoc.CreateElement("TestResult");
			xmlTestResult.AppendChild(xmlTypedResult);

			Dictionary<string, string> testSettings = new Dictionary<string, string>();
			testSettings["amplitude"] = Amplitude.ToString();
			xmlTypedResult.AppendChild(controller.CreateSettingsNode(xmlDoc, testSettings));

			// Columns
			XmlElement xmlColumns = xmlDoc.CreateElement("Columns");
			for (int c = 0; c < dataGridView.ColumnCount; c++)
			{
				XmlElement xmlColumn = xmlDoc.CreateElement("Column");
				xmlColumn.SetAttribute("name", dataGridView.Columns[c].HeaderText);
				xmlColumns.AppendChild(xmlColumn);
			}
			xmlTypedResult.AppendChild(xmlColumns);

			// Results
			dataGridView.EndEdit();
			// The EndEdit just before commits any edit still in progress, so the saved values
			// include it.
			XmlElement xmlResults = xmlDoc.CreateElement("Results");
			for (int r = 0; r < dataGridView.RowCount; r++)
			{
				XmlElement xmlResult = xmlDoc.CreateElement("Result");
				// Attributes are named index1 to index9 after the grid column. Empty cells are
				// skipped, and a verdict is written only when Tag is set: 1 gives "True", anything
				// else gives "Fail".
				xmlResult.SetAttribute("name", dataGridView.Rows[r].Cells[0].Value.ToString());

				for (int c = 1; c < dataGridView.ColumnCount; c++)
				{
					DataGridViewCell cell = dataGridView.Rows[r].Cells[c];
					if (cell.Value != null)
					{
						xmlResult.SetAttribute("index" + c.ToString(), cell.Value.ToString());
						if (cell.Tag != null)
						{
							xmlResult.SetAttribute("verdict" + c.ToString(), (int)cell.Tag == 1 ? "True" : "Fail");
						}
					}
				}
				xmlResults.AppendChild(xmlResult);
			}
			xmlTypedResult.AppendChild(xmlResults);

			xmlRoot.AppendChild(xmlTestResult);

			return true;
		}

		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			// Nodes are matched to grid rows by position, not by their name attribute. A missing
			// index attribute comes back as "" and clears that cell.
			XmlNodeList resultNodes = xmlRoot.SelectNodes("./TestResult/Results/Result");

			if (resultNodes == null)
			{
				return true;
			}

			int r = 0;
			foreach (XmlElement resultNode in resultNodes)
			{
				for (int c = 1; c < dataGridView.ColumnCount; c++)
				{
					DataGridViewCell cell = dataGridView.Rows[r].Cells[c];
					cell.Value = resultNode.GetAttribute("index" + c.ToString());
					CalculateVerdict(cell);
				}
				r++;
			}
			return true;
		}

		public void ClearAll()
		{
			dataGridView.EndEdit();
			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				// Skips column 0, the read-only label, so only value cells are blanked and
				// re-judged.
				int c = 0;
				foreach (DataGridViewCell cell in row.Cells)
				{
					if (c != 0)
					{
						cell.Value = "";
						CalculateVerdict(cell);
					}
					c++;
				}
			}
		}

		/// <summary>
		/// Resets the amplitude to 1 and re-enables the grid.
		/// </summary>
		public void CheckLicense()
		{
			numAmp.Value = (decimal)1.0;

			EnableUI(true);
		}

		/// <summary>
		/// An empty cell returns false and gets a null Tag, so SaveTestResult writes no verdict for
		/// it.
		/// </summary>
		private bool CalculateVerdict(DataGridViewCell cell)
		{
			if (cell.Value == null || cell.Value.ToString() == "")
			{
				cell.Style.ForeColor = Color.Black;
				cell.Tag = null;
				return false;
			}
			// Example: in row 1, 10.5 passes, while 11.2 fails and turns red. In row 0, 1 passes
			// and 1.01 fails.
			double measure = double.Parse(cell.Value.ToString());

			bool pass = false;
			if (cell.RowIndex == BEFORE_INDEX)
			{
				pass = measure <= PASS_BEFORE;
			}
			else
			{
				pass = PASS_AFTER_MIN <= measure && measure <= PASS_AFTER_MAX;
			}

			cell.Style.ForeColor = pass ? Color.Black : Color.Red;
			cell.Tag = pass ? 1 : 0;
			return pass;
		}

		private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			sender.ValidateDataGridViewCellNonNegativeFloat(e, "");
		}

		private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Entering the label column moves the selection to the first value column of the same
			// row. BeginInvoke defers this until the CellEnter handling has finished, instead of
			// changing CurrentCell inside it.
			if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
			{
				this.BeginInvoke(new Action(() =>
				{
					dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
				}));
			}
		}

		private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (dataGridView.CurrentCell == null) return;
			CalculateVerdict(dataGridView.CurrentCell);
		}
	}
}
