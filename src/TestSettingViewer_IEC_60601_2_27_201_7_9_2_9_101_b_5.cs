/*
 * A user control holding heart-rate settings for a rise test (80 to 120 bpm) and a fall test (80
 * to 40 bpm), plus a one-row grid of measured response times. The current grid column picks the
 * mode: EnableUI(false) copies it into currentMode, which then decides which pair of spinners
 * BPMTarget blends and which cell SetTime and ClearTime write. SaveTestResult writes the spinner
 * values and grid cells as XML under a node made by the controller, and LoadTestResult reads them
 * back by the same setting names and "indexN" attributes. A grid cell must be current before
 * EnableUI(false) or HRType is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public partial class TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_5 : UserControl, ITestSettingViewer {
        /// <summary>
        /// Values match grid column indexes, 1 for the increase column and 2 for the decrease
        /// column, and the code casts freely between the two.
        /// </summary>
        public enum Mode{
            HIGER_BPM = 1,
            LOWER_BPM = 2,
        };
        public TestSettingViewer_IEC_60601_2_27_201_7_9_2_9_101_b_5() {

            InitializeComponent();

			// This single row is the one ClearAll and LoadTestResult address by index; its column
			// 0 text becomes the result name when saving.
			dataGridView.Rows.Add("Maximum Response Time Indicate Heart Rate");
			dataGridView.CellEnter += onDataGridViewCellEnter;
			dataGridView.CellValidating += onDataGridViewCellValidating;
			dataGridView.CellEndEdit += onDataCellEndEdit;
        }

		/// <summary>
		/// Sizes the control to fit the parameter panel, the headers and every row; for example, a
		/// panel of 97, headers of 40 and one 24-pixel row give 163.
		/// </summary>
		public void RecalculateLayout() {
			int height = dataGridView.ColumnHeadersHeight;
			foreach (DataGridViewRow row in dataGridView.Rows) {
				height += row.Height;
			}
			this.Height = panelParameters.Height + height + 2;
		}

		public int HRType {
			get {
				// Reading ColumnIndex needs a current cell; with none, this throws.
				return dataGridView.CurrentCell.ColumnIndex;
			}
		}

		public double Amplitude {
			get { return (double)numAmp.Value; }
		}

		/// <summary>
		/// The two weights sum to 1, so BPMTarget lies 63% of the way from the first level to the
		/// second.
		/// </summary>
		const double MIN_RANGE = 0.37; 
		const double MAX_RANGE = 0.63;

        const double DEFUALT_AMP = 1;

        Mode currentMode;

		public double BPMTarget {
			get {
                double HRLevel1=(double)num80Higher.Value;
                double HRLevel2=(double)num120Higher.Value;
                if (currentMode == Mode.LOWER_BPM){
                    HRLevel1 = (double)num80Lower.Value;
                    HRLevel2 = (double)num40Lower.Value;                    
                }
                // Rise mode with 80 and 120 gives 29.6 + 75.6 = 105.2; fall mode with 80 and 40
                // gives 29.6 + 25.2 = 54.8.
                double bpmTarget = HRLevel1*MIN_RANGE + HRLevel2*MAX_RANGE;
                return bpmTarget;            
            }
		}

		public Mode CurrentMode {
			get { return currentMode; }
			set { currentMode = value; }
		}

		public void ClearTime() {
			if (dataGridView.CurrentCell == null)
				return;
			// The row comes from the current cell, but the column comes from currentMode, so this
			// can differ from the column the user is on.
			dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[(int)currentMode].Value = "";
		}

		public void SetTime(double time) {
			if (dataGridView.CurrentCell == null)
				return;
			dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[(int)currentMode].Value = time;
		}

		public void EnableUI(bool enable) {
			if (enable) {
                num80Higher.Enabled = enable;
                num120Higher.Enabled = enable;
                num80Lower.Enabled = enable;
                num40Lower.Enabled = enable;
                return;
            }
			// Disabling locks the mode to the current column and leaves only that mode's two
			// spinners enabled.
			currentMode = (Mode)dataGridView.CurrentCell.ColumnIndex;
            num80Higher.Enabled = currentMode == Mode.HIGER_BPM;
            num120Higher.Enabled = currentMode == Mode.HIGER_BPM;
            num80Lower.Enabled = currentMode == Mode.LOWER_BPM;
            num40Lower.Enabled = currentMode == Mode.LOWER_BPM;
        }

		public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
			XmlElement node = controller.CreateTestResultNode(xmlDoc);
			XmlElement testResultNode = xmlDoc.CreateElement("TestResult");
			node.AppendChild(testResultNode);
			Dictionary<string, string> settings = new Dictionary<string, string>();
			settings["amplitude"] = Amplitude.ToString();
            settings["higher80"] = num80Higher.Value.ToString();
            settings["higher120"] = num120Higher.Value.ToString();
            settings["lower80"] = num80Lower.Value.ToString();
            settings["lower40"] = num40Lower.Value.ToString();
			testResultNode.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));

			XmlElement columnsNode = xmlDoc.CreateElement("Columns");
			for (int i = 0; i < dataGridView.ColumnCount; i++) {
				XmlElement column = xmlDoc.CreateElement("Column");
				column.SetAttribute("name", dataGridView.Columns[i].HeaderText);
				columnsNode.AppendChild(column);
			}
			testResultNode.AppendChild(columnsNode);

			// Commits any edit in progress so the typed value is in the cell before it is read.
			dataGridView.EndEdit();
			XmlElement resultsNode = xmlDoc.CreateElement("Results");
			for (int i = 0; i < dataGridView.RowCount; i++) {
				XmlElement resultNode = xmlDoc.CreateElement("Result");
				resultNode.SetAttribute("name", dataGridView.Rows[i].Cells[0].Value.ToString());
				for (int j = 1; j < dataGridView.ColumnCount; j++) {
					DataGridViewCell cell = dataGridView.Rows[i].Cells[j];
					if (cell.Value != null) {
						resultNode.SetAttribute("index" + j.ToString(), cell.Value.ToString());
						if (cell.Tag != null) {
							// Tag must hold a boxed int; 1 is written as "True" and any other
							// value as "Fail".
							resultNode.SetAttribute("verdict" + j.ToString(), (int)cell.Tag == 1 ? "True" : "Fail");
						}
					}
				}
				resultsNode.AppendChild(resultNode);
			}
			testResultNode.AppendChild(resultsNode);
			xmlRoot.AppendChild(node);
			return true;
		}

		public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
			// Each setting is loaded on its own; a missing node keeps the spinner's value, and a
			// parse error or a value outside the spinner's 0 to 500 range is swallowed, so the old
			// value also stays.
			XmlNode settingNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"higher80\"]");
			if (settingNode != null) {
				try {
					num80Higher.Value = Decimal.Parse(settingNode.InnerText);
				} catch (Exception) { }
			}
			settingNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"higher120\"]");
            if(settingNode != null){
				try {
					num120Higher.Value = Decimal.Parse(settingNode.InnerText);
				} catch (Exception) { }
			}
            settingNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"lower80\"]");
			if (settingNode != null) {
				try {
					num80Lower.Value = Decimal.Parse(settingNode.InnerText);
				} catch (Exception) { }
			}
            settingNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"lower40\"]");
            if(settingNode != null){
				try {
                    num40Lower.Value = Decimal.Parse(settingNode.InnerText);
				} catch (Exception) { }
			}
			XmlNodeList resultNodeList = xmlRoot.SelectNodes("./TestResult/Results/Result");
			if (resultNodeList == null)
				return true;
			int row = 0;
			// Result elements are matched to grid rows by position, and attribute "indexN" fills
			// column N; an absent attribute yields an empty string.
			foreach (XmlElement resultNode in resultNodeList) {
				for (int i = 1; i < dataGridView.ColumnCount; i++) {
					DataGridViewCell cell = dataGridView.Rows[row].Cells[i];
					string attrName = "index" + i.ToString();
					string value = resultNode.GetAttribute(attrName);
					cell.Value = resultNode.GetAttribute(attrName);
				}
				row++;
			}
			return true;
		}

		public void ClearAll() {
			dataGridView.Rows[0].Cells[1].Value = "";
			dataGridView.Rows[0].Cells[2].Value = "";
		}

		public void CheckLicense() {
			// Resets amplitude to 1 and re-enables all four spinners.
			numAmp.Value = 1;
			EnableUI(true);
		}

		void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e) {
			if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count) {
				// Entering the read-only label column moves the user to column 1; the move is
				// deferred with BeginInvoke because changing the current cell inside its own enter
				// event would re-enter the grid's cell-change logic.
				BeginInvoke(new Action(() => {
					dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
				}));
			}

		}

		void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
			sender.ValidateDataGridViewCellNonNegativeFloat(e, "");
		}

		void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e) {
            DataGridViewCell cell = dataGridView.CurrentCell;
        }

        private void onAmpValueChanged(object sender, EventArgs e){
        }
	}
}
