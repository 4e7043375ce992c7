/*
 * A settings panel that lets the user pick a triangle or sine signal and enter one measured value
 * per signal in a one-row grid, judging each value against an inclusive range of 0.9 to 1.1.
 * Values for both signals are kept in allData, indexed by the signal type's number. Switching the
 * radio buttons stores the grid value under the signal being left and then shows the stored value
 * of the new one. Saving writes both entries to XML, while loading reads them back, re-judges them
 * and refreshes the grid for the current signal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_27_201_12_1_101_7_nonpermanent : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// The numeric values index both allData and XML_RESULT_TABLE, so Triangle is slot 0 and
        /// Sine is slot 1.
        /// </summary>
        public enum SignalType
        {
            Triangle = 0,
            Sine = 1,
            End = 2
        }

        private const double DEFUALT_AMP = 0.5;
        private const int EMPTY_RESULT_COUNT = 1;
        private const int COL_INDEX = 1;

        private SignalType currentSignalType;
        /// <summary>
        /// Both bounds are inclusive, so 0.9 and 1.1 pass, while 0.89 and 1.11 fail.
        /// </summary>
        private double PASS_MIN = 0.9;
        private double PASS_MAX = 1.1;
        /// <summary>
        /// Holds one value and verdict per signal type, so the grid's single editable cell can show
        /// either signal's value in turn.
        /// </summary>
        private List<TableCell> allData = new List<TableCell>();

        /// <summary>
        /// These strings are used as XML element names, and their order must follow the SignalType
        /// numbering.
        /// </summary>
        private string[] XML_RESULT_TABLE = new string[]
        {
            "ResultTriangle",
            "ResultSine",
        };

        public int CurrentSignalType
        {
            get
            {
                return (int)currentSignalType;
            }
        }

        /// <summary>
        /// Strips the prefix from the table entry, so Triangle gives "ResultTriangle" and then
        /// "Triangle".
        /// </summary>
        public string CurrentSignalTypeStr
        {
            get
            {
                return XML_RESULT_TABLE[CurrentSignalType].Replace("Result", "");
            }
        }

        public double Amplitude
        {
            get
            {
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

        public double PassMin
        {
            get
            {
                return PASS_MIN;
            }
        }

        public double PassMax
        {
            get
            {
                return PASS_MAX;
            }
        }

        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_7_nonpermanent()
        {
            InitializeComponent();
            numAmp.Value = (decimal)DEFUALT_AMP;

            // The designer sets these tags to strings, which would make the casts in
            // onSignalCheckedChanged throw, so they are replaced with enum values here.
            radioBtnTri.Tag = SignalType.Triangle;
            radioBtnSine.Tag = SignalType.Sine;

            // The only row: column 0 holds its read-only label and column 1 the editable value.
            dataGridView.Rows.Add("25 mm/s");

            // Starts each entry as value 0 with passed true, which the rest of the code treats as
            // empty.
            for (int i = 0; i < XML_RESULT_TABLE.Length; i++)
            {
                TableCell tc = new TableCell();
                tc.passed = true;
                tc.value = 0;
                allData.Add(tc);
            }

            currentSignalType = SignalType.Triangle;
            EnableUI(true);
        }

        /// <summary>
        /// Sizes the control to fit its contents: the signal panel, the column header and every
        /// row, plus 2 pixels.
        /// </summary>
        public void RecalculateLayout()
        {
            int totalHeight = panelSignal.Height + dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                totalHeight += row.Height;
            }
            this.Height = totalHeight + 2;
        }

        /// <summary>
        /// The amplitude box stays disabled whatever the argument is.
        /// </summary>
        public void EnableUI(bool enable)
        {
            panelSignal.Enabled = enable;
            numAmp.Enabled = false;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement resultNode = controller.CreateTestResultNode(xmlDoc);
            XmlElement testResultNode = xmlDoc.CreateElement("TestResult");
            resultNode.AppendChild(testResultNode);

            Dictionary<string, string> attributes = new Dictionary<string, string>()
            {
                { "amplitude",Amplitude.ToString()}
            };
            testResultNode.AppendChild(controller.CreateSettingsNode(xmlDoc, attributes));

            //Column name
            XmlElement xmlColumn = xmlDoc.CreateElement("Columns");
            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                XmlElement xmlItemNode = xmlDoc.CreateElement("Column");
                xmlItemNode.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                xmlColumn.AppendChild(xmlItemNode);
            }
            testResultNode.AppendChild(xmlColumn);

            // Commits any pending edit first, so onDataCellEndEdit copies the typed value into
            // allData before it is written out.
            dataGridView.EndEdit();
            XmlElement resultTableNode = xmlDoc.CreateElement("Results");
            for (int i = 0; i < XML_RESULT_TABLE.Length; i++)
            {
                XmlElement xmlTestResult = xmlDoc.CreateElement(XML_RESULT_TABLE[i]);
                // Each result element is named after row 0's label, "25 mm/s".
                xmlTestResult.SetAttribute("name", dataGridView.Rows[0].Cells[0].Value.ToString());
                // A value of 0 is written as an empty string, so a 0 that was entered cannot be
                // told apart from an empty cell.
                xmlTestResult.SetAttribute("index1", (allData[i].value == 0) ? "" : allData[i].value.ToString());
                // passed is set to the pass result by CalculateVerdict. An entry that was never
                // verdicted keeps its initial true.
                xmlTestResult.SetAttribute("verdict1", allData[i].passed ? "True" : "Fail");
                resultTableNode.AppendChild(xmlTestResult);
            }
            testResultNode.AppendChild(resultTableNode);

            xmlRoot.AppendChild(resultNode);
            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            for (int i = 0; i < XML_RESULT_TABLE.Length; i++)
            {
                // The path is read relative to xmlRoot. When several elements match, the last one
                // with a non-empty index1 wins.
                XmlNodeList results = xmlRoot.SelectNodes(@"./TestResult/Results/" + XML_RESULT_TABLE[i]);
                if (results == null)
                {
                    return true;
                }

                foreach (XmlElement resultNode in results)
                {
                    string index1 = resultNode.GetAttribute("index1");
                    if (!index1.Equals(""))
                    {
                        allData[i].value = double.Parse(index1);
                        // The verdict is rebuilt from the same inclusive range, so for example a
                        // stored 1.2 loads as failed.
                        allData[i].passed = (PASS_MIN <= allData[i].value && allData[i].value <= PASS_MAX);
                    }
                }
            }

            // Stored verdicts are not read; each loaded value is re-judged above, and LoadData
            // shows and recolours the current type's value.
            LoadData(currentSignalType);
            return true;
        }

        public void ClearAll()
        {
            // Commits the edit, then empties every cell except the label column and resets both
            // entries to their initial state of 0 and passed.
            dataGridView.EndEdit();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int ccount = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (ccount != 0)
                    {
                        cell.Value = "";
                    }
                    ccount++;
                }
            }

            for (int i = 0; i < XML_RESULT_TABLE.Length; i++)
            {
                allData[i].value = 0;
                allData[i].passed = true;
            }
        }

        public void CheckLicense()
        {
            numAmp.Value = (decimal)DEFUALT_AMP;
            EnableUI(true);
        }

        private double GetCellValue(int rowIndex, int colIndex)
        {
            object obj = dataGridView.Rows[rowIndex].Cells[colIndex].Value;
            // Treats null and empty cells as 0, which matches the way 0 is shown as empty
            // elsewhere.
            if (obj == null || obj.ToString().Equals("")) return 0;

            return double.Parse(obj.ToString());
        }

        private void LoadData(SignalType signalType)
        {
            // A stored 0 is shown as an empty cell. CalculateVerdict then returns early for it and
            // leaves allData unchanged.
            dataGridView.Rows[0].Cells[1].Value = (allData[(int)signalType].value == 0) ? "" : allData[(int)signalType].value.ToString();

            CalculateVerdict(dataGridView.Rows[0].Cells[COL_INDEX]);
        }

        private void UpdateData(SignalType signalType)
        {
            // The verdict is taken from the current cell and stored under CurrentSignalType, while
            // the value goes to the signalType argument.
            CalculateVerdict(dataGridView.CurrentCell);
            allData[(int)signalType].value = GetCellValue(0, COL_INDEX);
        }

        private bool CalculateVerdict(DataGridViewCell cell)
        {
            if (cell == null || cell.Value == null)
            {
                return false;
            }
            if (cell.Value.ToString() == "")
            {
                return false;
            }

            Double value = Double.Parse(cell.Value.ToString());
            bool isPass = (PASS_MIN <= value && value <= PASS_MAX);
            cell.Style.ForeColor = isPass ? Color.Black : Color.Red;
            cell.Tag = isPass ? 1 : 0;
            // The verdict always goes to the current signal's slot, whichever cell was judged.
            allData[CurrentSignalType].passed = isPass;

            return isPass;
        }

        private void onSignalCheckedChanged(object sender, EventArgs e)
        {
            RadioButton radio = sender as RadioButton;
            if (radio != null)
            {
                // The button being unchecked saves the grid value only if it is still the current
                // type. The checked button then switches the type and loads its stored value. This
                // depends on the unchecked button's event arriving first.
                if (!radio.Checked && currentSignalType == (SignalType)radio.Tag)
                {
                    UpdateData((SignalType)radio.Tag);
                }
                else if (radio.Checked)
                {
                    currentSignalType = (SignalType)radio.Tag;
                    LoadData((SignalType)radio.Tag);
                }
            }
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {
                // Entering the label column moves focus to the value cell. The move is posted with
                // BeginInvoke so the current cell is changed after this event returns, not inside
                // it.
                this.BeginInvoke(new Action(() => { dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1]; }));
            }
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Rejects input that the shared helper does not accept as a non-negative number,
            // before CellEndEdit stores it.
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            UpdateData(currentSignalType);
        }

        private void onAmpValueChanged(object sender, EventArgs e)
        {

        }
    }
}
