/*
 * Shows nine editable grids, one per output lead, each backed by a Table227_101_1_sine built in
 * the constructor with the same index as its lead. The selected tab sets currentLead, and the
 * cell-enter, end-edit and pass-limit logic all act on the table at that index. The amplitude
 * spinner value is passed into every table and saved as a setting. Save and load write and read
 * one titled Results element per lead. UIEnable blocks tab switching when false, and each tab's
 * text is painted in the colour its table reports.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_227_201_12_1_101_1_sine : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Loops, tableData, LeadTexts and the Lead array are all indexed by (int)currentLead, so
        /// this count and the grid order below must follow the OutputLead numbering.
        /// </summary>
        private const int TABLE_LEN = 9;

        /// <summary>
        /// Set only when the selected tab changes; until then it keeps the enum's default value.
        /// </summary>
        private OutputLead currentLead;
        private List<DataGridView> datatGridViewList;
        private Table227_101_1_sine[] tableData;
        /// <summary>
        /// Refreshed when a cell outside column 0 is entered, from the current lead's table for
        /// that row.
        /// </summary>
        private double currentPassMin;
        private double currentPassMax;
        /// <summary>
        /// When false, the tab Selecting handler cancels every lead switch.
        /// </summary>
        private bool UIEnable;

        private string[] LeadTexts = new string[] { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };

        public OutputLead OutputLead
        {
            get { return currentLead; }
        }

        public string TestLead
        {
            get
            {
                if (currentLead == OutputLead.RA)
                {
                    return "II";
                }
                if (currentLead == OutputLead.LA)
                {
                    return "I";
                }
                if (currentLead == OutputLead.LL)
                {
                    return "III";
                }
                return LeadTexts[(int)currentLead];
            }
        }

        public double PassMin
        {
            get { return currentPassMin; }
        }

        public double PassMax
        {
            get { return currentPassMax; }
        }

        public string Lead
        {
            get
            {
                // A lead value outside 0–8 throws IndexOutOfRangeException.
                return (new string[] { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" })[(int)currentLead];
            }
        }

        /// <summary>
        /// The designer limits this to −40…40 with two decimals, starting at 2.
        /// </summary>
        public double Amplitude
        {
            get { return (double)numAmplitude.Value; }
        }

        public TestSettingViewer_GB_9706_227_201_12_1_101_1_sine()
        {
            InitializeComponent();

            // The tab tags carry the lead, so the selection and drawing handlers map a tab to its
            // table without relying on tab order.
            tabPageRA.Tag = OutputLead.RA;
            tabPageLA.Tag = OutputLead.LA;
            tabPageLL.Tag = OutputLead.LL;
            tabPageV1.Tag = OutputLead.V1;
            tabPageV2.Tag = OutputLead.V2;
            tabPageV3.Tag = OutputLead.V3;
            tabPageV4.Tag = OutputLead.V4;
            tabPageV5.Tag = OutputLead.V5;
            tabPageV6.Tag = OutputLead.V6;
            tabControlLead.Selecting += new TabControlCancelEventHandler(onTabControlLeadSelecting);

            datatGridViewList = new List<DataGridView>();
            datatGridViewList.Add(dataGridViewRA);
            datatGridViewList.Add(dataGridViewLA);
            datatGridViewList.Add(dataGridViewLL);
            datatGridViewList.Add(dataGridViewV1);
            datatGridViewList.Add(dataGridViewV2);
            datatGridViewList.Add(dataGridViewV3);
            datatGridViewList.Add(dataGridViewV4);
            datatGridViewList.Add(dataGridViewV5);
            datatGridViewList.Add(dataGridViewV6);

            tableData = new Table227_101_1_sine[TABLE_LEN];
            for (int index = 0; index < TABLE_LEN; index++)
            {
                // Every table starts with the spinner's initial value (2).
                tableData[index] = new Table227_101_1_sine((OutputLead)index, datatGridViewList[index], (double)numAmplitude.Value);
                // Must run before CurrentCell is set below, which needs at least one row with two
                // cells.
                tableData[index].InitTable(true);
                // The grid tag keeps its table index.
                datatGridViewList[index].Tag = index;
                datatGridViewList[index].CellEnter += new DataGridViewCellEventHandler(onDataGridViewCellEnter);
                datatGridViewList[index].CellEndEdit += new DataGridViewCellEventHandler(onDataCellEndEdit);
                datatGridViewList[index].CellValidating += new DataGridViewCellValidatingEventHandler(onDataGridViewCellValidating);
                // Starts each grid in column 1, because column 0 is never left as the current cell
                // (see onDataGridViewCellEnter).
                datatGridViewList[index].CurrentCell = datatGridViewList[index].Rows[0].Cells[1];
                foreach (DataGridViewColumn column in datatGridViewList[index].Columns)
                {
                    // Prevents sorting, so a grid row index keeps matching the table row passed to
                    // GetPassMin and GetPassMax.
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }

            // DrawItem is raised for the tabs only in an owner-draw mode.
            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlLead.DrawItem += new DrawItemEventHandler(onTabControlLeadDrawItem);

            EnableUI(true);
        }

        /// <summary>
        /// Sets the height from the RA grid alone: header plus all row heights, then panel height,
        /// 2, tab strip offset and bottom margin. For example, a 25-pixel header and five 24-pixel
        /// rows give 145; adding the 33-pixel panel and 2 gives 180 before the tab offset.
        /// </summary>
        public void RecalculateLayout()
        {
            int gridHeight = dataGridViewRA.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridViewRA.Rows)
            {
                gridHeight += row.Height;
            }
            this.Height = panelSignal.Height + gridHeight + 2 + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom;
        }

        public void EnableUI(bool enable)
        {
            UIEnable = enable;
            // The spinner stays disabled without the premium licence, even when the UI is enabled.
            numAmplitude.Enabled = enable && Licence.SupportAssistantGB9706_227_2021_premium;
        }

        /// <summary>
        /// Writes one Results element per lead, titled with the lead text. Each holds a Header
        /// element with header0, header1, … attributes and one Data element per row with name,
        /// value and verdict.
        /// </summary>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement resultNode = controller.CreateTestResultNode(xmlDoc);
            XmlElement testResult = xmlDoc.CreateElement("TestResult");
            resultNode.AppendChild(testResult);

            // The amplitude is stored as the spinner's decimal text, which the load path reads
            // back.
            Dictionary<string, string> settings = new Dictionary<string, string>() { { "amplitude", numAmplitude.Value.ToString() } };
            testResult.AppendChild(controller.CreateSettingsNode(xmlDoc, settings));

            for (int tableIndex = 0; tableIndex < tableData.Length; tableIndex++)
            {
                XmlElement results = xmlDoc.CreateElement("Results");
                results.SetAttribute("title", "导联: " + LeadTexts[tableIndex]);
                string[] headers = tableData[tableIndex].ColHeaderText;
                XmlElement element = xmlDoc.CreateElement("Header");
                IList<ColData227_101_1_sine> allData;
                for (int headerIndex = 0; headerIndex < headers.Length; headerIndex++)
                {
                    element.SetAttribute("header" + headerIndex.ToString(), headers[headerIndex]);
                    results.AppendChild(element);
                }
                testResult.AppendChild(results);

                allData = tableData[tableIndex].AllData;
                for (int row = 0; row < allData.Count; row++)
                {
                    element = xmlDoc.CreateElement("Data");
                    element.SetAttribute("name", allData[row].Name);
                    // A value of zero is written as an empty string, and LoadTestResult turns an
                    // empty string back into 0.
                    element.SetAttribute("index1", allData[row].Amplitude_mm.value == 0d ? "" : allData[row].Amplitude_mm.value.ToString());
                    // The verdict is written as "True" or "Fail". Loading does not read it back.
                    element.SetAttribute("verdict1", allData[row].Amplitude_mm.passed ? "True" : "Fail");
                    results.AppendChild(element);
                }
                testResult.AppendChild(results);
            }

            xmlRoot.AppendChild(resultNode);
            return true;
        }

        /// <summary>
        /// The saved amplitude is restored only when the premium licence is absent. A parse failure
        /// or an out-of-range value is swallowed, and the spinner and tables keep their previous
        /// amplitude.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!Licence.SupportAssistantGB9706_227_2021_premium)
            {
                XmlNode amplitudeNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"amplitude\"]");
                if (amplitudeNode != null)
                {
                    try
                    {
                        numAmplitude.Value = (decimal)double.Parse(amplitudeNode.InnerText);
                        foreach (Table227_101_1_sine table in tableData)
                        {
                            // Tables are given the new amplitude only after the spinner accepts
                            // it, so they always match the spinner.
                            table.FullAmplitude = (double)numAmplitude.Value;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            for (int tableIndex = 0; tableIndex < tableData.Length; tableIndex++)
            {
                // This title must match the one SaveTestResult writes, including the prefix.
                string xpath = string.Format("./TestResult/Results[@title=\"{0}\"]/Data", "导联: " + LeadTexts[tableIndex]);
                XmlNodeList nodes = xmlRoot.SelectNodes(xpath);
                if (nodes == null)
                {
                    // Stops at the first lead with no node list; the remaining tables keep their
                    // current data.
                    return true;
                }

                IList<ColData227_101_1_sine> allData = new List<ColData227_101_1_sine>();
                double value = 0d;
                foreach (XmlElement node in nodes)
                {
                    ColData227_101_1_sine data = new ColData227_101_1_sine();
                    data.Name = node.GetAttribute("name");
                    // An empty or unparsable index1 becomes 0. Only the name and value are
                    // restored.
                    double.TryParse(node.GetAttribute("index1") == "" ? "0" : node.GetAttribute("index1"), out value);
                    data.Amplitude_mm.value = value;
                    allData.Add(data);
                }
                tableData[tableIndex].AllData = allData;
            }

            // Invalidate followed by Update repaints the tabs at once, so their text colours
            // reflect the loaded data.
            tabControlLead.Invalidate();
            tabControlLead.Update();
            return true;
        }

        /// <summary>
        /// Resets each table, reapplies the current amplitude and recomputes the table before
        /// repainting the tab colours.
        /// </summary>
        public void ClearAll()
        {
            foreach (Table227_101_1_sine table in tableData)
            {
                table.ClearAll();
                table.FullAmplitude = (double)numAmplitude.Value;
                table.UpdateAllData();
            }
            tabControlLead.Invalidate();
            tabControlLead.Update();
        }

        public void CheckLicense()
        {
            if (!Licence.SupportAssistantGB9706_227_2021_premium)
            {
                // Without the premium licence the amplitude is forced back to the designer default
                // of 2.
                numAmplitude.Value = new decimal(2);
            }
            EnableUI(true);
        }

        private void onTabPageSelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage page = tabControlLead.SelectedTab;
            if (page != null && page.Tag != null)
            {
                // The tag set in the constructor supplies the lead; tabs without a tag leave
                // currentLead unchanged.
                currentLead = (OutputLead)page.Tag;
            }
        }

        private void onTabControlLeadSelecting(object sender, TabControlCancelEventArgs e)
        {
            e.Cancel = !UIEnable;
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Uses currentLead rather than the sender, so this assumes events come from the
            // visible grid.
            int leadIndex = (int)currentLead;
            if (e.ColumnIndex != 0)
            {
                currentPassMin = tableData[leadIndex].GetPassMin(e.RowIndex);
                currentPassMax = tableData[leadIndex].GetPassMax(e.RowIndex);
                return;
            }

            DataGridView currentGrid = datatGridViewList[leadIndex];
            if (e.RowIndex < currentGrid.Rows.Count)
            {
                // Setting CurrentCell inside CellEnter would be a reentrant current-cell change,
                // so the move to column 1 is deferred through the message queue.
                this.BeginInvoke(new Action(() =>
                {
                    currentGrid.CurrentCell = currentGrid.Rows[e.RowIndex].Cells[1];
                }));
            }
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Recomputes only the current lead's table, then repaints the tabs so its tab colour
            // updates.
            tableData[(int)currentLead].UpdateAllData();
            tabControlLead.Invalidate();
            tabControlLead.Update();
        }

        private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tabControl = sender as TabControl;
            TabPage page = tabControl.TabPages[e.Index];
            int leadIndex = (int)page.Tag;
            Rectangle tabRect = tabControl.GetTabRect(e.Index);

            // The selected tab gets a white background; the others get light grey.
            using (SolidBrush brush = new SolidBrush((e.State & DrawItemState.Selected) == DrawItemState.Selected ? Color.White : Color.FromArgb(240, 240, 240)))
            {
                e.Graphics.FillRectangle(brush, tabRect);
            }

            // The tab text colour comes from the lead's table, so it shows that lead's state.
            Color textColor = tableData[leadIndex].TextColor;
            TextRenderer.DrawText(e.Graphics, page.Text, e.Font, tabRect, textColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        private void onAmplitudeValueChanged(object sender, EventArgs e)
        {
        }
    }
}
