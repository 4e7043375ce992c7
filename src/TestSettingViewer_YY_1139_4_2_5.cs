/*
 * A user control with nine tabs, each holding a grid of the same three rows (10, 20 and 40 cycles)
 * and two numeric columns (25mm/s and 50mm/s). Each entered number is checked against an expected
 * length and coloured; the pass or fail result is kept in the cell's Tag and drives how each tab
 * header is drawn. SaveTestResult writes every grid to XML, and LoadTestResult reads the grids
 * back by matching the title that SaveTestResult built from outputLead. The constructor must run
 * InitDataGridView after InitializeComponent, because the grids are taken from the designer's tab
 * pages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_YY_1139_4_2_5 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Filled in tab order, so index i here is also index i into outputLead, measureLead and
        /// the tab pages.
        /// </summary>
        DataGridView[] dataGridViews;
        /// <summary>
        /// Both lead arrays run parallel to the nine tabs, in the same order the designer adds the
        /// pages.
        /// </summary>
        string[] outputLead = new string[] { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        string[] measureLead = new string[] { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };
        public string OutputLead { get { return outputLead[tabControlLead.SelectedIndex]; } }
        public string MeasureLead { get { return measureLead[tabControlLead.SelectedIndex]; } }
        public TestSettingViewer_YY_1139_4_2_5()
        {
            InitializeComponent();
            InitDataGridView();
            // OwnerDrawFixed makes the tab control raise DrawItem for each header, so the headers
            // can be coloured by their grid's verdicts.
            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlLead.DrawItem += onTabControlLeadDrawItem;
        }
        public bool SaveTestResult(ITestController controller, System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlRoot)
        {
            // Each lead becomes one TestResult element titled "导联: " plus its outputLead entry,
            // which is the exact string LoadTestResult searches for.
            XmlElement xmlTestResults = controller.CreateTestResultNode(xmlDoc);
            for (int i = 0; i < dataGridViews.Length; i += 1)
            {
                XmlElement xmlResult = xmlDoc.CreateElement("TestResult");
                xmlResult.SetAttribute("title", "导联: " + outputLead[i]);
                xmlTestResults.AppendChild(xmlResult);
                DataGridView dataGridView = dataGridViews[i];
                // Commits any edit still in progress, so a value being typed is included in the
                // save.
                dataGridView.EndEdit();
                XmlElement xmlColumns = xmlDoc.CreateElement("Columns");
                for (int r = 0; r < dataGridView.ColumnCount; r += 1)
                {
                    XmlElement xmlColumn = xmlDoc.CreateElement("Column");
                    xmlColumn.SetAttribute("name", dataGridView.Columns[r].HeaderText);
                    xmlColumns.AppendChild(xmlColumn);
                }
                xmlResult.AppendChild(xmlColumns);
                XmlElement xmlResults = xmlDoc.CreateElement("Results");
                for (int r = 0; r < dataGridView.RowCount; r += 1)
                {
                    XmlElement xmlResultRow = xmlDoc.CreateElement("Result");
                    // Cell 0 always holds the row label set in InitDataGridView, so its Value is
                    // never null here.
                    xmlResultRow.SetAttribute("name", dataGridView.Rows[r].Cells[0].Value.ToString());
                    for (int c = 1; c < dataGridView.ColumnCount; c += 1)
                    {
                        DataGridViewCell cell = dataGridView.Rows[r].Cells[c];
                        if (cell.Value != null)
                        {
                            // Attributes are named by column index (col1, col2); cells whose value
                            // is null write no attribute. A verdict attribute is written only when
                            // the cell has a Tag: "True" for Tag 1, otherwise "Fail".
                            xmlResultRow.SetAttribute("col" + c.ToString(), cell.Value.ToString());
                            if (cell.Tag != null)
                            {
                                xmlResultRow.SetAttribute("verdict" + c.ToString(), ((int)cell.Tag) == 1 ? "True" : "Fail");
                            }
                        }
                    }
                    xmlResults.AppendChild(xmlResultRow);
                }
                xmlResult.AppendChild(xmlResults);
            }
            xmlRoot.AppendChild(xmlTestResults);
            return true;
        }
        public bool LoadTestResult(ITestController controller, System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlRoot)
        {
            for (int i = 0; i < dataGridViews.Length; i += 1)
            {
                var dataGridView = dataGridViews[i];
                dataGridView.EndEdit();
                // Result rows are matched by position, not by their name attribute, so the r-th
                // Result element fills grid row r.
                string xpath = string.Format("./TestResult[@title=\"{0}\"]/Results/Result", "导联: " + outputLead[i]);
                XmlNodeList xmlRows = xmlRoot.SelectNodes(xpath);
                if (xmlRows != null)
                {
                    var e = xmlRows.GetEnumerator();
                    int r = 0;
                    while (e.MoveNext())
                    {
                        XmlElement rowNode = (e.Current as XmlElement);
                        for (int c = 1; c < dataGridView.ColumnCount; c += 1)
                        {
                            DataGridViewCell cell = dataGridView.Rows[r].Cells[c];
                            // GetAttribute returns an empty string for a missing attribute, so a
                            // value that was never saved comes back as "" and CalculateVerdict
                            // then clears its colour and Tag.
                            cell.Value = rowNode.GetAttribute("col" + c.ToString());
                        }
                        r++;
                    }
                    // Verdicts are recomputed from the loaded values; the saved verdict attributes
                    // are not read back.
                    UpdateAllVerdict(dataGridView);
                }
            }
            return true;
        }
        public void ClearAll()
        {
            for (int i = 0; i < dataGridViews.Length; i += 1)
            {
                dataGridViews[i].ClearTestResultTable1();
            }
            // Redraws the tab headers so they reflect the cleared verdicts.
            tabControlLead.Invalidate();
        }
        public void CheckLicense()
        {
        }
        public void RecalculateLayout()
        {
            // Only the first grid is measured, because every grid has the same header and the same
            // three rows; the tab header area, margin and 3 extra pixels are added on top.
            int totoalHeight = dataGridViews[0].ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridViews[0].Rows)
            {
                totoalHeight += row.Height;
            }
            this.Height = totoalHeight + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom + 3;
        }
        void InitDataGridView()
        {
            // Column 0 holds the labels; the index of each numeric column (1 or 2) is later used
            // as a multiplier in CalculateVerdict.
            string[] columns = new string[] { "(mm)", "25mm/s", "50mm/s" };
            dataGridViews = new DataGridView[tabControlLead.TabCount];
            for (int i = 0; i < tabControlLead.TabCount; i += 1)
            {
                // Each tab page holds exactly one control, the grid added by the designer.
                dataGridViews[i] = tabControlLead.TabPages[i].Controls[0] as DataGridView;
                dataGridViews[i].CellValidating += onDataGridViewCellValidating;
                dataGridViews[i].CellEndEdit += onDataGridViewCellEndEdit;
                dataGridViews[i].CellEnter += onDataGridViewCellEnter;
                for (int c = 0; c < columns.Length; c += 1)
                {
                    dataGridViews[i].Columns.Add("col" + c.ToString(), columns[c]);
                    dataGridViews[i].Columns[c].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dataGridViews[i].Columns[c].FillWeight = (c == 0) ? 1.0f : 0.8f;
                    dataGridViews[i].Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                dataGridViews[i].Rows.Add(new string[] { "10周期波形序列长度" });
                dataGridViews[i].Rows.Add(new string[] { "20周期波形序列长度" });
                dataGridViews[i].Rows.Add(new string[] { "40周期波形序列长度" });
                dataGridViews[i].Columns[0].ReadOnly = true;
                dataGridViews[i].Columns[0].Resizable = DataGridViewTriState.False;
                // Starts the selection on the first editable cell rather than on the read-only
                // label column.
                dataGridViews[i].CurrentCell = dataGridViews[i][1, 0];
            }
        }
        void CalculateVerdict(DataGridView dataGridView, DataGridViewCell cell)
        {
            // Indexed by row, so this must stay in step with the three rows added in
            // InitDataGridView.
            double[] cycle = new double[] { 10, 20, 40 }; 
            if (cell.ColumnIndex == 0) return;
            if (cell.Value == null || cell.Value.ToString()=="")
            {
                cell.Style.ForeColor = Color.Empty;
                cell.Tag = null;
                return;
            }
            // Expected length = cycles × column index; for example, row 1 (20 cycles) in column 2
            // gives 40, and any value from 38 to 42 passes, using the ±5% window on the next
            // lines.
            double norm = cycle[cell.RowIndex] * cell.ColumnIndex;
            // Parsed with the current culture; a text that is not a number throws here.
            double val = double.Parse(cell.Value.ToString());
            bool verdict = val >= norm * 0.95 && val <= norm * 1.05;
            cell.Style.ForeColor = verdict ? Color.Black : Color.Red;
            // Tag holds 1 for pass, 0 for fail and null for empty; SaveTestResult and the tab
            // drawing read it.
            cell.Tag = verdict ? 1 : 0;
        }
        void UpdateAllVerdict(DataGridView dataGridView)
        {
            for (int i = 0; i < dataGridView.Rows.Count; i += 1)
            {
                DataGridViewRow row = dataGridView.Rows[i];
                foreach (DataGridViewCell cell in row.Cells)
                {
                    CalculateVerdict(dataGridView, cell);
                }
            }
            // A single redraw after all cells are updated is enough to refresh the tab colours.
            tabControlLead.Invalidate();
        }
        void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            (sender as DataGridView).ValidateDataGridViewCellDouble(e, "");
        }
        void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            (sender as DataGridView).DisableColumn0Selection(e, this);
        }
        void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            // CurrentCell can be null after the grid has been cleared, so the handler skips the
            // verdict in that case.
            if (dataGridView.CurrentCell == null) return;
            CalculateVerdict(dataGridView, dataGridView.CurrentCell);
            tabControlLead.Invalidate();
        }
        void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index is the tab's position, which equals its grid's index in dataGridViews.
            e.DrawTabControlByVerdict(sender as TabControl, dataGridViews[e.Index]); 
        }
    }
}
