/*
 * Shows one editable amplitude table per ECG lead on nine owner-drawn tabs, checks each entered
 * amplitude against a pass window derived from the amplitude setting, and saves and loads those
 * results as XML. The constructor pairs each tab and grid with a Table227_101_1_sine that keeps
 * the grid and its list of ColData227_101_1_sine in step. UpdateAllData reads the grid into the
 * list, the AllData setter writes a list back, and both end in Verdict, which picks the tab's text
 * colour. Cell events keep currentLead and the current pass window up to date and repaint the tabs
 * after an edit. Saving reads each table through AllData so the saved values match the screen, and
 * loading writes through AllData so grid and verdict follow.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MivoZa
{
    public class TestSettingViewer_IEC_60601_2_27_201_12_1_101_1_sine : UserControl, ITestSettingViewer
    {
#region Table Parameter Area
        /// <summary>
        /// Number of leads. The grid list, tableData and LeadTexts are all indexed 0 to 8 in the
        /// same RA, LA, LL, V1 to V6 order.
        /// </summary>
        private const int TABLE_LEN = 9;
        /// <summary>
        /// Lead names per table index. SaveTestResult and LoadTestResult both build the XML title
        /// "Lead: &lt;name&gt;" from this array, so any change here affects both.
        /// </summary>
        private string[] LeadTexts = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };

        /// <summary>
        /// Starts as (OutputLead)0, the same value table 0 was built with. It is set from the
        /// selected tab's Tag and used as the index into tableData and the grid list.
        /// </summary>
        private OutputLead currentLead;

        private List<DataGridView> datatGridViewList;
        private Table227_101_1_sine[] tableData;
        /// <summary>
        /// Pass window of the last amplitude cell entered. It is filled in onDataGridViewCellEnter
        /// and returned by PassMin and PassMax.
        /// </summary>
        private double currentPassMin;
        private double currentPassMax;
        // If false, all UI will be disabled.
        private bool UIEnable;

        private System.ComponentModel.IContainer components;
        private Label labelAmp;
        private NumericUpDown numAmplitude;
        private Panel panelSignal;
        private TabControl tabControlLead;
        private TabPage tabPageRA;
        private DataGridView dataGridViewRA;
        private TabPage tabPageLA;
        private TabPage tabPageLL;
        private DataGridView dataGridViewLL;
        private TabPage tabPageV1;
        private DataGridView dataGridViewV1;
        private TabPage tabPageV2;
        private DataGridView dataGridViewV2;
        private TabPage tabPageV3;
        private DataGridView dataGridViewV3;
        private TabPage tabPageV4;
        private DataGridView dataGridViewV4;
        private TabPage tabPageV5;
        private DataGridView dataGridViewV5;
        private TabPage tabPageV6;
        private DataGridView dataGridViewV6;
        private DataGridView dataGridViewLA;
        private Label labelAmplitudeUnit;

        /// <summary>
        /// One row of a table: the row label and its measured amplitude in mm, where a value of 0
        /// stands for an empty cell.
        /// </summary>
        public class ColData227_101_1_sine
        {
            public string Name { get; set; }
            public TableCell Amplitude_mm { get; set; }

            public ColData227_101_1_sine()
            {
                // New entries start with passed true, the same state a passed value gets.
                Amplitude_mm = new TableCell();
                Amplitude_mm.passed = true;
            }

            /// <summary>
            /// Resets to the empty state: value 0 with passed true. SaveTestResult writes this as a
            /// blank value with verdict True.
            /// </summary>
            public void ClearAll()
            {
                Amplitude_mm.value = 0;
                Amplitude_mm.passed = true;
            }
        }

        /// <summary>
        /// Wraps one lead's grid. It builds the columns and the single row, mirrors the grid into
        /// datas, judges the amplitude against the pass window and keeps the colour used for the
        /// tab title.
        /// </summary>
        public class Table227_101_1_sine
        {
            /// <summary>
            /// Verdict shows green only when exactly this many results exist and all of them pass.
            /// </summary>
            private const int ALL_PASS_COUNT = 1;
            // 请注意顺序要和枚举保持顺序一致！！！！！！！
            private string[] headerTextRow = { "sine wave" };
            private string[] headerTextCol = { "", "Output amplitude (mm)" };

            private string[] nameCol = { "name", "amp" };

            /// <summary>
            /// Amplitude setting the pass window is scaled from. It is set at construction and
            /// again by the viewer's ClearAll.
            /// </summary>
            private double fullAmplitude;
            /// <summary>
            /// Window factors. GetPassMin and GetPassMax multiply fullAmplitude by these and by 10.
            /// </summary>
            private double passMax = 1.2;
            private double passMin = 0.8;

            /// <summary>
            /// Parallel to the grid rows, so entry i is judged against row i. It stays empty until
            /// UpdateAllData or the AllData setter fills it.
            /// </summary>
            private IList<ColData227_101_1_sine> datas;
            private OutputLead lead;
            private DataGridView dataGridView;
            private Color textColor = Color.Black;

            private enum POSITION_ROW
            {
                SINE,
                END
            }

            private enum POSITION_COL
            {
                HEADER,
                AMP,
                END
            }

            public Table227_101_1_sine(OutputLead lead, DataGridView dataGridView, double fullAmplitude)
            {
                this.lead = lead;
                this.dataGridView = dataGridView;
                this.fullAmplitude = fullAmplitude;
                datas = new List<ColData227_101_1_sine>();
            }

            /// <summary>
            /// Rebuilds the grid with two fill columns weighted 20:80 and one row per entry in
            /// headerTextRow, with the label column read-only. datas is written back as it stands,
            /// so with the constructor's empty list the amplitude cell stays blank and Verdict
            /// leaves the colour black.
            /// </summary>
            public void InitTable(bool clearData)
            {
                // 初始化表格
                dataGridView.Columns.Clear();
                dataGridView.Rows.Clear();

                for (int colIndex = 0; colIndex < headerTextCol.Length; colIndex++)
                {
                    // Column name comes from nameCol and header text from headerTextCol at the
                    // same index, so the two arrays need the same length.
                    dataGridView.Columns.Add(nameCol[colIndex], headerTextCol[colIndex]);
                    dataGridView.Columns[colIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    if (colIndex == 0)
                    {
                        dataGridView.Columns[colIndex].FillWeight = 20;
                    }
                    else
                    {
                        dataGridView.Columns[colIndex].FillWeight = 80;
                    }
                    dataGridView.Columns[colIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                foreach (var rowText in headerTextRow)
                {
                    dataGridView.Rows.Add(rowText);
                }

                // Must come after the rows are created, because UpdateDataToView writes into
                // existing rows by index.
                UpdateDataToView();
                dataGridView.Columns[0].ReadOnly = true;
                dataGridView.Columns[0].Resizable = DataGridViewTriState.False;
                Verdict();
            }

            /// <summary>
            /// 更新当前页面上表格的所有数据。采用遍历整个表格的方式
            /// </summary>
            public void UpdateAllData()
            {
                // datas is rebuilt from scratch on every call, so grid contents always replace
                // anything set earlier through AllData.
                datas.Clear();
                // 由表格数据更新AllData
                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    ColData227_101_1_sine data = new ColData227_101_1_sine();
                    // A missing label becomes an empty string rather than null.
                    data.Name = row.Cells[0].Value?.ToString() ?? "";
                    double amp = 0;
                    // Blank or unparsable text becomes 0, which the class treats as an empty cell.
                    // For example "abc" is judged as 0, not as a fail.
                    data.Amplitude_mm.value = double.TryParse(row.Cells[1].Value?.ToString(), out amp) ? amp : 0;

                    datas.Add(data);
                }

                Verdict();
            }

            /// <summary>
            /// Judges every entry against its row's cell, then picks the tab colour: green if the
            /// single result passes, red if any fails, otherwise black (empty cell or no data).
            /// </summary>
            public void Verdict()
            {
                int rowIndex = 0;
                List<int> allResults = new List<int>();
                // 判断Amp
                foreach (var item in datas)
                {
                    // Assumes datas has no more entries than the grid has rows.
                    DataGridViewRow dataGridViewRow = dataGridView.Rows[rowIndex];
                    allResults.Add(CalculateVerdict(item.Amplitude_mm, dataGridViewRow.Cells[1]));
                    rowIndex++;
                }

                if (allResults.Count == ALL_PASS_COUNT)
                {
                    if (allResults.All(v => v == 1))
                    {
                        textColor = Color.Green;
                        return;
                    }
                }

                if (allResults.Any(v => v == -1))
                {
                    textColor = Color.Red;
                }
                else
                {
                    textColor = Color.Black;
                }
            }

            /// <summary>
            /// Blanks the current cell and re-reads the whole grid, so the cleared cell becomes 0
            /// and its verdict resets.
            /// </summary>
            public void ClearRunCell()
            {
                if (dataGridView.CurrentCell == null)
                {
                    return;
                }
                dataGridView.CurrentCell.Value = "";

                UpdateAllData();
            }
#region 公共属性

            public Color TextColor
            {
                get { return textColor; }
            }

            public string[] ColHeaderText
            {
                get { return headerTextCol; }
            }

            public double FullAmplitude
            {
                get { return fullAmplitude; }
                set { fullAmplitude = value;}
            }

            public string OutputFunction
            {
                get
                {
                    if (dataGridView.CurrentCell == null)
                    {
                        return "Triangle";
                    }
                    return (string)dataGridView.CurrentCell.Tag;
                }
            }

            /// <summary>
            /// Reading re-parses the grid first, so callers get the on-screen values. Writing
            /// replaces the list, pushes it into the grid and re-judges it, and the new list must
            /// not be longer than the grid's row count.
            /// </summary>
            public IList<ColData227_101_1_sine> AllData
            {
                get
                {
                    UpdateAllData();
                    return datas;
                }
                set
                {
                    datas = value;
                    UpdateDataToView();
                    Verdict();
                }
            }

#endregion
            /// <summary>
            /// 获取当前选中表格的马达输出电压
            /// </summary>
            /// <returns></returns>
            public double GetRunAmplitude()
            {
                // Returns the full amplitude only while a cell is current, and 0 otherwise.
                if (dataGridView.CurrentCell == null)
                {
                    return 0;
                }
                return fullAmplitude;
            }

            /// <summary>
            /// The window depends only on fullAmplitude. With fullAmplitude 2, the lower bound is 2
            /// × 0.8 × 10 = 16, rounded to two decimals.
            /// </summary>
            public double GetPassMin(int rowIndex)
            {
                return Math.Round(fullAmplitude * passMin * 10, 2);
            }

            /// <summary>
            /// Upper bound, rounded the same way. With fullAmplitude 2 it is 2 × 1.2 × 10 = 24.
            /// </summary>
            public double GetPassMax(int rowIndex)
            {
                return Math.Round(fullAmplitude * passMax * 10, 2);
            }

            /// <summary>
            /// 清除本表格存放的所有运行状态
            /// </summary>
            public void ClearAll()
            {
                // Resets stored values and colour first, then blanks the amplitude column. The
                // loop stops at the first row that has fewer than two cells.
                foreach (var item in datas)
                {
                    item.ClearAll();
                }
                textColor = Color.Black;
                foreach (DataGridViewRow gridViewRow in dataGridView.Rows)
                {
                    if (gridViewRow.Cells == null)
                    {
                        return;
                    }
                    if (gridViewRow.Cells.Count < 2)
                    {
                        return;
                    }
                    gridViewRow.Cells[1].Value = "";
                }
            }

            /// <summary>
            /// Writes entry i into row i's amplitude cell and shows 0 as blank. A null list leaves
            /// the grid untouched.
            /// </summary>
            private void UpdateDataToView()
            {
                if (datas != null)
                {
                    int rowIndex = 0;
                    foreach (var item in datas)
                    {
                        dataGridView.Rows[rowIndex].Cells[1].Value = item.Amplitude_mm.value == 0 ? "" : item.Amplitude_mm.value.ToString();
                        rowIndex++;
                    }
                }
            }

            /// <summary>
            /// Returns 0 for an empty value (stored as 0), 1 for a pass and -1 for a fail. An empty
            /// value leaves the cell colour and Tag as they were. passed ends up true on a pass,
            /// and SaveTestResult writes it out as the verdict.
            /// </summary>
            private int CalculateVerdict(TableCell vpp, DataGridViewCell cell)
            {
                if (vpp.value == 0)
                {
                    vpp.passed = true;
                    return 0;
                }
                // Bounds are inclusive. With fullAmplitude 2, the values 16 and 24 pass, while
                // 15.99 and 24.01 fail.
                bool pass = GetPassMin(cell.RowIndex) <= vpp.value && vpp.value <= GetPassMax(cell.RowIndex);
                if (cell != null)
                {
                    // A pass is shown in black and a fail in red. The Tag holds 1 for a pass or 0
                    // for a fail.
                    cell.Style.ForeColor = pass ? Color.Black : Color.Red;
                    cell.Tag = pass ? 1 : 0;
                }
                vpp.passed = pass;

                return pass ? 1 : -1;
            }
        }
#endregion

#region 设置controller 的输出信号
        public OutputLead OutputLead
        {
            get
            {
                return currentLead;
            }
        }
#endregion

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
            get
            {
                return currentPassMin;
            }
        }

        public double PassMax
        {
            get
            {
                return currentPassMax;
            }
        }

        /// <summary>
        /// Same mapping as TestLead, taken from a fixed array indexed by the lead's integer value.
        /// </summary>
        public string Lead
        {
            get
            {
                string[] leads = { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };
                return leads[(int)currentLead];
            }
        }

        /// <summary>
        /// Converts the hidden amplitude box's decimal value to double.
        /// </summary>
        public double Amplitude
        {
            get
            {
                return (double)numAmplitude.Value;
            }
        }

#region Table View区域
        /// <summary>
        /// Tags each tab with its lead, builds one table per grid and hooks up the cell events. The
        /// grids must be added in the same order as the tab Tags, because table i is created with
        /// (OutputLead)i and later looked up by the lead's integer value.
        /// </summary>
        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_1_sine()
        {
            InitializeComponent();
            // Assign tab to corresponding lead.
            tabPageRA.Tag = OutputLead.RA;
            tabPageLA.Tag = OutputLead.LA;
            tabPageLL.Tag = OutputLead.LL;
            tabPageV1.Tag = OutputLead.V1;
            tabPageV2.Tag = OutputLead.V2;
            tabPageV3.Tag = OutputLead.V3;
            tabPageV4.Tag = OutputLead.V4;
            tabPageV5.Tag = OutputLead.V5;
            tabPageV6.Tag = OutputLead.V6;
            // Tab switching is vetoed while the UI is disabled.
            tabControlLead.Selecting += onTabControlLeadSelecting;

            // 表格初始化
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

            // 初始化为9个Table
            tableData = new Table227_101_1_sine[TABLE_LEN];
            for (int i = 0; i < TABLE_LEN; i++)
            {
                // Every table starts with the amplitude box's current value as its full amplitude,
                // which is 2 by default.
                tableData[i] = new Table227_101_1_sine((OutputLead) i, datatGridViewList[i], (double)numAmplitude.Value);
                tableData[i].InitTable(true);
                datatGridViewList[i].Tag = i;
                datatGridViewList[i].CellEnter += onDataGridViewCellEnter;
                datatGridViewList[i].CellEndEdit += onDataCellEndEdit;
                datatGridViewList[i].CellValidating += onDataGridViewCellValidating;

                // Starts each grid on the amplitude cell of its single row.
                datatGridViewList[i].CurrentCell = datatGridViewList[i].Rows[0].Cells[1];

                foreach (DataGridViewColumn var in datatGridViewList[i].Columns)
                {
                    // 避免首行敲击排序过非
                    var.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }

            // Owner drawing lets onTabControlLeadDrawItem colour each tab title by its table's
            // verdict.
            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;

            tabControlLead.DrawItem += onTabControlLeadDrawItem;

            EnableUI(true);
        }

        /// <summary>
        /// Sizes the control to fit the RA grid's header and rows plus the top panel and tab strip.
        /// For example, a 33-pixel panel, a 25-pixel header and one 24-pixel row give 33 + 49 + 2
        /// plus the tab offsets.
        /// </summary>
        public void RecalculateLayout()
        {
            int totalHeight = dataGridViewRA.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridViewRA.Rows)
            {
                totalHeight += row.Height;
            }

            Height = (panelSignal.Height + totalHeight) + 2 + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom;
        }

        /// <summary>
        /// Stores the flag that gates tab switching. The amplitude box is set to disabled whatever
        /// the argument is.
        /// </summary>
        public void EnableUI(bool enable)
        {
            UIEnable = enable;
            numAmplitude.Enabled = false;
        }

        /// <summary>
        /// Appends one test node holding the amplitude setting and, for each lead, a Results
        /// element titled "Lead: &lt;name&gt;". Each has a Header element (header0, header1) and
        /// one Data element per row. Values of 0 are written blank, and verdict1 is "True" when
        /// passed is set, which includes empty cells, otherwise "Fail".
        /// </summary>
        public bool SaveTestResult(ITestController controller, System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlRoot)
        {
            System.Xml.XmlElement testNode = controller.CreateTestResultNode(xmlDoc);

            System.Xml.XmlElement resultNode = xmlDoc.CreateElement("TestResult");
            testNode.AppendChild(resultNode);

            Dictionary<string, string> dicSettings = new Dictionary<string, string>();
            dicSettings.Add("amplitude", numAmplitude.Value.ToString());
            resultNode.AppendChild(controller.CreateSettingsNode(xmlDoc, dicSettings));

            for (var i = 0; i < tableData.Length; i++)
            {
                var dataGridViewTable = xmlDoc.CreateElement("Results");
                dataGridViewTable.SetAttribute("title", "Lead: " + LeadTexts[i]);

                string[] headerText = tableData[i].ColHeaderText;
                var dataGridViewRow = xmlDoc.CreateElement("Header");

                for (var j = 0; j < headerText.Length; j++)
                {
                    dataGridViewRow.SetAttribute("header" + j, headerText[j]);
                    dataGridViewTable.AppendChild(dataGridViewRow);
                }

                resultNode.AppendChild(dataGridViewTable);

                // AllData re-reads the grid, so the saved values are the ones on screen.
                IList<ColData227_101_1_sine> dataColumn = tableData[i].AllData;

                for (var j = 0; j < dataColumn.Count; j++)
                {
                    dataGridViewRow = xmlDoc.CreateElement("Data");
                    dataGridViewRow.SetAttribute("name", dataColumn[j].Name);

                    dataGridViewRow.SetAttribute("index1", dataColumn[j].Amplitude_mm.value == 0 ? "" : dataColumn[j].Amplitude_mm.value.ToString());
                    dataGridViewRow.SetAttribute("verdict1", dataColumn[j].Amplitude_mm.passed ? "True" : "Fail");
                    dataGridViewTable.AppendChild(dataGridViewRow);
                }

                resultNode.AppendChild(dataGridViewTable);
            }

            xmlRoot.AppendChild(testNode);
            return true;
        }

        public bool LoadTestResult(ITestController controller, System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlRoot)
        {
            for (var i = 0; i < tableData.Length; i++)
            {
                // Selects the Data rows under the Results element whose title is "Lead: " plus the
                // lead's name, relative to xmlRoot.
                string id = string.Format("./TestResult/Results[@title=\"{0}\"]/Data", "Lead: " + LeadTexts[i]);

                System.Xml.XmlNodeList nodeList = xmlRoot.SelectNodes(id);

                if (nodeList == null)
                {
                    return true;
                }

                IList<ColData227_101_1_sine> dataColumn = new List<ColData227_101_1_sine>();

                double value = 0;

                foreach (System.Xml.XmlElement node in nodeList)
                {
                    ColData227_101_1_sine data = new ColData227_101_1_sine();
                    data.Name = node.GetAttribute("name");

                    // A blank or unparsable index1 gives 0, the empty-cell value. Verdicts are
                    // recomputed here rather than read from verdict1.
                    double.TryParse(node.GetAttribute("index1") == "" ? "0" : node.GetAttribute("index1"), out value);
                    data.Amplitude_mm.value = value;

                    dataColumn.Add(data);
                }

                // 更新测试项目的数据内容
                tableData[i].AllData = dataColumn;
            }

            // 刷新Table页面的内容
            tabControlLead.Invalidate();
            tabControlLead.Update();
            return true;
        }

        /// <summary>
        /// Blanks every table, refreshes its full amplitude from the amplitude box and re-reads the
        /// grid so each verdict is recomputed, then repaints the tab titles.
        /// </summary>
        public void ClearAll()
        {
            foreach (var item in tableData)
            {
                item.ClearAll();
                item.FullAmplitude = (double) numAmplitude.Value;
                item.UpdateAllData();
            }
            tabControlLead.Invalidate();
            tabControlLead.Update();
        }

        /// <summary>
        /// Resets the amplitude to 2 and re-enables tab switching. The tables keep the full
        /// amplitude they already hold.
        /// </summary>
        public void CheckLicense()
        {
            numAmplitude.Value = 2;
            EnableUI(true);
        }
#endregion

#region UI事件

        /// <summary>
        /// Keeps currentLead on the selected tab. A tab without a Tag leaves it unchanged.
        /// </summary>
        private void onTabPageSelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage tabPage = tabControlLead.SelectedTab;
            if (tabPage != null && tabPage.Tag != null)
            {
                currentLead = (OutputLead)(tabPage.Tag);
            }
        }

        private void onTabControlLeadSelecting(object sender, TabControlCancelEventArgs e)
        {
            e.Cancel = !(UIEnable);
        }

        /// <summary>
        /// Entering the amplitude column records the current table's pass window. Entering the
        /// label column moves the selection to the amplitude cell of the same row.
        /// </summary>
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int tableIndex = (int)currentLead;
            if (e.ColumnIndex != 0)
            {
                currentPassMin = tableData[tableIndex].GetPassMin(e.RowIndex);
                currentPassMax = tableData[tableIndex].GetPassMax(e.RowIndex);
                return;
            }
            DataGridView currentGrid = datatGridViewList[tableIndex];
            if (e.RowIndex < currentGrid.Rows.Count)
            {
                // The move is posted with BeginInvoke so it runs after CellEnter returns, because
                // WinForms rejects a CurrentCell change made from inside this handler.
                this.BeginInvoke(new Action(() =>
                {
                    // 这里需要使用invoke，避免single cell select模式下，首行单元格无法选中
                    currentGrid.CurrentCell = currentGrid.Rows[e.RowIndex].Cells[1];
                }));
            }
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Passes the check of the typed text to an extension method on the sender.
            sender.ValidateDataGridViewCellNonNegativeFloat(e);
        }

        // 数据校验
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            TabPage tabPage = tabControlLead.SelectedTab;
            // Re-reads only the selected lead's grid, which re-judges it. The tabs are then
            // repainted so that title's colour updates at once.
            tableData[(int)currentLead].UpdateAllData();
            tabControlLead.Invalidate();
            tabControlLead.Update();
        }

        // Draw the title of each tab.
        private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            // Paints each tab with a white background when selected and light grey otherwise. The
            // title text uses the colour its table's last Verdict chose.
            TabControl tabControl = sender as TabControl;
            TabPage tabPage = tabControl.TabPages[e.Index];

            // The tab's Tag holds its lead, whose integer value is the table index.
            int tableIndex = (int)tabPage.Tag;

            Rectangle tabRect = tabControl.GetTabRect(e.Index);
            using (SolidBrush brush = new SolidBrush((e.State & DrawItemState.Selected) == DrawItemState.Selected ? Color.White : Color.FromArgb(240, 240, 240)))
            {
                e.Graphics.FillRectangle(brush, tabRect);
            }

            Color textColor = Color.Black;
            textColor = tableData[tableIndex].TextColor;

            TextRenderer.DrawText(e.Graphics, tabPage.Text, e.Font, tabRect, textColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        #endregion

        private void onAmplitudeValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Releases the designer components before the base class disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a hidden amplitude box (−40 to 40, two decimals, default 2) in a top
        /// panel, and nine tab pages. Each page holds one grid that allows no added, deleted or
        /// resized rows and starts editing on a keystroke.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAmp = new Label();
            this.numAmplitude = new NumericUpDown();
            this.panelSignal = new Panel();
            this.labelAmplitudeUnit = new Label();
            this.tabControlLead = new TabControl();
            this.tabPageRA = new TabPage();
            this.dataGridViewRA = new DataGridView();
            this.tabPageLA = new TabPage();
            this.dataGridViewLA = new DataGridView();
            this.tabPageLL = new TabPage();
            this.dataGridViewLL = new DataGridView();
            this.tabPageV1 = new TabPage();
            this.dataGridViewV1 = new DataGridView();
            this.tabPageV2 = new TabPage();
            this.dataGridViewV2 = new DataGridView();
            this.tabPageV3 = new TabPage();
            this.dataGridViewV3 = new DataGridView();
            this.tabPageV4 = new TabPage();
            this.dataGridViewV4 = new DataGridView();
            this.tabPageV5 = new TabPage();
            this.dataGridViewV5 = new DataGridView();
            this.tabPageV6 = new TabPage();
            this.dataGridViewV6 = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.numAmplitude)).BeginInit();
            this.panelSignal.SuspendLayout();
            this.tabControlLead.SuspendLayout();
            this.tabPageRA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRA)).BeginInit();
            this.tabPageLA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLA)).BeginInit();
            this.tabPageLL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLL)).BeginInit();
            this.tabPageV1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV1)).BeginInit();
            this.tabPageV2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV2)).BeginInit();
            this.tabPageV3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV3)).BeginInit();
            this.tabPageV4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV4)).BeginInit();
            this.tabPageV5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV5)).BeginInit();
            this.tabPageV6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV6)).BeginInit();
            this.SuspendLayout();
            // 
            // labelAmp
            // 
            this.labelAmp.AutoSize = true;
            this.labelAmp.Location = new Point(2, 8);
            this.labelAmp.Name = "labelAmp";
            this.labelAmp.Size = new Size(63, 15);
            this.labelAmp.TabIndex = 2;
            this.labelAmp.Text = "Ampltude:";
            this.labelAmp.Visible = false;
            // 
            // numAmplitude
            // 
            this.numAmplitude.DecimalPlaces = 2;
            this.numAmplitude.Increment = 0.1m;
            this.numAmplitude.Location = new Point(65, 4);
            this.numAmplitude.Margin = new Padding(3, 4, 3, 4);
            this.numAmplitude.Maximum = 40m;
            this.numAmplitude.Minimum = -40m;
            this.numAmplitude.Name = "numAmplitude";
            this.numAmplitude.Size = new Size(54, 23);
            this.numAmplitude.TabIndex = 3;
            this.numAmplitude.TextAlign = HorizontalAlignment.Right;
            this.numAmplitude.Value = 2m;
            this.numAmplitude.Visible = false;
            this.numAmplitude.ValueChanged += new EventHandler(this.onAmplitudeValueChanged);
            // 
            // panelSignal
            // 
            this.panelSignal.Controls.Add(this.labelAmplitudeUnit);
            this.panelSignal.Controls.Add(this.numAmplitude);
            this.panelSignal.Controls.Add(this.labelAmp);
            this.panelSignal.Dock = DockStyle.Top;
            this.panelSignal.Location = new Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new Size(571, 33);
            this.panelSignal.TabIndex = 7;
            // 
            // labelAmplitudeUnit
            // 
            this.labelAmplitudeUnit.AutoSize = true;
            this.labelAmplitudeUnit.Location = new Point(122, 8);
            this.labelAmplitudeUnit.Name = "labelAmplitudeUnit";
            this.labelAmplitudeUnit.Size = new Size(25, 15);
            this.labelAmplitudeUnit.TabIndex = 6;
            this.labelAmplitudeUnit.Text = "mV";
            this.labelAmplitudeUnit.Visible = false;
            // 
            // tabControlLead
            // 
            this.tabControlLead.Controls.Add(this.tabPageRA);
            this.tabControlLead.Controls.Add(this.tabPageLA);
            this.tabControlLead.Controls.Add(this.tabPageLL);
            this.tabControlLead.Controls.Add(this.tabPageV1);
            this.tabControlLead.Controls.Add(this.tabPageV2);
            this.tabControlLead.Controls.Add(this.tabPageV3);
            this.tabControlLead.Controls.Add(this.tabPageV4);
            this.tabControlLead.Controls.Add(this.tabPageV5);
            this.tabControlLead.Controls.Add(this.tabPageV6);
            this.tabControlLead.Dock = DockStyle.Fill;
            this.tabControlLead.Location = new Point(3, 33);
            this.tabControlLead.Name = "tabControlLead";
            this.tabControlLead.SelectedIndex = 0;
            this.tabControlLead.Size = new Size(571, 169);
            this.tabControlLead.TabIndex = 8;
            this.tabControlLead.SelectedIndexChanged += new EventHandler(this.onTabPageSelectedIndexChanged);
            // 
            // tabPageRA
            // 
            this.tabPageRA.Controls.Add(this.dataGridViewRA);
            this.tabPageRA.Location = new Point(4, 24);
            this.tabPageRA.Name = "tabPageRA";
            this.tabPageRA.Size = new Size(563, 141);
            this.tabPageRA.TabIndex = 0;
            this.tabPageRA.Text = "R(RA)";
            this.tabPageRA.UseVisualStyleBackColor = true;
            // 
            // dataGridViewRA
            // 
            this.dataGridViewRA.AllowUserToAddRows = false;
            this.dataGridViewRA.AllowUserToDeleteRows = false;
            this.dataGridViewRA.AllowUserToResizeRows = false;
            this.dataGridViewRA.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRA.Dock = DockStyle.Fill;
            this.dataGridViewRA.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewRA.Location = new Point(0, 0);
            this.dataGridViewRA.MultiSelect = false;
            this.dataGridViewRA.Name = "dataGridViewRA";
            this.dataGridViewRA.RowHeadersVisible = false;
            this.dataGridViewRA.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewRA.RowTemplate.Height = 24;
            this.dataGridViewRA.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewRA.Size = new Size(563, 141);
            this.dataGridViewRA.TabIndex = 0;
            // 
            // tabPageLA
            // 
            this.tabPageLA.Controls.Add(this.dataGridViewLA);
            this.tabPageLA.Location = new Point(4, 24);
            this.tabPageLA.Name = "tabPageLA";
            this.tabPageLA.Size = new Size(563, 141);
            this.tabPageLA.TabIndex = 1;
            this.tabPageLA.Text = "L(LA)";
            this.tabPageLA.UseVisualStyleBackColor = true;
            // 
            // dataGridViewLA
            // 
            this.dataGridViewLA.AllowUserToAddRows = false;
            this.dataGridViewLA.AllowUserToDeleteRows = false;
            this.dataGridViewLA.AllowUserToResizeRows = false;
            this.dataGridViewLA.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLA.Dock = DockStyle.Fill;
            this.dataGridViewLA.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewLA.Location = new Point(0, 0);
            this.dataGridViewLA.MultiSelect = false;
            this.dataGridViewLA.Name = "dataGridViewLA";
            this.dataGridViewLA.RowHeadersVisible = false;
            this.dataGridViewLA.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewLA.RowTemplate.Height = 24;
            this.dataGridViewLA.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewLA.Size = new Size(563, 141);
            this.dataGridViewLA.TabIndex = 1;
            // 
            // tabPageLL
            // 
            this.tabPageLL.Controls.Add(this.dataGridViewLL);
            this.tabPageLL.Location = new Point(4, 24);
            this.tabPageLL.Name = "tabPageLL";
            this.tabPageLL.Size = new Size(563, 141);
            this.tabPageLL.TabIndex = 2;
            this.tabPageLL.Text = "F(LL)";
            this.tabPageLL.UseVisualStyleBackColor = true;
            // 
            // dataGridViewLL
            // 
            this.dataGridViewLL.AllowUserToAddRows = false;
            this.dataGridViewLL.AllowUserToDeleteRows = false;
            this.dataGridViewLL.AllowUserToResizeRows = false;
            this.dataGridViewLL.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLL.Dock = DockStyle.Fill;
            this.dataGridViewLL.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewLL.Location = new Point(0, 0);
            this.dataGridViewLL.MultiSelect = false;
            this.dataGridViewLL.Name = "dataGridViewLL";
            this.dataGridViewLL.RowHeadersVisible = false;
            this.dataGridViewLL.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewLL.RowTemplate.Height = 24;
            this.dataGridViewLL.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewLL.Size = new Size(563, 141);
            this.dataGridViewLL.TabIndex = 0;
            // 
            // tabPageV1
            // 
            this.tabPageV1.Controls.Add(this.dataGridViewV1);
            this.tabPageV1.Location = new Point(4, 24);
            this.tabPageV1.Name = "tabPageV1";
            this.tabPageV1.Size = new Size(563, 141);
            this.tabPageV1.TabIndex = 3;
            this.tabPageV1.Text = "C1(V1)";
            this.tabPageV1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV1
            // 
            this.dataGridViewV1.AllowUserToAddRows = false;
            this.dataGridViewV1.AllowUserToDeleteRows = false;
            this.dataGridViewV1.AllowUserToResizeRows = false;
            this.dataGridViewV1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV1.Dock = DockStyle.Fill;
            this.dataGridViewV1.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV1.Location = new Point(0, 0);
            this.dataGridViewV1.MultiSelect = false;
            this.dataGridViewV1.Name = "dataGridViewV1";
            this.dataGridViewV1.RowHeadersVisible = false;
            this.dataGridViewV1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV1.RowTemplate.Height = 24;
            this.dataGridViewV1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV1.Size = new Size(563, 141);
            this.dataGridViewV1.TabIndex = 0;
            // 
            // tabPageV2
            // 
            this.tabPageV2.Controls.Add(this.dataGridViewV2);
            this.tabPageV2.Location = new Point(4, 24);
            this.tabPageV2.Name = "tabPageV2";
            this.tabPageV2.Size = new Size(563, 141);
            this.tabPageV2.TabIndex = 4;
            this.tabPageV2.Text = "C2(V2)";
            this.tabPageV2.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV2
            // 
            this.dataGridViewV2.AllowUserToAddRows = false;
            this.dataGridViewV2.AllowUserToDeleteRows = false;
            this.dataGridViewV2.AllowUserToResizeRows = false;
            this.dataGridViewV2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV2.Dock = DockStyle.Fill;
            this.dataGridViewV2.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV2.Location = new Point(0, 0);
            this.dataGridViewV2.MultiSelect = false;
            this.dataGridViewV2.Name = "dataGridViewV2";
            this.dataGridViewV2.RowHeadersVisible = false;
            this.dataGridViewV2.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV2.RowTemplate.Height = 24;
            this.dataGridViewV2.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV2.Size = new Size(563, 141);
            this.dataGridViewV2.TabIndex = 0;
            // 
            // tabPageV3
            // 
            this.tabPageV3.Controls.Add(this.dataGridViewV3);
            this.tabPageV3.Location = new Point(4, 24);
            this.tabPageV3.Name = "tabPageV3";
            this.tabPageV3.Size = new Size(563, 141);
            this.tabPageV3.TabIndex = 5;
            this.tabPageV3.Text = "C3(V3)";
            this.tabPageV3.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV3
            // 
            this.dataGridViewV3.AllowUserToAddRows = false;
            this.dataGridViewV3.AllowUserToDeleteRows = false;
            this.dataGridViewV3.AllowUserToResizeRows = false;
            this.dataGridViewV3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV3.Dock = DockStyle.Fill;
            this.dataGridViewV3.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV3.Location = new Point(0, 0);
            this.dataGridViewV3.MultiSelect = false;
            this.dataGridViewV3.Name = "dataGridViewV3";
            this.dataGridViewV3.RowHeadersVisible = false;
            this.dataGridViewV3.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV3.RowTemplate.Height = 24;
            this.dataGridViewV3.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV3.Size = new Size(563, 141);
            this.dataGridViewV3.TabIndex = 0;
            // 
            // tabPageV4
            // 
            this.tabPageV4.Controls.Add(this.dataGridViewV4);
            this.tabPageV4.Location = new Point(4, 24);
            this.tabPageV4.Name = "tabPageV4";
            this.tabPageV4.Size = new Size(563, 141);
            this.tabPageV4.TabIndex = 6;
            this.tabPageV4.Text = "C4(V4)";
            this.tabPageV4.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV4
            // 
            this.dataGridViewV4.AllowUserToAddRows = false;
            this.dataGridViewV4.AllowUserToDeleteRows = false;
            this.dataGridViewV4.AllowUserToResizeRows = false;
            this.dataGridViewV4.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV4.Dock = DockStyle.Fill;
            this.dataGridViewV4.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV4.Location = new Point(0, 0);
            this.dataGridViewV4.MultiSelect = false;
            this.dataGridViewV4.Name = "dataGridViewV4";
            this.dataGridViewV4.RowHeadersVisible = false;
            this.dataGridViewV4.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV4.RowTemplate.Height = 24;
            this.dataGridViewV4.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV4.Size = new Size(563, 141);
            this.dataGridViewV4.TabIndex = 0;
            // 
            // tabPageV5
            // 
            this.tabPageV5.Controls.Add(this.dataGridViewV5);
            this.tabPageV5.Location = new Point(4, 24);
            this.tabPageV5.Name = "tabPageV5";
            this.tabPageV5.Size = new Size(563, 141);
            this.tabPageV5.TabIndex = 7;
            this.tabPageV5.Text = "C5(V5)";
            this.tabPageV5.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV5
            // 
            this.dataGridViewV5.AllowUserToAddRows = false;
            this.dataGridViewV5.AllowUserToDeleteRows = false;
            this.dataGridViewV5.AllowUserToResizeRows = false;
            this.dataGridViewV5.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV5.Dock = DockStyle.Fill;
            this.dataGridViewV5.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV5.Location = new Point(0, 0);
            this.dataGridViewV5.MultiSelect = false;
            this.dataGridViewV5.Name = "dataGridViewV5";
            this.dataGridViewV5.RowHeadersVisible = false;
            this.dataGridViewV5.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV5.RowTemplate.Height = 24;
            this.dataGridViewV5.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV5.Size = new Size(563, 141);
            this.dataGridViewV5.TabIndex = 0;
            // 
            // tabPageV6
            // 
            this.tabPageV6.Controls.Add(this.dataGridViewV6);
            this.tabPageV6.Location = new Point(4, 24);
            this.tabPageV6.Name = "tabPageV6";
            this.tabPageV6.Size = new Size(563, 141);
            this.tabPageV6.TabIndex = 8;
            this.tabPageV6.Text = "C6(V6)";
            this.tabPageV6.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV6
            // 
            this.dataGridViewV6.AllowUserToAddRows = false;
            this.dataGridViewV6.AllowUserToDeleteRows = false;
            this.dataGridViewV6.AllowUserToResizeRows = false;
            this.dataGridViewV6.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV6.Dock = DockStyle.Fill;
            this.dataGridViewV6.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV6.Location = new Point(0, 0);
            this.dataGridViewV6.MultiSelect = false;
            this.dataGridViewV6.Name = "dataGridViewV6";
            this.dataGridViewV6.RowHeadersVisible = false;
            this.dataGridViewV6.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV6.RowTemplate.Height = 24;
            this.dataGridViewV6.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV6.Size = new Size(563, 141);
            this.dataGridViewV6.TabIndex = 0;
            // 
            // TestSettingViewer_IEC_60601_2_27_201_12_1_101_1_sine
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Controls.Add(this.panelSignal);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_IEC_60601_2_27_201_12_1_101_1_sine";
            this.Padding = new Padding(3, 0, 10, 0);
            this.Size = new Size(584, 202);
            ((System.ComponentModel.ISupportInitialize)(this.numAmplitude)).EndInit();
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            this.tabControlLead.ResumeLayout(false);
            this.tabPageRA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRA)).EndInit();
            this.tabPageLA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLA)).EndInit();
            this.tabPageLL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLL)).EndInit();
            this.tabPageV1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV1)).EndInit();
            this.tabPageV2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV2)).EndInit();
            this.tabPageV3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV3)).EndInit();
            this.tabPageV4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV4)).EndInit();
            this.tabPageV5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV5)).EndInit();
            this.tabPageV6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewV6)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
