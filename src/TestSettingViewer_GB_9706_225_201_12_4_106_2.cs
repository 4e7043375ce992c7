/*
 * Shows a nine-row by nine-column table of measured values, one column per output-lead setting,
 * checks each entry against a limit derived from the amplitude input, and saves or restores the
 * table and the frequency/amplitude settings as XML. The constructor builds the rows, greys out
 * unused cells and tags each data column with an encoded lead code. The selected column drives
 * TestLeadText, OutputLeadText and GetOutputLeads. Edits and loads both pass through
 * CalculateVerdict, which colours a cell and stores its pass/fail flag in the cell's Tag for
 * SaveTestResult to write out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_225_201_12_4_106_2 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// A value passes when it is at most this fraction of the amplitude, e.g. 2.5 mV amplitude
        /// gives a 0.5 limit.
        /// </summary>
        const double PASS_RANGE = 0.2; //can be fine tuned here.

        /// <summary>
        /// Column tags for columns 1 to 9: two-digit codes pack two indexes into outputLeadTexts
        /// (tens and units), single digits name one lead.
        /// </summary>
        int[] outputLeads = { 32, 30, 31, 3, 4, 5, 6, 7, 8 };
        string[] outputLeadTexts = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };

        /// <summary>
        /// Rows must exist before SetNotUseCell runs, since it walks RowCount; column 0 is skipped
        /// when tagging, so outputLeads needs one entry per data column.
        /// </summary>
        public TestSettingViewer_GB_9706_225_201_12_4_106_2()
        {
            InitializeComponent();
            //build table
            dataGridView.Rows.Add(new object[] { "I" });
            dataGridView.Rows.Add(new object[] { "III" });
            dataGridView.Rows.Add(new object[] { "II" });
            dataGridView.Rows.Add(new object[] { "V1" });
            dataGridView.Rows.Add(new object[] { "V2" });
            dataGridView.Rows.Add(new object[] { "V3" });
            dataGridView.Rows.Add(new object[] { "V4" });
            dataGridView.Rows.Add(new object[] { "V5" });
            dataGridView.Rows.Add(new object[] { "V6" });
            SetNotUseCell();
            for (int i = 1; i < dataGridView.ColumnCount; i++)
            {
                dataGridView.Columns[i].Tag = outputLeads[i - 1];
            }

            EnableUI(true);
        }

        /// <summary>
        /// Sizes the control to fit the parameter panel, header and every row with no scrolling,
        /// plus 2 pixels.
        /// </summary>
        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }
            Height = panelParameter.Height + height + 2;
        }

        //General Properties
        public double Frequency
        {
            get { return (double)numFreq.Value; }
        }

        public double Amplitude
        {
            get { return (double)numAmp.Value; }
        }

        /// <summary>
        /// Describes the leads under test for the selected column, taken from the row label or
        /// built as a list.
        /// </summary>
        public string TestLeadText
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return "";
                }

                // Column c maps to row c-1, so columns 1 to 3 give "I", "III" and "II".
                int index = dataGridView.CurrentCell.ColumnIndex - 1;
                string result = dataGridView.Rows[index].Cells[0].Value.ToString();
                // For columns 4 to 9 the list is every limb lead plus all chest leads except the
                // column's own, e.g. column 4 gives "I, II, III, V2, V3, V4, V5, V6".
                if (index >= 3)// CMRR
                {
                    result = "I, II, III";
                    for (int i = 3; i <= 8; i++)
                    {
                        if (index != i)
                        {
                            result += ", ";
                            result += outputLeadTexts[i];
                        }
                    }
                }
                return result;
            }
        }

        public string OutputLeadText
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return "";
                }
                return dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].HeaderText;
            }
        }

        /// <summary>
        /// The two numeric inputs also need the premium licence flag; the grid depends only on
        /// enable.
        /// </summary>
        public void EnableUI(bool enable)
        {
            numAmp.Enabled = enable && Licence.SupportAssistantGB9706_225_2021_premium;
            numFreq.Enabled = enable && Licence.SupportAssistantGB9706_225_2021_premium;
            dataGridView.Enabled = enable;
        }

        //verify input value
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Delegates checking of the typed text to the shared helper before the edit is
            // committed.
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }
        
        /// <summary>
        /// Decodes the selected column's tag into two lead names and returns false, leaving both as
        /// "off", when no cell is current.
        /// </summary>
        public bool GetOutputLeads(out string lead1, out string lead2)
        {
            lead1 = "off";
            lead2 = "off";

            int oLead1 = -1;
            int oLead2 = -1;

            if (dataGridView.CurrentCell == null)
            {
                return false; //no proper column has been selected yet.
            }

            int index = (int)dataGridView.Columns[dataGridView.CurrentCell.ColumnIndex].Tag;

            // E.g. tag 32 gives units 2 ("LL") as lead1 and tens 3 ("V1") as lead2.
            if (index > 8)
            {
                oLead1 = index % 10;
                oLead2 = index / 10;

                lead2 = outputLeadTexts[oLead2];
            }
            else
            {
                // A single-digit tag such as 3 puts the same lead ("V1") on both outputs.
                oLead1 = index;
                lead2 = outputLeadTexts[oLead1];
            }
            lead1 = outputLeadTexts[oLead1];
            
            return true;
        }

        //Loading and Saving
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Builds controller node > TestResult > Settings, Columns and Results, and attaches it
            // to xmlRoot only once complete.
            XmlElement controllerNode = controller.CreateTestResultNode(xmlDoc);
            XmlElement testNode = xmlDoc.CreateElement("TestResult");
            controllerNode.AppendChild(testNode);

            var dicSettings = new Dictionary<string, string>
            {
                {"frequency", Frequency.ToString()},
                {"amplitude", Amplitude.ToString()}
            };

            testNode.AppendChild(controller.CreateSettingsNode(xmlDoc, dicSettings));

            XmlElement columnsNode = xmlDoc.CreateElement("Columns");
            for (int c = 0; c < dataGridView.ColumnCount; c++)
            {
                XmlElement elem = xmlDoc.CreateElement("Column");
                elem.SetAttribute("name", dataGridView.Columns[c].HeaderText);
                columnsNode.AppendChild(elem);
            }
            testNode.AppendChild(columnsNode);

            // Commits any cell still being edited so its typed text is included.
            dataGridView.EndEdit();
            XmlElement resultsNode = xmlDoc.CreateElement("Results");
            for (int r = 0; r < dataGridView.RowCount; r++)
            {
                XmlElement elem = xmlDoc.CreateElement("Result");
                elem.SetAttribute("name", dataGridView.Rows[r].Cells[0].Value.ToString());
                for (int c = 1; c < dataGridView.ColumnCount; c++)
                {
                    DataGridViewCell cell = dataGridView.Rows[r].Cells[c];
                    // Greyed cells are written as "--", which LoadTestResult uses to skip them.
                    if (cell.ReadOnly)
                    {
                        elem.SetAttribute("index" + c, "--");
                        continue;
                    }
                    // Empty cells write no attribute; a verdict is written only when
                    // CalculateVerdict has set the Tag.
                    if (cell.Value != null)
                    {
                        elem.SetAttribute("index" + c, cell.Value.ToString());
                        if (cell.Tag != null)
                        {
                            elem.SetAttribute("verdict" + c, (int)cell.Tag == 1 ? "True" : "Fail");
                        }
                    }
                }
                resultsNode.AppendChild(elem);
            }
            testNode.AppendChild(resultsNode);

            xmlRoot.AppendChild(controllerNode);
            return true;
        }

        /// <summary>
        /// Restores settings first so the verdicts recomputed for loaded cells use the restored
        /// amplitude.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            //Settings
            if (Licence.SupportAssistantGB9706_225_2021_premium)
            {
                // Without the premium flag the saved frequency and amplitude are ignored and the
                // controls keep their current values.
                XmlNode freqNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"frequency\"]");
                if (freqNode != null)
                {
                    // Both an unparsable number and a value outside the control's Minimum/Maximum
                    // throw; either way the control keeps its previous value.
                    try
                    {
                        numFreq.Value = decimal.Parse(freqNode.InnerText);
                    }
                    catch (Exception) { }
                }

                XmlNode ampNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
                if (ampNode != null)
                {
                    try
                    {
                        numAmp.Value = decimal.Parse(ampNode.InnerText);
                    }
                    catch (Exception) { }
                }
            }
            //Test Result
            XmlNodeList results = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (results == null)
            {
                return true;
            }
            // Results are matched to rows by position, not by their name attribute.
            int row = 0;
            foreach (XmlElement elem in results)
            {
                for (int c = 1; c < dataGridView.ColumnCount; c++)
                {
                    DataGridViewCell cell = dataGridView.Rows[row].Cells[c];
                    // An absent attribute reads as "", which is stored and then gets no verdict
                    // from CalculateVerdict.
                    if (elem.GetAttribute("index" + c) == "--")
                    {
                        continue;
                    }
                    cell.Value = elem.GetAttribute("index" + c);
                    CalculateVerdict(cell);
                }
                ++row;
            }
            return true;
        }

        //clear all entries.
        public void ClearAll()
        {
            // Column 0 keeps its lead labels.
            dataGridView.ClearTestResultTable1();
        }

        /// <summary>
        /// Without the premium flag, resets the inputs to 2.5 mV and 30 Hz, the same values the
        /// designer sets.
        /// </summary>
        public void CheckLicense()
        {
            if (!Licence.SupportAssistantGB9706_225_2021_premium)
            {
                numAmp.Value = 2.5M;
                numFreq.Value = 30;
            }
            EnableUI(true);
        }

        //Internal method
        private void SetNotUseCell()
        {
            // Makes each grid cell read-only and grey where no measurement applies.
            for (int x = 0; x < dataGridView.ColumnCount; x++)
            {
                for (int y = 0; y < dataGridView.RowCount; y++)
                {
                    DataGridViewCell cell = dataGridView.Rows[y].Cells[x];

                    // Columns 1 to 3 keep only rows 0 to 2 respectively editable; columns 4 to 9
                    // grey out just the row of their own chest lead (row x-1).
                    if ((y != 0 && x == 1)
                        || (y != 1 && x == 2)
                        || (y != 2 && x == 3)
                        || (y == 3 && x == 4)
                        || (y == 4 && x == 5)
                        || (y == 5 && x == 6)
                        || (y == 6 && x == 7)
                        || (y == 7 && x == 8)
                        || (y == 8 && x == 9))
                    {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = Color.LightGray;
                        cell.Style.SelectionBackColor = Color.LightGray;
                        cell.Style.SelectionForeColor = cell.Style.ForeColor;
                    }
                }
            }
            // Starts on column 1, row 0, the only editable cell in that column.
            dataGridView.CurrentCell = dataGridView.Rows[0].Cells[1];
        }

        /// <summary>
        /// Returns false for null or empty cells without touching their colour or Tag; otherwise
        /// compares against the current Amplitude at the time of the call.
        /// </summary>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.Value == null)
            {
                return false;
            }

            if (cell.Value.ToString() == "") //it means "N/A".
            {
                return false; //if "N/A", return false.
            }

            // E.g. Amplitude 2.5 and value 0.6: 0.6 > 0.5, so the cell turns red and Tag becomes
            // 0.
            bool pass = double.Parse(cell.Value.ToString()) <= Amplitude * PASS_RANGE;

            if (cell != null)
            {
                cell.Style.ForeColor = pass ? Color.Black : Color.Red;
                cell.Tag = pass ? 1 : 0;
            }
            return pass;
        }

        /// <summary>
        /// Keeps the cursor on an editable data cell by moving it away from the label column or a
        /// greyed cell.
        /// </summary>
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {
                // Setting CurrentCell directly inside CellEnter is a reentrant call the grid
                // rejects, so the move is posted to run after the event.
                BeginInvoke(new Action(() =>
                {
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }
            // Jumps to the first editable row in the same column.
            if (dataGridView.CurrentCell.ReadOnly)
            {
                BeginInvoke(new Action(() =>
                {
                    for (int row = 0; row < dataGridView.RowCount; row++)
                    {
                        if (!dataGridView[e.ColumnIndex, row].ReadOnly)
                        {
                            dataGridView.CurrentCell = dataGridView[e.ColumnIndex, row];
                            return;
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// Re-evaluates the cell that was just edited so its colour and Tag follow the new value.
        /// </summary>
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            CalculateVerdict(dataGridView.CurrentCell);
        }

        private void onAmpValueChanged(object sender, EventArgs e)
        {

        }
    }
}
