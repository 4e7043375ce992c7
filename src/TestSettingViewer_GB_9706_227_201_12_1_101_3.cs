/*
 * Builds one tab per output lead, each holding a DataGridView that is driven by its own
 * Table227_101_3, and exposes the current lead, signal type, amplitude and table-derived settings
 * for a test run to read. The full-scale button sets the signal type to vfull and raises TestRun.
 * Entering a cell or switching tabs takes the type from the column and the lead from the tab
 * index. Ending an edit recomputes that lead's table and repaints the tabs by verdict. PreRun and
 * PostRun toggle the inputs, and while they are off any tab switch is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// One tab per output lead, each holding a Table227_101_3 grid: the Vref column is measured
    /// without load and the two offset columns with ±300 mV and 620 kΩ, at 0.67 Hz and 40 Hz.
    /// </summary>
    public partial class TestSettingViewer_GB_9706_227_201_12_1_101_3 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// One table per lead; the constructor indexes LeadTexts and TabTexts with it, so all three
        /// must stay the same length.
        /// </summary>
        private const int TABLE_LEN = 9;

        /// <summary>
        /// Values of the signal attribute that picks the ProcedureItems group: the button measures
        /// the 80% full scale, column 1 the Vref and the offset columns the peak-to-valley.
        /// </summary>
        private const string TYPE_FULL = "vfull";
        private const string TYPE_REF = "vref";
        private const string TYPE_VPP = "vpp";

        /// <summary>
        /// The order must match the OutputLead values; the texts also form the saved titles.
        /// </summary>
        private string[] LeadTexts = new string[] { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        /// <summary>
        /// Tab captions in the same order as LeadTexts; the selected tab index is cast straight to
        /// currentLead.
        /// </summary>
        private string[] TabTexts = new string[] { "R(RA)", "L(LA)", "F(LL)", "C1(V1)", "C2(V2)", "C3(V3)", "C4(V4)", "C5(V5)", "C6(V6)" };

        /// <summary>
        /// Grids in tab order: grid i belongs to tab page i and to tableData[i].
        /// </summary>
        protected List<DataGridView> datatGridViewList;
        private Table227_101_3[] tableData;
        /// <summary>
        /// Starts at the enum's zero value, the first tab, until SelectedIndexChanged sets it.
        /// </summary>
        private OutputLead currentLead;
        /// <summary>
        /// Starts as vref to match the constructor placing each grid's current cell in column 1.
        /// </summary>
        private string currentSignalType = TYPE_REF;
        /// <summary>
        /// Holds the last EnableUI argument so the Selecting handler can refuse tab changes during
        /// a run.
        /// </summary>
        private bool UIEnable;

        /// <summary>
        /// Raised only by the full-scale button in this class.
        /// </summary>
        public event EventHandler TestRun;

        /// <summary>
        /// Prefix placed before each result table's title; the title names the lead.
        /// </summary>
        protected virtual string ResultTitlePrefix => "导联: ";

        public string CurrentSignalType
        {
            get { return currentSignalType; }
        }

        public OutputLead OutputLead
        {
            get { return currentLead; }
        }

        public string TestLead
        {
            get
            {
                switch (currentLead)
                {
                    case OutputLead.RA:
                        return "II";
                    case OutputLead.LA:
                        return "I";
                    case OutputLead.LL:
                        return "III";
                    default:
                        return LeadTexts[(int)currentLead];
                }
            }
        }

        /// <summary>
        /// The designer range is -40 to 40 mV with 0.1 steps and a default of 3.2.
        /// </summary>
        public double Amplitude
        {
            get { return (double)numVol.Value; }
        }

        /// <summary>
        /// Frequency, PassRange, DCOffset and ImpedanceMode all come from the selected lead's
        /// table, not from this control.
        /// </summary>
        public double Frequency
        {
            get { return tableData[(int)currentLead].Frequency; }
        }

        public double PassRange
        {
            get { return tableData[(int)currentLead].GetPassRange(); }
        }

        public int DCOffset
        {
            get { return tableData[(int)currentLead].DCOffset; }
        }

        /// <summary>
        /// "On" for the offset columns, which are measured with 620 kΩ, else "Off".
        /// </summary>
        public string ImpedanceMode
        {
            get { return tableData[(int)currentLead].ImpedanceMode ? "On" : "Off"; }
        }

        public TestSettingViewer_GB_9706_227_201_12_1_101_3()
        {
            InitializeComponent();

            // Passes the full-scale controls as one row to the layout helper, anchored at
            // labelFull's designer location; the button row below is handled the same way.
            TestSettingViewerExtensions.TurnWindowsControlGridLocation(new Control[][]
            {
                new Control[] { labelFull, numFullLen, labelFullUnit },
            }, labelFull.Location, 1, 2);

            TestSettingViewerExtensions.TurnWindowsControlGridLocation(new Control[][]
            {
                new Control[] { btnTest, labelVolTest, numVol, labelVolUnit },
            }, btnTest.Location, 1, 2);

            datatGridViewList = new List<DataGridView>();
            tableData = new Table227_101_3[TABLE_LEN];
            for (int index = 0; index < TABLE_LEN; index++)
            {
                DataGridView grid = new DataGridView();
                grid.Name = "dataGridView" + LeadTexts[index];
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.AllowUserToResizeRows = false;
                grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                grid.Dock = DockStyle.Fill;
                grid.EditMode = DataGridViewEditMode.EditOnKeystroke;
                grid.MultiSelect = false;
                grid.RowHeadersVisible = false;
                grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
                // SaveTestResultTable2 and LoadTestResultTable2 use the Tag as the table's title.
                grid.Tag = ResultTitlePrefix + LeadTexts[index];

                TabPage page = new TabPage(TabTexts[index]);
                page.UseVisualStyleBackColor = true;
                page.Controls.Add(grid);
                tabControlLead.TabPages.Add(page);

                datatGridViewList.Add(grid);
                // The table index is cast straight to OutputLead, so the tabs follow the enum.
                tableData[index] = new Table227_101_3((OutputLead)index, grid, (double)numVol.Value);
                // Runs before CurrentCell is set, because that line needs row 0 and column 1 to
                // exist already.
                tableData[index].InitTable(true);
                grid.CellEnter += onDataGridViewCellEnter;
                grid.CellEndEdit += onDataCellEndEdit;
                grid.CellValidating += onDataGridViewCellValidating;
                // Row 0, column 1 is the Vref cell, in line with the initial vref signal type.
                grid.CurrentCell = grid.Rows[0].Cells[1];
            }

            // Selecting can veto a switch, and only a switch that goes through reaches
            // SelectedIndexChanged and updates currentLead.
            tabControlLead.Selecting += onTabControlLeadSelecting;
            tabControlLead.SelectedIndexChanged += onTabPageSelectedIndexChanged;
            // Owner drawing colours each tab by its lead's verdicts.
            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlLead.DrawItem += onTabControlLeadDrawItem;

            // Sets UIEnable so the tabs can be switched before any run.
            EnableUI(true);
        }

        /// <summary>
        /// Between PreRun and PostRun the lead cannot change, so currentLead and the properties
        /// read from its table stay fixed for the whole run.
        /// </summary>
        public void PreRun()
        {
            EnableUI(false);
        }

        public void PostRun()
        {
            EnableUI(true);
        }

        /// <summary>
        /// Only the first grid is measured, so the height fits every tab when all lead tables share
        /// its rows; e.g. a 25 px header, three 22 px rows, the 66 px panel, a 24 px tab strip and
        /// a 3 px margin give 66 + 91 + 2 + 24 + 3 = 186.
        /// </summary>
        public void RecalculateLayout()
        {
            int gridHeight = datatGridViewList[0].ColumnHeadersHeight;
            foreach (DataGridViewRow row in datatGridViewList[0].Rows)
            {
                gridHeight += row.Height;
            }
            this.Height = panelSignal.Height + gridHeight + 2 + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom;
        }

        /// <summary>
        /// The grids stay enabled; only the two numbers, the button and, through UIEnable, tab
        /// switching are locked.
        /// </summary>
        public void EnableUI(bool enable)
        {
            UIEnable = enable;
            numFullLen.Enabled = enable;
            numVol.Enabled = enable;
            btnTest.Enabled = enable;
        }

        /// <summary>
        /// The keys "full" and "amplitude" are the ones LoadTestResult reads back.
        /// </summary>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            var settings = new Dictionary<string, string>
            {
                { "full", numFullLen.Value.ToString() },
                { "amplitude", numVol.Value.ToString() }
            };
            return this.SaveTestResultTable2(datatGridViewList.ToArray(), controller, xmlDoc, xmlRoot, settings);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            try
            {
                // A missing, unparsable or out-of-range setting keeps the current value.
                numFullLen.Value = (decimal)double.Parse(xmlRoot.LoadTestResultSetting("full"));
            }
            catch (Exception) { }
            try
            {
                // A separate try means a bad "full" value does not stop the amplitude from
                // loading.
                numVol.Value = (decimal)double.Parse(xmlRoot.LoadTestResultSetting("amplitude"));
            }
            catch (Exception) { }

            // On failure the settings loaded above stay applied, but the tables are not
            // recomputed.
            if (!this.LoadTestResultTable2(datatGridViewList.ToArray(), controller, xmlDoc, xmlRoot))
                return false;

            // Recomputes every table from the loaded cells, then repaints so each tab's colour
            // follows its verdicts.
            foreach (Table227_101_3 table in tableData)
            {
                table.UpdateAllData();
            }
            tabControlLead.Invalidate();
            return true;
        }

        public void ClearAll()
        {
            foreach (Table227_101_3 table in tableData)
            {
                // UpdateAllData after clearing resets each table's derived state, and the
                // invalidate resets the tab colours.
                table.ClearAll();
                table.UpdateAllData();
            }
            tabControlLead.Invalidate();
        }

        public void CheckLicense() { }

        #region Events handler
        private void onTestClick(object sender, EventArgs e)
        {
            // The type stays vfull until SelectSignalType runs again on a cell enter or tab
            // change.
            currentSignalType = TYPE_FULL;
            TestRun?.Invoke(this, EventArgs.Empty);
        }

        private void onVolValueChanged(object sender, EventArgs e)
        {
            foreach (Table227_101_3 table in tableData)
            {
                // Every lead gets the new amplitude, not only the selected one, so all tables
                // share one full-scale value.
                table.FullAmplitude = (double)numVol.Value;
            }
        }

        private void onTabControlLeadSelecting(object sender, TabControlCancelEventArgs e)
        {
            // The lead cannot change while a test runs.
            e.Cancel = !UIEnable;
        }

        private void onTabPageSelectedIndexChanged(object sender, EventArgs e)
        {
            // Cast straight from the index, so tab order must follow the OutputLead values.
            currentLead = (OutputLead)tabControlLead.SelectedIndex;
            DataGridViewCell cell = datatGridViewList[tabControlLead.SelectedIndex].CurrentCell;
            // With no current cell the previous signal type is kept.
            if (cell != null)
            {
                SelectSignalType(cell.ColumnIndex);
            }
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            SelectSignalType(e.ColumnIndex);
            sender.DisableColumn0Selection(e, this);
        }

        /// <summary>
        /// Column 1 is the Vref reading and the others the offset readings; the label column
        /// leaves the type as it is.
        /// </summary>
        private void SelectSignalType(int columnIndex)
        {
            if (columnIndex != 0)
            {
                // E.g. column 1 gives vref, and columns 2 and 3 give vpp.
                currentSignalType = (columnIndex == 1) ? TYPE_REF : TYPE_VPP;
            }
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            sender.ValidateDataGridViewCellNonNegativeFloat(e, "");
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only the selected lead's table is recomputed, since currentLead is used here rather
            // than sender.
            tableData[(int)currentLead].UpdateAllData();
            tabControlLead.Invalidate();
        }

        private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            // Looks up the grid by tab index, so each tab is coloured by its own lead's results.
            e.DrawTabControlByVerdict(sender as TabControl, datatGridViewList[e.Index]);
        }
        #endregion
    }
}
