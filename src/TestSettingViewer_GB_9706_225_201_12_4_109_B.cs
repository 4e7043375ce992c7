/*
 * Shows a grid with two check rows, pacing pulse amplitude and baseline drift, across nine lead
 * columns, along with an amplitude setting. Once a cell edit ends, CalculateVerdict colours that
 * cell and stores 1 or 0 in its Tag. SaveTestResult writes each value and its verdict as indexN
 * and verdictN attributes, and LoadTestResult restores the values and recomputes the verdicts. The
 * current cell decides which lead pair OuputLead and MeasureLead return and which check text
 * TestString returns. numAmp can only be enabled when the premium licence flag is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_225_201_12_4_109_B : UserControl, ITestSettingViewer
    {
        #region NestedTypes
        #endregion

        #region Memeber Fields
        /// <summary>
        /// Both arrays are indexed by grid column minus 1; for example, column 1, R(RA), gives
        /// output lead RA and measure lead II. Their nine entries match the nine data columns.
        /// </summary>
        string[] outputLead = new string[] { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        string[] measureLead = new string[] { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };
        #endregion

        //Constructor.
        public TestSettingViewer_GB_9706_225_201_12_4_109_B()
        {
            InitializeComponent();
            dataGridView.Rows.Add("起搏脉冲振幅");
            dataGridView.Rows.Add("基线偏移");
            // Runs EnableUI here so numAmp starts enabled or disabled according to the licence
            // flag.
            EnableUI(true);
        }

        #region ITestSettingViewer
        /// <summary>
        /// Recalculate the layout and geometry for the view.
        /// </summary>
        public void RecalculateLayout()
        {
            // For example, a 34 panel, 25 headers and two rows of 24 sum to 107, so Height becomes
            // 109.
            int gridHeight = panelSetting.Height + dataGridView.ColumnHeadersHeight;
            foreach(DataGridViewRow row in dataGridView.Rows)
                gridHeight += row.Height;
            Height = gridHeight + 2;
        }

        /// <summary>
        /// Change the control enable state.
        /// </summary>
        /// <param name="enable"></param>
        public void EnableUI(bool enable)
        {
            dataGridView.Enabled = enable;
            // The grid follows only the enable flag, but numAmp also needs the premium flag.
            numAmp.Enabled = enable && Licence.SupportAssistantGB9706_225_2021_premium;
        }

        /// <summary>
        /// Amplitude to test.
        /// </summary>
        public double Amplitude
        {
            get
            {
                // Converts the decimal to double through its text form; for example, 2.00 becomes
                // "2.00" and then 2.0.
                return double.Parse(numAmp.Value.ToString());

            }
        }

        public string OuputLead
        {
            get
            {
                // Returns "" when there is no current cell or it is in label column 0; otherwise
                // column c uses index c-1, so column 4, C1(V1), gives "V1".
                if (dataGridView.CurrentCell == null || dataGridView.CurrentCell.ColumnIndex < 1)
                    return "";
                return outputLead[dataGridView.CurrentCell.ColumnIndex - 1];
            }
        }

        public string MeasureLead
        {
            get
            {
                if (dataGridView.CurrentCell == null || dataGridView.CurrentCell.ColumnIndex < 1)
                    return "";
                return measureLead[dataGridView.CurrentCell.ColumnIndex - 1];
            }
        }

        public string TestString
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                    return "";
                // Indexed by row, in the same order as the rows the constructor adds: the
                // amplitude check first, then baseline drift.
                string[] tests = new string[] { "起搏脉冲清晰可见并至少有 2 mm 幅度。", "在 10秒间期内基线偏移不会超过 ±10 mm。" };
                return tests[dataGridView.CurrentCell.RowIndex];
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement xmlTest = controller.CreateTestResultNode(xmlDoc);
            XmlElement xmlEle = xmlDoc.CreateElement("TestResult");
            xmlTest.AppendChild(xmlEle);

            Dictionary<string, string> settings = new Dictionary<string, string>();
            settings["amplitude"] = Amplitude.ToString();
            xmlEle.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));

            //Columns
            var xmlColumns = xmlDoc.CreateElement("Columns");
            for(int i = 0; i < dataGridView.ColumnCount; i ++)
            {
                var xmlCol = xmlDoc.CreateElement("Column");
                xmlCol.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                xmlColumns.AppendChild(xmlCol);
            }
            xmlEle.AppendChild(xmlColumns);

            // Commits pending typing before the cell values are read.
            dataGridView.EndEdit();
            var xmlResults = xmlDoc.CreateElement("Results");
            for (int r = 0; r < dataGridView.RowCount; r ++)
            {
                var xmlResult = xmlDoc.CreateElement("Result");
                xmlResult.SetAttribute("name", dataGridView.Rows[r].Cells[0].Value.ToString());
                // For each column c from 1 to 9, a non-empty value becomes index{c}, and
                // verdict{c} is written only if CalculateVerdict set a Tag. For example, row 0,
                // column 2 holding "1.5" writes index2="1.5" and verdict2="Fail".
                for (int c = 1; c < dataGridView.ColumnCount; c ++)
                {
                    var cell = dataGridView.Rows[r].Cells[c];
                    if(cell.Value != null)
                    {
                        xmlResult.SetAttribute("index" + c.ToString(), cell.Value.ToString());

                        if(cell.Tag != null)
                            xmlResult.SetAttribute("verdict" + c.ToString(), (int)cell.Tag == 1 ? "True" : "Fail");
                    }
                }      
                xmlResults.AppendChild(xmlResult);
            }
            xmlEle.AppendChild(xmlResults);

            xmlRoot.AppendChild(xmlTest);
            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The saved amplitude is applied only when the premium flag is off; with the flag on,
            // numAmp keeps its current value.
            if(!Licence.SupportAssistantGB9706_225_2021_premium)
            {
                var xmlSetting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
                if(xmlSetting != null)
                {
                    try
                    {
                        numAmp.Value = decimal.Parse(xmlSetting.InnerText);
                    }
                    catch (Exception) { }
                }
            }

            XmlNodeList xmlResults = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (xmlResults == null)
                return true;

            // Results fill rows in order. Each data column gets its index{c} attribute, or "" if
            // it is absent, and its verdict is then recomputed; saved verdict{c} attributes are
            // not read.
            int r = 0;
            foreach (XmlElement ele in xmlResults)
            {
                for(int c = 1; c < dataGridView.ColumnCount; c ++)
                {
                    var cell = dataGridView.Rows[r].Cells[c];
                    cell.Value = ele.GetAttribute("index" + c.ToString());
                    CalculateVerdict(cell);
                }
                r++;
            }
            return true;
        }

        public void ClearAll()
        {
            dataGridView.EndEdit();
            foreach(DataGridViewRow r in dataGridView.Rows)
            {
                // Skips the label column; setting "" makes CalculateVerdict clear the colour and
                // the Tag.
                int column = 0;
                foreach(DataGridViewCell c in r.Cells)
                {
                    if(column != 0)
                    {
                        c.Value = "";
                        CalculateVerdict(c);
                    }
                    column ++;
                }
            }
        }

        public void CheckLicense()
        {
            // Without the premium flag the amplitude goes back to 2, and EnableUI then applies the
            // flag to numAmp's enabled state.
            if (!Licence.SupportAssistantGB9706_225_2021_premium)
                numAmp.Value = 2;
            EnableUI(true);
        }
        #endregion

        #region Utility Methods
        /// <summary>
        /// Calculate verdict on the data cell.
        /// </summary>
        /// <param name="cell">The target cell.</param>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            // Empty cells get no verdict, and their colour and Tag are reset.
            if ((cell.Value == null) || (cell.Value.ToString() == ""))
            {
                cell.Style.ForeColor = Color.Empty;
                cell.Tag = null;
                return false;
            }
            // Row 0 passes when val >= 2 (1.9 fails, 2 passes); the other row passes when |val| <=
            // 10 (-10 passes, 10.5 fails). A pass gives black text and Tag 1, a fail red text and
            // Tag 0, and SaveTestResult turns the Tag into the verdict attribute.
            var val = double.Parse(cell.Value.ToString());

            bool bVal = false;
            if(cell.RowIndex == 0)
            {
                bVal = val >= 2;
            }
            else
            {
                bVal = Math.Abs(val) <= 10;
            }
            cell.Style.ForeColor = bVal ? Color.Black : Color.Red;
            cell.Tag = bVal ? 1 : 0;
            return bVal;
        }
        #endregion

        #region Callbacks
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Moves focus from the label column to the first data cell of the row, deferred with
            // BeginInvoke until the cell change completes.
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
                BeginInvoke(new Action(() => { dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1]; }));
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // After each edit ends, the edited cell's colour and Tag are recomputed so they match
            // the new value.
            if (dataGridView.CurrentCell == null)
                return;
            CalculateVerdict(dataGridView.CurrentCell);
        }
        #endregion
    }
}
