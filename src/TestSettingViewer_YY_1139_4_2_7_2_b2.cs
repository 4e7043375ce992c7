/*
 * Shows one tab per lead, each holding a grid with a single row: a read-only label column, a
 * reference column at index 1 and a reading column at index 2. The constructor builds the grids
 * from the designer's tab pages and then switches the tab control to owner drawing. After an edit,
 * or after results are loaded, CalculateVerdict colours each reading and stores 1 or 0 in its Tag.
 * It then invalidates the tab control so the tab headers are redrawn. The selected tab index is
 * the shared key into the grid array and both lead-name arrays.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_YY_1139_4_2_7_2_b2 : UserControl, ITestSettingViewer
    {
        private DataGridView[] dataGridViews;
        /// <summary>
        /// Parallel to the tab order set in the designer (RA, LA, LL, V1 to V6). Reordering tabs
        /// without reordering these arrays would report the wrong lead for a tab.
        /// </summary>
        string[] outputLead = { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        string[] measureLead = { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };

        public TestSettingViewer_YY_1139_4_2_7_2_b2()
        {
            InitializeComponent();
            InitDataGridView();

            // use OwnerDraw
            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            // Hooked up after InitDataGridView because the handler indexes dataGridViews, which
            // must already be filled.
            tabControlLead.DrawItem += onTabControlLeadDrawItem;
        }

        #region ITestSettingViewer

        public bool IsRef
        {
            get
            {
                // With no current cell, such as an empty grid, the answer is false rather than an
                // exception.
                if (dataGridViews[tabControlLead.SelectedIndex].CurrentCell == null)
                {
                    return false;
                }
                // Column 1 is the reference column, so this is true only while a reference cell is
                // current.
                return dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex == 1;

            }
        }

        public string OutputLead
        {
            get { return outputLead[tabControlLead.SelectedIndex]; }
        }

        public string MeasureLead
        {
            get { return measureLead[tabControlLead.SelectedIndex]; }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.LoadTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot))
            {
                return false;
            }
            // Verdicts are recomputed for every grid after a successful load, so colours and Tags
            // match the loaded values.
            for (int i = 0; i < dataGridViews.Length; ++i)
            {
                UpdateAllVerdict(dataGridViews[i]);
            }
            return true;
        }

        public void ClearAll()
        {
            for (int i = 0; i < dataGridViews.Length; ++i)
            {
                dataGridViews[i].ClearTestResultTable1();
            }
            // Invalidating makes the owner-drawn tab headers repaint after the tables are cleared.
            tabControlLead.Invalidate();
        }
        public void CheckLicense()
        {

        }
        #endregion

        public void RecalculateLayout()
        {
            // Only the first grid is measured, since every grid gets the same header and rows in
            // InitDataGridView.
            int controlHeight = dataGridViews[0].ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridViews[0].Rows)
            {
                controlHeight += row.Height;
            }
            // For example, a 25-pixel header and one 24-pixel row give 49, to which the tab strip
            // offset, the bottom margin and 3 pixels are added.
            this.Height = controlHeight + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom + 3;
        }

        private void InitDataGridView()
        {
            string[] columnHeaders = { "峰值幅度", "正弦波 0.25mV,10 Hz(Vref)", "100Hz ~ 150Hz" };
            // One slot per tab page. The as-cast gives null if a page's first control is not a
            // grid, and the Tag assignment below would then throw.
            dataGridViews = new DataGridView[tabControlLead.TabCount];
            for (int i = 0; i < tabControlLead.TabCount; ++i)
            {
                // get data grid view
                dataGridViews[i] = tabControlLead.TabPages[i].Controls[0] as DataGridView;
                dataGridViews[i].Tag = "导联: " + outputLead[i];

                // event
                dataGridViews[i].CellValidating += onDataGridViewCellValidating;
                dataGridViews[i].CellEndEdit += onDataGridViewCellEndEdit;
                dataGridViews[i].CellEnter += onDataGridViewCellEnter;
                for (int j = 0; j < columnHeaders.Length; ++j)
                {
                    dataGridViews[i].Columns.Add("col" + columnHeaders[j], columnHeaders[j]);
                    dataGridViews[i].Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dataGridViews[i].Columns[j].FillWeight = j < 5 ? 0.8f : 1;
                    dataGridViews[i].Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                // add row
                dataGridViews[i].Rows.Add(new object[] { "导联峰值幅度" });
                dataGridViews[i].Columns[0].ReadOnly = true;
                dataGridViews[i].Columns[0].Resizable = DataGridViewTriState.False;
                // Starts on the reference cell so that the read-only label column is not current.
                dataGridViews[i].CurrentCell = dataGridViews[i][1, 0];
            }
        }

        /// <summary>
        /// check if the testing data is passed
        /// </summary>
        /// <param name="dataGridView"></param>
        /// <param name="cell"></param>
        private void CalculateVerdict(DataGridView dataGridView, DataGridViewCell cell)
        {
            // The label column and empty reading cells are skipped, so they keep their previous
            // colour and Tag.
            if (cell.ColumnIndex == 0 || (cell.ColumnIndex != 1 && (cell.Value == null || cell.Value.ToString() == "")))
            {
                return;
            }
            // if it is ref cell, check other cells in current row
            if (cell.ColumnIndex == 1)
            {
                // Changing the reference re-evaluates every reading in the row. Each call has an
                // index of at least 2, so it reaches the comparison branch instead of recursing
                // again.
                for (int i = 2; i < dataGridView.ColumnCount; ++i)
                {
                    CalculateVerdict(dataGridView, dataGridView[i, cell.RowIndex]);
                }
                return;
            }
            DataGridViewCell refCell = dataGridView[1, cell.RowIndex];
            // no reference value
            if (refCell.Value == null || refCell.Value.ToString() == "")
            {
                // A reading with no reference is shown black and marked as passing.
                cell.Style.ForeColor = Color.Black;  // force turn to black
                cell.Tag = 1;
                return;
            }
            // check verdict
            double refVal = double.Parse(refCell.Value.ToString());
            double val = double.Parse(cell.Value.ToString());
            // The band is 30% below to 10% above the reference. For example, a reference of 10
            // accepts 7 through 11, so 6.9 is shown red with Tag 0.
            bool isAllow = val <= refVal * (1 + 0.1) && val >= refVal * (1 - 0.3);
            cell.Style.ForeColor = (isAllow ? Color.Black : Color.Red);
            cell.Tag = isAllow ? 1 : 0;
        }

        private void UpdateAllVerdict(DataGridView dataGridView)
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    CalculateVerdict(dataGridView, cell);
                }
            }
            // Redraws the tab headers once after the whole grid has been rescored.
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
            // Without a current cell there is nothing to score, so the repaint is skipped as well.
            if (dataGridView.CurrentCell == null)
            {
                return;
            }
            // update verdict
            CalculateVerdict(dataGridView, dataGridView.CurrentCell);
            tabControlLead.Invalidate();

        }

        private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index selects the grid on the tab being drawn, which relies on dataGridViews
            // following tab order.
            e.DrawTabControlByVerdict(sender as TabControl, dataGridViews[e.Index]);
        }
    }
}
