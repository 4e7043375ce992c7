/*
 * Shows pacing test settings and results for nine ECG electrode leads, with one tab and one grid
 * per lead, each grid wrapped by a Table227_101_12 that holds its numbers and its verdict colour.
 * The integer value of currentLead indexes LeadTexts, MeasureLeads, tableData and
 * datatGridViewList alike, so all four must stay in the same lead order as the tabs. Selecting a
 * tab sets currentLead, and Lead, MeasureLead, PacingAmplitude and PacingDuration then report that
 * lead and the cell picked in its grid. Ending a cell edit re-reads that grid, recomputes its
 * verdict and repaints the tab headers in the verdict colour, while SaveTestResult and
 * LoadTestResult move the same numbers to and from XML.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_27_201_12_1_101_12 : UserControl, ITestSettingViewer
    {
        private const int TABLE_LEN = 9;
        private const int EMPTY_RESULT_COUNT = 9 * 4;
        private const int POSITION_COL_700 = 1;
        private string[] LeadTexts = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        private string[] MeasureLeads = { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6"};
        /// <summary>
        /// Maps the selected tab to its electrode name; MeasureLead reads the same index of
        /// MeasureLeads, so RA pairs with "II" and LA with "I".
        /// </summary>
        public string Lead { get { return LeadTexts[(int)currentLead]; } }
        public string MeasureLead { get { return MeasureLeads[(int)currentLead]; } }
        /// <summary>
        /// These depend on both the selected tab and that grid's current cell: row 0 gives 2 ms and
        /// row 1 gives 0.5 ms, while column 1 gives 700 and any other column gives 2.
        /// </summary>
        public double PacingAmplitude { get { return tableData[(int)currentLead].PacingAmplitude; } }
        public double PacingDuration { get { return tableData[(int)currentLead].PacingDuration; } }
        /// <summary>
        /// Holds the enum's zero value until a tab change sets it; only
        /// onTabPageSelectedIndexChanged writes it.
        /// </summary>
        private OutputLead currentLead;
        private List<DataGridView> datatGridViewList;
        private Table227_101_12[] tableData;
        /// <summary>
        /// When false, onTabControlLeadSelecting cancels every tab switch, so the selected lead
        /// cannot change.
        /// </summary>
        private bool UIEnable;
        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_12()
        {
            InitializeComponent();
            // The OutputLead stored in each tab's Tag is what onTabPageSelectedIndexChanged and
            // onTabControlLeadDrawItem read back.
            this.tabPageRA.Tag = OutputLead.RA;
            this.tabPageLA.Tag = OutputLead.LA;
            this.tabPageLL.Tag = OutputLead.LL;
            this.tabPageV1.Tag = OutputLead.V1;
            this.tabPageV2.Tag = OutputLead.V2;
            this.tabPageV3.Tag = OutputLead.V3;
            this.tabPageV4.Tag = OutputLead.V4;
            this.tabPageV5.Tag = OutputLead.V5;
            this.tabPageV6.Tag = OutputLead.V6;
            this.tabControlLead.Selecting += onTabControlLeadSelecting;

            datatGridViewList = new List<DataGridView>();

            // Added in the same order as LeadTexts, so index i means lead i in every array and
            // list below.
            this.datatGridViewList.Add(this.dataGridViewRA);
            this.datatGridViewList.Add(this.dataGridViewLA);
            this.datatGridViewList.Add(this.dataGridViewLL);
            this.datatGridViewList.Add(this.dataGridViewV1);
            this.datatGridViewList.Add(this.dataGridViewV2);
            this.datatGridViewList.Add(this.dataGridViewV3);
            this.datatGridViewList.Add(this.dataGridViewV4);
            this.datatGridViewList.Add(this.dataGridViewV5);
            this.datatGridViewList.Add(this.dataGridViewV6);

            tableData = new Table227_101_12[TABLE_LEN];
            for (int i = 0; i < TABLE_LEN; i++)
            {
                // InitTable builds the lead's three columns and two labelled rows before any
                // handler is attached.
                tableData[i] = new Table227_101_12((OutputLead)i, this.datatGridViewList[i]);
                tableData[i].InitTable(true);
                this.datatGridViewList[i].Tag = i;
                this.datatGridViewList[i].CellEnter += onDataGridViewCellEnter;
                this.datatGridViewList[i].CellEndEdit += onDataCellEndEdit;
                this.datatGridViewList[i].CellValidating += onDataGridViewCellValidating;


                // Starts each grid on row 0, column 1, so PacingAmplitude and PacingDuration begin
                // at 700 and 2.
                this.datatGridViewList[i].CurrentCell = this.datatGridViewList[i].Rows[0].Cells[POSITION_COL_700];
                foreach (DataGridViewColumn col in this.datatGridViewList[i].Columns)
                {
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            // Owner drawing is switched on only after every tab has its Tag, because
            // onTabControlLeadDrawItem casts the Tag to int.
            this.tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabControlLead.DrawItem += this.onTabControlLeadDrawItem;
            EnableUI(true);
        }

        public void RecalculateLayout()
        {
            // Sizes the control to fit the RA grid: its header plus all rows, then 4 pixels, the
            // tab strip above the page and the bottom margin. With a 25-pixel header and two
            // 24-pixel rows, the grid part is 73.
            int height = dataGridViewRA.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridViewRA.Rows)
                height += row.Height;
            this.Height = height + 4 + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom;
        }

        public void EnableUI(bool enable)
        {
            UIEnable = enable;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Each lead becomes one TestResult element titled "Lead: " plus its name, holding a
            // Columns list and one Result per grid row.
            XmlElement nodeTestSettingViewResult = controller.CreateTestResultNode(xmlDoc);
            for (int i = 0; i < tableData.Length; i++)
            {
                XmlElement nodeTestResult = xmlDoc.CreateElement("TestResult");
                nodeTestResult.SetAttribute("title", "Lead: " + LeadTexts[i]);
                nodeTestSettingViewResult.AppendChild(nodeTestResult);

                string[] headerTexts = tableData[i].ColHeaderText;
                XmlElement nodeColumns = xmlDoc.CreateElement("Columns");
                for (int j = 0; j < headerTexts.Length; j++)
                {
                    XmlElement nodeColumn = xmlDoc.CreateElement("Column");
                    nodeColumn.SetAttribute("name", headerTexts[j]);
                    nodeColumns.AppendChild(nodeColumn);
                }
                nodeTestResult.AppendChild(nodeColumns);

                // AllData re-reads the grid before returning, so the saved values match what is
                // shown even if no edit has ended.
                var cellDatas = tableData[i].AllData;
                XmlElement nodeResults = xmlDoc.CreateElement("Results");
                for (int r = 0; r < tableData[i].RowCount; r++)
                {
                    XmlElement nodeResult = xmlDoc.CreateElement("Result");
                    nodeResult.SetAttribute("name", cellDatas[r].Name);
                    // c runs from 1 through ColumnCount, which is 3 here; column 1 takes
                    // Amplitude700 and each other index takes Amplitude2.
                    for (int c = 1; c <= tableData[i].ColumnCount; c++)
                    {
                        if (c == POSITION_COL_700)
                        {
                            // A value of 0 is written as an empty string, so a typed 0 and an
                            // empty cell save alike.
                            nodeResult.SetAttribute("col" + c.ToString(),
                                cellDatas[r].Amplitude700.value == 0 ? "" :
                                cellDatas[r].Amplitude700.value.ToString());
                            // The verdict text comes from the passed flag set by the last Verdict
                            // run.
                            nodeResult.SetAttribute("verdict" + c.ToString(),
                                cellDatas[r].Amplitude700.passed ? "True" : "Fail");
                        }
                        else
                        {
                            nodeResult.SetAttribute("col" + c.ToString(),
                                cellDatas[r].Amplitude2.value == 0 ? "" :
                                cellDatas[r].Amplitude2.value.ToString());
                            nodeResult.SetAttribute("verdict" + c.ToString(),
                                cellDatas[r].Amplitude2.passed ? "True" : "Fail");
                        }
                    }
                    nodeResults.AppendChild(nodeResult);
                }
                nodeTestResult.AppendChild(nodeResults);
            }
            xmlRoot.AppendChild(nodeTestSettingViewResult);
            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            for (int i = 0; i < tableData.Length; i++)
            {
                // Finds this lead's Result nodes by the title SaveTestResult writes, searching
                // relative to xmlRoot.
                string selectNodeText = string.Format("./TestResult[@title=\"{0}\"]/Results/Result", "Lead: " + LeadTexts[i]);
                XmlNodeList nodes = xmlRoot.SelectNodes(selectNodeText);
                if (nodes == null) return true;
                IList<ColData227_101_12> cellDatas = new List<ColData227_101_12>();
                double val = 0;
                foreach (XmlElement n in nodes)
                {
                    ColData227_101_12 cellData = new ColData227_101_12();
                    cellData.Name = n.GetAttribute("name");
                    // Missing, empty or unparseable col1 and col2 give 0; verdicts are not read
                    // back but recomputed when AllData is assigned.
                    double.TryParse(n.GetAttribute("col1") == "" ? "0" : n.GetAttribute("col1"), out val);
                    cellData.Amplitude700.value = val;
                    double.TryParse(n.GetAttribute("col2") == "" ? "0" : n.GetAttribute("col2"), out val);
                    cellData.Amplitude2.value = val;
                    cellDatas.Add(cellData);
                }
                // The setter writes each entry into the grid row at the same position, so each
                // lead needs at most two Result nodes, one per row.
                tableData[i].AllData = cellDatas;
            }
            // Invalidate followed by Update repaints the tab headers at once in their new verdict
            // colours.
            this.tabControlLead.Invalidate();
            this.tabControlLead.Update();
            return true;
        }

        public void ClearAll()
        {
            foreach (var item in tableData)
            {
                // Blanks the cells and then re-reads them, so each table's data holds zeros and
                // its verdict is recomputed on the empty grid.
                item.ClearAll();
                item.UpdateAllData();
            }
            this.tabControlLead.Invalidate();
            this.tabControlLead.Update();
        }

        public void CheckLicense()
        {
        }

        void onTabPageSelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage selectedTab = this.tabControlLead.SelectedTab;
            if (selectedTab != null && selectedTab.Tag != null)
                currentLead = (OutputLead)selectedTab.Tag;
        }

        void onTabControlLeadSelecting(object sender, TabControlCancelEventArgs e)
        {
            e.Cancel = !UIEnable;
        }

        void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Uses the selected lead's grid rather than the sender; only entering the read-only
            // label column 0 is handled.
            int index = (int)currentLead;
            if (e.ColumnIndex != 0)
                return;
            var currentGrid = datatGridViewList[index];
            // DataGridView rejects a CurrentCell change made inside CellEnter as reentrant, so the
            // move to column 1 of the same row is posted to run after the event.
            if (e.RowIndex < currentGrid.Rows.Count)
                this.BeginInvoke(new Action(() =>
                      currentGrid.CurrentCell =
                       currentGrid.Rows[e.RowIndex].Cells[POSITION_COL_700]));
        }
        void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Delegates the check of the typed text to TestSettingViewerExtensions during
            // CellValidating, which runs before CellEndEdit.
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }
        void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var selectedTab = this.tabControlLead.SelectedTab;
            // Re-reads only the selected lead's grid and recomputes its verdict, then repaints the
            // tab headers so its colour shows at once.
            this.tableData[(int)currentLead].UpdateAllData();
            this.tabControlLead.Invalidate();
            this.tabControlLead.Update();
        }

        void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            var tabControl = sender as TabControl;
            var current = tabControl.TabPages[e.Index];
            // The Tag, not e.Index, picks the table, so drawing stays right even if tab order and
            // table order differ.
            int index = (int)current.Tag;    // Get the actual tab
            Rectangle tabRect = tabControl.GetTabRect(e.Index);
            // The selected tab gets a white background and the others light grey.
            using (SolidBrush br = new SolidBrush(
              ((e.State & DrawItemState.Selected) == DrawItemState.Selected) ? Color.White : Color.FromArgb(0xF0, 0xF0, 0xF0)))
            {
                e.Graphics.FillRectangle(br, tabRect);
            } // Finish with brush

            // Draw the text in the correct colour...
            Color txt = Color.Black;
            // The text colour is the table's verdict, green, red or black, as set by its last
            // Verdict run.
            txt = tableData[index].TextColor;

            TextRenderer.DrawText(e.Graphics, current.Text, e.Font, tabRect,
                                  txt, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

        }
    }

}
