/*
 * Lets the user record measured values for three calibration signals, each over three DC offset
 * rows and two measurement columns, and judges each value against that signal's own pass range.
 * The grid only ever shows one signal; the values of all three live in allData, one entry per
 * signal. Switching radio buttons first copies the grid into the outgoing signal's entry
 * (UpdateData), then sets currentSignalType and refills the grid from the incoming one (LoadData).
 * SaveTestResult and LoadTestResult move allData to and from XML, one element per row per signal.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.Collections.Generic;
using System;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_25_201_12_4_107_2_cal : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// The order here is the index into allData, PASS_RANGE_MIN/MAX and XML_RESULT_TABLE; End
        /// is not a signal but the count of the ones before it.
        /// </summary>
        public enum SignalType
        {
            CAL05000,
            CAL20000,
            CAL50000,
            End,
        }

        private const int DC_COL_INDEX = 1;
        private const int COMMON_COL_INDEX = 2;

        private SignalType currentSignalType;

        /// <summary>
        /// Inclusive pass range per signal, indexed by SignalType; for example CAL20000 passes from
        /// 38 to 42.
        /// </summary>
        private double[] PASS_RANGE_MIN = new double[] { 9.5 , 38 , 95 };
        private double[] PASS_RANGE_MAX = new double[] { 10.5, 42, 105 };

        /// <summary>
        /// Filled in the constructor with exactly one entry per signal, so (int)SignalType indexes
        /// it directly.
        /// </summary>
        private List<Data_107_2> allData = new List<Data_107_2>();

        private string[] XML_RESULT_TABLE = new string[] {
                "ResultCAL05000" ,
                "ResultCAL20000" ,
                "ResultCAL50000" };

        public int CurrentSignalType
        {
            get { return (int)currentSignalType; }
        }

        public string CurrentSignalTypeStr
        {
            // For example "ResultCAL20000" becomes "CAL20000".
            get { return XML_RESULT_TABLE[CurrentSignalType].Replace("Result", ""); }
        }

        public double PassMin
        {
            get { return PASS_RANGE_MIN[CurrentSignalType]; }
        }

        public double PassMax
        {
            get { return PASS_RANGE_MAX[CurrentSignalType]; }
        }

        public int DCOffset
        {
            get 
            {
                if (dataGridView.CurrentCell != null)
                {
                    // Reads the number before the first space of the current row's header, so
                    // "-300 mV" gives -300.
                    return int.Parse(dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[0].Value.ToString().Split(' ')[0]);
                }
                return 0;
            }
        }

        public string CommonMode
        {
            get 
            {
                if (dataGridView.CurrentCell != null)
                {
                    // ON only while the selected cell is in the common mode column.
                    if (dataGridView.CurrentCell.ColumnIndex != COMMON_COL_INDEX)
                        return "OFF";
                    else
                        return "ON";
                }
                return "OFF";
            }
        }

        public TestSettingViewer_IEC_60601_2_25_201_12_4_107_2_cal()
        {
            InitializeComponent();

            // Replaces the string tags set by the designer with enum values, because
            // onSignalCheckedChanged casts Tag straight to SignalType.
            radioBtnCAL5.Tag = SignalType.CAL05000;
            radioBtnCAL20.Tag = SignalType.CAL20000;
            radioBtnCAL50.Tag = SignalType.CAL50000;


            // Row order fixes the row index used by the DC and Common arrays and the order of the
            // saved XML elements.
            dataGridView.Rows.Add(new object[] { "0 mV" });
            dataGridView.Rows.Add(new object[] { "300 mV" });
            dataGridView.Rows.Add(new object[] { "-300 mV" });

            for (int i = 0; i < (int)SignalType.End; i ++)
            {
                // Created after the rows are added, so each entry is sized to the three rows.
                Data_107_2 newInstance = new Data_107_2(dataGridView.Rows.Count);
                allData.Add(newInstance);
            }

            currentSignalType = SignalType.CAL05000;
        }

        public void RecalculateLayout()
        {
            // Sums the signal panel, the column header and every row, so the control fits the grid
            // without scrolling.
            int height = this.panelSignal.Height + this.dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }
            this.Height = height + 2;
        }

        public void EnableUI(bool enable)
        {
            this.dataGridView.Enabled = enable;
            this.panelSignal.Enabled = enable;
        }
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement root = controller.CreateTestResultNode(xmlDoc);
            XmlElement trans = xmlDoc.CreateElement("TestResult");

            root.AppendChild(trans);

            // write header settings

            XmlElement columns = xmlDoc.CreateElement("Columns");

            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                XmlElement column = xmlDoc.CreateElement("Column");
                column.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                columns.AppendChild(column);
            }

            trans.AppendChild(columns);

            // Commits any edit in progress so the typed value reaches the cell before allData is
            // written out.
            dataGridView.EndEdit();

            XmlElement dataResults = xmlDoc.CreateElement("Results");

            // Row-major: for each row, one element is written per signal, so the elements for one
            // signal come in row order, which is what LoadTestResult relies on.
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                for (int j = 0; j < XML_RESULT_TABLE.Length; j++)
                {
                    XmlElement dataResult = xmlDoc.CreateElement(XML_RESULT_TABLE[j]);

                    dataResult.SetAttribute("name", dataGridView.Rows[i].Cells["colHeader"].Value.ToString());
                    // A value of 0 is written as an empty attribute, matching how the grid shows
                    // it.
                    dataResult.SetAttribute("index1", allData[j].DC[i].value == 0 ? "" : allData[j].DC[i].value.ToString());
                    dataResult.SetAttribute("verdict1", allData[j].DC[i].passed ? "True" : "Fail");
                    dataResult.SetAttribute("index2", allData[j].Common[i].value == 0 ? "" : allData[j].Common[i].value.ToString());
                    dataResult.SetAttribute("verdict2", allData[j].Common[i].passed ? "True" : "Fail");

                    dataResults.AppendChild(dataResult);
                }
            }
            trans.AppendChild(dataResults);

            xmlRoot.AppendChild(root);

            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            for (int i = 0; i < XML_RESULT_TABLE.Length; i++)
            {
                XmlNodeList results = xmlRoot.SelectNodes("./TestResult/Results/" + XML_RESULT_TABLE[i]);

                if (results == null)
                    return true;

                int rowCount = 0;
                // Elements map to grid rows by position; a list longer than the row count would
                // index past the arrays. The verdict attributes are not read; each value is
                // re-judged here, and an empty one loads as 0 with the pass flag a new entry
                // starts with.
                foreach (XmlElement dataResult in results)
                {
                    string dummy = dataResult.GetAttribute("index1");
                    allData[i].DC[rowCount].value = dummy.Equals("") ? 0 : double.Parse(dummy);
                    // Judged with the range of signal i, not of the signal on screen; 0 counts as
                    // a pass.
                    allData[i].DC[rowCount].passed = allData[i].DC[rowCount].value == 0 || (PASS_RANGE_MIN[i] <= allData[i].DC[rowCount].value && allData[i].DC[rowCount].value <= PASS_RANGE_MAX[i]);

                    dummy = dataResult.GetAttribute("index2");
                    allData[i].Common[rowCount].value = dummy.Equals("") ? 0 : double.Parse(dummy);
                    allData[i].Common[rowCount].passed = allData[i].Common[rowCount].value == 0 || (PASS_RANGE_MIN[i] <= allData[i].Common[rowCount].value && allData[i].Common[rowCount].value <= PASS_RANGE_MAX[i]);

                    rowCount++;

                }
            }

            // Refreshes the grid and its colours for the signal currently selected.
            LoadData(currentSignalType);

            return true;
        }

        /// <summary>
        /// Clears only the grid cells; allData keeps its values until UpdateData next copies the
        /// grid back, at the next finished edit or signal switch.
        /// </summary>
        public void ClearAll()
        {
            this.dataGridView.EndEdit();

            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                int cellIndex = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // skip col 1st (Header)
                    if (cellIndex != 0)
                        cell.Value = "";
                    cellIndex++;
                }
            }
        }
        public void CheckLicense()
        {
        }

        #region Private Method

        /// <summary>
        /// A blank or null cell reads as 0, so blank and zero cannot be told apart once stored.
        /// </summary>
        private double GetCellValue(int rowIndex, string colKey)
        {
            object value = dataGridView.Rows[rowIndex].Cells[colKey].Value;

            if (value == null || value.ToString().Equals(""))
                return 0.0d;
            else
                return double.Parse(value.ToString());
        }
        /// <summary>
        /// CalculateVerdict judges against CurrentSignalType rather than this parameter, so
        /// currentSignalType must already name signalType before this runs, as the radio handler
        /// ensures.
        /// </summary>
        private void LoadData(SignalType signalType)
        {
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                dataGridView.Rows[i].Cells["colDC"].Value = allData[(int)signalType].DC[i].value == 0 ? "" : allData[(int)signalType].DC[i].value.ToString();
                CalculateVerdict(dataGridView.Rows[i].Cells["colDC"]);
                dataGridView.Rows[i].Cells["colCommon"].Value = allData[(int)signalType].Common[i].value == 0 ? "" : allData[(int)signalType].Common[i].value.ToString();
                CalculateVerdict(dataGridView.Rows[i].Cells["colCommon"]);
            }
        }
        /// <summary>
        /// Re-judges only the current cell, then overwrites every value of signalType's entry from
        /// the grid; the pass flags of other cells stay as they were.
        /// </summary>
        private void UpdateData(SignalType signalType)
        {
            CalculateVerdict(dataGridView.CurrentCell);
            for (int i = 0; i < dataGridView.RowCount; i++)
            {
                allData[(int)signalType].DC[i].value = GetCellValue(i, "colDC");
                allData[(int)signalType].Common[i].value = GetCellValue(i, "colCommon");
            }
        }

        /// <summary>
        /// For CAL20000, 41.5 passes and is drawn black with Tag 1, while 43 fails and is drawn red
        /// with Tag 0. Blank cells return false and change nothing.
        /// </summary>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            if (cell == null || cell.Value == null) return false;
            if (cell.Value.ToString() == "") return false;

            double value = double.Parse(cell.Value.ToString());
            bool pass = (PASS_RANGE_MIN[CurrentSignalType] <= value && value <= PASS_RANGE_MAX[CurrentSignalType]);

            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0; // store for verdict


            // passed holds the pass result and becomes the verdict attribute when saved.
            if (cell.ColumnIndex == DC_COL_INDEX)
                allData[CurrentSignalType].DC[cell.RowIndex].passed = pass;
            else if (cell.ColumnIndex == COMMON_COL_INDEX)
                allData[CurrentSignalType].Common[cell.RowIndex].passed = pass;

            return pass;
        }


        #endregion


        #region Event Listener

        private void onSignalCheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;

            if (radioButton != null)
            {
                // The unchecked event saves the grid into the signal still recorded as current; it
                // only matches while currentSignalType has not yet moved to the newly checked
                // button.
                if (!radioButton.Checked && this.currentSignalType == (SignalType)radioButton.Tag)
                {
                    UpdateData((SignalType)radioButton.Tag);
                }
                else if (radioButton.Checked)
                {               
                    // Set before LoadData, because the verdicts it computes read
                    // CurrentSignalType.
                    currentSignalType = (SignalType)radioButton.Tag;
                    LoadData((SignalType)radioButton.Tag);
                }
            }
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering the header column moves the selection to the first data column of the same
            // row.
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {
                // Deferred until the event has finished, so the current cell is not changed while
                // the grid is still moving it.
                this.BeginInvoke(new Action(()=> 
                    {
                        dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                    }));
            }
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Checking of typed input is handed to the ValidateDataGridViewCellNonNegativeFloat
            // extension on the sender.
            sender.ValidateDataGridViewCellNonNegativeFloat(e, "");
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Every finished edit copies the whole grid into the entry of the signal on screen, so
            // allData stays in step with what the user typed.
            UpdateData(currentSignalType);
        }

        #endregion

    }
}
