/*
 * Presents a two-row check table, pulse amplitude and baseline shift, with one column per ECG
 * lead, where the user enters a measured value for each lead. The current cell's column selects
 * the output and measured lead names, and its row selects the instruction text shown for the
 * check. A pulse value passes at 2 or more, and a baseline shift passes when its magnitude is at
 * most 10; the verdict sets the cell's colour and its Tag. Saving writes the amplitude setting,
 * the column headers, and each row's values and verdicts to XML. Loading reads the values back by
 * column index and recomputes the verdicts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
	public partial class TestSettingViewer_IEC_60601_2_25_201_12_4_109_B : UserControl, ITestSettingViewer
	{
        /// <summary>
        /// These two arrays are parallel, and both are indexed by grid column minus one. Column 1,
        /// R(RA), outputs on RA and is measured on lead II.
        /// </summary>
        private string[] outputLead = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        private string[] measureLead = { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };

        public TestSettingViewer_IEC_60601_2_25_201_12_4_109_B()
		{
			InitializeComponent();
			// Row order matters: CalculateVerdict and TestString treat row 0 as pulse amplitude
			// and row 1 as baseline shift.
			dataGridView.Rows.Add(new object[] { "Pulse Amplitude" });
			dataGridView.Rows.Add(new object[] { "Baseline shift" });
            EnableUI(true);
        }

        public void RecalculateLayout()
        {
			// The settings panel is docked above the grid, so its height counts toward the control
			// height.
			int w= panelSetting.Height + dataGridView.ColumnHeadersHeight;
			foreach(DataGridViewRow r in dataGridView.Rows) {
				w += r.Height;
			}
			this.Height = w+2;	// 2 : For vertical line segment
		}

		public void EnableUI(bool enable)
		{
			dataGridView.Enabled = enable;
		}

        public double Amplitude
        {
            get
            {
                // The decimal is turned into a string and parsed back with the same current
                // culture, so the round trip keeps its value.
                double value = (double)Double.Parse(numAmp.Value.ToString());
                return value;
            }
        }


        public string OuputLead
        {
            get
            {
                if (dataGridView.CurrentCell == null || dataGridView.CurrentCell.ColumnIndex < 1)
                {
                    // For initialize.
                    return "";
                }
                // Lead columns start at 1. Column 0 can be current until the CellEnter handler
                // moves the selection off it, and gets "" above.
                return outputLead[dataGridView.CurrentCell.ColumnIndex - 1];
            }
        }

        public string MeasureLead
        {
            get
            {
                if (dataGridView.CurrentCell == null || dataGridView.CurrentCell.ColumnIndex < 1)
                {
                    // For initialize.
                    return "";
                }
                // Example: with column 4, C1(V1), current, this returns measureLead[3], which is
                // "V1".
                return measureLead[dataGridView.CurrentCell.ColumnIndex - 1];
            }
        }

        public string TestString
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    // For initialize.
                    return "";
                }
                string[] strings =
                {
                    "Verify that the presence of the pulse is clearly visible, with an amplitude of at least 2 mm.",
                    "During a 10s period the baseline shift is less than ± 10 mm"
                };
                // Row 0 gives the pulse instruction and row 1 gives the baseline instruction.
                return strings[dataGridView.CurrentCell.RowIndex];
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
			// Builds a TestResult element holding Settings, Columns and Results inside the
			// controller's result node, and appends that node to xmlRoot only at the end.
			XmlElement xmlResult = controller.CreateTestResultNode(xmlDoc);
			XmlElement xmlRst = xmlDoc.CreateElement("TestResult");
			xmlResult.AppendChild(xmlRst);

            // Settings
            Dictionary<string, string> settings = new Dictionary<string, string>
            {
                { "amplitude", this.Amplitude.ToString() }
            };
            XmlNode ndSettings = controller.CreateSettingsNode(xmlDoc, settings);
			xmlRst.AppendChild(ndSettings);

			// Columns
			XmlElement columns = xmlDoc.CreateElement("Columns");
			// The label column "Check item" is written as well, so the Column entries match the
			// grid one for one.
			for(int i=0; i< dataGridView.ColumnCount; i++) {
				XmlElement column = xmlDoc.CreateElement("Column");
				column.SetAttribute("name", dataGridView.Columns[i].HeaderText);
				columns.AppendChild(column);
			}
            xmlRst.AppendChild(columns);

            // Data
            dataGridView.EndEdit();
            XmlElement results = xmlDoc.CreateElement("Results");
            for(int r = 0; r < dataGridView.RowCount; r++) {
				XmlElement result = xmlDoc.CreateElement("Result");
				result.SetAttribute("name", dataGridView.Rows[r].Cells[0].Value.ToString());

                for (int i = 1; i< dataGridView.ColumnCount; i++) {
					DataGridViewCell cell = dataGridView.Rows[r].Cells[i];
					if (cell.Value == null)
						continue;

					// Attribute suffixes are grid column indices 1 to 9. For example, 2.5 in
					// column 1 of the pulse row gives index1="2.5" and verdict1="True".
					result.SetAttribute("index"+i.ToString(), cell.Value.ToString());
					// A null Tag means no verdict was computed, so only the value is written.
					if (cell.Tag == null)
						continue;
					result.SetAttribute("verdict"+i.ToString(), ((int)cell.Tag==1) ? "True" : "Fail");
				}
                results.AppendChild(result);
			}
			xmlRst.AppendChild(results);
			xmlRoot.AppendChild(xmlResult);
			return true;
		}

		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
			// The path is relative to xmlRoot, so the caller passes the result node that contains
			// TestResult.
			XmlNodeList xnl = xmlRoot.SelectNodes("./TestResult/Results/Result");
			if(xnl == null) {
				// nothing to do
				return true;
			}

			int i = 0;
			// Result elements are mapped to rows by position, so they are expected in the order
			// they were saved: pulse row, then baseline row.
			foreach(XmlElement xmlElement in xnl) {
				for(int c=1; c<dataGridView.ColumnCount; c++) {
					DataGridViewCell cell = dataGridView.Rows[i].Cells[c];
					// A missing attribute gives an empty string, for which CalculateVerdict clears
					// the Tag and resets the colour.
					string value = xmlElement.GetAttribute("index"+c.ToString());
					cell.Value = value;
					CalculateVerdict(cell);
				}
				i++;
			}
			return true;
		}

		public void ClearAll()
		{
            dataGridView.EndEdit();
			foreach(DataGridViewRow row in dataGridView.Rows) {
                // Column 0 holds the row labels and is left untouched.
                int columnIndex = 0;
				foreach(DataGridViewCell cell in row.Cells) {
                    if(columnIndex != 0) {
                        cell.Value = "";
                        // With an empty value, CalculateVerdict resets the colour to black and
                        // clears the Tag.
                        CalculateVerdict(cell);
                    }
                    columnIndex++;
                }
            }
		}
		public void CheckLicense() {
            // Puts the hidden amplitude back to its designer default of 2 and re-enables the grid.
            numAmp.Value = 2;
            EnableUI(true);
        }

        /// <summary>
        /// Example: on the baseline row, -10 passes because its magnitude is 10, while 10.5 fails
        /// and turns red with Tag 0. On the pulse row, 1.9 fails.
        /// </summary>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.Value == null || cell.Value.ToString() == "")
            {
                cell.Style.ForeColor = System.Drawing.Color.Black;
                cell.Tag = null;
                return false;
            }
            string strValue = cell.Value.ToString();

            double value = double.Parse(strValue);
            bool ret = false;

            if (cell.RowIndex == 0)
            {
                //| Pulse Amplitude |
                if (value >= 2)
                {
                    ret = true;
                }
            }
            else
            {
                //| Baseline shift |
                if (Math.Abs(value) <= 10)
                {
                    ret = true;
                }
            }

            cell.Style.ForeColor = (ret ? System.Drawing.Color.Black : System.Drawing.Color.Red );
            cell.Tag = (ret ? 1 : 0);
            return ret;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {
                this.BeginInvoke((Action)(() =>
                {
                    // Posted instead of set directly, to avoid re-entering the grid from its own
                    // CellEnter. Focus lands on the R(RA) cell of the same row.
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
                return;

            // Uses CurrentCell rather than the event's indices, so the verdict goes to whichever
            // cell is current when the edit ends.
            CalculateVerdict(dataGridView.CurrentCell);
        }

    }
}
