/*
 * Records measured values for three calibration signals in a three-row grid of DC offset cases,
 * with a differential DC column and a common-mode column, and checks each value against the
 * selected signal's pass range. Only one signal is shown at a time: allData keeps a copy per
 * signal, UpdateData copies the grid into it after edits or when a signal is unchecked, and
 * LoadData refills the grid on the newly checked signal. CalculateVerdict reads currentSignalType,
 * so that field must be set before loading or judging values. The current cell drives the offset
 * and mode properties, and settings and values round-trip through XML.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_225_201_12_4_107_2_cal : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// The enum order doubles as the index into PASS_RANGE_MIN, PASS_RANGE_MAX,
        /// XML_RESULT_TABLE and allData, so the three real members must stay in step with those
        /// arrays.
        /// </summary>
        public enum SignalType
        {
            CAL05000,
            CAL20000,
            CAL50000,
            End
        }

        const int DC_COL_INDEX = 1;
        const int COMMON_COL_INDEX = 2;
        /// <summary>
        /// Pass ranges are inclusive and indexed by signal type: CAL05000 passes from 9.5 to 10.5,
        /// CAL20000 from 38.0 to 42.0, CAL50000 from 95.0 to 105.0.
        /// </summary>
        double[] PASS_RANGE_MIN = { 9.5, 38.0, 95.0 };
        double[] PASS_RANGE_MAX = { 10.5, 42.0, 105.0 };

        /// <summary>
        /// One entry per signal type, indexed by the enum value; each entry's DC and Common items
        /// are indexed by grid row (0 to 2).
        /// </summary>
        List<Data_107_2> allData = new List<Data_107_2>();
        private SignalType currentSignalType;

        public int CurrentSignalType => (int)currentSignalType;

        string[] XML_RESULT_TABLE = { "ResultCAL05000", "ResultCAL20000", "ResultCAL50000" };

        /// <summary>
        /// Strips the prefix from the XML element name, e.g. "ResultCAL20000" becomes "CAL20000".
        /// </summary>
        public string CurrentSignalTypeStr => XML_RESULT_TABLE[CurrentSignalType].Replace("Result", "");
        public double PassMin => PASS_RANGE_MIN[CurrentSignalType];
        public double PassMax => PASS_RANGE_MAX[CurrentSignalType];

        /// <summary>
        /// Offset in mV for the selected cell: DC column row 1 gives the positive spin box value,
        /// row 2 the negative one, and the common column gives fixed +300 or -300 mV for rows 1 and
        /// 2. Row 0, the header column or no current cell gives 0.
        /// </summary>
        public int DCOffset { 
            get {
                if (dataGridView.CurrentCell == null) return 0;
                int rowIndex = dataGridView.CurrentCell.RowIndex;
                if (dataGridView.CurrentCell.ColumnIndex == DC_COL_INDEX &&  rowIndex == 1)
                {
                    return (int)numPosDCOffset.Value;
                }
                else if (dataGridView.CurrentCell.ColumnIndex == DC_COL_INDEX && rowIndex == 2)
                {
                    return (int)numNegDCOffset.Value;
                }
                else if(dataGridView.CurrentCell.ColumnIndex == COMMON_COL_INDEX && rowIndex == 1)
                {
                    return 300;
                }
                else if (dataGridView.CurrentCell.ColumnIndex == COMMON_COL_INDEX && rowIndex == 2)
                {
                    return -300;
                }


                return 0;
            } 
        }
        /// <summary>
        /// "ON" only while the current cell is in the common-mode column; DCOffsetVariable below
        /// does the same for the DC column.
        /// </summary>
        public string CommonMode { get { return dataGridView.CurrentCell == null ? "OFF" : (dataGridView.CurrentCell.ColumnIndex == COMMON_COL_INDEX ? "ON" : "OFF"); } }
        public string DCOffsetVariable { get { return dataGridView.CurrentCell == null ? "OFF" : (dataGridView.CurrentCell.ColumnIndex == DC_COL_INDEX ? "ON" : "OFF"); } }


        public TestSettingViewer_GB_9706_225_201_12_4_107_2_cal()
        {
            InitializeComponent();

            // The designer leaves string tags here, but onSignalCheckedChanged casts Tag to
            // SignalType, so these enum values must replace them.
            radioBtnCAL5.Tag = SignalType.CAL05000;
            radioBtnCAL20.Tag = SignalType.CAL20000;
            radioBtnCAL50.Tag = SignalType.CAL50000;

            // The row order here fixes the meaning of row indexes 1 and 2 used by DCOffset.
            dataGridView.Rows.Add("0 mV");
            dataGridView.Rows.Add("正直流偏压");
            dataGridView.Rows.Add("负直流偏压");
            for (int i = 0; i < 3; i++)
            {
                Data_107_2 d = new Data_107_2(3);
                allData.Add(d);
            }
            currentSignalType = SignalType.CAL05000;
            EnableUI(true);
        }

        /// <summary>
        /// Sizes the control to fit the panel, column headers and every row without scrolling, plus
        /// 2 pixels of slack.
        /// </summary>
        public void RecalculateLayout()
        {
            int height = panelSignal.Height + dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }
            this.Height = height + 2;
        }

        public void EnableUI(bool enable)
        {
            dataGridView.Enabled = enable;
            panelSignal.Enabled = enable;
            // The offset spin boxes stay locked unless the premium licence is present, even when
            // the rest of the UI is enabled.
            numPosDCOffset.Enabled = (enable && Licence.SupportAssistantGB9706_225_2021_premium);
            numNegDCOffset.Enabled = (enable && Licence.SupportAssistantGB9706_225_2021_premium);
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement xmlTestTemplate = controller.CreateTestResultNode(xmlDoc);
            XmlElement xmlTestResult = xmlDoc.CreateElement("TestResult");
            xmlTestTemplate.AppendChild(xmlTestResult);


            /*Setting*/
            Dictionary<string, string> settings = new Dictionary<string, string>() {
                { "posDCOffset", numPosDCOffset.Value.ToString() },
                { "negDCOffset", numNegDCOffset.Value.ToString() },
            };
            xmlTestResult.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));

            /*Colume*/
            XmlElement xmlColumns = xmlDoc.CreateElement("Columns");
            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                XmlElement xmlColume = xmlDoc.CreateElement("Column");
                xmlColume.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                xmlColumns.AppendChild(xmlColume);
            }
            xmlTestResult.AppendChild(xmlColumns);

            /*Results*/
            dataGridView.EndEdit();
            XmlElement xmlResults = xmlDoc.CreateElement("Results");
            // Writes row by row and, within each row, one element per signal type, so each element
            // name appears once per row in row order; LoadTestResult relies on that order. A
            // stored 0 is written as an empty attribute.
            for (int rowIndex = 0; rowIndex < dataGridView.RowCount; rowIndex++)
            {
                for (int sigType = 0; sigType < XML_RESULT_TABLE.Length; sigType++)
                {
                    XmlElement xmlResult = xmlDoc.CreateElement(XML_RESULT_TABLE[sigType]);
                    xmlResult.SetAttribute("name", dataGridView.Rows[rowIndex].Cells[0].Value.ToString());
                    xmlResult.SetAttribute("index1", allData[sigType].DC[rowIndex].value == 0 ? "" : allData[sigType].DC[rowIndex].value.ToString());
                    // passed holds the pass result set by CalculateVerdict, so a pass is written
                    // as "True".
                    xmlResult.SetAttribute("verdict1", allData[sigType].DC[rowIndex].passed ? "True" : "Fail");
                    xmlResult.SetAttribute("index2", allData[sigType].Common[rowIndex].value == 0 ? "" : allData[sigType].Common[rowIndex].value.ToString());
                    xmlResult.SetAttribute("verdict2", allData[sigType].Common[rowIndex].passed ? "True" : "Fail");
                    xmlResults.AppendChild(xmlResult);
                }
            }
            xmlTestResult.AppendChild(xmlResults);
            xmlRoot.AppendChild(xmlTestTemplate);


            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Load setting
            if (Licence.SupportAssistantGB9706_225_2021_premium)
            {
                // Settings are read only with the premium licence; a value that fails to parse or
                // is out of the spin box range is skipped and the current value stays.
                XmlNode xmlNode = xmlRoot.SelectSingleNode(@"./TestResult/Settings/Setting[@name=""posDCOffset""]");
                if (xmlNode != null) { try { numPosDCOffset.Value = (decimal)double.Parse(xmlNode.InnerText); } catch (Exception) { } }

                xmlNode = xmlRoot.SelectSingleNode(@"./TestResult/Settings/Setting[@name=""negDCOffset""]");
                if (xmlNode != null) { try { numNegDCOffset.Value = (decimal)double.Parse(xmlNode.InnerText); } catch (Exception) { } }


            }

            for (int i = 0; i < XML_RESULT_TABLE.Length; i++)
            {
                XmlNodeList xmlNodeList = xmlRoot.SelectNodes("./TestResult/Results/" + XML_RESULT_TABLE[i]);
                if (xmlNodeList == null) return true;

                // j counts elements of one name in document order, which matches the grid row they
                // were saved from.
                int j = 0;
                foreach (XmlElement xmlResult in xmlNodeList)
                {
                    string valueStr = xmlResult.GetAttribute("index1");
                    // An empty attribute means no entry: it is loaded as 0 with the pass flag a new
                    // entry starts with.
                    allData[i].DC[j].value = valueStr.Equals("") ? 0 : double.Parse(valueStr);
                    // The saved verdict is not read back; the pass flag is recomputed from the
                    // value, with 0 (no entry) counted as a pass.
                    allData[i].DC[j].passed = allData[i].DC[j].value == 0 || (PASS_RANGE_MIN[i] <= allData[i].DC[j].value && allData[i].DC[j].value <= PASS_RANGE_MAX[i]);
                    valueStr = xmlResult.GetAttribute("index2");
                    allData[i].Common[j].value = valueStr.Equals("") ? 0 : double.Parse(valueStr);
                    allData[i].Common[j].passed = allData[i].Common[j].value == 0 || (PASS_RANGE_MIN[i] <= allData[i].Common[j].value && allData[i].Common[j].value <= PASS_RANGE_MAX[i]);
                    j++;
                }
            }

            // Refreshes the grid and cell colors for whichever signal is selected, since allData
            // was changed behind the grid.
            LoadData(currentSignalType);

            return true;
        }

        /// <summary>
        /// Blanks every column but the first in the grid only; allData keeps its values until
        /// UpdateData next copies the grid back.
        /// </summary>
        public void ClearAll()
        {
            dataGridView.EndEdit();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int colIndex = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (colIndex == 0) { colIndex++; continue; }
                    cell.Value = "";
                    colIndex++;
                }
            }
        }

        public void CheckLicense()
        {
            EnableUI(true);
            if (!Licence.SupportAssistantGB9706_225_2021_premium)
            {
                // Without the premium licence the offsets are reset to the fixed ±300 mV, matching
                // the locked spin boxes.
                numPosDCOffset.Value = 300;
                numNegDCOffset.Value = -300;
            }
        }

        private double GetCellValue(int rowIndex, string colKey)
        {
            object cellValue = dataGridView.Rows[rowIndex].Cells[colKey].Value;
            // An empty or missing cell counts as 0, so a typed 0 and a blank cell are stored the
            // same way and LoadData shows both as blank.
            if (cellValue == null || cellValue.ToString().Equals("")) return 0;
            return double.Parse(cellValue.ToString());
        }
        private void LoadData(SignalType signalType)
        {
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                // Each cell's verdict is computed with CurrentSignalType, not signalType, so
                // callers set currentSignalType first.
                dataGridView.Rows[i].Cells["colDC"].Value = allData[(int)signalType].DC[i].value == 0 ? "" : allData[(int)signalType].DC[i].value.ToString();
                CalculateVerdict(dataGridView.Rows[i].Cells["colDC"]);
                dataGridView.Rows[i].Cells["colCommon"].Value = allData[(int)signalType].Common[i].value == 0 ? "" : allData[(int)signalType].Common[i].value.ToString();
                CalculateVerdict(dataGridView.Rows[i].Cells["colCommon"]);
            }
        }
        private void UpdateData(SignalType signalType)
        {
            // Only the current (just edited) cell is re-judged; the whole grid is then copied into
            // the given signal's slot.
            CalculateVerdict(dataGridView.CurrentCell);
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                allData[(int)signalType].DC[i].value = GetCellValue(i, "colDC");
                allData[(int)signalType].Common[i].value = GetCellValue(i, "colCommon");
            }
        }

        private bool CalculateVerdict(DataGridViewCell cell)
        {
            if (cell == null || cell.Value == null) return false;
            var cellValue = cell.Value.ToString();
            if (cellValue == "") return false;
            double value = double.Parse(cellValue);
            // For example, with CAL20000 selected, 41.5 passes (black text, Tag 1) while 43 fails
            // (red text, Tag 0).
            bool pass = (PASS_RANGE_MIN[CurrentSignalType] <= value && value <= PASS_RANGE_MAX[CurrentSignalType]);
            cell.Style.ForeColor = pass ? System.Drawing.Color.Black : System.Drawing.Color.Red;
            cell.Tag = pass ? 1 : 0;

            // Cells outside the two value columns get color and Tag but no stored pass flag.
            if (cell.ColumnIndex == DC_COL_INDEX)
            {
                allData[CurrentSignalType].DC[cell.RowIndex].passed = pass;
            }
            else if (cell.ColumnIndex == COMMON_COL_INDEX)
            {
                allData[CurrentSignalType].Common[cell.RowIndex].passed = pass;
            }
            return pass;
        }

        //-----UI Events

        private void onSignalCheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdButton = sender as RadioButton;
            if (rdButton != null)
            {
                // The button losing its check still matches currentSignalType, so the grid is
                // first saved into that signal's slot before the newly checked button switches the
                // type and loads its data.
                if (!rdButton.Checked && currentSignalType == (SignalType)rdButton.Tag)
                {
                    UpdateData((SignalType)rdButton.Tag);
                    return;
                }
                else if (rdButton.Checked)
                {
                    currentSignalType = (SignalType)rdButton.Tag;
                    LoadData((SignalType)rdButton.Tag);
                }
            }
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The label column is not meant for input, so focus moves to the DC cell of the same
            // row. The change is queued with BeginInvoke because WinForms does not allow setting
            // CurrentCell from inside CellEnter.
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {
                this.BeginInvoke((Action)(() =>
                {
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }
        }
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Every finished edit re-judges the cell and syncs the whole grid into the selected
            // signal's slot, so allData is current before a save or a signal switch.
            UpdateData(currentSignalType);
        }
    }
}
