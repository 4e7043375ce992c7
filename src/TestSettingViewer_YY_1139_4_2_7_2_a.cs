/*
 * Builds one single-row grid per tab page and judges each typed value against the reference in
 * column 1 of the same row, marking it red or black and storing 1 or 0 in the cell's Tag. The
 * constructor must create the tabs before InitDataGridView collects their grids into
 * dataGridViews, which every later member indexes by tab index. Save and load go through shared
 * table helpers, and load re-runs the verdicts. After a grid changes a verdict, the tab control is
 * invalidated so its owner-drawn tabs are repainted from that tab's grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_YY_1139_4_2_7_2_a : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Holds one grid per tab, in tab order, so that a tab index is also an index into this
        /// array.
        /// </summary>
        DataGridView[] dataGridViews;

        public TestSettingViewer_YY_1139_4_2_7_2_a()
        {
            InitializeComponent();
            InitDataGridView();
            // Owner drawing must be switched on, or the DrawItem handler attached next is never
            // raised.
            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlLead.DrawItem += onTabControlLeadDrawItem;
        }

        /// <summary>
        /// True when the selected tab's current cell is in the reference column (column 1); false
        /// when there is no current cell.
        /// </summary>
        public bool IsRef
        {
            get
            {
                if (dataGridViews[tabControlLead.SelectedIndex].CurrentCell == null)
                    return false;
                return dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex == 1;
            }
        }

        /// <summary>
        /// Parallel to measureLead and to the tab order; for example, tab index 2 gives "LL" here
        /// and "III" in measureLead, so the three must be kept in step.
        /// </summary>
        string[] outputLead = new string[] { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        public string OutputLead
        {
            get
            {
                return outputLead[tabControlLead.SelectedIndex];
            }
        }

        string[] measureLead = new string[] { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };
        public string MeasureLead
        {
            get
            {
                return measureLead[tabControlLead.SelectedIndex];
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Loading fills cell values only, so each grid is judged again to set its colours and
            // Tags.
            if (!this.LoadTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot))
                return false;
            for (int i = 0; i < dataGridViews.Length; i++)
                UpdateAllVerdict(dataGridViews[i]);
            return true;
        }

        public void ClearAll()
        {
            for (int i = 0; i < dataGridViews.Length; i++)
                dataGridViews[i].ClearTestResultTable1();
            tabControlLead.Invalidate();
        }

        public void CheckLicense()
        {
        }

        /// <summary>
        /// Measures only the first grid, since every grid is built with the same single row; with a
        /// header of 30 and one row of 24, the height is 54 plus the tab strip offset, the bottom
        /// margin and 3.
        /// </summary>
        public void RecalculateLayout()
        {
            int height = dataGridViews[0].ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridViews[0].Rows)
                height += row.Height;
            this.Height = height + this.tabControlLead.DisplayRectangle.Top +
                          this.tabControlLead.Margin.Bottom + 3;
        }

        #region - private -
        private void InitDataGridView()
        {
            string[] headerText = { "峰值幅度", "正弦波 1mV,10 Hz(Vref)", "0.67Hz ~ 40Hz" };
            dataGridViews = new DataGridView[tabControlLead.TabCount];

            for (int i = 0; i < tabControlLead.TabCount; i++)
            {
                // Expects the first control of each tab page to be its DataGridView.
                dataGridViews[i] = tabControlLead.TabPages[i].Controls[0] as DataGridView;
                dataGridViews[i].Tag = "导联: " + outputLead[i];
                dataGridViews[i].CellValidating += new DataGridViewCellValidatingEventHandler(onDataGridViewCellValidating);
                dataGridViews[i].CellEndEdit += new DataGridViewCellEventHandler(onDataGridViewCellEndEdit);
                dataGridViews[i].CellEnter += new DataGridViewCellEventHandler(onDataGridViewCellEnter);
                for (int j = 0; j < headerText.Length; j++)
                {
                    dataGridViews[i].Columns.Add("col" + headerText[j], headerText[j]);
                    dataGridViews[i].Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dataGridViews[i].Columns[j].FillWeight = j < 5 ? 0.8f : 1.0f;
                    dataGridViews[i].Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                // Adds the single data row, with its label in the read-only column 0; the cursor
                // then starts in the reference cell.
                dataGridViews[i].Rows.Add(new object[] { "导联峰值幅度" });
                dataGridViews[i].Columns[0].ReadOnly = true;
                dataGridViews[i].Columns[0].Resizable = DataGridViewTriState.False;
                dataGridViews[i].CurrentCell = dataGridViews[i][1, 0];
            }
        }

        private void CalculateVerdict(DataGridView dataGridView, DataGridViewCell cell)
        {
            bool verdict;
            double refValue, testValue;

            // Column 0 holds the row label. A blank measured cell keeps whatever colour and Tag it
            // already had; a blank reference still re-judges its row.
            if (cell.ColumnIndex == 0 || (cell.ColumnIndex != 1 && (cell.Value == null || cell.Value.ToString() == "")))
                return;

            // A changed reference re-judges every measured cell to its right in the same row.
            if (cell.ColumnIndex == 1)
            {
                for (int c = 2; c < dataGridView.ColumnCount; c++)
                    CalculateVerdict(dataGridView, dataGridView[c, cell.RowIndex]);
                return;
            }

            DataGridViewCell cellRef = dataGridView[1, cell.RowIndex];
            // With no reference to compare against, the value is accepted as passing.
            if (cellRef.Value == null || cellRef.Value.ToString() == "")
            {
                cell.Style.ForeColor = Color.Black;
                cell.Tag = 1;
                return;
            }
            // double.Parse throws on text that is not a number, including values set by loading
            // rather than typed.
            refValue = double.Parse(cellRef.Value.ToString());
            testValue = double.Parse(cell.Value.ToString());
            // Passes within ±10% of the reference: with a reference of 1.0, a value of 1.08 passes
            // (black, Tag 1) and 1.15 fails (red, Tag 0).
            verdict = (testValue <= refValue * 1.1) && (testValue >= refValue * 0.9);
            cell.Style.ForeColor = verdict ? Color.Black : Color.Red;
            cell.Tag = verdict ? 1 : 0;
        }

        private void UpdateAllVerdict(DataGridView dataGridView)
        {
            // Visiting column 1 also re-judges the row's measured cells, so those cells are judged
            // twice per call.
            foreach (DataGridViewRow row in dataGridView.Rows)
                foreach (DataGridViewCell cell in row.Cells)
                    CalculateVerdict(dataGridView, cell);
            tabControlLead.Invalidate();
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            sender.ValidateDataGridViewCellDouble(e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            sender.DisableColumn0Selection(e, this);
        }

        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            // The verdict is taken from the current cell, taken to be the cell whose edit just
            // ended.
            if (dataGridView.CurrentCell == null)
                return;
            CalculateVerdict(dataGridView, dataGridView.CurrentCell);
            tabControlLead.Invalidate();
        }

        private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index selects the grid, which relies on one grid per tab in the same order.
            e.DrawTabControlByVerdict(sender as TabControl, dataGridViews[e.Index]);
        }
        #endregion
    }
}
