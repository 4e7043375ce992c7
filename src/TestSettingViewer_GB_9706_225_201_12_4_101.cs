/*
 * Settings panel for a DC offset test: a test amplitude, a positive or a negative offset range
 * picked by two radio buttons, a step and an interval, plus a one-row grid where the operator sets
 * Pass or Fail for each polarity. The int properties give the current values, with the offset
 * range taken from whichever polarity is checked. Save and load move all seven spinner values
 * through named Setting entries and hand the grid to shared table helpers; after loading, every
 * grid cell is recoloured. Editing is gated by an enable flag, the premium licence flag and the
 * checked polarity.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public partial class TestSettingViewer_GB_9706_225_201_12_4_101 : UserControl, ITestSettingViewer {
        /// <summary>
        /// Match the grid column indices of the positive and negative DC verdict columns (col1 and
        /// col2).
        /// </summary>
        const int POSITIVE_VPP_POSITION = 1;
        const int NEGATIVE_VPP_POSITION = 2;

        public TestSettingViewer_GB_9706_225_201_12_4_101() {
            InitializeComponent();
            TuneLayout();
            // The only grid row; ClearAll writes to Rows[0] and relies on it being added here.
            dataGridView.Rows.Add("非正常工作的指示");
            dataGridView.CellEndEdit += onDataCellEndEdit;
            EnableUI(true);
        }

        protected void TuneLayout() {
            // In the second row, null fills each radio-button slot so every end control keeps the
            // same array index as its begin control above it.
            TestSettingViewerExtensions.TurnWindowsControlGridLocation(new Control[][] {
                new Control[] { labelAmplitude, numAmplitude, labelAmpUnit },
            }, labelAmplitude.Location, 1, 2);

            TestSettingViewerExtensions.TurnWindowsControlGridLocation(new Control[][] {
                new Control[] { radioPosDC, labelPosDCOffsetBegin, numPosDCOffsetBegin, labelPosDCOffsetBeginMV, radioNegDC, labelNegDCOffsetBegin, numNegDCOffsetBegin, labelNegDCOffsetBeginMV },
                new Control[] { null, labelPosDCOffsetEnd, numPosDCOffsetEnd, labelPosDCOffsetEndMV, null, labelNegDCOffsetEnd, numNegDCOffsetEnd, labelNegDCOffsetEndMV },
            }, radioPosDC.Location, 1, 2);

            TestSettingViewerExtensions.TurnWindowsControlGridLocation(new Control[][] {
				new Control[] { labelDCOffsetStep, numDCOffsetStep, labelDCOffsetMv },
				new Control[] { labelDCDuration, numDCDuration, labelDCDurationSec },
			}, labelDCOffsetStep.Location, 1, 2);
		}

        /// <summary>
        /// Sizes the control to fit the grid without scrolling: with the 152 px panel, one 24 px
        /// row and a 25 px header, Height becomes 152 + 49 + 2 = 203.
        /// </summary>
        public void RecalculateLayout() {
            int hheightTotal = dataGridView.ColumnHeadersHeight;
            foreach (var row in dataGridView.Rows)
                hheightTotal += ((DataGridViewRow)row).Height;

            Height = panelParameter.Height + hheightTotal + 2;
        }

        /// <summary>
        /// The decimal-to-int cast truncates toward zero, so an amplitude of 1.50 gives 1 and -0.50
        /// gives 0.
        /// </summary>
        public int Amplitude { get { return (int)numAmplitude.Value; } }
        public int DCOffsetBegin { get { return radioPosDC.Checked ? (int)numPosDCOffsetBegin.Value : (int)numNegDCOffsetBegin.Value; } }
        public int DCOffsetEnd { get { return radioPosDC.Checked ? (int)numPosDCOffsetEnd.Value : (int)numNegDCOffsetEnd.Value; } }
        public int DCOffsetStep { get { return (int)numDCOffsetStep.Value; } }
        public int Duration { get { return (int)numDCDuration.Value; } }
        /// <summary>
        /// 1 when the positive range is in use, -1 for the negative range.
        /// </summary>
        public int Direction { get { return radioPosDC.Checked ? 1 : -1; } }

        public void EnableUI(bool enable) {
            // Amplitude stays locked at its value unless the premium licence flag is set.
            numAmplitude.Enabled = enable && Licence.SupportAssistantGB9706_225_2021_premium;
            numPosDCOffsetBegin.Enabled = enable && radioPosDC.Checked;
            numPosDCOffsetEnd.Enabled = enable && radioPosDC.Checked;
            numNegDCOffsetBegin.Enabled = enable && radioNegDC.Checked;
            numNegDCOffsetEnd.Enabled = enable && radioNegDC.Checked;
            numDCOffsetStep.Enabled = enable;
            numDCDuration.Enabled = enable;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
            // Both polarity ranges are stored whichever radio is checked.
            var parameter = new Dictionary<string, string> {
                { "amplitude", numAmplitude.Value.ToString() },
                { "dcPosOffsetBegin", numPosDCOffsetBegin.Value.ToString() },
                { "dcPosOffsetEnd", numPosDCOffsetEnd.Value.ToString() },
                { "dcNegOffsetBegin", numNegDCOffsetBegin.Value.ToString() },
                { "dcNegOffsetEnd", numNegDCOffsetEnd.Value.ToString() },
                { "dcOffsetStep", numDCOffsetStep.Value.ToString() },
                { "duration", numDCDuration.Value.ToString() },
            };

            return TestSettingViewerExtensions.SaveTestResultTable1(this, dataGridView, controller, xmlDoc, xmlRoot, parameter);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
            XmlNode nodeSetting;
            // Without the premium licence the stored amplitude is ignored, leaving the value that
            // CheckLicense forces.
            if (Licence.SupportAssistantGB9706_225_2021_premium) {
                nodeSetting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
                // A missing setting leaves the spinner unchanged; a value that fails to parse, or
                // falls outside the spinner's Minimum and Maximum so the Value setter throws, is
                // dropped the same way.
                if (nodeSetting != null)
                    try {
                        numAmplitude.Value = decimal.Parse(nodeSetting.InnerText);
                    } catch (Exception) { }
            }

            nodeSetting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"dcPosOffsetBegin\"]");
            if (nodeSetting != null)
                try {
                    numPosDCOffsetBegin.Value = decimal.Parse(nodeSetting.InnerText);
                } catch (Exception) { }

            nodeSetting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"dcPosOffsetEnd\"]");
            if (nodeSetting != null)
                try {
                    numPosDCOffsetEnd.Value = decimal.Parse(nodeSetting.InnerText);
                } catch (Exception) { }

            nodeSetting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"dcNegOffsetBegin\"]");
            if (nodeSetting != null)
                try {
                    numNegDCOffsetBegin.Value = decimal.Parse(nodeSetting.InnerText);
                } catch (Exception) { }

            nodeSetting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"dcNegOffsetEnd\"]");
            if (nodeSetting != null)
                try {
                    numNegDCOffsetEnd.Value = decimal.Parse(nodeSetting.InnerText);
                } catch (Exception) { }

            nodeSetting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"dcOffsetStep\"]");
            if (nodeSetting != null)
                try {
                    numDCOffsetStep.Value = decimal.Parse(nodeSetting.InnerText);
                } catch (Exception) { }

            nodeSetting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"duration\"]");
            if (nodeSetting != null)
                try {
                    numDCDuration.Value = decimal.Parse(nodeSetting.InnerText);
                } catch (Exception) { }

            // If the table fails to load, the method returns false before recolouring any cells.
            if (!TestSettingViewerExtensions.LoadTestResultTable1(this, dataGridView, controller, xmlDoc, xmlRoot))
                return false;

            foreach (DataGridViewRow row in dataGridView.Rows)
                foreach (DataGridViewCell cell in row.Cells)
                    CalculateVerdict(cell);

            return true;
        }

        public void ClearAll() {
            // Same values as the designer defaults.
            numAmplitude.Value = 1;
            numPosDCOffsetBegin.Value = 300;
            numPosDCOffsetEnd.Value = 1000;
            numNegDCOffsetBegin.Value = -300;
            numNegDCOffsetEnd.Value = -1000;
            numDCOffsetStep.Value = 5;
            numDCDuration.Value = 5;
            dataGridView.Rows[0].Cells[1].Value = "";
            dataGridView.Rows[0].Cells[2].Value = "";
        }

        public void CheckLicense() {
            if (!Licence.SupportAssistantGB9706_225_2021_premium)
                numAmplitude.Value = 1;
            EnableUI(true);
        }

        /// <summary>
        /// Column 0 is the read-only label and empty cells have no verdict, so both return false
        /// with styling untouched. "Pass" paints black and tags 1; any other text, such as "Fail",
        /// paints red and tags 0.
        /// </summary>
        bool CalculateVerdict(DataGridViewCell cell) {
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
                return false;

            if (cell.Value.ToString() == "")
                return false;

            var isNormal = cell.Value.ToString().Equals("Pass");
            cell.Style.ForeColor = isNormal ? Color.Black : Color.Red;
            cell.Tag = isNormal ? 1 : 0;
            return isNormal;
        }

		void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e) {
			if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
				BeginInvoke((Action)(() => {
					dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
				}));
		}

		void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e) {
			if (dataGridView.CurrentCell == null)
				return;

			// Uses CurrentCell rather than the event's indices, so the cell just edited is the one
			// recoloured.
			CalculateVerdict(dataGridView.CurrentCell);
        }

        /// <summary>
        /// Shared by both radio buttons; only the spinners of the checked polarity stay editable.
        /// </summary>
        void onRadioDCSignCheckedChanged(object sender, EventArgs e) {
            numPosDCOffsetBegin.Enabled = radioPosDC.Checked;
            numPosDCOffsetEnd.Enabled = radioPosDC.Checked;
            numNegDCOffsetBegin.Enabled = radioNegDC.Checked;
            numNegDCOffsetEnd.Enabled = radioNegDC.Checked;
		}
	}
}
