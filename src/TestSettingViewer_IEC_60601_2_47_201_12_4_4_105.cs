/*
 * Shows three tabs, one per channel. Each tab has a grid with 31 elapsed-time rows, from 1 minute
 * to 24 hours, and one column per gain setting. The selected tab picks the leads, and the selected
 * row picks the test item. For a timed run, SetRunningGain must be called first to fix the channel
 * and gain column. SetNextItem is then called with the elapsed seconds: it highlights the row
 * whose checkpoint comes next and beeps in the ten seconds up to each checkpoint. Each measured
 * value passes when it lies within 3% of the row-0 value in its column. The tab headers are
 * owner-drawn from the grids' verdicts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Media;

namespace MivoZa
{
    public class TestSettingViewer_IEC_60601_2_47_201_12_4_4_105 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Length of the beep window in seconds; it is inclusive, so the 60 s checkpoint beeps for
        /// any time from 50 to 60.
        /// </summary>
        private const int timeForBeep = 10;

        /// <summary>
        /// CalculateVerdict writes the band as the literals 0.97 and 1.03, so changing this
        /// constant alone does not move the band.
        /// </summary>
        public const double PASS_RANGE = 0.03;

        /// <summary>
        /// Holds one grid per tab in tab order. It is built by InitDataGridView so that
        /// SelectedIndex and DrawItem's e.Index can index it directly.
        /// </summary>
        private DataGridView[] dataGridViews;

        /// <summary>
        /// Set by SetRunningGain and read by SetNextItem, so highlighting stays on the captured
        /// grid and column even if the user switches tabs.
        /// </summary>
        private int runningChannel;
        private int runningGainColumn;

        private IContainer components;
        private TabControl tabControlLead;
        private TabPage tabPageChannel2;
        private DataGridView dataGridViewC2;
        private TabPage tabPageChannel3;
        private DataGridView dataGridViewC3;
        private TabPage tabPageChannel1;
        private DataGridView dataGridViewC1;

        private readonly string[] outputLeads = new string[] { "RA", "V1", "V3" };
        private readonly string[] measureLeads = new string[] { "Channel 1", "Channel 2", "Channel 3" };

        /// <summary>
        /// The first entry is blank for the read-only label column.
        /// </summary>
        private readonly string[] colHeader = new string[] { "", "5 mm/mV", "10 mm/mV", "20 mm/mV" };

        private readonly string[] rowHeader =
        {
            "1 min.",
            "2 min.",
            "5 min.",
            "10 min.",
            "20 min.",
            "30 min.",
            "45 min.",
            "1 hour",
            "2 hour",
            "3 hour",
            "4 hour",
            "5 hour",
            "6 hour",
            "7 hour",
            "8 hour",
            "9 hour",
            "10 hour",
            "11 hour",
            "12 hour",
            "13 hour",
            "14 hour",
            "15 hour",
            "16 hour",
            "17 hour",
            "18 hour",
            "19 hour",
            "20 hour",
            "21 hour",
            "22 hour",
            "23 hour",
            "24 hour"
        };

        /// <summary>
        /// Matches rowHeader one for one. SetNextItem relies on the values rising strictly, and
        /// every gap is at least 60 s, so beep windows never overlap.
        /// </summary>
        private readonly int[] rowTimeInSeconds =
        {
            60,
            120,
            300,
            600,
            1200,
            1800,
            2700,
            3600,
            7200, 
            10800, 
            14400, 
            18000, 
            21600, 
            25200, 
            28800, 
            32400, 
            36000, 
            39600, 
            43200, 
            46800, 
            50400,
            54000,
            57600,
            61200,
            64800,
            68400,
            72000,
            75600,
            79200,
            82800,
            86400,
        };

        public TestSettingViewer_IEC_60601_2_47_201_12_4_4_105()
        {
            InitializeComponent();
            InitDataGridView();

            // Owner drawing lets onTabControlLeadDrawItem colour each tab header by its grid's
            // verdicts.
            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlLead.DrawItem += onTabControlLeadDrawItem;
        }

        //implements ITestSettingViewer interface
        public string OutputLead 
        { 
            get { return outputLeads[tabControlLead.SelectedIndex];  } 
        }

        public string MeasureLead 
        { 
            get { return measureLeads[tabControlLead.SelectedIndex]; }
        }

        public string TestItem 
        { 
            get 
            {
                // Relies on CurrentCell being non-null, which InitDataGridView ensures by
                // selecting cell [1,0] on every grid.
                if (dataGridViews[tabControlLead.SelectedIndex].CurrentCell.RowIndex == 0)
                    return "vref";
                return "vpp";
            }
        }

        //implement the function specific to this class
        public void SetRunningGain()
        {
            runningChannel = tabControlLead.SelectedIndex;
            // The current cell's column becomes the gain column that SetNextItem highlights.
            runningGainColumn = dataGridViews[runningChannel].CurrentCell.ColumnIndex;
        }

        //implement the function specific to this class
        public void SetNextItem(int currentTime)
        {
            DataGridView dataGridView = dataGridViews[runningChannel];

            int index = 0;
            int currentItem = 0;
            bool found = false;
            // Trace for currentTime 130: no beep window holds 130, and the first checkpoint above
            // 130 is 300 at index 2, so row 1 is reset and row 2 is highlighted. At or past 86400,
            // found stays false and row 0 is highlighted.
            foreach(int time in rowTimeInSeconds)
            {
                if ((time - timeForBeep <= currentTime) && (currentTime <= time))
                    SystemSounds.Beep.Play();

                if (!found && time > currentTime)
                {
                    found = true;
                    currentItem = index;
                }
                index++;
            }

            // Only the row just above is reset, on the assumption that time moves forward one
            // checkpoint at a time; ClearTableBG resets everything.
            if (currentItem != 0)
                dataGridView.Rows[currentItem - 1].Cells[runningGainColumn].Style.BackColor = dataGridView.DefaultCellStyle.BackColor;
            dataGridView.Rows[currentItem].Cells[runningGainColumn].Style.BackColor = Color.LightBlue;
        }

        //implement the function specific to this class
        public void ClearTableBG()
        {
            foreach (DataGridView dataGridView in dataGridViews)
                foreach (DataGridViewRow row in dataGridView.Rows)
                    foreach (DataGridViewCell cell in row.Cells)
                        if (!cell.ReadOnly)
                            cell.Style.BackColor = dataGridView.DefaultCellStyle.BackColor;         
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.LoadTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot))
                return false;

            // Recomputes every verdict on every tab, then invalidates the tab control so the tab
            // headers repaint from the new Tags.
            for(int i = 0; i < dataGridViews.Length; i++) 
                foreach (DataGridViewRow row in dataGridViews[i].Rows)
                    foreach (DataGridViewCell cell in row.Cells)  
                        CalculateVerdict(dataGridViews[i], cell);

            tabControlLead.Invalidate();
            return true;
        }

        public void ClearAll()
        { 
            for(int i = 0; i < dataGridViews.Length; i++)
                TestSettingViewerExtensions.ClearTestResultTable1(dataGridViews[i]);
            tabControlLead.Invalidate();
        }

        public void CheckLicense()
        {

        }

        public void RecalculateLayout()
        {
            // Accumulates the header and row heights of the first grid only, since all grids have
            // the same rows; the tab strip's top offset and margin are added on top.
            int width = dataGridViews[0].ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridViews[0].Rows)
            {
                width += row.Height;
            }
            this.Height = width + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom + 3;
        }

        private void InitDataGridView()
        {
            dataGridViews = new DataGridView[tabControlLead.TabCount];
            for (int i = 0; i < tabControlLead.TabCount; i++)
            {
                // Assumes each tab page's first control is its grid; Tag carries the tab caption.
                dataGridViews[i] = tabControlLead.TabPages[i].Controls[0] as DataGridView;
                dataGridViews[i].Tag = tabControlLead.TabPages[i].Text;
                dataGridViews[i].CellValidating += onDataGridViewCellValidating;
                dataGridViews[i].CellEndEdit += onDataGridViewCellEndEdit;
                dataGridViews[i].CellEnter += onDataGridViewCellEnter;

                for (int j = 0; j < colHeader.Length; j++)
                {
                    dataGridViews[i].Columns.Add("col" + j, colHeader[j]);
                    dataGridViews[i].Columns[j].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    // Gives the label column a narrower share of the width than the gain columns.
                    dataGridViews[i].Columns[j].FillWeight = (j == 0) ? 0.6f : 1;
                    dataGridViews[i].Columns[j].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                foreach (string header in rowHeader)
                    dataGridViews[i].Rows.Add(new object[] { header });

                dataGridViews[i].Columns[0].ReadOnly = true;
                dataGridViews[i].Columns[0].Resizable = DataGridViewTriState.False;
                // Preselecting the first data cell means TestItem and SetRunningGain have a cell
                // before the user clicks.
                dataGridViews[i].CurrentCell = dataGridViews[i][1, 0];
            }
        }

        /// <summary>
        /// Unlike a measured row with a value, an empty reference makes the cell pass (black, Tag
        /// 1). With a reference of 10, values from 9.7 to 10.3 pass.
        /// </summary>
        private void CalculateVerdict(DataGridView dataGridView, DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0)
                return;
            if (cell.Value == null || cell.Value.ToString() == "")
                return;
            if (cell.RowIndex == 0)
                return;
            DataGridViewCell vrefCell = dataGridView[cell.ColumnIndex, 0];
            if (vrefCell.Value == null || vrefCell.Value.ToString() == "")
            {
                cell.Style.ForeColor = Color.Black;
                cell.Tag = 1;
                return;
            }

            double vref = double.Parse(vrefCell.Value.ToString());
            double vpp = double.Parse(cell.Value.ToString());
            bool passed = (0.97 * vref <= vpp) && (vpp <= 1.03 * vref);
            cell.Style.ForeColor = passed ? Color.Black : Color.Red;
            cell.Tag = passed ? 1 : 0;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Events from all three grids share this handler, so the grid is taken from sender.
            DataGridView dataGridView = sender as DataGridView;
            if (dataGridView.CurrentCell == null)
                return;
            if (dataGridView.CurrentCell.RowIndex == 0)
            {
                // Editing row 0 re-judges every measured row in that column, because their band is
                // built from it.
                for (int i = 1; i < dataGridView.RowCount; i++)
                    CalculateVerdict(dataGridView, dataGridView[dataGridView.CurrentCell.ColumnIndex, i]); 
            }
            else
                CalculateVerdict(dataGridView, dataGridView.CurrentCell);

            // Repaints the tab headers so the edited grid's verdict shows at once.
            tabControlLead.Invalidate();
        }

        private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            TestSettingViewerExtensions.DrawTabControlByVerdict(e, sender as TabControl, dataGridViews[e.Index]);   
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControlLead = new TabControl();
            this.tabPageChannel1 = new TabPage();
            this.dataGridViewC1 = new DataGridView();
            this.tabPageChannel2 = new TabPage();
            this.dataGridViewC2 = new DataGridView();
            this.tabPageChannel3 = new TabPage();
            this.dataGridViewC3 = new DataGridView();
            this.tabControlLead.SuspendLayout();
            this.tabPageChannel1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewC1)).BeginInit();
            this.tabPageChannel2.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewC2)).BeginInit();
            this.tabPageChannel3.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewC3)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlLead
            // 
            this.tabControlLead.Controls.Add(this.tabPageChannel1);
            this.tabControlLead.Controls.Add(this.tabPageChannel2);
            this.tabControlLead.Controls.Add(this.tabPageChannel3);
            this.tabControlLead.Dock = DockStyle.Fill;
            this.tabControlLead.Location = new Point(3, 0);
            this.tabControlLead.Name = "tabControlLead";
            this.tabControlLead.SelectedIndex = 0;
            this.tabControlLead.Size = new Size(462, 233);
            this.tabControlLead.TabIndex = 9;
            // 
            // tabPageChannel1
            // 
            this.tabPageChannel1.Controls.Add(this.dataGridViewC1);
            this.tabPageChannel1.Location = new Point(4, 24);
            this.tabPageChannel1.Name = "tabPageChannel1";
            this.tabPageChannel1.Size = new Size(454, 205);
            this.tabPageChannel1.TabIndex = 0;
            this.tabPageChannel1.Text = "Channel 1";
            this.tabPageChannel1.UseVisualStyleBackColor = true;
            // 
            // dataGridViewC1
            // 
            this.dataGridViewC1.AllowUserToAddRows = false;
            this.dataGridViewC1.AllowUserToDeleteRows = false;
            this.dataGridViewC1.AllowUserToResizeRows = false;
            this.dataGridViewC1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewC1.Dock = DockStyle.Fill;
            this.dataGridViewC1.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewC1.Location = new Point(0, 0);
            this.dataGridViewC1.MultiSelect = false;
            this.dataGridViewC1.Name = "dataGridViewC1";
            this.dataGridViewC1.RowHeadersVisible = false;
            this.dataGridViewC1.RowHeadersWidth = 62;
            this.dataGridViewC1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewC1.RowTemplate.Height = 24;
            this.dataGridViewC1.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewC1.Size = new Size(454, 205);
            this.dataGridViewC1.TabIndex = 0;
            // 
            // tabPageChannel2
            // 
            this.tabPageChannel2.Controls.Add(this.dataGridViewC2);
            this.tabPageChannel2.Location = new Point(4, 24);
            this.tabPageChannel2.Name = "tabPageChannel2";
            this.tabPageChannel2.Size = new Size(454, 205);
            this.tabPageChannel2.TabIndex = 1;
            this.tabPageChannel2.Text = "Channel 2";
            this.tabPageChannel2.UseVisualStyleBackColor = true;
            // 
            // dataGridViewC2
            // 
            this.dataGridViewC2.AllowUserToAddRows = false;
            this.dataGridViewC2.AllowUserToDeleteRows = false;
            this.dataGridViewC2.AllowUserToResizeRows = false;
            this.dataGridViewC2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewC2.Dock = DockStyle.Fill;
            this.dataGridViewC2.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewC2.Location = new Point(0, 0);
            this.dataGridViewC2.MultiSelect = false;
            this.dataGridViewC2.Name = "dataGridViewC2";
            this.dataGridViewC2.RowHeadersVisible = false;
            this.dataGridViewC2.RowHeadersWidth = 62;
            this.dataGridViewC2.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewC2.RowTemplate.Height = 24;
            this.dataGridViewC2.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewC2.Size = new Size(454, 205);
            this.dataGridViewC2.TabIndex = 1;
            // 
            // tabPageChannel3
            // 
            this.tabPageChannel3.Controls.Add(this.dataGridViewC3);
            this.tabPageChannel3.Location = new Point(4, 24);
            this.tabPageChannel3.Name = "tabPageChannel3";
            this.tabPageChannel3.Size = new Size(454, 205);
            this.tabPageChannel3.TabIndex = 2;
            this.tabPageChannel3.Text = "Channel 3";
            this.tabPageChannel3.UseVisualStyleBackColor = true;
            // 
            // dataGridViewC3
            // 
            this.dataGridViewC3.AllowUserToAddRows = false;
            this.dataGridViewC3.AllowUserToDeleteRows = false;
            this.dataGridViewC3.AllowUserToResizeRows = false;
            this.dataGridViewC3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewC3.Dock = DockStyle.Fill;
            this.dataGridViewC3.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewC3.Location = new Point(0, 0);
            this.dataGridViewC3.MultiSelect = false;
            this.dataGridViewC3.Name = "dataGridViewC3";
            this.dataGridViewC3.RowHeadersVisible = false;
            this.dataGridViewC3.RowHeadersWidth = 62;
            this.dataGridViewC3.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewC3.RowTemplate.Height = 24;
            this.dataGridViewC3.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridViewC3.Size = new Size(454, 205);
            this.dataGridViewC3.TabIndex = 0;
            // 
            // TestSettingViewer_IEC_60601_2_47_201_12_4_4_105
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_IEC_60601_2_47_201_12_4_4_105";
            this.Padding = new Padding(3, 0, 10, 0);
            this.Size = new Size(475, 233);
            this.tabControlLead.ResumeLayout(false);
            this.tabPageChannel1.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewC1)).EndInit();
            this.tabPageChannel2.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewC2)).EndInit();
            this.tabPageChannel3.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewC3)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
