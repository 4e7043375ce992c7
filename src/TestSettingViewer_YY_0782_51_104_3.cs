/*
 * Shows a common-mode tab and a differential-mode tab, each holding a grid of three DC offsets by
 * three sensitivities for measured values. Each finished edit goes through CalculateVerdict, which
 * colours the cell and stores a 1 or 0 verdict in its Tag, and the owner-drawn tab headers repaint
 * from those tags. SaveTestResult writes one TestResult element per tab, titled by the tab text,
 * and LoadTestResult finds them again by that title and recomputes the verdicts. currDCOffsetMode
 * decides what CommonMode reports and which grid DCOffset reads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MivoZa;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_YY_0782_51_104_3 : UserControl, ITestSettingViewer
    {
        #region 成员变量
        /// <summary>
        /// 通过范围
        /// </summary>
        private const double PASS_RANGE = 0.05;
        /// <summary>
        /// 保存测试数据列表
        /// </summary>
        private DataGridView[] dataGridViews;
        /// <summary>
        /// 记录当前直流偏压模式（共模Or差模）
        /// </summary>
        private DCOffsetMode currDCOffsetMode = DCOffsetMode.Common;
        /// <summary>
        /// 表格列
        /// </summary>
        private readonly string[] colHeader = new string[] { "直流偏压", "5 mm/mV", "10 mm/mV", "20 mm/mV" };
        /// <summary>
        /// 表格行
        /// </summary>
        private readonly string[] rowHeader = new string[] { "0 mV", "300 mV", "-300 mV" };
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public TestSettingViewer_YY_0782_51_104_3()
        {
            // InitializeComponent must run first, because InitDataGridView takes each tab page's
            // first control as that tab's grid.
            InitializeComponent();
            InitDataGridView();

            // Owner drawing makes the tab control raise DrawItem for each header, so headers can
            // be painted from the grids' verdicts.
            tabControlCommonMode.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlCommonMode.DrawItem += onTabControlLeadDrawItem;
        }
        #endregion

        #region 成员函数
        /// <summary>
        /// 共模差模
        /// </summary>
        public string CommonMode
        {
            get { return (currDCOffsetMode == DCOffsetMode.Common ? "ON" : "OFF"); }
        }

        public int DCOffset
        {
            get
            {
                // The mode's integer value indexes dataGridViews, which is in tab order.
                DataGridView dgv = dataGridViews[(int)currDCOffsetMode];
                int rowIndex = dgv.CurrentCell.RowIndex;
                // The current row picks the offset label, and the number before the space is
                // parsed: row 2, "-300 mV", gives -300.
                return int.Parse(rowHeader[rowIndex].Split(' ')[0]);
            }
        }

        public void RecalculateLayout()
        {
            // Adds the tab content top, the differential grid's header and rows, the bottom margin
            // and 3 pixels. Both grids have the same rows, so only one is measured. With a top of
            // 24, a 25-pixel header, three 24-pixel rows and a margin of 3, Height becomes 127.
            int top = tabControlCommonMode.DisplayRectangle.Top;
            top += dataGridViewDifferential.ColumnHeadersHeight;
            int colHeight = dataGridViewDifferential.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridViewDifferential.Rows)
            {
                top += row.Height;
            }
            top += tabControlCommonMode.Margin.Bottom;
            this.Height = top + 3;
        }

        public void EnableUI(bool enable)
        {
            foreach (var dataGridView in dataGridViews)
            {
                dataGridView.Enabled = enable;
            }
        }


        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The container made by the controller gets one TestResult child per tab. It is
            // attached to xmlRoot only after every tab is written.
            XmlElement elemResult = controller.CreateTestResultNode(xmlDoc);
            for (int k = 0; k < dataGridViews.Length; k++)
            {
                XmlElement elemTestResult = xmlDoc.CreateElement("TestResult");
                elemTestResult.SetAttribute("title", tabControlCommonMode.TabPages[k].Text);
                elemResult.AppendChild(elemTestResult);
                DataGridView dataGridView = dataGridViews[k];
                // Commits a cell still being edited, so its typed value is saved.
                dataGridView.EndEdit();
                // column node
                XmlElement elemColumns = xmlDoc.CreateElement("Columns");
                for (int i = 0; i < dataGridView.ColumnCount; i++)
                {
                    XmlElement elemColumn = xmlDoc.CreateElement("Column");
                    elemColumn.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                    elemColumns.AppendChild(elemColumn);
                }
                elemTestResult.AppendChild(elemColumns);

                XmlElement elemResults = xmlDoc.CreateElement("Results");
                for (int i = 0; i < dataGridView.RowCount; i++)
                {
                    XmlElement elemRow = xmlDoc.CreateElement("Result");
                    elemRow.SetAttribute("name", dataGridView.Rows[i].Cells[0].Value.ToString());
                    for (int n = 1; n < dataGridView.ColumnCount; ++n)
                    {
                        DataGridViewCell cell = dataGridView.Rows[i].Cells[n];
                        // Empty cells write no attributes. verdictN appears only once
                        // CalculateVerdict has set a Tag, with 1 written as "True" and 0 as
                        // "Fail".
                        if (cell.Value != null)
                        {
                            elemRow.SetAttribute("col" + n.ToString(), cell.Value.ToString());
                            if (cell.Tag != null)
                            {
                                elemRow.SetAttribute("verdict" + n.ToString(), ((int)cell.Tag == 1 ? "True" : "Fail"));
                            }
                        }
                    }
                    elemResults.AppendChild(elemRow);
                }
                elemTestResult.AppendChild(elemResults);
            }
            xmlRoot.AppendChild(elemResult);
            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            for (int k = 0; k < dataGridViews.Length; k++)
            {
                DataGridView dataGridView = dataGridViews[k];
                dataGridView.EndEdit();
                string testType = tabControlCommonMode.TabPages[k].Text;
                // Looks up this tab's rows, relative to xmlRoot, by the same title SaveTestResult
                // wrote.
                string xpath = string.Format("./TestResult[@title=\"{0}\"]/Results/Result", testType);
                XmlNodeList elemResults = xmlRoot.SelectNodes(xpath);
                if (elemResults != null)
                {
                    int rowIndex = 0;
                    // Result elements fill rows in document order, the first into row 0, and their
                    // name attribute is not read.
                    foreach (XmlElement elemResult in elemResults)
                    {
                        for (int i = 1; i < dataGridView.ColumnCount; ++i)
                        {
                            DataGridViewCell cell = dataGridView.Rows[rowIndex].Cells[i];
                            // A missing colN yields an empty string, which clears the cell, and
                            // CalculateVerdict then drops that cell's verdict.
                            string s = elemResult.GetAttribute("col" + i.ToString());
                            cell.Value = s;
                        }
                        rowIndex++;
                    }

                    // recalculate verdict
                    foreach (DataGridViewRow row in dataGridView.Rows)
                    {
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            // Saved verdicts are ignored, and each cell's verdict and colour are
                            // rebuilt from its value.
                            CalculateVerdict(cell);
                        }
                    }
                }
            }
            tabControlCommonMode.Invalidate();
            return true;
        }

        public void ClearAll()
        {
            for (int k = 0; k < dataGridViews.Length; k++)
            {
                dataGridViews[k].ClearTestResultTable1();
            }
            tabControlCommonMode.Invalidate();
        }

        public void CheckLicense()
        {
            EnableUI(true);
        }
        #endregion

        #region 表格打印
        /// <summary>
        /// 初始化表格
        /// </summary>
        private void InitDataGridView()
        {
            // There is one grid per tab, in tab order, so the same index serves dataGridViews,
            // TabPages and DrawItem.
            dataGridViews = new DataGridView[tabControlCommonMode.TabCount];
            for (int n = 0; n < tabControlCommonMode.TabCount; n++)
            {
                dataGridViews[n] = tabControlCommonMode.TabPages[n].Controls[0] as DataGridView;
                dataGridViews[n].CellValidating += onDataGridViewCellValidating;
                dataGridViews[n].CellEndEdit += onDataCellEndEdit;
                dataGridViews[n].CellEnter += onDataGridViewCellEnter;
                for (int i = 0; i < colHeader.Length; ++i)
                {
                    dataGridViews[n].Columns.Add(string.Format("col{0}", i), colHeader[i]);
                    dataGridViews[n].Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    // The weights sum to 1 + 3 × 0.8 = 3.4, so the label column takes 1/3.4, about
                    // 29 percent, of the width.
                    dataGridViews[n].Columns[i].FillWeight = (i == 0 ? 1 : 0.8f);
                    dataGridViews[n].Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                foreach (var name in rowHeader)
                {
                    dataGridViews[n].Rows.Add(new object[]
					{
						name
					});
                }
                dataGridViews[n].Columns[0].ReadOnly = true;
                dataGridViews[n].Columns[0].Resizable = DataGridViewTriState.False;

                // Starting on column 1, row 0 gives DCOffset a current cell before any click.
                dataGridViews[n].CurrentCell = dataGridViews[n][1, 0];
            }
        }

        /// <summary>
        /// 验证测试结果
        /// </summary>
        /// <param name="cell"></param>
        private void CalculateVerdict(DataGridViewCell cell)
        {
            // Skips the label column. Empty cells lose any earlier verdict and colour.
            if (cell.ColumnIndex == 0)
            {
                return;
            }
            if (cell.Value == null || cell.Value.ToString() == "")
            {
                cell.Tag = null;
                cell.Style.ForeColor = Color.Empty;
                return;
            }
            double val = double.Parse(cell.Value.ToString());
            // The threshold is the number in the column header: "10 mm/mV" becomes "10 ", which
            // parses to 10.
            double threshold = double.Parse(colHeader[cell.ColumnIndex].Replace("mm/mV", ""));
            // A cell passes when its absolute value is at most 5 percent of the sensitivity. In
            // the 10 mm/mV column, 0.4 gives 0.04 and shows black with Tag 1, while -0.6 gives
            // 0.06 and shows red with Tag 0.
            bool flag = Math.Abs(val) / threshold <= PASS_RANGE;
            cell.Style.ForeColor = (flag ? Color.Black : Color.Red);
            cell.Tag = (flag ? 1 : 0);
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 共模差模状态变量
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onTabPageSelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a selected tab that carries a Tag changes the mode; otherwise the previous mode
            // stays.
            TabPage currTabPage = tabControlCommonMode.SelectedTab;
            if (currTabPage != null && currTabPage.Tag != null)
            {
                currDCOffsetMode = (DCOffsetMode)currTabPage.Tag;
            }
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Judges the grid's current cell rather than the event's indices, and with no current
            // cell nothing changes.
            DataGridView dataGridView = (sender as DataGridView);
            if (dataGridView.CurrentCell == null)
            {
                return;
            }
            CalculateVerdict(dataGridView.CurrentCell);
            // Repaints the tab headers so this grid's tab reflects the new verdict.
            tabControlCommonMode.Invalidate();
        }

        private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index is the tab being drawn, and because dataGridViews follows tab order it picks
            // that tab's grid.
            TestSettingViewerExtensions.DrawTabControlByVerdict(e, (sender as TabControl), dataGridViews[e.Index]);
        }
        #endregion
    }
}
