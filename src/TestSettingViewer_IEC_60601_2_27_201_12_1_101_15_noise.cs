/*
 * A user control that records heart-rate readings for two mains-frequency modes, 50 Hz and 60 Hz,
 * in a single grid row with one column per test rate. Each mode keeps its own DataGB227_105_noise
 * in allData, indexed by SignalType, and the grid only ever shows the current mode. Switching
 * radio buttons first copies the grid into the mode being left (UpdateData), then fills the grid
 * from the new mode (LoadData). CalculateVerdict colours a cell and records its pass flag against
 * GetPassRange. SaveTestResult writes one XML table per mode, and LoadTestResult reads the values
 * back and recomputes the verdicts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_noise : UserControl, ITestSettingViewer
    {
        public int CurrentSignalType
        {
            get { return (int)currentSignalType; }
        }

        public double Amplitude
        {
            get { return (double)(numAmp.Value); }
        }

        public double Frequency
        {
            get
            {
                // With no current cell this returns the constant 0.5 instead of a rate.
                if (dataGridView.CurrentCell == null)
                    return DEFUALT_AMP;
                // Converts the current column's rate header from beats per minute to hertz, so
                // "120 BPM" gives 120 / 60 = 2.
                return double.Parse(dataGridView.CurrentCell.OwningColumn.HeaderText.Split(' ')[0].ToString()) / 60;
            }
        }

        public string NoiseFrequency
        {
            // Every mode other than Noise_50 reports "60".
            get { return ((currentSignalType == SignalType.Noise_50) ? "50" : "60"); }
        }

        public enum SignalType
        {
            Noise_50 = 0,
            Noise_60,
            /// <summary>
            /// End only marks the count of modes. allData and XML_RESULT_TABLE_TEXT each hold one
            /// entry per mode before it.
            /// </summary>
            End
        }

        public class DataGB227_105_noise
        {
            public string Name{ get; set; }
            public TableCell[] BPMs { get; set; }

            /// <summary>
            /// New cells start with value 0, which the grid and the XML show as blank, and with
            /// passed set to true.
            /// </summary>
            public DataGB227_105_noise(int length)
            {
                BPMs = new TableCell[length];
                for (int i = 0; i < length; i++)
                {
                    BPMs[i] = new TableCell();
                    BPMs[i].passed = true;
                }
            }

            /// <summary>
            /// Unlike a new instance, a cleared one has passed set to false.
            /// </summary>
            public void Clear()
            {
                foreach (var bpm in BPMs)
                {
                    bpm.value = 0;
                    bpm.passed = false;
                }
            }
        }

        const double DEFUALT_AMP = 0.5;
        /// <summary>
        /// Matches the six rate columns after the label column, so BPMs[i - 1] belongs to grid
        /// column i.
        /// </summary>
        const int COLUMN_TOTAL_COUNT = 6;

        SignalType currentSignalType;        
        List<DataGB227_105_noise> allData = new List<DataGB227_105_noise>();
        /// <summary>
        /// Indexed like allData. LoadTestResult finds each mode's table again by this exact title.
        /// </summary>
        string[] XML_RESULT_TABLE_TEXT = new string[] { "Main frequency: 50 Hz",
                                                       "Main frequency: 60 Hz"};

        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_noise()
        {
            InitializeComponent();

            // Replaces the designer's string tags with enum values, because onSignalCheckedChanged
            // casts Tag to SignalType.
            radioBtn50.Tag = SignalType.Noise_50;
            radioBtn60.Tag = SignalType.Noise_60;
            // The grid has exactly one row. UpdateData, SaveTestResult and LoadTestResult all read
            // row 0.
            dataGridView.Rows.Add("Heart Rate Display");
            for (int i = 0; i < 2; i++)
            {
                DataGB227_105_noise data = new DataGB227_105_noise(COLUMN_TOTAL_COUNT);
                allData.Add(data);
            }
            currentSignalType = SignalType.Noise_50;
            EnableUI(true);
        }

        public void RecalculateLayout()
        {
            // Sizes the control to its content: the panel, the column header and every row, plus 2
            // pixels.
            int panelHeight = panelSignal.Height + dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
                panelHeight += row.Height;
            this.Height = panelHeight + 2;
        }

        public void GetPassRange(int heartRate, out int min, out int max)
        {
            // 30 BPM gets a fixed band of ±5, giving 25 to 35.
            if(heartRate == 30)
            {
                min = heartRate - 5;
                max = heartRate + 5;
                return;
            }

            // Other rates get ±10% with the fraction dropped. For example, 120 gives 12, so the
            // band is 108 to 132, and 250 gives 225 to 275.
            int range = (int)(heartRate * 0.1);
            min = heartRate - range;
            max = heartRate + range;
        }

        public void EnableUI(bool enable)
        {
            panelSignal.Enabled = enable;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement xmlTestNode = controller.CreateTestResultNode(xmlDoc);
            XmlElement xmlParams = xmlDoc.CreateElement("TestResultParam");
            xmlTestNode.AppendChild(xmlParams);
            Dictionary<string, string> settings = new Dictionary<string, string> 
            { 
                { "amplitude", Amplitude.ToString()}
            };
            XmlElement xmlSetting = controller.CreateSettingsNode(xmlDoc, settings);
            xmlParams.AppendChild(xmlSetting);

            for (int i = 0; i < allData.Count; i++)
            {
                XmlElement xmlTable = xmlDoc.CreateElement("TestResult");
                xmlTable.SetAttribute("title", XML_RESULT_TABLE_TEXT[i]);
                xmlTestNode.AppendChild(xmlTable);

                // columns
                XmlElement xmlCols = xmlDoc.CreateElement("Columns");
                for (int j = 0; j < dataGridView.Columns.Count; j++)
                {
                    XmlElement xmlCol = xmlDoc.CreateElement("Column");
                    xmlCol.SetAttribute("name", dataGridView.Columns[j].HeaderText);
                    xmlCols.AppendChild(xmlCol);
                }
                xmlTable.AppendChild(xmlCols);

                // results
                DataGB227_105_noise data = allData[i];
                XmlElement xmlResults = xmlDoc.CreateElement("Results");
                XmlElement xmlResult = xmlDoc.CreateElement("Result");
                // The row label is the same for both modes, because only one grid row exists.
                xmlResult.SetAttribute("name", dataGridView.Rows[0].Cells[0].Value.ToString());
                int index = 1;
                foreach (var bpm in data.BPMs)
                {
                    // A value of 0 is written as an empty string, so a zero reading reads back as
                    // blank.
                    xmlResult.SetAttribute("col" + index.ToString(), bpm.value == 0 ? "" : bpm.value.ToString());
                    xmlResult.SetAttribute("verdict" + index.ToString(), bpm.passed ? "True" : "Fail");
                    index++;
                }
                xmlResults.AppendChild(xmlResult);
                xmlTable.AppendChild(xmlResults);
            }
            xmlRoot.AppendChild(xmlTestNode);
            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            for (int i = 0; i < allData.Count; i++)
            {
                string xPath = string.Format("./TestResult[@title=\"{0}\"]/Results/Result", XML_RESULT_TABLE_TEXT[i]);
                XmlNodeList xmlResults = xmlRoot.SelectNodes(xPath);
                // A mode with no matching Result nodes still gets the fresh object below, which
                // holds zero values and passed flags of true.
                if (xmlResults == null) return true;

                DataGB227_105_noise data = new DataGB227_105_noise(COLUMN_TOTAL_COUNT);
                int index = 0;
                // Only the colN attributes are read. Verdicts are recomputed from the values for
                // every mode. If several Result nodes match, later non-empty values
                // overwrite earlier ones.
                foreach (XmlElement xmlResult in xmlResults)
                {
                    data.Name = xmlResult.GetAttribute("name");

                    // Cells.Count includes the label column, so j runs over col1 to col6.
                    for (int j = 1; j < dataGridView.Rows[0].Cells.Count; j++)
                    {
                        string value = xmlResult.GetAttribute("col" + j.ToString());
                        if (value.Length != 0)
                        {
                            data.BPMs[j - 1].value = double.Parse(value);
                            int min, max;
                            GetPassRange(int.Parse(dataGridView.Columns[j].HeaderText.Split(' ')[0]), out min, out max);
                            data.BPMs[j - 1].passed = min <= data.BPMs[j - 1].value && data.BPMs[j - 1].value <= max;
                        }
                    }
                    index++;
                }
                allData[i] = data;
            }

            // Refreshes the grid and the colours for whichever mode is shown.
            LoadData(currentSignalType);
            return true;
        }

        public void ClearAll()
        {
            // Commits any edit in progress before the cells are blanked.
            dataGridView.EndEdit();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int col = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Column 0 holds the row label and is kept.
                    if (col != 0)
                        cell.Value = "";
                    col++;
                }
            }

            for (int index = 0; index < XML_RESULT_TABLE_TEXT.Length; index++)
                allData[index].Clear();
        }

        public void CheckLicense()
        {
            numAmp.Value = (decimal)0.5;
            EnableUI(true);
        }

        double GetCellValue(int rowIndex, int colIndex)
        {
            object val = dataGridView.Rows[rowIndex].Cells[colIndex].Value;
            // Both a null cell and an empty cell read as 0, the same as a stored zero.
            if (val == null || val.ToString().Equals(""))
                return 0;
            return double.Parse(val.ToString());
        }

        void LoadData(SignalType signalType)
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                for (int i = 1; i < row.Cells.Count; i++)
                {
                    // A zero value is shown as blank. The signalType passed in should equal
                    // currentSignalType, because CalculateVerdict records its result under the
                    // current mode.
                    row.Cells[i].Value = (allData[(int)signalType].BPMs[i - 1].value == 0) ? "" : allData[(int)signalType].BPMs[i - 1].value.ToString();
                    CalculateVerdict(row.Cells[i]);
                }
            }
        }

        void UpdateData(SignalType signalType)
        {
            // Only the edited cell gets a new verdict. All six values are then copied from row 0
            // into the mode.
            CalculateVerdict(dataGridView.CurrentCell);
            int index = 0;
            foreach (var bpm in allData[(int)signalType].BPMs)
            {
                bpm.value = GetCellValue(0, index + 1);
                index++;
            }
        }

        bool CalculateVerdict(DataGridViewCell cell)
        {
            // Blank cells return before their colour or passed flag is touched, so both keep their
            // earlier state.
            if (cell == null || cell.Value == null)
                return false;

            if (cell.Value.ToString() == "")
                return false;

            double measure = double.Parse(cell.Value.ToString());
            // The rate comes from the column header text, for example "180 BPM" gives 180.
            int heartRate = int.Parse(cell.OwningColumn.HeaderText.Split(' ')[0]);
            int min, max;
            GetPassRange(heartRate, out min, out max);
            bool withinRange = min <= measure && measure <= max;
            cell.Style.ForeColor = withinRange ? Color.Black : Color.Red;
            cell.Tag = withinRange ? 1 : 0;
            // Writes into the displayed mode's data, not a mode passed in. passed holds the pass
            // result, and SaveTestResult writes "True" when it is set and "Fail" otherwise.
            allData[(int)CurrentSignalType].BPMs[cell.ColumnIndex - 1].passed = withinRange;
            return withinRange;
        }

        void onSignalCheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioBtn = sender as RadioButton;
            if (radioBtn != null)
            {
                // When the mode changes, the button being unchecked saves the grid into the mode
                // it still names as current. This relies on its event running before the newly
                // checked button's event changes currentSignalType.
                if (!radioBtn.Checked && currentSignalType == (SignalType)radioBtn.Tag)
                {
                    UpdateData((SignalType)radioBtn.Tag);
                    return;
                }

                if (radioBtn.Checked)
                {
                    currentSignalType = (SignalType)radioBtn.Tag;
                    LoadData((SignalType)radioBtn.Tag);
                }
            }
        }

        void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the read-only label. Focus is moved to the first rate cell later,
            // through BeginInvoke, because setting CurrentCell from within the CellEnter event is
            // not allowed.
            if(e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
                this.BeginInvoke(new Action(() => { dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1]; }));
        }

        void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            sender.ValidateDataGridViewCellNonNegativeInt(e, "");
        }

        void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after every committed edit, so allData stays in step with the grid for the
            // shown mode.
            UpdateData(currentSignalType);
        }

        void onAmpValueChanged(object sender, EventArgs e)
        {            
        }
    }
}
