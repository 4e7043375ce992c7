/*
 * Shows a grid of expected and measured values per column, with amplitude and Vref frequency
 * inputs above it, and moves its contents to and from XML test results. Row 0 holds expected
 * values and row 1 holds measured ones. CalculateVerdict compares them column by column and marks
 * the measured cell black or red, tagging it 1 or 0. SaveTestResult writes settings, column
 * headers and row cells, and LoadTestResult reads them back by row order and recomputes the
 * verdicts. The premium licence flag decides whether both numeric inputs can be edited and whether
 * saved settings are restored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_D : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// The pass band is asymmetric: for an expected value of 20, the limits are 20*(1-1.0)=0
        /// and 20*(1+0.1)=22, so any measured value from 0 to 22 passes.
        /// </summary>
        const double PASS_RANGE_UPPER = 0.1;    // 10%
		const double PASS_RANGE_LOWER = 1.0;    // +-100%

		/// <summary>
		/// Values must match grid row indexes, because CurrentSignalType casts a row index directly
		/// to this enum: row 0 is VREF and row 1 is VPP.
		/// </summary>
		public enum SignalType { VREF, VPP };

        public TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_D()
        {
            InitializeComponent();

			// The column-0 text of these rows becomes each Result's name attribute when saving,
			// and LoadTestResult fills rows by position, so this order matters.
			dataGridView.Rows.Add(new object[] { "正弦波 (Vref)" });
			dataGridView.Rows.Add(new object[] { "开始值 150 Hz。结束值 500 Hz，扫描 10 秒" });

			EnableUI(true);
        }

		public void RecalculateLayout()
        {
			// Adds the header height, every row height, the top panel and a 2-pixel margin so the
			// control shows the whole grid without scrolling.
			int height = dataGridView.ColumnHeadersHeight;
			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				height += row.Height;
			}
			this.Height = panelParameter.Height + height + 2;
		}

		#region Public Properties ////////////////////////////////////////////////////////
		public double Amplitude
		{
			get
			{
				return (double)this.numAmp.Value;
			}
		}

		public double VrefFrequency
		{
			get
			{
				return (double)this.numVrefFreq.Value;
			}
		}

		public SignalType CurrentSignalType
		{
			get
			{
				// With no current cell, VREF is reported as the default.
				if (dataGridView.CurrentCell != null)
					return (SignalType)dataGridView.CurrentCell.RowIndex;
				else
					return SignalType.VREF;
			}
		}
		#endregion

		#region Public Methods ////////////////////////////////////////////////////////
		public void EnableUI(bool enable)
		{
			// The numeric inputs need both the enable request and the premium licence, while the
			// grid needs only the request.
			this.numAmp.Enabled = enable && Licence.SupportAssistantGB9706_225_2021_premium;
			this.numVrefFreq.Enabled = enable && Licence.SupportAssistantGB9706_225_2021_premium;
			this.dataGridView.Enabled = enable;
		}


		private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
		}


		public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{
			// The saved tree is controller node, then TestResult, then Settings, Columns with one
			// Column per header, and Results with one Result per row.
			XmlElement nodeTwo = controller.CreateTestResultNode(xmlDoc);
			XmlElement nodeTest = xmlDoc.CreateElement("TestResult");
			nodeTwo.AppendChild(nodeTest);

			//---Save Settings---//
			Dictionary<String, String> settings = new Dictionary<String, String>{
				{ "amplitude", this.Amplitude.ToString() },
				{ "vrefFrequency", this.VrefFrequency.ToString() }
			};
			nodeTest.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));

			//---Save Columns---//
			XmlElement nodeColumns = xmlDoc.CreateElement("Columns");
			for (Int32 i = 0; i < dataGridView.ColumnCount; i++)
			{
				XmlElement column = xmlDoc.CreateElement("Column");
				column.SetAttribute("name", dataGridView.Columns[i].HeaderText);
				nodeColumns.AppendChild(column);
			}
			nodeTest.AppendChild(nodeColumns);

			///---Save Results---///
			this.dataGridView.EndEdit();
			// The EndEdit call just above commits any cell still being edited, so its text is
			// included in the saved values.
			XmlElement nodeResults = xmlDoc.CreateElement("Results");
            for (Int32 r = 0; r < dataGridView.RowCount; r++)
            {
				XmlElement nodeResult = xmlDoc.CreateElement("Result");
				nodeResult.SetAttribute("name", dataGridView.Rows[r].Cells[0].Value.ToString());

				// Column 0 is the row name, so saving starts at column 1. Empty cells get no
				// indexN attribute. A verdictN attribute is written only after CalculateVerdict
				// has tagged the cell, with tag 1 saved as True and any other tag as Fail.
				for (Int32 c = 1; c < dataGridView.ColumnCount; c++)
				{
					DataGridViewCell cell = dataGridView.Rows[r].Cells[c];
					if(cell.Value != null)
					{
						nodeResult.SetAttribute("index" + c.ToString(), cell.Value.ToString());
						if (cell.Tag != null)
							nodeResult.SetAttribute("verdict" + c.ToString(), ((int)cell.Tag == 1) ? "True" : "Fail");
					}
				}
				nodeResults.AppendChild(nodeResult);
            }
			nodeTest.AppendChild(nodeResults);

			xmlRoot.AppendChild(nodeTwo);
			return true;
		}

		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
		{

			// Settings are restored only under the premium licence; otherwise the inputs keep
			// their current values, such as the 0.5 set by CheckLicense.
			if(Licence.SupportAssistantGB9706_225_2021_premium)
			{
				//---Load Settings---//
				XmlNode settingNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
				if (settingNode != null)
				{
					// Text that fails to parse, or a value outside the control's Minimum and
					// Maximum, throws and is ignored, so the previous value stays.
					try
					{
						numAmp.Value = Decimal.Parse(settingNode.InnerText);
					}
					catch(Exception ex)
					{
					}
                }

				settingNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"vrefFrequency\"]");
				if (settingNode != null)
				{
					try
					{
						numVrefFreq.Value = Decimal.Parse(settingNode.InnerText);
					}
					catch (Exception ex)
					{
					}
				}
			}

			XmlNodeList resultNodes = xmlRoot.SelectNodes("./TestResult/Results/Result");
			if (resultNodes == null)
				return true;

			// Result elements are matched to grid rows by document order, not by their name
			// attribute.
			Int32 row = 0;
			foreach (XmlElement resultNode in resultNodes)
			{
				for (int i = 1; i < dataGridView.ColumnCount; i++)
				{
					DataGridViewCell cell = dataGridView.Rows[row].Cells[i];
					resultNode.GetAttribute("index" + i.ToString());
					// GetAttribute returns an empty string when indexN is missing, which clears
					// the cell. Verdicts are recomputed here, so saved verdictN attributes are
					// never read back.
					cell.Value = resultNode.GetAttribute("index" + i.ToString());
					CalculateVerdict(cell);
				}
				row++;
			}

			return true;
		}

		public void ClearAll()
		{
			this.dataGridView.EndEdit();

			foreach (DataGridViewRow row in this.dataGridView.Rows)
			{
				// The counter skips column 0 so the row labels are kept.
				Int32 i = 0;
				foreach (DataGridViewCell cell in row.Cells)
				{
					if (i != 0)
					{
						cell.Value = "";
						cell.Tag = null;
						cell.Style.ForeColor = Color.Black;
					}
					i++;
				}
			}
		}

		public void CheckLicense()
		{
			if (!Licence.SupportAssistantGB9706_225_2021_premium)
			{
				// Without the licence, amplitude is fixed at 0.5, and EnableUI then leaves both
				// numeric inputs disabled.
				numAmp.Value = (decimal)0.5;
			}
			EnableUI(true);
		}
		#endregion Public Methods


		/// <summary>
		/// Always judges the row-1 cell in the given cell's column against the row-0 cell,
		/// whichever row the given cell is in. An empty measured cell clears the tag and colour. A
		/// null given cell with a measured value gets tag 1 without any comparison. Returns true
		/// only when the measured value lies within the limits.
		/// </summary>
		private bool CalculateVerdict(DataGridViewCell cell)
        {
			// 僅第二行需要計算 Verdict
			DataGridViewCell cellMeasured = this.dataGridView.Rows[1].Cells[cell.ColumnIndex];
			if (cellMeasured.Value == null || cellMeasured.Value.ToString() == "")
			{
				cellMeasured.Tag = null;
				cellMeasured.Style.ForeColor = Color.Black;
				return false;
			}

			if (cell.Value == null)
			{
				if(cellMeasured.Value.ToString() != "")
                {
					cellMeasured.Tag = 1;
					cellMeasured.Style.ForeColor = Color.Black;
				}
				return false;
			}

			// 若 cell 沒值時
			if (cell.Value.ToString() == "")
			{
				return false;
			}

			// 預期值
			DataGridViewCell cellExpected;
			cellExpected = this.dataGridView.Rows[0].Cells[cell.ColumnIndex];
			if (cellExpected == null)
				return false;
			if(cellExpected.Value == null || cellExpected.Value.ToString() == "")
				return false;

			//---計算 Verdict---//
			double valueExpected = Double.Parse(cellExpected.Value.ToString());
			// Both texts are parsed with the current culture. For an expected value of 5 the band
			// is 0 to 5.5, so 5.4 gets tag 1 in black and 6 gets tag 0 in red.
			double test_limit_min = valueExpected * (1.0 - PASS_RANGE_LOWER);
			double test_limit_max = valueExpected * (1.0 + PASS_RANGE_UPPER);

			double measured = Double.Parse(cellMeasured.Value.ToString());
			bool pass = (test_limit_min <= measured) && (measured <= test_limit_max);

			cellMeasured.Style.ForeColor = pass ? Color.Black : Color.Red;
			cellMeasured.Tag = pass ? 1 : 0;

			return pass;
		}

		private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
		{
			// Column 0 holds read-only labels, so entering it moves focus to column 1 of the same
			// row. BeginInvoke defers the move until the grid has finished its current-cell
			// change, because changing CurrentCell inside CellEnter would re-enter that change.
			if (e.ColumnIndex == 0 && e.RowIndex < this.dataGridView.Rows.Count)
			{
				BeginInvoke((Action)(() =>
				{
					dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
				}));
			}
		}

		private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (this.dataGridView.CurrentCell == null)
				return;

			// After an edit, the current cell is the one just edited, so the verdict for its
			// column is refreshed.
			CalculateVerdict(this.dataGridView.CurrentCell);	    // 檢查並設定顏色
		}

		private void onAmpValueChanged(object sender, EventArgs e)
		{
		}
	}
}
