/*
 * Keeps heart-rate readings taken under 50 Hz and 60 Hz mains noise, reads them back from XML and
 * judges each one against a pass range. Each noise type owns one DataGB227_105_noise set in
 * allData, indexed by the SignalType value. The grid has a single row and shows only the set for
 * currentSignalType. Cell edits are copied into that set on end-edit, and switching radio buttons
 * stores the outgoing set before showing the incoming one. SaveTestResult and LoadTestResult work
 * on allData rather than the grid, and loading finishes by refreshing the grid through LoadData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_227_201_12_1_101_15_noise : UserControl,ITestSettingViewer
    {
        /// <summary>
        /// One set per SignalType, created in the constructor; index 0 is 50 Hz and index 1 is 60
        /// Hz.
        /// </summary>
        private List<DataGB227_105_noise> allData = new List<DataGB227_105_noise>();
        const double DEFUALT_AMP = 0.5;
        /// <summary>
        /// One entry per BPM column (30 to 250), which is grid columns 1 to 6; grid column 0 holds
        /// the row label.
        /// </summary>
        const int COLUMN_TOTAL_COUNT = 6;
        /// <summary>
        /// Titles are matched by index to allData. LoadTestResult looks up result nodes by the same
        /// text, so a saved file is found again only if these strings stay unchanged.
        /// </summary>
        private string[] XML_RESULT_TABLE_TEXT = {
                                                     "工频: 50 Hz",
                                                     "工频: 60 Hz",
                                                 };
        public int CurrentSignalType
        {
            get { return (int)currentSignalType; }
        }

        public double Amplitude
        {
            get { return (double)numAmp.Value; }
        }
        
        public double Frequency
        {
            // Takes the number before the space in the current column header and divides it by 60.
            // For example, "120 BPM" gives 2. With no current cell it returns the 0.5 constant.
            get { return dataGridView.CurrentCell == null ? DEFUALT_AMP : double.Parse(dataGridView.CurrentCell.OwningColumn.HeaderText.Split(' ')[0].ToString())/60; }
        }

        public string NoiseFrequency
        {
            get {
                return (int)currentSignalType == 0 ? "50" : "60";
            }
        }
        /// <summary>
        /// Noise_50 and Noise_60 are used as indexes 0 and 1 into allData and
        /// XML_RESULT_TABLE_TEXT.
        /// </summary>
        public enum SignalType
        {
            Noise_50,
            Noise_60,
            End
        }

        SignalType currentSignalType;
        public TestSettingViewer_GB_9706_227_201_12_1_101_15_noise()
        {
            this.InitializeComponent();
            // The handlers cast Tag to SignalType, so the designer's string tags are replaced here
            // with enum values.
            radioBtn50.Tag = SignalType.Noise_50;
            radioBtn60.Tag = SignalType.Noise_60;
            // Adds the only row: a label in column 0, and columns 1 to 6 left null until data is
            // loaded or typed.
            dataGridView.Rows.Add(new object[] {"显示心率",});
            for (var i = 0; i < 2; i++)
            {
                var dataSingal = new DataGB227_105_noise(COLUMN_TOTAL_COUNT);
                allData.Add(dataSingal);
            }
            currentSignalType = SignalType.Noise_50;
            EnableUI(true);
        }

        /// <summary>
        /// Sets the control's height to the panel, the column header and every row, plus 2 pixels.
        /// </summary>
        public void RecalculateLayout()
        {
            var totalHeight = panelSignal.Height;
            totalHeight += dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                totalHeight += row.Height;
            }
            Height = totalHeight + 2;
        }

        /// <summary>
        /// 30 BPM gets a fixed ±5 (25..35). Any other rate gets ±10% truncated to an int, so 120
        /// gives 108..132 and 250 gives 225..275. Both bounds are inclusive.
        /// </summary>
        public void GetPassRange(int heartRate,out int min, out int max)
        {
            if (heartRate == 30)
            {
                min = heartRate - 5;
                max = heartRate + 5;
            }
            else
            {
                var delta =(int)( heartRate * 0.1 );
                min = heartRate - delta;
                max = heartRate + delta;
            }

        }
    
        public void EnableUI(bool enable)
        {
            panelSignal.Enabled = enable;
            // The amplitude box can be edited only when the licence flag is set, even if the panel
            // is enabled.
            numAmp.Enabled = enable && Licence.SupportAssistantGB9706_227_2021_premium;
        }

        /// <summary>
        /// Writes the amplitude setting, then one TestResult per noise type. Each holds every grid
        /// header (including the empty label column) and one Result with col1..col6 and
        /// verdict1..verdict6 taken from allData. A value of 0 is written as an empty string.
        /// </summary>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            var elemTestResult = controller.CreateTestResultNode(xmlDoc);
            var elemParam = xmlDoc.CreateElement("TestResultParam");
            elemTestResult.AppendChild(elemParam);
            var dictParam = new Dictionary<string,string>()
                                {
                                    {"amplitude",Amplitude.ToString()}
                                };
            var nodeSettings = controller.CreateSettingsNode(xmlDoc, dictParam);
            elemParam.AppendChild(nodeSettings);

            for (var i = 0; i < allData.Count; i++)
            {
                var elem = xmlDoc.CreateElement("TestResult");
                elem.SetAttribute("title", XML_RESULT_TABLE_TEXT[i]);
                elemTestResult.AppendChild(elem);

                //column header
                var elemColumns = xmlDoc.CreateElement("Columns");
                for (var n = 0; n < dataGridView.Columns.Count; n++)
                {
                    var elemC = xmlDoc.CreateElement("Column");
                    elemC.SetAttribute("name", dataGridView.Columns[n].HeaderText); 
                    elemColumns.AppendChild(elemC);
                }
                elem.AppendChild(elemColumns);

                //result
                var data = allData[i];
                var elemResults = xmlDoc.CreateElement("Results");
                var elemResult = xmlDoc.CreateElement("Result");
                // The Result name is the row label in grid column 0, not data.Name.
                elemResult.SetAttribute("name", dataGridView.Rows[0].Cells[0].Value.ToString());
                var j = 1;
                foreach (var bpm in data.BPMs)
                {
                    elemResult.SetAttribute("col" + j, bpm.value == 0 ? "" : bpm.value.ToString());
                    // passed holds the pass result set by CalculateVerdict: true when the value
                    // is within range.
                    elemResult.SetAttribute("verdict" + j, bpm.passed ? "True" : "Fail");
                    j++;
                }
                elemResults.AppendChild(elemResult);
                elem.AppendChild(elemResults);
            }

            xmlRoot.AppendChild(elemTestResult);
            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Without the licence the amplitude in the file is ignored. A text that cannot be
            // parsed, or a value outside the box's range, throws and is swallowed, leaving the
            // current amplitude.
            if (Licence.SupportAssistantGB9706_227_2021_premium)
            {
                var elemTestRes = xmlRoot.SelectSingleNode("./TestResultParam/Settings/Setting[@name=\"amplitude\"]");
                if (elemTestRes != null)
                {
                    try
                    {
                        numAmp.Value = decimal.Parse( elemTestRes.InnerText);
                    }catch(Exception)
                    {
                    }
                }
            }

            for (var i = 0; i < allData.Count; i++)
            {
                var xpath = string.Format("./TestResult[@title=\"{0}\"]/Results/Result", XML_RESULT_TABLE_TEXT[i]);
                var nodeResults = xmlRoot.SelectNodes(xpath);
                if (nodeResults == null)
                    return true;
                // This starts a fresh set. Columns missing from the file stay 0 and keep passed
                // true from the constructor.
                var data = new DataGB227_105_noise(COLUMN_TOTAL_COUNT);
                var j = 0;
                // When several Result nodes match, later ones overwrite earlier ones column by
                // column.
                foreach (XmlElement node in nodeResults)
                {
                    data.Name = node.GetAttribute("name");
                    for (var n = 1; n < dataGridView.Rows[0].Cells.Count; n++)
                    {
                        var text = node.GetAttribute("col" + n);
                        if (text.Length > 0)
                        {
                            // The verdict attributes in the file are not read. The pass state is
                            // worked out again from the value and the column's range.
                            data.BPMs[n-1].value = double.Parse(text);
                            int min, max;
                            GetPassRange(int.Parse(dataGridView.Columns[n].HeaderText.Split(' ')[0]), out min, out max);
                            data.BPMs[n-1].passed = min <= data.BPMs[n-1].value && data.BPMs[n-1].value <= max;
                        }
                    }
                    j++;
                }
                allData[i] = data;
            }
            // Shows the set for the current noise type, which also repaints cell colours through
            // CalculateVerdict.
            LoadData(currentSignalType);
            return true;
        }

        public void ClearAll()
        {
            // Commits any open edit before the cells are blanked, so it does not write back into
            // the cells afterwards.
            dataGridView.EndEdit();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                var j = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (j != 0) cell.Value = "";
                    j++;
                }
            }
            for (int i = 0; i <XML_RESULT_TABLE_TEXT.Length ; i++)
            {
                // Clear marks every column as failed, unlike a new set, so saving right after
                // ClearAll writes "Fail" for every empty column.
                allData[i].Clear();
            }
            
        }

        public void CheckLicense()
        {
            if (!Licence.SupportAssistantGB9706_227_2021_premium)
            {
                // Without the licence the amplitude is forced back to 0.5 before the controls are
                // re-enabled.
                numAmp.Value = (decimal)0.5;
            }
            EnableUI(true);
        }

        double GetCellValue(int rowIndex, int colIndex)
        {
            var value = dataGridView.Rows[rowIndex].Cells[colIndex].Value;
            // A null or empty cell reads as 0, which is the same value SaveTestResult and LoadData
            // treat as "no reading".
            return (value == null || value.ToString().Equals("") ) ? 0 : double.Parse(value.ToString());
        }

        void LoadData(SignalType signalType)
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                for (int i = 1; i < row.Cells.Count; ++i)
                {
                    // Column i of the grid maps to BPMs[i - 1]. A value of 0 is shown as an empty
                    // cell.
                    row.Cells[i].Value = allData[(int)signalType].BPMs[i - 1].value == 0 ? "" :
                        allData[(int)signalType].BPMs[i - 1].value.ToString();
                    CalculateVerdict(row.Cells[i]);
                }
            }
        }
        
        /// <summary>
        /// Refreshes the verdict of the current cell, then copies all six row-0 cells into the
        /// given set. This replaces every value in that set, not only the edited one.
        /// </summary>
        void UpdateData(SignalType signalType)
        {
            CalculateVerdict(dataGridView.CurrentCell);
            var i = 0;
            foreach (var bpmInfo in allData[(int)signalType].BPMs)
            {
                bpmInfo.value = GetCellValue(0, i + 1);
                i++;
            }
        }

        /// <summary>
        /// Returns false for a null or empty cell without changing its colour, Tag or the stored
        /// pass flag. For example, 140 in the "120 BPM" column is outside 108..132, so the cell
        /// turns red, its Tag becomes 0 and passed is set false.
        /// </summary>
        bool CalculateVerdict(DataGridViewCell cell)
        {
            if (cell == null || cell.Value == null) return false;
            if (cell.Value.ToString() == "") return false;

            double v = double.Parse(cell.Value.ToString());
            int heartRate = int.Parse(cell.OwningColumn.HeaderText.Split(' ')[0]);
            int min, max;
            GetPassRange(heartRate, out min, out max);

            bool pass = min <= v && v <= max;
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;

            // Writes to the set named by currentSignalType, not to a passed-in type, so callers
            // must have set currentSignalType to the set being shown first.
            allData[CurrentSignalType].BPMs[cell.ColumnIndex - 1].passed = pass;
            return pass;
        }

        void onSignalCheckedChanged(object sender, EventArgs e)
        {
            var radioBtn = sender as RadioButton;
            if (radioBtn != null)
            {
                // A button losing its check stores the grid into its own set, but only while
                // currentSignalType still names that button's type.
                if (!radioBtn.Checked && currentSignalType == (SignalType)radioBtn.Tag)
                {
                    UpdateData((SignalType)radioBtn.Tag);
                    return;
                }
                if (radioBtn.Checked)
                {
                    // The type is switched before LoadData so that CalculateVerdict records
                    // verdicts into the newly shown set.
                    currentSignalType = (SignalType)radioBtn.Tag;
                    LoadData((SignalType)radioBtn.Tag);
                }
            }
        }

        void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is a read-only label, so focus is moved to column 1 of the same row.
            // BeginInvoke defers the move until the enter event has finished, because the current
            // cell cannot be changed from inside its own CellEnter.
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {
                //skip column 1
                BeginInvoke(new Action(() =>
                {
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }
        }

        void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Validation is left entirely to the shared extension method.
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeInt(sender, e, "");
        }

        void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Every finished edit copies the whole row into the set for the shown noise type.
            UpdateData(currentSignalType);
        }

        void onAmpValueChanged(object sender, EventArgs e)
        {
            
        }
    }

    /// <summary>
    /// Holds one row of readings: a name and one TableCell per BPM column.
    /// </summary>
    public class DataGB227_105_noise
    {
        public string Name { get; set; }
        public TableCell[] BPMs { get; set; }

        /// <param name="length">number of bpm columns</param>
        public DataGB227_105_noise(int length)
        {
            BPMs = new TableCell[length];
            for (var i = 0; i < length; i++)
            {
                BPMs[i] = new TableCell();
                // A new set starts with every column passing. Clear instead sets passed to false.
                BPMs[i].passed = true;
            }
        }

        public void Clear()
        {
            foreach (var bpm in BPMs)
            {
                bpm.value = 0;
                bpm.passed = false;
            }
        }
    }
}
