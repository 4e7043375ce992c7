/*
 * A WinForms settings control in which measured values are typed into one grid row, under the
 * header "垂直增益与扫描速度比例", with one cell per lead, for each of two test waveforms. Each value is
 * checked against a band of ±PASS_RANGE around AspectRatio, which is derived from the amplitude.
 * allData holds a table per waveform, but the grid shows only the selected one. Switching the
 * waveform radio button first stores the grid row into the old table, then loads the new table
 * into the grid. SaveTestResult and LoadTestResult write and read all tables plus the amplitude
 * and waveform settings as XML.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_227_201_12_1_101_16_aspect : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Half-width of the pass band as a fraction of AspectRatio, so 0.2 means ±20%.
        /// </summary>
        private double PASS_RANGE = 0.2;

        /// <summary>
        /// Member order matches OUTPUT_FUNCTION_TEXT and the outer index of allData. The Triangle
        /// and Sine names are what OutputFunction writes to the settings.
        /// </summary>
        private enum OutputFunctionType
        {
            Triangle,
            Sine,
            End
        }

        /// <summary>
        /// Must equal the radio buttons' Tag values, because switching and loading find the
        /// waveform by comparing Tag to these entries.
        /// </summary>
        private string[] OUTPUT_FUNCTION_TEXT = new string[] { "三角波", "正弦波" };
        private string[] LeadTexts = new string[] { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        private const double DEFUALT_AMP = 1; // mV

        /// <summary>
        /// Starts as Triangle, which matches the triangle radio button being checked in the
        /// designer.
        /// </summary>
        private OutputFunctionType currentOutputFunction;
        private OutputLead currentLead;
        /// <summary>
        /// Outer index is the waveform, inner index is the grid row. Each entry's Leads are indexed
        /// by grid column minus one.
        /// </summary>
        private List<List<DataGB227_106_aspect>> allData = new List<List<DataGB227_106_aspect>>();

        public EventHandler TestRun;

        private List<CheckBox> checkboxList;

        public TestSettingViewer_GB_9706_227_201_12_1_101_16_aspect()
        {
            InitializeComponent();

            checkboxList = new List<CheckBox>();

            // The data loop below sizes each table from RowCount, so this row must be added before
            // it runs. The text lands in column 0.
            dataGridView.Rows.Add("垂直增益与扫描速度比例");
            dataGridView.TabIndex = 0;

            // register event
            dataGridView.CellEnter += onDataGridViewCellEnter;
            dataGridView.CellEndEdit += onDataCellEndEdit;
            dataGridView.CellValidating += onDataGridViewCellValidating;
            // Puts the cursor on the first lead column rather than on the read-only header column.
            dataGridView.CurrentCell = dataGridView.Rows[0].Cells[1];

            // Init data
            for (var i = 0; i < OUTPUT_FUNCTION_TEXT.Length; i++)
            {
                List<DataGB227_106_aspect> group = new List<DataGB227_106_aspect>();
                for (int j = 0; j < dataGridView.RowCount; j++)
                {
                    // For example, 10 grid columns give 9 leads, one per column after the header.
                    DataGB227_106_aspect datas = new DataGB227_106_aspect(dataGridView.ColumnCount - 1);

                    group.Add(datas);
                }
                allData.Add(group);
            }

            EnableUI(true);
        }

        /// <summary>
        /// Fits the control to its content. A 25-pixel header and one 24-pixel row give 55 + 49 + 2
        /// = 106.
        /// </summary>
        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }
            this.Height = panelSignal.Height + height + 2;
        }

        public void EnableUI(bool enable)
        {
            // The amplitude can be edited only when the UI is enabled and the premium licence flag
            // is set.
            numAmplitude.Enabled = enable == true && Licence.SupportAssistantGB9706_227_2021_premium;
            panelSignal.Enabled = enable;
        }

        /// <summary>
        /// Writes the amplitude and waveform settings, then one TestResult element per waveform,
        /// titled from OutputFunctionTitle, holding column names and one Result per row.
        /// </summary>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement resultElement = controller.CreateTestResultNode(xmlDoc);
            XmlElement testResultParamElement = xmlDoc.CreateElement("TestResultParam");
            resultElement.AppendChild(testResultParamElement);

            Dictionary<string, string> setting = new Dictionary<string, string>()
            {
                { "amplitude", numAmplitude.Value.ToString() },
                { "outputFunction",  OutputFunction}
            };
            testResultParamElement.AppendChild(controller.CreateSettingsNode(xmlDoc, setting));

            for (int k = 0; k < OUTPUT_FUNCTION_TEXT.Length; k++)
            {
                XmlElement outputFunctionResult = xmlDoc.CreateElement("TestResult");
                outputFunctionResult.SetAttribute("title", OutputFunctionTitle[k]);
                resultElement.AppendChild(outputFunctionResult);

                XmlElement columns = xmlDoc.CreateElement("Columns");
                for (int i = 0; i < dataGridView.Columns.Count; ++i)
                {
                    XmlElement column = xmlDoc.CreateElement("Column");
                    column.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                    columns.AppendChild(column);
                }
                outputFunctionResult.AppendChild(columns);

                XmlElement results = xmlDoc.CreateElement("Results");
                for (int i = 0; i < allData[k].Count; i++)
                {
                    DataGB227_106_aspect data = allData[k][i];

                    XmlElement result = xmlDoc.CreateElement("Result");
                    // The row name is taken from the grid, so a table must not have more entries
                    // than the grid has rows.
                    result.SetAttribute("name", dataGridView.Rows[i].Cells[0].Value.ToString());

                    int colIndex = 1;

                    foreach (var lead in data.Leads)
                    {
                        // An empty attribute stands for 0, matching how LoadData and GetCellValue
                        // treat 0 as no value. The verdict attribute comes from the stored passed
                        // flag, which stays true for cells never judged.
                        result.SetAttribute("col" + colIndex.ToString(), lead.value == 0 ? "" : lead.value.ToString());
                        result.SetAttribute("verdict" + colIndex.ToString(), lead.passed ? "True" : "Fail");
                        colIndex++;
                    }

                    results.AppendChild(result);
                }

                outputFunctionResult.AppendChild(results);
            }

            xmlRoot.AppendChild(resultElement);

            return true;
        }

        /// <summary>
        /// Restores the settings first, so that verdicts computed while loading tables use the
        /// restored amplitude. Then replaces each waveform table found by its title and refreshes
        /// the grid.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // amp
            var node = xmlRoot.SelectSingleNode("./TestResultParam/Settings/Setting[@name=\"amplitude\"]");
            // Without the licence, the stored amplitude is ignored and the current one is kept.
            if (Licence.SupportAssistantGB9706_227_2021_premium)
            {
                if (node != null)
                {
                    try
                    {
                        numAmplitude.Value = decimal.Parse(node.InnerText);
                    }
                    catch (Exception)
                    {
                        //ignore
                    }
                }
            }

            // output function
            node = xmlRoot.SelectSingleNode("./TestResultParam/Settings/Setting[@name=\"outputFunction\"]");
            if (node != null)
            {
                try
                {
                    for (int i = 0; i < OUTPUT_FUNCTION_TEXT.Length; i++)
                    {
                        var outputFunction = OUTPUT_FUNCTION_TEXT[i];
                        // Accepts either the display text or the enum name, and the enum name is
                        // what SaveTestResult writes through OutputFunction.
                        if (outputFunction.Equals(node.InnerText) || ((OutputFunctionType)i).ToString().Equals(node.InnerText))
                        {
                            // Setting Checked raises onOutputFunctionCheckedChanged, which may
                            // store or load grid data before currentOutputFunction is set below.
                            radioBtnSine.Checked = radioBtnSine.Tag.ToString().Equals(outputFunction);
                            radioBtnTriangle.Checked = radioBtnTriangle.Tag.ToString().Equals(outputFunction);
                            currentOutputFunction = (OutputFunctionType)i;
                            break;
                        }
                    }
                }
                catch (Exception)
                {
                    //ignore
                }
            }

            for (int k = 0; k < allData.Count; k++)
            {
                var query = string.Format("./TestResult[@title=\"{0}\"]/Results/Result", OutputFunctionTitle[k]);
                var results = xmlRoot.SelectNodes(query);
                // A waveform with no saved results keeps its current table.
                if (results == null || results.Count == 0)
                    continue;

                var resultData = new List<DataGB227_106_aspect>();

                foreach (XmlElement result in results)
                {
                    var data = new DataGB227_106_aspect(dataGridView.ColumnCount - 1);

                    data.Name = result.GetAttribute("name");
                    for (int i = 0; i < data.Leads.Length; i++)
                    {
                        // Verdict attributes are not read. LoadData recomputes them from the
                        // values and the current amplitude.
                        var s = result.GetAttribute("col" + (i + 1).ToString());
                        if (s.Length != 0)
                            data.Leads[i].value = double.Parse(s);
                    }
                    resultData.Add(data);
                }

                allData[k] = resultData;
                // This writes table k into the grid so its verdicts are calculated, which leaves
                // the grid showing the last table loaded.
                LoadData(k);
            }

            // Shows the selected waveform again after the loop has overwritten the grid.
            LoadData((int)currentOutputFunction);

            return true;
        }

        /// <summary>
        /// Empties every lead cell in the grid and resets all stored tables to value 0 and passed
        /// true.
        /// </summary>
        public void ClearAll()
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (row.Cells == null) break;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.ColumnIndex != 0)
                    {
                        cell.Style.ForeColor = Color.Black;
                        // Tag 1 is the same marker CalculateVerdict sets on a pass.
                        cell.Tag = 1;
                        cell.Value = "";
                    }
                }
            }

            for (var i = 0; i < allData.Count; i++)
            {
                List<DataGB227_106_aspect> group = allData[i];
                for (var j = 0; j < group.Count; j++)
                {
                    group[j].Clear();
                }
            }
        }

        /// <summary>
        /// An unlicensed amplitude is forced to 1. If that changes the value, onAmpValueChanged
        /// rejudges all entries.
        /// </summary>
        public void CheckLicense()
        {
            if (!Licence.SupportAssistantGB9706_227_2021_premium)
            {
                numAmplitude.Value = 1;
            }
            EnableUI(true);
        }

        /// <summary>
        /// Used as the title attribute both when saving and when loading, so an override changes
        /// both sides alike.
        /// </summary>
        protected virtual string[] OutputFunctionTitle
        {
            get
            {
                return OUTPUT_FUNCTION_TEXT;
            }
        }

        public double Amplitude
        {
            get
            {
                return (double)numAmplitude.Value;
            }
        }

        public OutputLead OutputLead
        {
            get 
            {
                return currentLead;
            }
        }

        public double AspectRatio
        {
            get
            {
                // The expected value is amplitude × 10 / 25, so an amplitude of 1 gives 0.4 and
                // 2.5 gives 1.0.
                return Amplitude * 10 / 25;
            }
        }

        public string LeadText
        {
            get
            {
                if (currentLead == OutputLead.RA) return "II";
                else if (currentLead == OutputLead.LA) return "I";
                else if (currentLead == OutputLead.LL) return "III";

                return this.LeadTexts[(int)currentLead];
            }
        }

        public string OutputFunction
        {
            get
            {
                // Returns enum names rather than display text, and LoadTestResult accepts these.
                return this.radioBtnSine.Checked ? "Sine" : "Triangle";
            }
        }

        #region private method
        /// <summary>
        /// Each checkbox Tag holds a row index. An unchecked box makes that row read-only and grey,
        /// and matching the selection colours hides the highlight.
        /// </summary>
        private void SetNotUseCell()
        {
            foreach (var cb in checkboxList)
            {
                var index = int.Parse(cb.Tag.ToString());

                foreach (DataGridViewCell cell in dataGridView.Rows[index].Cells)
                {
                    if (cb.Checked == false)
                    {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = Color.LightGray;
                        cell.Style.SelectionBackColor = Color.LightGray;
                        cell.Style.SelectionForeColor = cell.Style.ForeColor;
                    }
                    else
                    {
                        cell.ReadOnly = false;
                        cell.Style.BackColor = Color.White;
                        cell.Style.SelectionBackColor = SystemColors.Highlight;
                        cell.Style.SelectionForeColor = SystemColors.HighlightText;
                    }
                }
            }
        }

        /// <summary>
        /// Null or empty gives 0, so 0 means "no value" throughout. A typed 0 is therefore saved
        /// and shown as blank.
        /// </summary>
        private double GetCellValue(int rowIndex, int colIndex)
        {
            var value = dataGridView.Rows[rowIndex].Cells[colIndex].Value;
            if (value == null || value.ToString().Equals(""))
                return 0;
            return double.Parse(value.ToString());
        }

        /// <summary>
        /// Writes one waveform table into the grid, leaving 0 as blank, and judges each cell. Blank
        /// cells are skipped by CalculateVerdict, so their passed flags stay as they are.
        /// </summary>
        private void LoadData(int runType)
        {
            foreach (DataGridViewRow dgvrow in dataGridView.Rows)
            {
                for (var col = 1; col < dgvrow.Cells.Count; col++)
                {
                    var value = allData[runType][dgvrow.Index].Leads[col - 1].value;
                    dgvrow.Cells[col].Value = value == 0 ? "" : value.ToString();
                    CalculateVerdict(runType, dgvrow.Cells[col]);
                }
            }
        }

        /// <summary>
        /// Judges only the current cell, then copies the whole current row from the grid into the
        /// given table.
        /// </summary>
        private void UpdateData(int runType)
        {
            CalculateVerdict((int)currentOutputFunction, dataGridView.CurrentCell);

            int col = 0;
            foreach (var lead in allData[runType][dataGridView.CurrentCell.RowIndex].Leads) {
                lead.value = GetCellValue(dataGridView.CurrentCell.RowIndex, col + 1);
                col++;
            }
        }

        private bool CalculateVerdict(int tableIndex, DataGridViewCell cell)
        {
            // Blank or header cells are not judged and leave the stored passed flag unchanged.
            if (cell == null || cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "") return false;

            double value = double.Parse(cell.Value.ToString());
            bool pass = IsInPassBand(value);
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            // Tag 1 marks a pass and 0 a fail, alongside the red text used for failures.
            cell.Tag = pass ? 1 : 0;
            // passed receives the pass flag, and SaveTestResult writes it as "True" or "Fail".
            allData[tableIndex][cell.RowIndex].Leads[cell.ColumnIndex-1].passed = pass;

            return pass;
        }

        /// <summary>
        /// With amplitude 1, AspectRatio is 0.4 and the deviation is 0.08, so values from 0.32 to
        /// 0.48 pass. At amplitude 0 the band is [0, 0], so any nonzero entry fails.
        /// </summary>
        private bool IsInPassBand(double value)
        {
            double deviationValue = AspectRatio * PASS_RANGE;
            return value >= AspectRatio - deviationValue && value <= AspectRatio + deviationValue;
        }
        #endregion

        #region Event
        /// <summary>
        /// Column 1 maps to lead 0, so the lead follows the cell the user enters.
        /// </summary>
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
            // record current column
            this.currentLead = (OutputLead)(e.ColumnIndex - 1);
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Nothing is copied while there is no current cell.
            if (dataGridView.CurrentCell == null) return;

            // Copies the edited row into the table of the waveform shown in the grid.
            UpdateData((int)currentOutputFunction);
        }

        private void onTestClick(object sender, EventArgs e)
        {
            // Raises TestRun with this control as sender and no event data.
            TestRun.Invoke(this, null);
        }

        private void onCheckedChanged(object sender, EventArgs e)
        {
            SetNotUseCell();
        }

        private void onOutputFunctionCheckedChanged(object sender, EventArgs e)
        {
            // A waveform switch raises this event twice: once for the button losing its check and
            // once for the button gaining it.
            RadioButton rbn = sender as RadioButton;
            if (rbn != null)
            {
                // Save last one
                if (!rbn.Checked && OUTPUT_FUNCTION_TEXT[(int)currentOutputFunction] == rbn.Tag.ToString()) // radio button change
                {
                    // This stores the grid only if it runs before the new button's event changes
                    // currentOutputFunction. Otherwise the old table would not match the button's
                    // Tag.
                    UpdateData((int)currentOutputFunction);
                }
                else if (rbn.Checked) // New one
                {
                    for (int i = 0; i < OUTPUT_FUNCTION_TEXT.Length; i++)
                    {
                        if (OUTPUT_FUNCTION_TEXT[i].Equals(rbn.Tag.ToString()))
                        {
                            currentOutputFunction = (OutputFunctionType)i;
                            break;
                        }
                    }

                    // Replaces the grid with the newly selected table and judges it.
                    LoadData((int)currentOutputFunction);
                }
            }
        }

        private void onAmpValueChanged(object sender, EventArgs e)
        {
            // recalculate
            for (int i = 1; i < dataGridView.ColumnCount; i++)
            {
                // The grid indexer takes column first, then row. The table on screen is
                // rechecked through the grid; the other waveform's stored flags are rechecked below.
                for (int j = 0; j < dataGridView.RowCount; j++)
                {
                    // Also writes the new passed flags into the current waveform's table through
                    // CalculateVerdict.
                    CalculateVerdict((int)currentOutputFunction, dataGridView[i, j]);
                }
            }

            // Tables not on screen are rejudged from their stored values, so all verdicts follow
            // the new amplitude.
            for (int k = 0; k < allData.Count; k++)
            {
                if (k == (int)currentOutputFunction) continue;
                foreach (var row in allData[k])
                {
                    foreach (var lead in row.Leads)
                    {
                        // Stored zeros mean no value, so their passed flag is left alone.
                        if (lead.value == 0) continue;
                        lead.passed = IsInPassBand(lead.value);
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
