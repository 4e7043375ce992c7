/*
 * Shows a two-row table of values, one row for a Vref sine and one for a frequency sweep, each
 * with maximum and minimum columns, above amplitude and Vref frequency inputs. Editing a cell or
 * loading results runs CalculateVerdict, which checks the row-1 value in a column against the
 * row-0 value in that column and marks it red when it falls outside a band. SaveTestResult writes
 * the settings, column headers, cell values and verdicts into XML, and LoadTestResult reads them
 * back in that layout. The numeric inputs are editable and restored from XML only when the premium
 * licence flag is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_C : UserControl, ITestSettingViewer
    {
        public TestSettingViewer_GB_9706_225_201_12_4_107_1_1_1_C()
        {
            InitializeComponent();

            // Row 0 holds the reference values that CalculateVerdict uses as the command, and row
            // 1 holds the values judged against them. The column-0 text is also saved as each
            // Result name.
            dataGridView.Rows.Add(new object[] { "正弦波 (Vref)" });
            dataGridView.Rows.Add(new object[] { "开始值 100 Hz。结束值 150 Hz，扫描 10 秒" });

            EnableUI(true);
        }

        /// <summary>
        /// The pass band is relative to the row-0 value and runs from value*(1-0.3) to
        /// value*(1+0.1), so a reference of 10 mV accepts 7 to 11 mV.
        /// </summary>
        private const double PASS_RANGE_UPPER = 0.1;
        private const double PASS_RANGE_LOWER = 0.3;

        public void RecalculateLayout()
        {
            // Sizes the control to show the parameter panel, the header and every row without
            // scrolling, plus 2 pixels. Two rows at the template height of 24 add 48.
            int totalHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                totalHeight += row.Height;
            }
            this.Height = panelParameter.Height + totalHeight + 2;
        }

        public double Amplitude { get { return (double)numAmp.Value; } }
        public double VrefFrequency { get { return (double)numVrefFreq.Value; } }

        public enum SignalType
        {
            VREF = 0,
            VPP = 1
        }

        public SignalType CurrentSignalType
        {
            // The row index maps straight onto the enum, so row 0 gives VREF and row 1 gives VPP.
            // With no current cell the result is VREF.
            get { return (dataGridView.CurrentCell != null ? (SignalType)dataGridView.CurrentCell.RowIndex : SignalType.VREF); }
        }


        /// <summary>
        /// The numeric inputs need both the enable flag and the premium licence, while the grid
        /// follows the enable flag alone.
        /// </summary>
        public void EnableUI(bool enable)
        {
            // numeric settings
            numAmp.Enabled = enable && Licence.SupportAssistantGB9706_225_2021_premium;
            numVrefFreq.Enabled = enable && Licence.SupportAssistantGB9706_225_2021_premium;

            // data view
            dataGridView.Enabled = enable;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            sender.ValidateDataGridViewCellNonNegativeFloat(e);
        }

        #region ITestSettingViewer Members

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement xmlTestNode = controller.CreateTestResultNode(xmlDoc);

            // Test Result node

            XmlElement xmlResult = xmlDoc.CreateElement("TestResult");
            xmlTestNode.AppendChild(xmlResult);

            // settings

            Dictionary<string, string> settingElements = new Dictionary<string, string>()
            {
                { "amplitude", Amplitude.ToString() },
                { "vrefFrequency", VrefFrequency.ToString() }
            };
            xmlResult.AppendChild(controller.CreateSettingsNode(xmlDoc, settingElements));

            // test item definition

            XmlElement xmlColumns = xmlDoc.CreateElement("Columns");
            for (int c = 0; c < dataGridView.ColumnCount; c++)
            {
                XmlElement xmlColumn = xmlDoc.CreateElement("Column");
                xmlColumn.SetAttribute("name", dataGridView.Columns[c].HeaderText);
                xmlColumns.AppendChild(xmlColumn);
            }
            xmlResult.AppendChild(xmlColumns);

            // test result values

            dataGridView.EndEdit();

            // Each grid row becomes a Result named by its column-0 text. Columns 1 and up add
            // indexN attributes only for non-null values. verdictN is added only when
            // CalculateVerdict has set a Tag: 1 gives "True" and any other value gives "Fail".
            // Cells blanked by ClearAll are still written as empty indexN attributes with no
            // verdict.
            XmlElement xmlResults = xmlDoc.CreateElement("Results");
            for (int r = 0; r < dataGridView.RowCount; r++)
            {
                XmlElement xmlResultRow = xmlDoc.CreateElement("Result");
                xmlResultRow.SetAttribute("name", dataGridView.Rows[r].Cells[0].Value.ToString());
                for (int c = 1; c < dataGridView.ColumnCount; c++)
                {
                    DataGridViewCell cell = dataGridView.Rows[r].Cells[c];
                    if (cell.Value != null)
                    {
                        xmlResultRow.SetAttribute("index" + c.ToString(), cell.Value.ToString());

                        if (cell.Tag != null)
                        {
                            xmlResultRow.SetAttribute("verdict" + c.ToString(), (int)cell.Tag == 1 ? "True" : "Fail");
                        }
                    }
                }
                xmlResults.AppendChild(xmlResultRow);
            }
            xmlResult.AppendChild(xmlResults);

            // Add to root
            xmlRoot.AppendChild(xmlTestNode);

            // Always reports success.
            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Without the premium licence the stored settings are ignored and the inputs keep
            // their current values.
            if (Licence.SupportAssistantGB9706_225_2021_premium)
            { // load setting

                // The paths are relative to xmlRoot, so the node passed in must directly contain
                // TestResult, as the node from CreateTestResultNode does in SaveTestResult.
                XmlNode xmlSetting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
                if (xmlSetting != null)
                {
                    try
                    {
                        // decimal.Parse throws on unreadable text, and NumericUpDown.Value throws
                        // outside Minimum to Maximum (-40 to 40 here, 0.05 to 500 for the
                        // frequency). Both are swallowed, so the control keeps its value.
                        numAmp.Value = decimal.Parse(xmlSetting.InnerText);
                    }
                    catch (Exception)
                    {
                    }
                }

                xmlSetting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"vrefFrequency\"]");
                if (xmlSetting != null)
                {
                    try
                    {
                        numVrefFreq.Value = decimal.Parse(xmlSetting.InnerText);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            XmlNodeList xmlResults = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (xmlResults == null)
            {
                return true;
            }

            int row = 0;
            // Results fill grid rows in document order regardless of their name attribute. A
            // missing indexN attribute reads as an empty string.
            foreach (XmlElement xmlResultRow in xmlResults)
            {
                for (int c = 1; c < dataGridView.ColumnCount; c++)
                {
                    DataGridViewCell cell = dataGridView.Rows[row].Cells[c];
                    xmlResultRow.GetAttribute("index" + c.ToString());
                    cell.Value = xmlResultRow.GetAttribute("index" + c.ToString());
                    // Row 0 is filled first, so when row 1 is judged, the same column of row 0
                    // already holds the loaded reference.
                    CalculateVerdict(cell);
                }
                row++;
            }

            return true;
        }

        public void ClearAll()
        {
            // Commits any edit in progress so that it does not survive the clear.
            dataGridView.EndEdit();

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int c = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Column 0 keeps the row labels. Every other cell loses its value and verdict
                    // Tag, and its colour is reset.
                    if (c != 0)
                    {
                        cell.Value = "";
                        cell.Tag = null;
                        cell.Style.ForeColor = Color.Black;
                    }
                    c++;
                }
            }
        }

        public void CheckLicense()
        {
            if (!Licence.SupportAssistantGB9706_225_2021_premium)
            {
                // Without premium the amplitude is forced to the designer default of 0.25, and
                // EnableUI then disables both numeric inputs.
                numAmp.Value = 0.25M;
            }

            EnableUI(true);
        }
        #endregion

        private bool CalculateVerdict(DataGridViewCell cell)
        {
            // The passed cell may be in either row. The judged value is always row 1 of its
            // column, and the reference is row 0 of that column.
            DataGridViewCell cellResult = dataGridView.Rows[1].Cells[cell.ColumnIndex];

            if (cellResult.Value == null || cellResult.Value.ToString() == "")
            {
                cellResult.Tag = null;
                cellResult.Style.ForeColor = Color.Black;
                return false;
            }

            // A null input cell marks a non-empty result as passed in black without comparing it.
            if (cell.Value == null)
            {
                if (cellResult.Value.ToString() != "")
                {
                    cellResult.Tag = 1;
                    cellResult.Style.ForeColor = Color.Black;
                }
                return false;
            }

            if (cell.Value.ToString() == "")
                return false;

            DataGridViewCell cellCommand = dataGridView.Rows[0].Cells[cell.ColumnIndex];
            if (cellCommand == null)
                return false;
            // Without a reference value the result keeps whatever Tag and colour it already had.
            if (cellCommand.Value == null || cellCommand.Value.ToString() == "")
                return false;

            // Example: a reference of 10 gives 7 to 11, so a result of 10.5 stays black with Tag 1
            // and a result of 12 turns red with Tag 0. Both values are parsed with the current
            // culture.
            double commandValue = double.Parse(cellCommand.Value.ToString());
            double largerRange = commandValue * (1.0 - PASS_RANGE_LOWER);
            double smallerRange = commandValue * (1.0 + PASS_RANGE_UPPER);

            double resultValue = double.Parse(cellResult.Value.ToString());
            bool pass = largerRange <= resultValue && resultValue <= smallerRange;
            cellResult.Style.ForeColor = pass ? Color.Black : Color.Red;
            cellResult.Tag = pass ? 1 : 0;

            return pass;
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 holds read-only labels, so entering it moves the selection to column 1 of
            // the same row. BeginInvoke defers the move until the CellEnter handling finishes,
            // because DataGridView rejects setting CurrentCell from inside this event as a
            // reentrant call.
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {
                this.BeginInvoke(new Action(
                    () => dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1]
                ));
            }
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
                return;

            // Editing a row-0 cell re-judges the row-1 value below it, and editing a row-1 cell
            // re-judges that cell itself.
            CalculateVerdict(dataGridView.CurrentCell);
        }

        private void onAmpValueChanged(object sender, EventArgs e)
        {
        }
    }
}
