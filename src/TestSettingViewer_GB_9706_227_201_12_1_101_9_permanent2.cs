/*
 * Shows a six-tab editor, one grid per mm/mV gain, where each lead column holds an output signal
 * amplitude in row 0 and a measured 1 mV indicator amplitude in row 1; the measured value is
 * marked pass or fail against the output value. The current cell of the grid on the selected tab
 * drives the OutputLead, MeasureLead, TestItem and Gain properties. Editing a cell, changing the
 * amplitude or loading results recomputes verdicts and repaints the tab headers. The amplitude
 * control is unlocked only under the premium licence and is locked while a test runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_227_201_12_1_101_9_permanent2 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Fraction of the expected value allowed either side of it, so the pass band is ±10%.
        /// </summary>
        const double PASS_RANGE = 0.1;
        protected DataGridView[] dataGridViews;
        /// <summary>
        /// These three arrays are index-aligned by grid column: column 2 is output lead "LA",
        /// measured as lead "I"; column 0 maps to empty strings.
        /// </summary>
        private readonly string[] colHeader = { "信号幅度 (mm)", "R(RA)", "L(LA)", "F(LL)", "C1(V1)", "C2(V2)", "C3(V3)", "C4(V4)", "C5(V5)", "C6(V6)" };
        private readonly string[] outputLeads = { "", "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        private readonly string[] measureLead = { "", "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };
        private readonly string[] rowHeader = { "输出信号幅度", "1 mV 增益指示器幅度" };
        /// <summary>
        /// With nine lead columns at weight 1, column 0 gets 2.5/11.5 of the grid width.
        /// </summary>
        private const float col_0_Weight = 2.5f;
        private const float col_n_Weight = 1f;

        public TestSettingViewer_GB_9706_227_201_12_1_101_9_permanent2()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it reads the tab pages and grids the
            // designer creates.
            this.InitDataGridView();

            numAmp.Enabled = IsPremium;

            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlLead.DrawItem += onTabControlLeadDrawItem;
        }

        public String OutputLead
        {
            // Throws if the current grid has no current cell; InitDataGridView sets one on every
            // grid.
            get { return this.outputLeads[dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex]; }
        }

        public String MeasureLead
        {
            get { return this.measureLead[dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex]; }
        }

        public double Amplitude
        {
            get { return (double)numAmp.Value; }
        }

        public double Gain
        {
            get {
                double result;
                // For "2.5 mm/mV" this lowercases to "2.5 mm/mv", strips the unit and parses 2.5;
                // any tab text that fails to parse gives 10.
                if (double.TryParse(tabControlLead.SelectedTab.Text.ToLower().Replace("mm/mv", "").Trim(), out result))
                {
                    return result;
                }
                return 10;
            }
        }

        public int TestItem
        {
            get
            {
                DataGridViewCell currentCell = dataGridViews[tabControlLead.SelectedIndex].CurrentCell;
                // The row index selects the test item: 0 for the output amplitude row, 1 for the
                // indicator row.
                if (currentCell == null) return 0;
                else return currentCell.RowIndex;
            }
        }

        public void PreRun()
        {
            numAmp.Enabled = false;
        }

        public void PostRun()
        {
            numAmp.Enabled = IsPremium;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            Dictionary<string, string> settings = new Dictionary<string, string> {
                {"numAmp", numAmp.Value.ToString() }
            };

            // The amplitude is saved as an extra setting beside the tables, under the key
            // LoadTestResult reads back.
            return this.SaveTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot, settings);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            string numAmpString = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "numAmp");

            if (numAmpString != null)
            {
                // NumericUpDown throws ArgumentOutOfRangeException outside its designer range of
                // -40 to 40 mV. Setting it here also raises onAmpValueChanged before the tables
                // are loaded.
                numAmp.Value = decimal.Parse(numAmpString);
            }

            // If loading the tables fails, verdicts are not refreshed.
            if (!this.LoadTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot))
                return false;

            foreach(DataGridView dataGridView in dataGridViews)
            {
                UpdateAllVerdict(dataGridView);
            }

            return true;
        }

        public void ClearAll()
        {
            for (int i = 0; i < dataGridViews.Length; i++)
            {
                TestSettingViewerExtensions.ClearTestResultTable1(dataGridViews[i]);
            }
            // Repaints the tab headers, whose drawing depends on each grid's results.
            this.tabControlLead.Invalidate();
        }

        public void CheckLicense()
        {
            if (IsPremium)
            {
                numAmp.Enabled = true;
                return;
            }

            // A non-premium licence forces the amplitude back to 1 mV before locking it.
            numAmp.Value = 1;
            numAmp.Enabled = false;
        }

        public void RecalculateLayout()
        {
            // Sizes the control so the first grid fits without scrolling: parameter panel, tab
            // header offset, column header, every row, and the tab margin, plus 3 pixels. With
            // 24-pixel rows the two rows add 48. Every grid has the same rows, so one grid stands
            // for all.
            int height = panelParameter.Height;

            height += this.tabControlLead.DisplayRectangle.Top;
            height += this.dataGridView2_5.ColumnHeadersHeight;

            foreach (DataGridViewRow row in this.dataGridView2_5.Rows)
            {
                height += (int)(row.Height);
            }

            height += (int)this.tabControlLead.Margin.Bottom;

            this.Height = height + 3;
        }

        private bool IsPremium
        {
            get
            {
                return Licence.SupportAssistantGB9706_227_2021_premium;
            }
        }

        private void InitDataGridView()
        {
            dataGridViews = new DataGridView[tabControlLead.TabCount];
            for (int i = 0; i < tabControlLead.TabCount; i++)
            {
                // Assumes each tab page's first child control is its grid.
                dataGridViews[i] = tabControlLead.TabPages[i].Controls[0] as DataGridView;
                dataGridViews[i].Tag = tabControlLead.TabPages[i].Text;
                dataGridViews[i].CellValidating += onDataGridViewCellValidating;
                dataGridViews[i].CellEndEdit += onDataGridViewCellEndEdit;
                dataGridViews[i].CellEnter += onDataGridViewCellEnter;

                for (int j = 0; j < colHeader.Length; j++)
                {
                    dataGridViews[i].Columns.Add("col" + j, colHeader[j]);
                    dataGridViews[i].Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dataGridViews[i].Columns[j].FillWeight = j == 0 ? col_0_Weight : col_n_Weight;
                    dataGridViews[i].Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                foreach (String row in rowHeader)
                {
                    dataGridViews[i].Rows.Add(new object[] { row });
                }
                dataGridViews[i].Columns[0].ReadOnly = true;
                dataGridViews[i].Columns[0].Resizable = DataGridViewTriState.False;
                // Gives every grid a current cell on the first lead column, so the lead and
                // test-item properties have a cell to read.
                dataGridViews[i].CurrentCell = dataGridViews[i][1, 0];
            }
            // Index 2 opens the 10 mm/mV tab.
            tabControlLead.SelectedIndex = 2;
        }

        private void CalculateVerdict(DataGridView dataGridView, int col)
        {
            // Column 0 holds row labels and has no verdict.
            if (col == 0) return;

            DataGridViewCell left = dataGridView[col, 0];
            // An empty or unparsable cell in either row returns early, leaving the row 1 cell's
            // earlier color and Tag unchanged.
            if (left.Value == null || left.Value.ToString() == "")
                return;

            DataGridViewCell right = dataGridView[col, 1];
            if (right.Value == null || right.Value.ToString() == "")
                return;

            double expValue;
            double resultValue;
            if (!Double.TryParse(left.Value.ToString(), out expValue) || !Double.TryParse(right.Value.ToString(), out resultValue))
                return;

            double halfRangeValue = expValue * PASS_RANGE;

            // For an expected 10, the half range is 1, so a measured value from 9 to 11 inclusive
            // passes.
            bool bVerdictPass = (expValue - halfRangeValue <= resultValue) && (resultValue <= expValue + halfRangeValue);
            right.Style.ForeColor = bVerdictPass ? Color.Black : Color.Red;
            // Tag holds 1 for pass and 0 for fail.
            right.Tag = bVerdictPass ? 1 : 0;
        }
        private void UpdateAllVerdict(DataGridView dataGridView)
        {
            for (int j = 1; j < dataGridView.ColumnCount; j++)
            {
                CalculateVerdict(dataGridView, j);
            }
            this.tabControlLead.Invalidate();
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // rowHeader.Length - 1 is 1, so only the output amplitude row goes through double
            // validation.
            if (e.RowIndex != rowHeader.Length - 1)
                TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            if (dataGridView.CurrentCell == null) return;
            // Only the edited column's verdict is recomputed, then the tab headers are repainted.
            CalculateVerdict(dataGridView, dataGridView.CurrentCell.ColumnIndex);
            this.tabControlLead.Invalidate();
        }

        private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index picks the grid that belongs to the tab being drawn.
            TestSettingViewerExtensions.DrawTabControlByVerdict(e, sender as TabControl, dataGridViews[e.Index]);
        }

        private void onAmpValueChanged(object sender, EventArgs e)
        {
            // Recomputes every column's verdict on every grid and repaints the tab headers.
            foreach (DataGridView dataGridView in dataGridViews)
            {
                UpdateAllVerdict(dataGridView);
            }
        }
    }
}
