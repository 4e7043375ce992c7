/*
 * Edits per-channel test settings in a three-tab control that has one grid per channel, and each
 * grid is wrapped by its own Table247_12_4_4_101, which does the data work. Selecting a tab sets
 * currentChannel, and the interface properties, cell handlers and pass range all use the table and
 * grid at that index. Entering a cell caches the pass limits for its row, and finishing an edit
 * recomputes the table and repaints the tabs so their text colours follow the table. The amplitude
 * and DC offset spinners relabel the custom last row and last column, and the premium licence flag
 * decides whether those custom cells and the spinners can be edited.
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
    public partial class TestSettingViewer_YY_9706_247_12_4_4_101_analogy: UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Its integer value indexes both datatGridViewList and tableData, so it has to stay within
        /// 0..2. Only the tab selection handler changes it.
        /// </summary>
        private TestController_YY_9706_247.Channels currentChannel;
        private List<DataGridView> datatGridViewList;
        private Table247_12_4_4_101[] tableData;

        /// <summary>
        /// Only the length is read here, as the number of channel tables to refresh.
        /// </summary>
        private string[] LeadTexts = new string[] { "通道 1", "通道 2", "通道 3" };
        /// <summary>
        /// Set on cell entry and on amplitude changes, and returned unchanged by PassMin and
        /// PassMax until the next such event.
        /// </summary>
        private double currentPassMin, currentPassMax;
        /// <summary>
        /// When false, tab switching is cancelled in onTabControlLeadSelecting.
        /// </summary>
        private bool UIEnable;

        /// <summary>
        /// The first entry heads the row-label column and the last heads the custom DC offset
        /// column, whose text onDCOffsetValueChanged replaces. nameCol runs in parallel with this
        /// array.
        /// </summary>
        private string[] headerTextCol = new string[5] { "振幅", "0 mV", "300 mV", "-300 mV", "自定义: 300 mV" };
        private string[] nameCol = new string[] { "name", "zero", "positive", "negative", "customize" };
        /// <summary>
        /// Builds a new array on every read. Its last entry labels the custom amplitude row, which
        /// onAmpValueChanged finds at index Length - 1, that is 4.
        /// </summary>
        protected virtual string[] headerTextRow
        {
            get
            {
                return new string[5] { "0.5 mV", "1 mV", "2 mV", "6 mV", "自定义: 5 mV" };
            }
        }
        #region ITestSettingViewer Members

        /// <summary>
        /// The value the test will run with, taken from the table of the selected channel rather
        /// than read directly from numAmp.
        /// </summary>
        public double Amplitude
        {
            get { return tableData[(int)currentChannel].GetRunAmplitude(); }
        }
        public int DCOffsest
        {
            get { return tableData[(int)currentChannel].GetRunDCoffset(); }
        }
        public double PassMin
        {
            get { return currentPassMin; }
        }
        public double PassMax
        {
            get { return currentPassMax; }
        }
        public int SelectedChannel
        {
            get { return (int)currentChannel; }
        }

        #endregion
        public TestSettingViewer_YY_9706_247_12_4_4_101_analogy()
        {
            InitializeComponent();

            // Tags must be set before the tabs are drawn, because the draw handler casts each
            // tab's Tag to an int index.
            tabPageCH1.Tag = TestController_YY_9706_247.Channels.CH1;
            tabPageCH2.Tag = TestController_YY_9706_247.Channels.CH2;
            tabPageCH3.Tag = TestController_YY_9706_247.Channels.CH3;

            tabControlLead.Selecting += onTabControlLeadSelecting;

            #region 初始化 数据表格界面
            // The order of the grids here defines the channel index shared with tableData and the
            // tab tags.
            datatGridViewList = new List<DataGridView>();
            datatGridViewList.Add(dataGridViewCH1);
            datatGridViewList.Add(dataGridViewCH2);
            datatGridViewList.Add(dataGridViewCH3);

            tableData = new Table247_12_4_4_101[3];
            for (int i = 0; i < 3; i++)
            {
                tableData[i] = new Table247_12_4_4_101(datatGridViewList[i]);
                tableData[i].InitTable(true, headerTextRow, headerTextCol, nameCol);
                // The Tag holds the channel index as a string.
                datatGridViewList[i].Tag = i.ToString();
                
                datatGridViewList[i].CellEnter += onDataGridViewCellEnter;
                datatGridViewList[i].CellEndEdit += onDataCellEndEdit;
                datatGridViewList[i].CellValidating += onDataGridViewCellValidating;
                // Starts on the first data cell, because column 0 only carries row labels.
                datatGridViewList[i].CurrentCell = datatGridViewList[i].Rows[0].Cells[1];

                // 禁止一切列排序
                foreach (DataGridViewColumn column in datatGridViewList[i].Columns)
                {
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            #endregion

            // 绘制Tab标签页文本颜色的处理
            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            // OwnerDrawFixed makes the tab strip call onTabControlLeadDrawItem for each tab, which
            // is how each channel's text colour is shown.
            tabControlLead.DrawItem += onTabControlLeadDrawItem;

            // Applies the licence-dependent read-only state right after the tables are built, and
            // EnableUI applies it again.
            SetNotUseCell();
            EnableUI(true);
        }

        #region ITestSettingViewer成员
        /// <summary>
        /// Sizes the control so the grid shows every row without scrolling. The height is the
        /// parameter panel, the column header, all row heights, 4 spare pixels, and the tab strip
        /// offset and margin. For example, a 30-pixel panel, a 24-pixel header and five 24-pixel
        /// rows give 178, plus the tab offset and margin.
        /// </summary>
        public void RecalculateLayout()
        {
            // 计算控件的充分大小
            int dgvHeight = dataGridViewCH1.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridViewCH1.Rows)
            {
                dgvHeight += row.Height;
            }
            this.Height = panelParameter.Height + dgvHeight + 4 + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom;
        }

        /// <summary>
        /// Disabling also blocks tab switching through UIEnable. Without the premium licence the
        /// spinners stay locked whatever the value of enable.
        /// </summary>
        public void EnableUI(bool enable)
        {
            // 记录标记,以便控制行为
            UIEnable = enable;

            numAmp.Enabled = enable && Licence.SupportAssistantYY9706_247_premium;  //为了让用户看到自定义振幅内容
            numDCOffset.Enabled = enable && Licence.SupportAssistantYY9706_247_premium;    //为了让用户看到自定义直流偏压数

            SetNotUseCell();
        }

        #region 保存  载入 清零 优化设置 处理

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The spinner values are stored as decimal strings so that LoadTestResult can read
            // them back with decimal.Parse.
            Dictionary<string, string> parasDict = new Dictionary<string, string>
            {
                { "amplitude", numAmp.Value.ToString() },
                { "dcOffset", numDCOffset.Value.ToString() }
            };
            return this.SaveTestResultTable2(datatGridViewList.ToArray(), controller, xmlDoc, xmlRoot, parasDict);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Without the premium licence the stored parameters are ignored and the spinners keep
            // their current values. Assigning a new Value raises ValueChanged, so the custom row
            // label and column header update as well. decimal.Parse throws on text it cannot read,
            // and NumericUpDown rejects a value outside its range.
            if (Licence.SupportAssistantYY9706_247_premium)
            {
                // 处理测试参数
                String value = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "amplitude");
                if (value != null) { numAmp.Value = decimal.Parse(value); }
                value = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "dcOffset");
                if (value != null) { numDCOffset.Value = decimal.Parse(value); }
            }

            // 处理表格内数据
            Boolean b = this.LoadTestResultTable2(datatGridViewList.ToArray(), controller, xmlDoc, xmlRoot);
            // If the load fails, the tables are not recomputed and the tabs are not repainted.
            if (!b)
            {
                return false;
            }
            // 载入数据后
            for (int i = 0; i < LeadTexts.Length; i++)
            {
                // Recomputes every table from the loaded cells before the tabs are repainted.
                tableData[i].UpdateAllData();
            }
            // 载入数据后，需要更新导联文本颜色
            tabControlLead.Invalidate();
            // Calling Update after Invalidate repaints at once, so the tab text colours match the
            // new data immediately.
            tabControlLead.Update();

            return true;
        }

        public void ClearAll()
        {
            // Each table is cleared and then recomputed, so its derived values and text colour
            // reflect the empty state.
            foreach (Table247_12_4_4_101 item in tableData)
            {
                item.ClearAll();
                item.UpdateAllData();
            }
            // 清零数据后，需要更新导联文本颜色
            tabControlLead.Invalidate();
            tabControlLead.Update();
        }

        public void CheckLicense()
        {
            if (!Licence.SupportAssistantYY9706_247_premium)
            {
                // Without the premium licence the custom parameters fall back to the designer
                // defaults of 5 mV and 300 mV, which match the initial custom header texts.
                numAmp.Value = 5;
                numDCOffset.Value = 300;
            }
            EnableUI(true);

        }
        #endregion

        #endregion

        /// <summary>
        /// 设置自定义行列的单元格是否可编辑以及背景颜色
        /// </summary>
        private void SetNotUseCell()
        {
            // Read once so that every cell in all three grids gets the same state.
            bool premium = Licence.SupportAssistantYY9706_247_premium;
            //自定义列和最下方自定义行，在非Premium License时设置为灰色不可编辑
            foreach (DataGridView grid in datatGridViewList)
            {
                for (int i = 0; i < grid.ColumnCount; i++)
                {
                    for (int j = 0; j < grid.RowCount; j++)
                    {
                        DataGridViewCell cell = grid.Rows[j].Cells[i];
                        // Only the last column and the last row are the custom cells, which for a
                        // 5x5 grid is 9 cells per grid. All other cells keep the state InitTable
                        // gave them.
                        if (i == (grid.ColumnCount - 1) || j == (grid.RowCount - 1))
                        {
                            if (premium)
                            {
                                cell.ReadOnly = false;
                                cell.Style.BackColor = Color.White;
                                cell.Style.SelectionBackColor = SystemColors.Highlight;
                                cell.Style.SelectionForeColor = SystemColors.HighlightText;
                            }
                            else
                            {
                                cell.ReadOnly = true;
                                cell.Style.BackColor = Color.LightGray;
                                cell.Style.SelectionBackColor = Color.LightGray;
                                // The selection colours equal the normal colours, so a locked cell
                                // shows no highlight.
                                cell.Style.SelectionForeColor = cell.Style.ForeColor;
                            }
                        }
                    }
                }
            }
        }
        #region 界面数据表格控件处理操作

        private void onTabPageSelectedIndexChanged(object sender, EventArgs e)
        {// 修改当前通道
            TabPage tp = this.tabControlLead.SelectedTab;
            // Ignores the case of no selected tab or an untagged page, which leaves the channel
            // unchanged.
            if (tp == null || tp.Tag == null)
            {
                return;
            }
            currentChannel = (TestController_YY_9706_247.Channels)(tp.Tag);
        }

        private void onTabControlLeadSelecting(object sender, TabControlCancelEventArgs e)
        {
            // Cancelling here stops the tab change before SelectedIndexChanged runs, so
            // currentChannel cannot change while the UI is disabled.
            e.Cancel = !(UIEnable);
        }

        /// <summary>
        /// 数据输入选中的时候,设定合格范围以及其他数据的处理
        /// </summary>
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            //此处需要修正不可编辑的单元格可以获取到焦点的不完善处理，保证在任意情景下用户按键不会到达不可编辑单元格
            int channel = (int)currentChannel;
            // Uses the grid of the current channel rather than sender, so the channel index must
            // already match the grid being edited.
            DataGridView currentGrid = datatGridViewList[channel];
            int rows = currentGrid.RowCount;
            int cols = currentGrid.ColumnCount;
            int currRow = e.RowIndex;
            int currCol = e.ColumnIndex;

            // 行标题列不可编辑，强制移动到数据列
            if (currCol == 0)
            {
                currCol += 1;
            }

            // 当发现当前格是不可编辑时，往左往上移动到可编辑的地方
            if (currentGrid[currCol, currRow].ReadOnly)
            {
                // Steps up one row from the custom row and left one column from the custom column.
                // Without the premium licence, entering column 4, row 4 of a 5x5 grid ends at
                // column 3, row 3.
                if (currRow == rows - 1)
                {
                    currRow -= 1;
                }
                if (currCol == cols - 1)
                {
                    currCol -= 1;
                }
            }
            if (currRow != e.RowIndex || currCol != e.ColumnIndex)
            {
                // CurrentCell is moved later through BeginInvoke, because setting it inside
                // CellEnter is a reentrant change that the grid refuses.
                this.BeginInvoke(new Action(
                    delegate {
                        currentGrid.CurrentCell = currentGrid.Rows[currRow].Cells[currCol];
                    }));
            }
            // 计算对应的行列值
            currentPassMin = tableData[channel].GetPassMin(currRow);
            currentPassMax = tableData[channel].GetPassMax(currRow);
        }

        /// <summary>
        /// 数据输入时的合法性检测
        /// </summary>
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // 幅度大于等于 0
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        /// <summary>
        /// 数据输入完毕的时候,重新计算数据以及导联的处理
        /// </summary>
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Recomputes only the current channel's table; the other tables are not touched by an
            // edit here.
            tableData[(int)currentChannel].UpdateAllData();
            // 数值更改后，需要更新导联文本颜色
            tabControlLead.Invalidate();
            tabControlLead.Update();
        }

        private void onAmpValueChanged(object sender, EventArgs e)
        {
            // 改变自定义振幅
            double amp = (double)numAmp.Value;
            // The number is formatted as it is, so 2.5 shows as 2.5 and 5 shows as 5, in the label
            // cell of the last row of every grid.
            string ampStr = string.Format("自定义: {0} mV", amp);
            foreach (DataGridView grid in datatGridViewList)
            {
                grid[0, headerTextRow.Length - 1].Value = ampStr;
            }
            // The row comes from the selected cell of the current grid, while the limits are read
            // from the CH1 table.
            int currRow = datatGridViewList[(int)currentChannel].CurrentCell.RowIndex;
            currentPassMin = tableData[(int)(TestController_YY_9706_247.Channels.CH1)].GetPassMin(currRow);
            currentPassMax = tableData[(int)(TestController_YY_9706_247.Channels.CH1)].GetPassMax(currRow);
            // All three tables are recomputed, since one spinner serves every channel.
            for (int i = 0; i < LeadTexts.Length; i++)
            {
                tableData[i].UpdateAllData();
            }
        }
        private void onDCOffsetValueChanged(object sender, EventArgs e)
        {
            // 改变自定义直流偏压
            int dcOffset = (int)numDCOffset.Value;
            string dcOffsetStr = string.Format("自定义: {0} mV", dcOffset);
            int colIndex = headerTextCol.Length - 1;
            foreach (DataGridView grid in datatGridViewList)
            {
                grid.Columns[colIndex].HeaderText = dcOffsetStr;
            }
        }

        #endregion 界面数据表格控件处理操作

        #region 控件处理
        //绘制指定导联的Text颜色
        private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tb = sender as TabControl;
            TabPage myTabPage = tb.TabPages[e.Index];
            // Relies on the Tag set in the constructor; an untagged page would throw on this cast.
            int channel = (int)myTabPage.Tag;
            Rectangle recBorder = tb.GetTabRect(e.Index);
            // The selected tab gets a white background and the others get light grey.
            using (SolidBrush br = new SolidBrush(((e.State & DrawItemState.Selected) == DrawItemState.Selected) ? Color.White : Color.FromArgb(240, 240, 240)))
            {
                e.Graphics.FillRectangle(br, recBorder);
            }

            Color fontColor = Color.Black;
            // The text colour comes from the channel's table, which is why edits, loads and clears
            // repaint the tabs.
            fontColor = tableData[channel].TextColor;

            TextRenderer.DrawText(e.Graphics, myTabPage.Text, e.Font, recBorder, fontColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
        #endregion
    }
}
