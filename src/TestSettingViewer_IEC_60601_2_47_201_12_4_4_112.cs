/*
 * Records channel skew results for two chart speeds, one tab per speed. Each tab's grid holds
 * rising and falling edge skews for each channel pair, plus a final true/false row for whether a
 * suitable warning was shown. InitDataGridView builds the grids from the tab pages, in tab order,
 * into dataGridViews, which every other method indexes. Each edit recomputes the edited cell's
 * verdict and then decides whether that column's warning row may be filled in: it stays editable
 * only while some skew in the column has failed. The tab headers are owner-drawn from each grid,
 * so every change to the verdicts invalidates the tab control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_47_201_12_4_4_112 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Skew limit in milliseconds. A skew passes only when it is strictly below this, so 19.9
        /// passes and 20.0 fails.
        /// </summary>
        public const double PASS_DIFF = 20.0;

        readonly string[] colHeader = new string[]
        {
            "Skew (ms)",
            "Channel 1 and 2",
            "Channel 2 and 3",
            "Channel 1 and 3",
        };
        /// <summary>
        /// The last entry must stay the warning row, because several methods locate that row as the
        /// last one, using rowHeader.Length - 1 or RowCount - 1.
        /// </summary>
        readonly string[] rowHeader = new string[]
        {
 	        "Rising 1",
		    "Falling 1",
		    "Rising 2",
		    "Falling 2",
		    "Rising 3",
		    "Falling 3",
		    "Suitable warning (if the skew exceeds the limit)",
        };

        public TestSettingViewer_IEC_60601_2_47_201_12_4_4_112()
        {
            InitializeComponent();

            // Must run after InitializeComponent, which creates the tab pages and grids that it
            // reads.
            InitDataGridView();

            // Owner drawing hands each tab, together with that tab's grid, to the shared verdict
            // drawing helper.
            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlLead.DrawItem += new DrawItemEventHandler(onTabControlLeadDrawItem);
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.LoadTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot))
                return false;
            foreach (DataGridView dataGridView in dataGridViews)
            {
                // All verdicts in a column are computed before CheckLastRowEnable, because that
                // check reads the skew rows' Tags. When the check keeps the warning cell enabled,
                // it carries over the Value and Tag just set. If no skew in the column failed, the
                // loaded warning value is replaced by an empty grey cell.
                for (int j = 1; j < dataGridView.ColumnCount; ++j)
                {
                    for (int i = 0; i < dataGridView.RowCount; ++i)
                    {
                        CalculateVerdict(dataGridView[j, i]);
                    }
                    CheckLastRowEnable(dataGridView, j);
                }
            }
            // Redraws the tab headers so they reflect the loaded verdicts.
            tabControlLead.Invalidate();
            return true;
        }

        public void ClearAll()
        {
            for (int i = 0; i < dataGridViews.Length; ++i)
            {
                TestSettingViewerExtensions.ClearTestResultTable1(dataGridViews[i]);
                // After clearing, each column's warning cell is re-evaluated against the cleared
                // skew rows.
                for (int j = 1; j < dataGridViews[i].ColumnCount; ++j)
                    CheckLastRowEnable(dataGridViews[i], j);
            }
            tabControlLead.Invalidate();
        }

        public void CheckLicense()
        {
        }

        public void RecalculateLayout()
        {
            int height = dataGridViews[0].ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridViews[0].Rows)
            {
                height += row.Height;
            }
            // Uses the first grid only, relying on both grids having the same rows.
            // DisplayRectangle.Top adds the tab strip above the page, and the tab control's bottom
            // margin plus 3 pixels are added below.
            Height = height + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom + 3;
        }

        #region Private methods

        /// <summary>
        /// One grid per tab page, in tab order, so index i matches tab index i in
        /// onTabControlLeadDrawItem.
        /// </summary>
        DataGridView[] dataGridViews;

        /// <summary>
        /// Replaces the cell with a new cell of the other type. When enabled, Value and Tag are
        /// carried over so the entered result and its verdict survive the swap. When disabled, it
        /// becomes an empty grey read-only text cell with no verdict, whose selection colours
        /// match its normal colours.
        /// </summary>
        void EnableComboBoxCell(DataGridView dataGridView, int col, int row, bool enable)
        {
            DataGridViewCell cell = dataGridView[col, row];
            if (enable)
            {
                DataGridViewComboBoxCell comboCell = new DataGridViewComboBoxCell();
                var items = new string[] { "", "true", "false" };
                comboCell.Items.AddRange(items);
                comboCell.Value = cell.Value;
                comboCell.Tag = cell.Tag;
                dataGridView[col, row] = comboCell;
                dataGridView[col, row].ReadOnly = !enable;
            }
            else
            {
                DataGridViewTextBoxCell comboCell = new DataGridViewTextBoxCell();
                comboCell.Style.BackColor = Color.LightGray;
                comboCell.Style.SelectionBackColor = Color.LightGray;
                comboCell.Style.SelectionForeColor = comboCell.Style.ForeColor;
                comboCell.Value = "";
                comboCell.Tag = null;
                dataGridView[col, row] = comboCell;
                dataGridView[col, row].ReadOnly = !enable;
            }
        }
        void CheckLastRowEnable(DataGridView dataGridView, int col)
        {
            if (col == 0) return;
            bool enable = false;
            // Scans every row except the warning row. A single fail (Tag 0), such as Rising 2 at
            // 25 ms, enables the warning cell. Empty cells (Tag null) and passes leave it
            // disabled, which also clears any value it held.
            for (int row = 0; row < dataGridView.RowCount - 1; ++row)
            {
                if (dataGridView[col, row].Tag != null && (int)dataGridView[col, row].Tag == 0)
                {
                    enable = true;
                    break;
                }
            }
            // rowHeader.Length - 1 is the warning row, because the rows are added from rowHeader.
            EnableComboBoxCell(dataGridView, col, rowHeader.Length - 1, enable);
        }

        void InitDataGridView()
        {
            // Requires each tab page's first control to be its DataGridView; otherwise the as cast
            // yields null.
            dataGridViews = new DataGridView[tabControlLead.TabCount];
            for (int i = 0; i < tabControlLead.TabCount; ++i)
            {
                dataGridViews[i] = tabControlLead.TabPages[i].Controls[0] as DataGridView;
                // The grid's Tag holds its tab caption, for example "25 mm/s".
                dataGridViews[i].Tag = tabControlLead.TabPages[i].Text;

                dataGridViews[i].CellValidating += new DataGridViewCellValidatingEventHandler(onDataGridViewCellValidating);
                dataGridViews[i].CellEndEdit += new DataGridViewCellEventHandler(onDataGridViewCellEndEdit);
                dataGridViews[i].CellEnter += new DataGridViewCellEventHandler(onDataGridViewCellEnter);
                for (int j = 0; j < colHeader.Length; ++j)
                {
                    dataGridViews[i].Columns.Add("col" + j.ToString(), colHeader[j]);
                    dataGridViews[i].Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    // The label column gets 1.8 shares against 1 for each of the three data
                    // columns, so it takes about 1.8/4.8 of the filled width.
                    dataGridViews[i].Columns[j].FillWeight = j == 0 ? 1.8f : 1.0f;
                    dataGridViews[i].Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                foreach (string str in rowHeader)
                {
                    dataGridViews[i].Rows.Add(new object[] { str });
                }

                var items = new string[] { "", "true", "false" };
                // Init ComboBoxCell
                for (int j = 1; j < dataGridViews[i].ColumnCount; ++j)
                {
                    DataGridViewComboBoxCell comboCell = new DataGridViewComboBoxCell();
                    comboCell.Items.AddRange(items);
                    comboCell.Value = items[0];
                    dataGridViews[i].Rows[rowHeader.Length - 1].Cells[j] = comboCell;
                    // The combo cell just placed is immediately replaced by a grey, disabled text
                    // cell, so every warning row starts empty and locked until a skew in its
                    // column fails.
                    EnableComboBoxCell(dataGridViews[i], j, rowHeader.Length - 1, false);
                }

                // The label column is read-only and cannot be resized.
                dataGridViews[i].Columns[0].ReadOnly = true;
                dataGridViews[i].Columns[0].Resizable = DataGridViewTriState.False;

                // Starts each grid with the first data cell current, not a label cell.
                dataGridViews[i].CurrentCell = dataGridViews[i][1, 0];
            }
        }

        void CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0) return;
            if (cell.Value == null || cell.Value.ToString() == "")
            {
                cell.Tag = null;
                cell.Style.ForeColor = Color.Black;
                return;
            }

            bool pass;
            if (cell.RowIndex != rowHeader.Length - 1)
            {
                // Skew rows: double.Parse throws on non-numeric text, so the value must already be
                // numeric. For example, 25 fails because it is not below 20.
                pass = double.Parse(cell.Value.ToString()) < PASS_DIFF;
            }
            else
            {
                // Warning row: only "true" passes, while "false" fails and turns red.
                pass = cell.Value.ToString() == "true";
            }
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;
        }

        #endregion

        #region DataGridView Events

        void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Skips number validation on the warning row, which holds "true" or "false". Both
            // grids have the same row count, so the first grid's count serves for either one.
            if (e.RowIndex != dataGridViews[0].RowCount - 1)
                TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            if (dataGridView.CurrentCell == null) return;

            CalculateVerdict(dataGridView.CurrentCell);
            // Editing a skew can change whether its column's warning row is enabled; editing the
            // warning row itself cannot.
            if (dataGridView.CurrentCell.RowIndex != dataGridView.RowCount - 1)
                CheckLastRowEnable(dataGridView, dataGridView.CurrentCell.ColumnIndex);

            // Tab headers depend on the verdicts, so they are redrawn after each edit.
            tabControlLead.Invalidate();
        }

        void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index selects the grid for the tab being drawn, relying on dataGridViews following
            // tab order.
            TestSettingViewerExtensions.DrawTabControlByVerdict(e, sender as TabControl, dataGridViews[e.Index]);
        }

        #endregion
    }
}
