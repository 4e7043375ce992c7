/*
 * Shows a one-row grid where the user types a measured value for one of two test signals, triangle
 * or sine, picked by radio buttons, and checks it against the inclusive PASS_MIN..PASS_MAX band.
 * The values for both signals live in allData, indexed by SignalType. Switching signal stores the
 * grid value under the old signal and loads the new signal's value into the same cell.
 * SaveTestResult writes the amplitude setting, the column headers and both signals' values and
 * verdicts to XML. LoadTestResult reads them back and recomputes each verdict from the value
 * instead of reading the saved one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_227_201_12_1_101_7_nonpermanent : UserControl, ITestSettingViewer
    {
        const double DEFUALT_AMP = 0.5;
        /// <summary>
        /// The grid's editable value column; column 0 holds the read-only row label.
        /// </summary>
        const int COL_INDEX = 1;

        /// <summary>
        /// Pass band bounds, both inclusive: 1.1 passes, while 1.12 and 0.89 fail.
        /// </summary>
        private double PASS_MIN = 0.9;
        private double PASS_MAX = 1.1;
        public enum SignalType { Triangle, Sine, End };
        SignalType currentSignalType;

        /// <summary>
        /// Holds one entry per SignalType, in enum order, and is parallel to XML_RESULT_TABLE. A
        /// value of 0 means that nothing has been entered.
        /// </summary>
        List<TableCell> allData = new List<TableCell>();

        /// <summary>
        /// Element names for the results, indexed by SignalType, so the order must match the enum.
        /// </summary>
        string[] XML_RESULT_TABLE = new string[]
        {
            "ResultTriangle",
            "ResultSine"
        };

        public TestSettingViewer_GB_9706_227_201_12_1_101_7_nonpermanent()
        {
            InitializeComponent();
            numAmp.Value = (decimal)DEFUALT_AMP;
            // The designer gave these tags string values, but onSignalCheckedChanged casts Tag to
            // SignalType, so these lines must run before any radio button is toggled. The designer
            // checks radioBtnTri before it attaches the handler, so no toggle event fires during
            // InitializeComponent.
            radioBtnTri.Tag = SignalType.Triangle;
            radioBtnSine.Tag = SignalType.Sine;
            // The grid has exactly one row, and LoadData, UpdateData and SaveTestResult all use
            // row 0.
            dataGridView.Rows.Add("25 mm/s");
            // SignalType.End is the entry count, so this creates two entries: Triangle at index 0
            // and Sine at index 1.
            for (int i = 0; i < (int)SignalType.End; i++)
            {
                TableCell cell = new TableCell();
                cell.passed = true;
                cell.value = 0;
                allData.Add(cell);
            }
            currentSignalType = SignalType.Triangle;

            // Start with UI enabled
            EnableUI(true);
        }

        public void RecalculateLayout()
        {
            // Sizes the control to fit its contents without scrolling: the panel, the header row
            // and every data row, plus a 2 pixel margin.
            int height = panelSignal.Height + dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }
            // Add some height
            this.Height = height + 2;
        }

        public void EnableUI(bool enable)
        {
            panelSignal.Enabled = enable;
            // This one is supported only with premium license
            numAmp.Enabled = enable && Licence.SupportAssistantGB9706_227_2021_premium;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement node = controller.CreateTestResultNode(xmlDoc);
            XmlElement testResultNode = xmlDoc.CreateElement("TestResult");
            node.AppendChild(testResultNode);

            Dictionary<string, string> settings = new Dictionary<string, string>
            {
                {"amplitude", Amplitude.ToString() }
            };
            testResultNode.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));

            XmlElement columnsNode = xmlDoc.CreateElement("Columns");
            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                XmlElement col = xmlDoc.CreateElement("Column");
                col.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                columnsNode.AppendChild(col);
            }
            testResultNode.AppendChild(columnsNode);

            // Need to commit any changes in this control
            dataGridView.EndEdit();
            // note that these include results for all signals
            XmlElement resultsNode = xmlDoc.CreateElement("Results");
            for (int i = 0; i < XML_RESULT_TABLE.Length; i++)
            {
                XmlElement resultNode = xmlDoc.CreateElement(XML_RESULT_TABLE[i]);
                // Every result element gets the same name, the label of row 0.
                resultNode.SetAttribute("name", dataGridView.Rows[0].Cells[0].Value.ToString());
                // A value of 0 is written as an empty attribute, and LoadTestResult skips empty
                // attributes. A measured 0 is therefore saved and reloaded as a blank entry.
                resultNode.SetAttribute("index1", ((allData[i].value == 0) ? "" : allData[i].value.ToString()));
                resultNode.SetAttribute("verdict1", (allData[i].passed ? "True" : "Fail"));
                resultsNode.AppendChild(resultNode);
            }
            testResultNode.AppendChild(resultsNode);

            xmlRoot.AppendChild(node);

            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (Licence.SupportAssistantGB9706_227_2021_premium)
            {
                // The amplitude is restored only under the premium licence. Without it, the
                // control keeps its current amplitude.
                XmlNode ampNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
                if (ampNode != null)
                {
                    try
                    {
                        // Parse errors, and values outside numAmp's -40..40 range that the Value
                        // setter rejects, are caught, and the previous amplitude stays.
                        numAmp.Value = decimal.Parse(ampNode.InnerText);
                    }
                    catch (Exception)
                    {

                    }
                }
            }


            for (int i = 0; i < XML_RESULT_TABLE.Length; i++)
            {
                XmlNodeList resultNodes = xmlRoot.SelectNodes("./TestResult/Results/" + XML_RESULT_TABLE[i]);
                if (resultNodes == null)
                {
                    return true;
                }
                // If several elements share a name, the last one with a non-empty index1 wins. An
                // empty or missing index1 leaves that entry as it was.
                foreach (XmlElement resultNode in resultNodes)
                {
                    string index1 = resultNode.GetAttribute("index1");
                    if (!index1.Equals(""))
                    {
                        allData[i].value = Double.Parse(index1);
                        allData[i].passed = (PASS_MIN <= allData[i].value && allData[i].value <= PASS_MAX);
                    }
                }
            }

            // Shows the reloaded value of the selected signal and recolors its cell.
            LoadData((SignalType)currentSignalType);
            return true;
        }

        public void ClearAll()
        {
            // Need to commit any changes in this control
            dataGridView.EndEdit();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int colIndex = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (colIndex != 0)
                    {
                        // Blanks every column except the label column.
                        cell.Value = "";
                    }
                    colIndex++;
                }
            }

            for (int i = 0; i < XML_RESULT_TABLE.Length; i++)
            {
                allData[i].value = 0.0;
                allData[i].passed = true;
            }
        }

        public void CheckLicense()
        {
            if (!Licence.SupportAssistantGB9706_227_2021_premium)
            {
                // Without the premium licence, the amplitude is forced back to its default,
                // because the user cannot change it.
                numAmp.Value = (decimal)DEFUALT_AMP;
            }
            EnableUI(true);
        }

        private double GetCellValue(int rowIndex, int colIndex)
        {
            object obj = dataGridView.Rows[rowIndex].Cells[colIndex].Value;
            // A null or empty cell reads as 0, which matches the "no entry" meaning of 0 in
            // allData. Any other text is parsed and throws if it is not numeric.
            if (obj == null || obj.ToString().Equals(""))
            {
                return 0;
            }
            else
            {
                return double.Parse(obj.ToString());
            }
        }

        private void LoadData(SignalType signalType)
        {
            // A stored 0 is shown as an empty cell.
            dataGridView.Rows[0].Cells[1].Value = (allData[(int)signalType].value == 0 ? "" : allData[(int)signalType].value.ToString());
            CalculateVerdict(dataGridView.Rows[0].Cells[1]);
        }

        private void UpdateData(SignalType signalType)
        {
            // Uses the grid's current cell, which onDataGridViewCellEnter keeps in the value
            // column.
            CalculateVerdict(dataGridView.CurrentCell);
            // Update data
            allData[(int)signalType].value = GetCellValue(0, 1);
        }

        private bool CalculateVerdict(DataGridViewCell cell)
        {
            // For a null or empty cell, returns false and leaves the color, Tag and stored verdict
            // unchanged.
            if (cell == null || cell.Value == null)
            {
                return false;
            }
            if (cell.Value.ToString() == "")
            {
                return false;
            }
            else
            {
                double value = double.Parse(cell.Value.ToString());
                bool isWithinRange = (PASS_MIN <= (value) && (value) <= PASS_MAX);
                cell.Style.ForeColor = isWithinRange ? System.Drawing.Color.Black : System.Drawing.Color.Red;
                cell.Tag = isWithinRange ? 1 : 0;
                // Writes the verdict to the currently selected signal, not to a signal passed in.
                // Callers must therefore set currentSignalType before LoadData calls this method.
                allData[CurrentSignalType].passed = isWithinRange;
                return isWithinRange;
            }
        }

        private void onSignalCheckedChanged(object sender, EventArgs e)
        {
            if (sender is RadioButton)
            {
                RadioButton button = (RadioButton)sender;
                // The value is stored only while the unchecked button is still the current signal,
                // so the grid value is saved under its own signal whichever button's event fires
                // first.
                if (!button.Checked && currentSignalType == (SignalType)button.Tag)
                {
                    // If radio button is being unchecked and it is the current signal type, store its value
                    UpdateData((SignalType)button.Tag);
                }
                else if (button.Checked)
                {
                    // currentSignalType is updated before LoadData, so CalculateVerdict records
                    // the verdict against the new signal.
                    currentSignalType = (SignalType)button.Tag;
                    // When a new signal type is checked, load the value from that signal type.
                    LoadData((SignalType)button.Tag);
                }
            }
        }
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // COL_INDEX - 1 is the read-only label column. Entering it moves focus to the value
            // cell in the same row.
            if (e.ColumnIndex == COL_INDEX - 1 && e.RowIndex < dataGridView.Rows.Count)
            {
                // The move is deferred until CellEnter returns, because changing CurrentCell
                // inside this event is a reentrant call that the grid rejects.
                this.BeginInvoke((Action)delegate
                {
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[COL_INDEX];
                });
            }
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after each edit, so allData always holds the last committed value for the
            // selected signal.
            UpdateData(currentSignalType);
        }

        public int CurrentSignalType
        {
            get
            {
                return (int)currentSignalType;
            }
        }

        public string CurrentSignalTypeStr
        {
            get
            {
                // Strips the prefix, giving "Triangle" or "Sine".
                return XML_RESULT_TABLE[CurrentSignalType].Replace("Result", "");
            }
        }

        public double Amplitude
        {
            get
            {
                // Converts numAmp's decimal value, which is limited to -40..40 with two decimals,
                // to double.
                return (double)numAmp.Value;
            }
        }

        public string OutputFunction
        {
            get
            {
                return XML_RESULT_TABLE[CurrentSignalType].Replace("Result", "");
            }
        }

        private void onAmpValueChanged(object sender, EventArgs e)
        {

        }

        public double PassMin
        {
            get
            {
                return (double)PASS_MIN;
            }
        }
        public double PassMax
        {
            get
            {
                return (double)PASS_MAX;
            }
        }
    }
}
