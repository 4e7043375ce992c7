/*
 * Shows nine per-lead result tables as tabs, each tab holding a DataGridView paired with the
 * Table227_101_12 at the same index. The constructor tags tab pages and grids with lead values, so
 * currentLead (set when the selected tab changes) picks the table, grid and label for the active
 * lead. A finished cell edit pushes the grid into its table through UpdateAllData, and then the
 * tab headers are repainted in each table's TextColor. SaveTestResult writes every table to XML
 * under a per-lead title, and LoadTestResult reads values back by that same title. EnableUI
 * controls whether the user may switch tabs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_GB_9706_227_201_12_1_101_12 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Number of leads; the constructor indexes datatGridViewList and builds tableData up to
        /// this count, so it must equal the length of LeadTexts, MeasureLeads and the grid list.
        /// </summary>
        private const int TABLE_LEN = 9;
        private const int EMPTY_RESULT_COUNT = 36;
        /// <summary>
        /// Column the cursor is placed on at start-up and whenever column 0 is entered;
        /// SaveTestResult writes this column from Amplitude700.
        /// </summary>
        private const int POSITION_COL_700 = 1;

        /// <summary>
        /// Its integer value indexes LeadTexts, MeasureLeads, tableData and datatGridViewList, so
        /// OutputLead values must follow the order of those arrays.
        /// </summary>
        private OutputLead currentLead;
        private List<DataGridView> datatGridViewList;
        private Table227_101_12[] tableData;

        /// <summary>
        /// These texts also build the XML title attribute; changing one stops LoadTestResult from
        /// finding results saved under the old text.
        /// </summary>
        private string[] LeadTexts = new string[] { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        /// <summary>
        /// Measurement lead name for each output lead, matched by index.
        /// </summary>
        private string[] MeasureLeads = new string[] { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };
        public string Lead
        {
            get { return LeadTexts[(int)currentLead]; }
        }
        public string MeasureLead
        {
            get { return MeasureLeads[(int)currentLead]; }
        }

        /// <summary>
        /// Read from the table of the lead whose tab is currently selected.
        /// </summary>
        public double PacingAmplitude
        {
            get { return tableData[(int)currentLead].PacingAmplitude; }
        }

        public double PacingDuration
        {
            get { return tableData[(int)currentLead].PacingDuration; }
        }


        /// <summary>
        /// Read by onTabControlLeadSelecting; false cancels every tab change.
        /// </summary>
        private bool UIEnable;

        public TestSettingViewer_GB_9706_227_201_12_1_101_12()
        {
            InitializeComponent();

            // Tags map each page to its lead and are read back when the selection changes and when
            // the tab header is drawn.
            tabPageRA.Tag = OutputLead.RA;
            tabPageLA.Tag = OutputLead.LA;
            tabPageLL.Tag = OutputLead.LL;
            tabPageV1.Tag = OutputLead.V1;
            tabPageV2.Tag = OutputLead.V2;
            tabPageV3.Tag = OutputLead.V3;
            tabPageV4.Tag = OutputLead.V4;
            tabPageV5.Tag = OutputLead.V5;
            tabPageV6.Tag = OutputLead.V6;

            tabControlLead.Selecting += onTabControlLeadSelecting;


            #region 界面数据初始化
            // List order must match OutputLead order, because index i pairs grid i with a table
            // built for (OutputLead)i.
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

            tableData = new Table227_101_12[TABLE_LEN];
            for (int i = 0; i < TABLE_LEN; ++i)
            {
                tableData[i] = new Table227_101_12((OutputLead)i, datatGridViewList[i]);
                // Fills the grid's rows; this must come before CurrentCell is set on Rows[0],
                // which needs at least one row.
                tableData[i].InitTable(true);

                datatGridViewList[i].Tag = i;
                datatGridViewList[i].CellEnter += onDataGridViewCellEnter;
                datatGridViewList[i].CellEndEdit += onDataCellEndEdit;
                datatGridViewList[i].CellValidating += onDataGridViewCellValidating;

                datatGridViewList[i].CurrentCell = datatGridViewList[i].Rows[0].Cells[POSITION_COL_700];

                foreach (DataGridViewColumn col in datatGridViewList[i].Columns)
                {
                    // Disabling header sorting stops users from reordering the rows shown in the
                    // grid.
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            #endregion 界面数据初始化

            //自定义TabPage的标题
            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            // Owner drawing lets each tab header be painted in its own table's TextColor.
            tabControlLead.DrawItem += onTabControlLeadDrawItem;

            EnableUI(true);
        }

        /// <summary>
        /// Height is derived from the RA grid only, so it assumes every grid has the same rows;
        /// e.g. header 30 plus five 24-pixel rows is 150, then 150 + 4 + DisplayRectangle.Top 24 +
        /// margin 3 gives 181.
        /// </summary>
        public void RecalculateLayout()
        {
            int height = dataGridViewRA.ColumnHeadersHeight;
            foreach (DataGridViewRow item in dataGridViewRA.Rows)
            {
                height += item.Height;
            }

            this.Height = height + 4 + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom;
        }

        public void EnableUI(bool enable)
        {
            UIEnable = enable;
        }

        /// <summary>
        /// Appends one TestResult per lead under a controller-made node, with a Columns list from
        /// the header texts and one Result per row; it returns true on every path that completes.
        /// </summary>
        public bool SaveTestResult(ITestController controller, System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlRoot)
        {
            var node = controller.CreateTestResultNode(xmlDoc);

            for (int i = 0; i < tableData.Length; i++)
            {
                var result = xmlDoc.CreateElement("TestResult");
                result.SetAttribute("title", "导联: " + LeadTexts[i]);
                node.AppendChild(result);

                var colHeaderText = tableData[i].ColHeaderText;
                var resultColumns = xmlDoc.CreateElement("Columns");
                for (int col = 0; col < colHeaderText.Length; col++)
                {
                    var resultColumn = xmlDoc.CreateElement("Column");
                    resultColumn.SetAttribute("name", colHeaderText[col]);
                    resultColumns.AppendChild(resultColumn);
                }
                result.AppendChild(resultColumns);

                var data = tableData[i].AllData;
                var resultDataCols = xmlDoc.CreateElement("Results");
                for (int row = 0; row < tableData[i].RowCount; row++)
                {
                    var resultDataCol = xmlDoc.CreateElement("Result");
                    resultDataCol.SetAttribute("name", data[row].Name);
                    // Column 1 takes Amplitude700 and every higher column takes Amplitude2; a
                    // value of 0 is written as an empty string, and the verdict is "True" or
                    // "Fail".
                    for (int col = 1; col <= tableData[i].ColumnCount; col++)
                    {
                        if (col == 1)
                        {
                            resultDataCol.SetAttribute("col" + col.ToString(), data[row].Amplitude700.value == 0 ? "" : data[row].Amplitude700.value.ToString());
                            resultDataCol.SetAttribute("verdict" + col.ToString(), data[row].Amplitude700.passed ? "True" : "Fail");
                        }
                        else
                        {
                            resultDataCol.SetAttribute("col" + col.ToString(), data[row].Amplitude2.value == 0 ? "" : data[row].Amplitude2.value.ToString());
                            resultDataCol.SetAttribute("verdict" + col.ToString(), data[row].Amplitude2.passed ? "True" : "Fail");
                        }
                    }
                    resultDataCols.AppendChild(resultDataCol);
                }

                result.AppendChild(resultDataCols);
            }

            // The node joins the document only after all leads are filled in.
            xmlRoot.AppendChild(node);
            return true;
        }

        /// <summary>
        /// Finds results by their lead title under xmlRoot and reads back only name, col1 and col2,
        /// not the verdicts. An empty or unparsable value becomes 0, so a zero saved as "" loads
        /// back as 0.
        /// </summary>
        public bool LoadTestResult(ITestController controller, System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlRoot)
        {
            for (int lead = 0; lead < tableData.Length; lead++)
            {
                var query = string.Format("./TestResult[@title=\"{0}\"]/Results/Result", "导联: " + LeadTexts[lead]);
                var resultDataCols = xmlRoot.SelectNodes(query);
                // On null it returns at once, and this lead and the ones after it keep their
                // previous data.
                if (resultDataCols == null) { return true; }

                IList<ColData227_101_12> data = new List<ColData227_101_12>();
                double dValue = 0;
                foreach (XmlElement resultDataCol in resultDataCols)
                {
                    var datum = new ColData227_101_12();

                    datum.Name = resultDataCol.GetAttribute("name");

                    double.TryParse(resultDataCol.GetAttribute("col1") == "" ? "0" : resultDataCol.GetAttribute("col1"), out dValue);
                    datum.Amplitude700.value = dValue;

                    double.TryParse(resultDataCol.GetAttribute("col2") == "" ? "0" : resultDataCol.GetAttribute("col2"), out dValue);
                    datum.Amplitude2.value = dValue;

                    data.Add(datum);
                }

                // Replaces the table's rows; when no element matched, the table gets an empty
                // list.
                tableData[lead].AllData = data;
            }
            // Invalidate plus Update repaints the tab headers at once so their colours match the
            // loaded data.
            tabControlLead.Invalidate();
            tabControlLead.Update();
            return true;
        }

        //清除全部测试结果
        public void ClearAll()
        {
            // Each table is cleared and then refreshed.
            foreach (Table227_101_12 table in tableData)
            {
                table.ClearAll();
                table.UpdateAllData();
            }
            tabControlLead.Invalidate();
            tabControlLead.Update();
        }

        public void CheckLicense()
        {
        }

        #region 事件回调函数
        /// <summary>
        /// currentLead changes only for a page with a Tag, so a null selection leaves the previous
        /// lead active.
        /// </summary>
        private void onTabPageSelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage page = tabControlLead.SelectedTab;
            if (page != null && page.Tag != null)
            {
                currentLead = (OutputLead)page.Tag;
            }
        }

        private void onTabControlLeadSelecting(object sender, TabControlCancelEventArgs e)
        {
            e.Cancel = !UIEnable;
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The grid is chosen from currentLead rather than sender, which assumes the event
            // comes from the visible tab's grid.
            int index = (int)currentLead;

            //点击第1列时，显示列左移
            if (e.ColumnIndex != 0) { return; }

            DataGridView currentGrid = datatGridViewList[index];
            if (e.RowIndex < currentGrid.Rows.Count)
            {
                // The move is deferred with BeginInvoke because DataGridView rejects a change to
                // the current cell made inside CellEnter as a reentrant call.
                this.BeginInvoke(new Action(() =>
                {
                    currentGrid.CurrentCell = currentGrid.Rows[e.RowIndex].Cells[POSITION_COL_700];
                }));
            }
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Passes the cell check to the shared non-negative number validator.
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //当编辑完成时，更新数据源
            tableData[(int)currentLead].UpdateAllData();
            // Repaints the tab headers so the edited lead's colour updates immediately.
            tabControlLead.Invalidate();
            tabControlLead.Update();
        }

        private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tabControl = sender as TabControl;
            TabPage tabPage = tabControl.TabPages[e.Index];
            // Every page gets a lead Tag in the constructor, so this unboxing expects an
            // OutputLead on each page.
            int lead = (int)tabPage.Tag;

            //绘制选项卡背景
            using (SolidBrush brush = ((e.State & DrawItemState.Selected) == DrawItemState.Selected) ?
                                       new SolidBrush(Color.White) :
                                       new SolidBrush(Color.FromArgb(240, 240, 240)))
            {
                // A white background marks the selected tab and light grey marks the rest.
                e.Graphics.FillRectangle(brush, tabControl.GetTabRect(e.Index));
            }
            //绘制TabPage的标题
            Color textColor = Color.Black;
            // The table's colour replaces the black default.
            textColor = tableData[lead].TextColor;

            //绘制Tab文本
            TextRenderer.DrawText(e.Graphics, tabPage.Text, e.Font, tabControl.GetTabRect(e.Index), textColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
        #endregion 事件回调函数


        #region 界面初始化
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds nine tab/grid pairs whose grids fill their page, allow no added, deleted or
        /// resized rows, start editing on a keystroke and select a single cell.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlLead = new System.Windows.Forms.TabControl();
            this.tabPageRA = new System.Windows.Forms.TabPage();
            this.dataGridViewRA = new System.Windows.Forms.DataGridView();
            this.tabPageLA = new System.Windows.Forms.TabPage();
            this.dataGridViewLA = new System.Windows.Forms.DataGridView();
            this.tabPageLL = new System.Windows.Forms.TabPage();
            this.dataGridViewLL = new System.Windows.Forms.DataGridView();
            this.tabPageV1 = new System.Windows.Forms.TabPage();
            this.dataGridViewV1 = new System.Windows.Forms.DataGridView();
            this.tabPageV2 = new System.Windows.Forms.TabPage();
            this.dataGridViewV2 = new System.Windows.Forms.DataGridView();
            this.tabPageV3 = new System.Windows.Forms.TabPage();
            this.dataGridViewV3 = new System.Windows.Forms.DataGridView();
            this.tabPageV4 = new System.Windows.Forms.TabPage();
            this.dataGridViewV4 = new System.Windows.Forms.DataGridView();
            this.tabPageV5 = new System.Windows.Forms.TabPage();
            this.dataGridViewV5 = new System.Windows.Forms.DataGridView();
            this.tabPageV6 = new System.Windows.Forms.TabPage();
            this.dataGridViewV6 = new System.Windows.Forms.DataGridView();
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
            this.tabControlLead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlLead.Location = new System.Drawing.Point(3, 0);
            this.tabControlLead.Name = "tabControlLead";
            this.tabControlLead.SelectedIndex = 0;
            this.tabControlLead.Size = new System.Drawing.Size(571, 202);
            this.tabControlLead.TabIndex = 8;
            this.tabControlLead.SelectedIndexChanged += new System.EventHandler(this.onTabPageSelectedIndexChanged);
            //
            // tabPageRA
            //
            this.tabPageRA.Controls.Add(this.dataGridViewRA);
            this.tabPageRA.Location = new System.Drawing.Point(4, 24);
            this.tabPageRA.Name = "tabPageRA";
            this.tabPageRA.Size = new System.Drawing.Size(563, 174);
            this.tabPageRA.TabIndex = 0;
            this.tabPageRA.Text = "R(RA)";
            this.tabPageRA.UseVisualStyleBackColor = true;
            // 
            // dataGridViewRA
            // 
            this.dataGridViewRA.AllowUserToAddRows = false;
            this.dataGridViewRA.AllowUserToDeleteRows = false;
            this.dataGridViewRA.AllowUserToResizeRows = false;
            this.dataGridViewRA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewRA.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewRA.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewRA.MultiSelect = false;
            this.dataGridViewRA.Name = "dataGridViewRA";
            this.dataGridViewRA.RowHeadersVisible = false;
            this.dataGridViewRA.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewRA.RowTemplate.Height = 24;
            this.dataGridViewRA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewRA.Size = new System.Drawing.Size(563, 174);
            this.dataGridViewRA.TabIndex = 0;
            //
            // tabPageLA
            //
            this.tabPageLA.Controls.Add(this.dataGridViewLA);
            this.tabPageLA.Location = new System.Drawing.Point(4, 24);
            this.tabPageLA.Name = "tabPageLA";
            this.tabPageLA.Size = new System.Drawing.Size(563, 141);
            this.tabPageLA.TabIndex = 1;
            this.tabPageLA.Text = "L(LA)";
            this.tabPageLA.UseVisualStyleBackColor = true;
            // 
            // dataGridViewLA
            // 
            this.dataGridViewLA.AllowUserToAddRows = false;
            this.dataGridViewLA.AllowUserToDeleteRows = false;
            this.dataGridViewLA.AllowUserToResizeRows = false;
            this.dataGridViewLA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLA.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewLA.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewLA.MultiSelect = false;
            this.dataGridViewLA.Name = "dataGridViewLA";
            this.dataGridViewLA.RowHeadersVisible = false;
            this.dataGridViewLA.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewLA.RowTemplate.Height = 24;
            this.dataGridViewLA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewLA.Size = new System.Drawing.Size(563, 141);
            this.dataGridViewLA.TabIndex = 1;
            //
            // tabPageLL
            //
            this.tabPageLL.Controls.Add(this.dataGridViewLL);
            this.tabPageLL.Location = new System.Drawing.Point(4, 24);
            this.tabPageLL.Name = "tabPageLL";
            this.tabPageLL.Size = new System.Drawing.Size(563, 141);
            this.tabPageLL.TabIndex = 2;
            this.tabPageLL.Text = "F(LL)";
            this.tabPageLL.UseVisualStyleBackColor = true;
            // 
            // dataGridViewLL
            // 
            this.dataGridViewLL.AllowUserToAddRows = false;
            this.dataGridViewLL.AllowUserToDeleteRows = false;
            this.dataGridViewLL.AllowUserToResizeRows = false;
            this.dataGridViewLL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLL.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewLL.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewLL.MultiSelect = false;
            this.dataGridViewLL.Name = "dataGridViewLL";
            this.dataGridViewLL.RowHeadersVisible = false;
            this.dataGridViewLL.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewLL.RowTemplate.Height = 24;
            this.dataGridViewLL.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewLL.Size = new System.Drawing.Size(563, 141);
            this.dataGridViewLL.TabIndex = 0;
            //
            // tabPageV1
            //
            this.tabPageV1.Controls.Add(this.dataGridViewV1);
            this.tabPageV1.Location = new System.Drawing.Point(4, 24);
            this.tabPageV1.Name = "tabPageV1";
            this.tabPageV1.Size = new System.Drawing.Size(563, 141);
            this.tabPageV1.TabIndex = 3;
            this.tabPageV1.Text = "C1(V1)";
            this.tabPageV1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV1
            // 
            this.dataGridViewV1.AllowUserToAddRows = false;
            this.dataGridViewV1.AllowUserToDeleteRows = false;
            this.dataGridViewV1.AllowUserToResizeRows = false;
            this.dataGridViewV1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewV1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewV1.MultiSelect = false;
            this.dataGridViewV1.Name = "dataGridViewV1";
            this.dataGridViewV1.RowHeadersVisible = false;
            this.dataGridViewV1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV1.RowTemplate.Height = 24;
            this.dataGridViewV1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV1.Size = new System.Drawing.Size(563, 141);
            this.dataGridViewV1.TabIndex = 0;
            //
            // tabPageV2
            //
            this.tabPageV2.Controls.Add(this.dataGridViewV2);
            this.tabPageV2.Location = new System.Drawing.Point(4, 24);
            this.tabPageV2.Name = "tabPageV2";
            this.tabPageV2.Size = new System.Drawing.Size(563, 141);
            this.tabPageV2.TabIndex = 4;
            this.tabPageV2.Text = "C2(V2)";
            this.tabPageV2.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV2
            // 
            this.dataGridViewV2.AllowUserToAddRows = false;
            this.dataGridViewV2.AllowUserToDeleteRows = false;
            this.dataGridViewV2.AllowUserToResizeRows = false;
            this.dataGridViewV2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewV2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV2.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewV2.MultiSelect = false;
            this.dataGridViewV2.Name = "dataGridViewV2";
            this.dataGridViewV2.RowHeadersVisible = false;
            this.dataGridViewV2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV2.RowTemplate.Height = 24;
            this.dataGridViewV2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV2.Size = new System.Drawing.Size(563, 141);
            this.dataGridViewV2.TabIndex = 0;
            //
            // tabPageV3
            //
            this.tabPageV3.Controls.Add(this.dataGridViewV3);
            this.tabPageV3.Location = new System.Drawing.Point(4, 24);
            this.tabPageV3.Name = "tabPageV3";
            this.tabPageV3.Size = new System.Drawing.Size(563, 141);
            this.tabPageV3.TabIndex = 5;
            this.tabPageV3.Text = "C3(V3)";
            this.tabPageV3.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV3
            // 
            this.dataGridViewV3.AllowUserToAddRows = false;
            this.dataGridViewV3.AllowUserToDeleteRows = false;
            this.dataGridViewV3.AllowUserToResizeRows = false;
            this.dataGridViewV3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewV3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV3.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewV3.MultiSelect = false;
            this.dataGridViewV3.Name = "dataGridViewV3";
            this.dataGridViewV3.RowHeadersVisible = false;
            this.dataGridViewV3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV3.RowTemplate.Height = 24;
            this.dataGridViewV3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV3.Size = new System.Drawing.Size(563, 141);
            this.dataGridViewV3.TabIndex = 0;
            //
            // tabPageV4
            //
            this.tabPageV4.Controls.Add(this.dataGridViewV4);
            this.tabPageV4.Location = new System.Drawing.Point(4, 24);
            this.tabPageV4.Name = "tabPageV4";
            this.tabPageV4.Size = new System.Drawing.Size(563, 141);
            this.tabPageV4.TabIndex = 6;
            this.tabPageV4.Text = "C4(V4)";
            this.tabPageV4.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV4
            // 
            this.dataGridViewV4.AllowUserToAddRows = false;
            this.dataGridViewV4.AllowUserToDeleteRows = false;
            this.dataGridViewV4.AllowUserToResizeRows = false;
            this.dataGridViewV4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewV4.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV4.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewV4.MultiSelect = false;
            this.dataGridViewV4.Name = "dataGridViewV4";
            this.dataGridViewV4.RowHeadersVisible = false;
            this.dataGridViewV4.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV4.RowTemplate.Height = 24;
            this.dataGridViewV4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV4.Size = new System.Drawing.Size(563, 141);
            this.dataGridViewV4.TabIndex = 0;
            //
            // tabPageV5
            //
            this.tabPageV5.Controls.Add(this.dataGridViewV5);
            this.tabPageV5.Location = new System.Drawing.Point(4, 24);
            this.tabPageV5.Name = "tabPageV5";
            this.tabPageV5.Size = new System.Drawing.Size(563, 141);
            this.tabPageV5.TabIndex = 7;
            this.tabPageV5.Text = "C5(V5)";
            this.tabPageV5.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV5
            // 
            this.dataGridViewV5.AllowUserToAddRows = false;
            this.dataGridViewV5.AllowUserToDeleteRows = false;
            this.dataGridViewV5.AllowUserToResizeRows = false;
            this.dataGridViewV5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewV5.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV5.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewV5.MultiSelect = false;
            this.dataGridViewV5.Name = "dataGridViewV5";
            this.dataGridViewV5.RowHeadersVisible = false;
            this.dataGridViewV5.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV5.RowTemplate.Height = 24;
            this.dataGridViewV5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV5.Size = new System.Drawing.Size(563, 141);
            this.dataGridViewV5.TabIndex = 0;
            //
            // tabPageV6
            //
            this.tabPageV6.Controls.Add(this.dataGridViewV6);
            this.tabPageV6.Location = new System.Drawing.Point(4, 24);
            this.tabPageV6.Name = "tabPageV6";
            this.tabPageV6.Size = new System.Drawing.Size(563, 141);
            this.tabPageV6.TabIndex = 8;
            this.tabPageV6.Text = "C6(V6)";
            this.tabPageV6.UseVisualStyleBackColor = true;
            // 
            // dataGridViewV6
            // 
            this.dataGridViewV6.AllowUserToAddRows = false;
            this.dataGridViewV6.AllowUserToDeleteRows = false;
            this.dataGridViewV6.AllowUserToResizeRows = false;
            this.dataGridViewV6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewV6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewV6.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewV6.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewV6.MultiSelect = false;
            this.dataGridViewV6.Name = "dataGridViewV6";
            this.dataGridViewV6.RowHeadersVisible = false;
            this.dataGridViewV6.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV6.RowTemplate.Height = 24;
            this.dataGridViewV6.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV6.Size = new System.Drawing.Size(563, 141);
            this.dataGridViewV6.TabIndex = 0;
            //
            // TestSettingViewer_GB_9706_227_201_12_1_101_12
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_227_201_12_1_101_12";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(584, 202);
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
        #endregion 界面初始化

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds every lead tab; its DrawItem and Selecting handlers are attached in the
        /// constructor.
        /// </summary>
        private System.Windows.Forms.TabControl tabControlLead;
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
    }
}
