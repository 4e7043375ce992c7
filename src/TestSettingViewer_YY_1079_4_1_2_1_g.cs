/*
 * Shows one grid per output lead, each on its own tab. Every grid has a label column, six waveform
 * columns and one alarm-time row, all built in code by InitDataGridView. The selected tab's index
 * picks OutputLead, and the current cell's column in that tab's grid picks SpecialWave; both come
 * from arrays kept in step with tab order and column order. PreRun locks the tabs and grids and
 * records the current cell. PostRun unlocks them and writes the measured time into that cell.
 * Save, load and clear work on the whole array of grids.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_YY_1079_4_1_2_1_g : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Order must match the tab page order set up in InitializeComponent (RA, LA, LL), because
        /// SelectedIndex indexes this array.
        /// </summary>
        readonly string[] outputLeads = new string[] { "RA", "LA", "LL" };
        readonly string[] colHeader = new string[] { "", "B1", "B1 × 2", "B1 / 2", "B2", "B2 × 2", "B2 / 2" };

        /// <summary>
        /// Parallel to colHeader: the same index names the wave for that column, and entry 0
        /// belongs to the label column.
        /// </summary>
        readonly string[] specialWaves = new string[] { "", "IEC227W_4A_B1", "IEC227W_4A_B1x2", "IEC227W_4A_B1d2", "IEC227W_4B_B2", "IEC227W_4B_B2x2", "IEC227W_4B_B2d2" };
        readonly string[] rowHeader = new string[] { "报警时间" };

        // 第一列宽度占比
        private const float col_0_Weight = 1.5F;
        /// <summary>
        /// With six value columns the weights total 1.5 + 6 = 7.5, so the label column gets 1.5 /
        /// 7.5 = 20% of the width.
        /// </summary>
        private const float col_n_Weight = 1;

        DataGridView[] dataGridViews;

        DataGridViewCell runningCell = null;

        public TestSettingViewer_YY_1079_4_1_2_1_g()
        {
            InitializeComponent();
            InitDataGridView();
        }

        public string OutputLead
        {
            get
            {
                return outputLeads[tabControlLead.SelectedIndex];
            }
        }

        public string SpecialWave
        {
            get
            {
                var cell = dataGridViews[tabControlLead.SelectedIndex].CurrentCell;
                // Reads the current cell without a null check and relies on the cell set at the
                // end of InitDataGridView.
                int index = cell.ColumnIndex;
                return specialWaves[index];
            }
        }

        public void PreRun()
        {
            // Disabling the tabs and every grid keeps the lead and the cell fixed during the run,
            // so the cell captured below is still the one PostRun fills.
            tabControlLead.Enabled = false;
            foreach (var dataGridView in dataGridViews)
            {
                dataGridView.Enabled = false;
            }
            runningCell = dataGridViews[tabControlLead.SelectedIndex].CurrentCell;
        }

        public void PostRun(double time)
        {
            tabControlLead.Enabled = true;
            foreach (var dataGridView in dataGridViews)
            {
                dataGridView.Enabled = true;
            }

            if (runningCell == null)
            {
                return;
            }
            // Each grid has a single row, so the time always goes into the alarm-time row.
            runningCell.Value = time;
            runningCell = null;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.LoadTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot);
        }

        public void ClearAll()
        {
            for (int i = 0; i < dataGridViews.Length; i++)
            {
                dataGridViews[i].ClearTestResultTable1();
            }
        }

        public void CheckLicense()
        {
        }

        public void RecalculateLayout()
        {
            var rows = dataGridViews[0].ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridViews[0].Rows)
            {
                rows += row.Height;
            }
            // Uses only the first grid, since every grid gets the same rows. It adds the tab
            // strip's offset (DisplayRectangle.Top) and the control's bottom margin.
            Height = rows + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom + 3;
        }

        private void InitDataGridView()
        {
            dataGridViews = new DataGridView[tabControlLead.TabCount];
            for (int i = 0; i < tabControlLead.TabCount; i++)
            {
                // Expects each tab page's first control to be its grid. The as-cast gives null
                // otherwise, and the lines that follow would then throw.
                dataGridViews[i] = tabControlLead.TabPages[i].Controls[0] as DataGridView;
                dataGridViews[i].Tag = tabControlLead.TabPages[i].Text;
                dataGridViews[i].CellValidating += onDataGridViewCellValidating;
                dataGridViews[i].CellEnter += onDataGridViewCellEnter;

                for (int j = 0; j < colHeader.Length; j++)
                {
                    dataGridViews[i].Columns.Add("col" + j, colHeader[j]);
                    dataGridViews[i].Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dataGridViews[i].Columns[j].FillWeight = (j == 0) ? col_0_Weight : col_n_Weight;
                    dataGridViews[i].Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                foreach (var str in rowHeader)
                {
                    dataGridViews[i].Rows.Add(new object[] { str });
                }

                dataGridViews[i].Columns[0].ReadOnly = true;
                dataGridViews[i].Columns[0].Resizable = DataGridViewTriState.False;
                // Starts on the first value column, so SpecialWave and PreRun have a cell before
                // the user clicks anything.
                dataGridViews[i].CurrentCell = dataGridViews[i][1, 0];
            }
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            (sender as DataGridView).ValidateDataGridViewCellDouble(e);
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            (sender as DataGridView).DisableColumn0Selection(e, this);
        }
    }
}
