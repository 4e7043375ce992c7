/*
 * A user control that records three readings for one scan-speed row, kept separately for a
 * triangle and a sine test signal, and judges each reading against a fixed pass band. The grid
 * shows only the current signal's readings, while allData holds both. Ending an edit copies the
 * grid into allData. Switching the radio button saves the grid for the signal being left and then
 * loads the one being entered. SaveTestResult and LoadTestResult move amplitude and both signals'
 * readings to and from XML. On load, verdicts are recomputed from the pass band rather than read
 * back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_227_201_12_1_101_7_permanent : UserControl, ITestSettingViewer
    {
        public int CurrentSignalType => (int)currentSignalType;
        /// <summary>
        /// Strips the prefix from the XML element name, so Triangle (0) maps "ResultTriangle" to
        /// "Triangle".
        /// </summary>
        public string CurrentSignalTypeStr => XML_RESULT_TABLE[CurrentSignalType].Replace("Result", "");
        public double Amplitude => (double)numAmp.Value;

        public string OutputFunction => XML_RESULT_TABLE[CurrentSignalType].Replace("Result", "");

        public double PassMin => PASS_MIN;

        public double PassMax => PASS_MAX;

        /// <summary>
        /// The values index both allData and XML_RESULT_TABLE. End is the count of real signals and
        /// sizes allData in the constructor.
        /// </summary>
        public enum SignalType
        {
            Triangle = 0,
            Sine,
            End
        }

        SignalType currentSignalType;
        private const double DEFUALT_AMP = 0.5;
        /// <summary>
        /// The pass band is inclusive: 22.5 and 27.5 both pass, and 22.4 fails.
        /// </summary>
        double PASS_MIN = 22.5;
        double PASS_MAX = 27.5;
        /// <summary>
        /// Column 0 holds the read-only row label, so readings occupy columns 1 to 3.
        /// </summary>
        private const int FIRST_COL_INDEX = 1;
        private const int SECOND_COL_INDEX = 2;
        private const int THIRTH_COL_INDEX = 3;
        List<DatGB227_101_7> allData = new List<DatGB227_101_7>();
        /// <summary>
        /// The order must match SignalType, because entries are looked up by its integer value.
        /// </summary>
        string[] XML_RESULT_TABLE = {"ResultTriangle", "ResultSine"};

        public TestSettingViewer_GB_9706_227_201_12_1_101_7_permanent()
        {
            InitializeComponent();
            numAmp.Value = (decimal)DEFUALT_AMP;
            // The designer sets these tags to strings. onSignalCheckedChanged casts Tag to
            // SignalType, so the enum values must replace them before any switch happens.
            radioBtnTri.Tag = SignalType.Triangle;
            radioBtnSine.Tag = SignalType.Sine;
            // Only one row is ever added. Code below reads row 0 directly, and cell 0 supplies the
            // "name" attribute on save.
            dataGridView.Rows.Add("25 mm/s");

            for (int i = 0; i < (int)SignalType.End; i++)
            {
                DatGB227_101_7 data = new DatGB227_101_7();
                allData.Add(data);
            }
            // This matches the triangle button, which the designer checks by default.
            currentSignalType = SignalType.Triangle;

            EnableUI(true);
        }

        public void RecalculateLayout()
        {
            // Sizes the control to fit the panel, the header and every row exactly, plus a 2-pixel
            // margin, so the grid needs no scroll bar.
            int height = panelSignal.Height + dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }
            Height = height + 2;
        }

        public void EnableUI(bool enable)
        {
            panelSignal.Enabled = enable;
            // The panel stays usable, but the amplitude box is editable only when the premium
            // licence flag is set.
            numAmp.Enabled = enable && Licence.SupportAssistantGB9706_227_2021_premium;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement xmlEleTestReport = controller.CreateTestResultNode(xmlDoc);
            XmlElement xmlEleResult = xmlDoc.CreateElement("TestResult");
            xmlEleTestReport.AppendChild(xmlEleResult);

            var settings = new Dictionary<string, string>
            {
                { "amplitude", Amplitude.ToString() }
            };
            xmlEleResult.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));

            var xmlColumns = xmlDoc.CreateElement("Columns");
            for (int i = 0; i < dataGridView.ColumnCount; ++i)
            {
                var xmlColumn = xmlDoc.CreateElement("Column");
                xmlColumn.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                xmlColumns.AppendChild(xmlColumn);
            }
            xmlEleResult.AppendChild(xmlColumns);

            // Commits any pending cell edit. The resulting CellEndEdit runs UpdateData, so allData
            // holds the visible values before it is serialised.
            dataGridView.EndEdit();
            var xmlResults = xmlDoc.CreateElement("Results");
            for (int i = 0; i < XML_RESULT_TABLE.Length; i++)
            {
                XmlElement xmlResult = xmlDoc.CreateElement(XML_RESULT_TABLE[i]);
                xmlResult.SetAttribute("name", dataGridView.Rows[0].Cells[0].Value.ToString());
                // A zero value is written as an empty index, so an entered 0 cannot be told apart
                // from a blank cell.
                xmlResult.SetAttribute("index1", allData[i].First.value == 0 ? "" : allData[i].First.value.ToString());
                // Verdicts are written as "True" or "Fail". LoadTestResult ignores them and
                // re-derives pass from the value.
                xmlResult.SetAttribute("verdict1", allData[i].First.passed ? "True" : "Fail");
                xmlResult.SetAttribute("index2", allData[i].Second.value == 0 ? "" : allData[i].Second.value.ToString());
                xmlResult.SetAttribute("verdict2", allData[i].Second.passed ? "True" : "Fail");
                xmlResult.SetAttribute("index3", allData[i].Third.value == 0 ? "" : allData[i].Third.value.ToString());
                xmlResult.SetAttribute("verdict3", allData[i].Third.passed ? "True" : "Fail");
                xmlResults.AppendChild(xmlResult);
            }
            xmlEleResult.AppendChild(xmlResults);
            xmlRoot.AppendChild(xmlEleTestReport);

            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (Licence.SupportAssistantGB9706_227_2021_premium)
            {
                // Amplitude is restored only under the premium licence. Otherwise numAmp keeps its
                // current value.
                XmlNode setting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
                if (setting != null)
                {
                    try
                    {
                        // Parsing uses the current culture, as ToString did on save. A parse
                        // failure or an out-of-range value is swallowed and leaves numAmp
                        // unchanged.
                        numAmp.Value = decimal.Parse(setting.InnerText);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            for (int i = 0; i < XML_RESULT_TABLE.Length; i++)
            {
                XmlNodeList resultNodeList = xmlRoot.SelectNodes("./TestResult/Results/" + XML_RESULT_TABLE[i]);
                if (resultNodeList == null)
                    return true;
                // An empty index leaves that cell's previous value and verdict in place. If
                // several elements match, the later ones overwrite the earlier ones.
                foreach (XmlElement resultEle in resultNodeList)
                {
                    var index = resultEle.GetAttribute("index1");
                    if (!index.Equals(""))
                    {
                        allData[i].First.value = double.Parse(index);
                        allData[i].First.passed = PASS_MIN <= allData[i].First.value && allData[i].First.value <= PASS_MAX;
                    }
                    index = resultEle.GetAttribute("index2");
                    if (!index.Equals(""))
                    {
                        allData[i].Second.value = double.Parse(index);
                        allData[i].Second.passed = PASS_MIN <= allData[i].Second.value && allData[i].Second.value <= PASS_MAX;
                    }
                    index = resultEle.GetAttribute("index3");
                    if (!index.Equals(""))
                    {
                        allData[i].Third.value = double.Parse(index);
                        allData[i].Third.passed = PASS_MIN <= allData[i].Third.value && allData[i].Third.value <= PASS_MAX;
                    }
                }
            }
            // The grid and its colours are refreshed only for the signal currently shown.
            LoadData(currentSignalType);
            return true;
        }

        public void ClearAll()
        {
            dataGridView.EndEdit();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int column = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Column 0 keeps its row label. Only the reading cells are blanked.
                    if (column != 0)
                        cell.Value = "";
                    column++;
                }
            }
            for (int i = 0; i < XML_RESULT_TABLE.Length; i++)
            {
                // After clearing, every verdict is false, so a save made now writes "Fail" with
                // empty indexes.
                allData[i].Clear();
            }
        }

        public void CheckLicense()
        {
            if (!Licence.SupportAssistantGB9706_227_2021_premium)
            {
                numAmp.Value = (decimal)DEFUALT_AMP;
            }
            EnableUI(true);
        }

        private double GetCellValue(int rowIndex, int colIndex)
        {
            object val = dataGridView.Rows[rowIndex].Cells[colIndex].Value;
            // A null or blank cell counts as 0, which is the same sentinel the rest of the class
            // uses for "no reading".
            if (val == null || val.ToString().Equals(""))
                return 0;
            return double.Parse(val.ToString());
        }

        /// <summary>
        /// CalculateVerdict writes verdicts into allData[CurrentSignalType], not into signalType.
        /// Callers therefore set currentSignalType before calling this, as onSignalCheckedChanged
        /// does.
        /// </summary>
        private void LoadData(SignalType signalType)
        {
            dataGridView.Rows[0].Cells[FIRST_COL_INDEX].Value = allData[(int)signalType].First.value == 0 ? "" : allData[(int)signalType].First.value.ToString();
            CalculateVerdict(dataGridView.Rows[0].Cells[FIRST_COL_INDEX]);
            dataGridView.Rows[0].Cells[SECOND_COL_INDEX].Value = allData[(int)signalType].Second.value == 0 ? "" : allData[(int)signalType].Second.value.ToString();
            CalculateVerdict(dataGridView.Rows[0].Cells[SECOND_COL_INDEX]);
            dataGridView.Rows[0].Cells[THIRTH_COL_INDEX].Value = allData[(int)signalType].Third.value == 0 ? "" : allData[(int)signalType].Third.value.ToString();
            CalculateVerdict(dataGridView.Rows[0].Cells[THIRTH_COL_INDEX]);
        }

        private void UpdateData(SignalType signalType)
        {
            // Only the edited cell gets a new verdict and colour. The other two cells keep their
            // last verdicts while all three values are copied.
            CalculateVerdict(dataGridView.CurrentCell);
            allData[(int)signalType].First.value = GetCellValue(0, FIRST_COL_INDEX);
            allData[(int)signalType].Second.value = GetCellValue(0, SECOND_COL_INDEX);
            allData[(int)signalType].Third.value = GetCellValue(0, THIRTH_COL_INDEX);
        }

        private bool CalculateVerdict(DataGridViewCell cell)
        {
            // Blank cells return early. They keep their previous colour, Tag and stored verdict.
            if (cell == null || cell.Value == null)
                return false;
            if (cell.Value.ToString() == "")
            {
                return false;
            }
            double val = double.Parse(cell.Value.ToString());
            bool pass = PASS_MIN <= val && val <= PASS_MAX;
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            // Tag holds 1 for pass and 0 for fail. For example, 25 gives black and Tag 1, while 30
            // gives red and Tag 0.
            cell.Tag = pass ? 1 : 0;
            if (cell.ColumnIndex == FIRST_COL_INDEX)
            {
                allData[CurrentSignalType].First.passed = pass;
            }
            else if (cell.ColumnIndex == SECOND_COL_INDEX)
            {
                allData[CurrentSignalType].Second.passed = pass;
            }
            else
            {
                allData[CurrentSignalType].Third.passed = pass;
            }
            return pass;
        }

        private void onSignalCheckedChanged(object sender, EventArgs e)
        {
            var btn = sender as RadioButton;
            if (btn != null)
            {
                // On the unchecked event, the grid is saved only if this button is still the
                // current signal. The checked event then switches currentSignalType and redraws
                // the grid from allData.
                if (!btn.Checked && currentSignalType == (SignalType)btn.Tag)
                {
                    UpdateData((SignalType)btn.Tag);
                }
                else if (btn.Checked)
                {
                    currentSignalType = (SignalType)btn.Tag;
                    LoadData((SignalType)btn.Tag);
                }
            }
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            if (e.ColumnIndex == 0 && row < dataGridView.Rows.Count)
            {
                // Setting CurrentCell inside a CellEnter handler is a reentrant call that
                // DataGridView rejects. BeginInvoke defers the move to the first reading column
                // until the handler has returned.
                BeginInvoke(new Action(() => { dataGridView.CurrentCell = dataGridView.Rows[row].Cells[1]; }));
            }
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // CellValidating fires before CellEndEdit, so whatever this check accepts is what
            // UpdateData later parses.
            sender.ValidateDataGridViewCellNonNegativeFloat(e, "");
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            UpdateData(currentSignalType);
        }

        /// <summary>
        /// Nothing is cached here, because Amplitude and SaveTestResult read numAmp.Value directly
        /// when needed.
        /// </summary>
        private void onAmpValueChanged(object sender, EventArgs e)
        {
        }
    }

    /// <summary>
    /// Holds the three readings of one signal type. Each TableCell pairs a value with a pass flag.
    /// </summary>
    public class DatGB227_101_7
    {
        public string Name { get; set; }
        public TableCell First { get; set; }
        public TableCell Second { get; set; }
        public TableCell Third { get; set; }
        public DatGB227_101_7()
        {
            First = new TableCell();
            // A new entry starts as passed. Until it is cleared, an untouched signal saves verdict
            // "True" with an empty index.
            First.passed = true;
            Second = new TableCell();
            Second.passed = true;
            Third = new TableCell();
            Third.passed = true;
        }

        public void Clear()
        {
            // Resets each reading to the 0 "no reading" sentinel and marks it failed, unlike the
            // constructor's initial passed state.
            First.value = 0;
            First.passed = false;
            Second.value = 0;
            Second.passed = false;
            Third.value = 0;
            Third.passed = false;
        }
    }
}
