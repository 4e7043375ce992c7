/*
 * A nine-tab control where each tab holds a grid of DC offset and impedance rows against test
 * frequency columns. The selected tab and its current cell set the values the properties report:
 * output and measure lead, frequency, DC offset, impedance mode and test item. Row 0 of each grid
 * holds reference values, and the cells below it are judged against their column's reference. Each
 * cell's verdict is kept in its Tag and its text color. The tab headers are owner-drawn by
 * verdict, so every change ends with an invalidate of the tab control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace MivoZa
{
    public class TestSettingViewer_YY_1079_4_2_8_2 : UserControl, ITestSettingViewer
    {

        /// <summary>
        /// Indexed by tab position: the nine entries match the nine tab pages in the order
        /// InitializeComponent adds them.
        /// </summary>
        private readonly string[] outputLead = new string[] { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        private readonly string[] measureLead = new string[] { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };
        private readonly string[] colHeader = new string[] { "", "0.67 Hz", "5 Hz", "10 Hz", "20 Hz", "40 Hz" };
        /// <summary>
        /// Rows 1, 3 and 5 carry the "620K" marker that ImpedanceMode looks for.
        /// </summary>
        private readonly string[] rowHeader = new string[] { "0 mV", "0 mV + 620K"+'\u2126', "300 mV", "300 mV + 620K" + '\u2126', "-300 mV", "-300 mV + 620K" + '\u2126' };
        /// <summary>
        /// A non-reference cell passes when its value is at least (1 - 0.2) = 0.8 times the
        /// reference in row 0 of the same column.
        /// </summary>
        private const double PASS_RANGE = 0.2;
        /// <summary>
        /// With five data columns at 1.0, the total fill weight is 6.6, so the label column gets
        /// 1.6/6.6, about 24% of the width.
        /// </summary>
        private const float col_0_Weight = 1.6f;
        private const float col_n_Weight = 1.0f;

        /// <summary>
        /// Holds one grid per tab, in tab order. It is filled by InitDataGridView and indexed by
        /// SelectedIndex and by DrawItem's e.Index.
        /// </summary>
        private DataGridView[] dataGridViews;
        private IContainer components;
        private TabControl tabControlLead;
        private TabPage tabPageRA;
        private DataGridView dataGridViewRA;
        private TabPage tabPageLA;
        private DataGridView dataGridViewLA;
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

        public TestSettingViewer_YY_1079_4_2_8_2()
        {
            // InitializeComponent must run first, because InitDataGridView reads each tab page's
            // first child control.
            InitializeComponent();
            InitDataGridView();
            // With owner drawing, tab headers are painted only by onTabControlLeadDrawItem.
            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlLead.DrawItem += new DrawItemEventHandler(onTabControlLeadDrawItem);
        }



        public string OutputLead { get { return outputLead[tabControlLead.SelectedIndex]; } }
        public string MeasureLead { get { return measureLead[tabControlLead.SelectedIndex]; } }
        public double Freq
        {
            get
            {
                DataGridViewCell cell = dataGridViews[tabControlLead.SelectedIndex].CurrentCell;
                if (cell == null) return 0.0;
                // The number before the first space of the column header, e.g. "0.67 Hz" gives
                // 0.67, parsed with invariant culture so the dot is always the decimal mark.
                return double.Parse( colHeader[cell.ColumnIndex].Split(new char[]{' '})[0], System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        public int DCOffset
        {
            get
            {
                DataGridViewCell cell = dataGridViews[tabControlLead.SelectedIndex].CurrentCell;
                if (cell == null) return 0;
                // The text before the first space of the row header, e.g. "-300 mV + 620KΩ" gives
                // -300 and "0 mV" gives 0.
                return int.Parse(rowHeader[cell.RowIndex].Split(new char[] { ' ' })[0]);
            }
        }
        public string ImpedanceMode
        {
            get
            {
                DataGridViewCell cell = dataGridViews[tabControlLead.SelectedIndex].CurrentCell;
                if (cell == null) return "OFF";
                if (!rowHeader[cell.RowIndex].Contains("620K")) return "OFF";
                else return "ON";
            }
        }
        public string TestItem
        {
            get
            {
                DataGridViewCell cell = dataGridViews[tabControlLead.SelectedIndex].CurrentCell;
                if (cell == null) return "";
                // Row 0 is the reference row; every other row is a peak-to-peak item.
                if( cell.RowIndex == 0 )
                    return "Vref";
                else return "Vpp";
            }
        }

        public bool SaveTestResult(ITestController controller, System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlRoot)
        {
            return TestSettingViewerExtensions.SaveTestResultTable2(this, dataGridViews, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlRoot)
        {
            if (!TestSettingViewerExtensions.LoadTestResultTable2(this, dataGridViews, controller, xmlDoc, xmlRoot))
                return false;
            // Loaded values carry no color or verdict Tag, so each grid is judged again after
            // loading.
            foreach (DataGridView dataGridView in dataGridViews)
            {
                UpdateAllVerdict(dataGridView);
            }
            return true;
        }

        public void ClearAll()
        {
            for (int i = 0; i < dataGridViews.Length; ++i)
                TestSettingViewerExtensions.ClearTestResultTable1(dataGridViews[i]);
            // Repaints the tab headers so their verdict drawing reflects the cleared grids.
            tabControlLead.Invalidate();
        }


        public void CheckLicense()
        {

        }

        public void RecalculateLayout()
        {
            // Uses the first grid only, because every grid gets the same rows. The new height is
            // the header plus all rows, the tab page's top offset, the bottom margin and 3 pixels.
            int height = dataGridViews[0].ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridViews[0].Rows)
            {
                height += row.Height;
            }
            this.Height = height + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom + 3;
        }


        /// <summary>
        /// InitDataGridView
        /// </summary>
        private void InitDataGridView()
        {
            dataGridViews = new DataGridView[tabControlLead.TabCount];
            for (int k = 0; k < tabControlLead.TabCount; ++k)
            {
                dataGridViews[k] = tabControlLead.TabPages[k].Controls[0] as DataGridView;
                // The tab caption, e.g. "RA(R)", is stored on the grid's Tag.
                dataGridViews[k].Tag = tabControlLead.TabPages[k].Text;
                dataGridViews[k].CellValidating += new DataGridViewCellValidatingEventHandler(onDataGridViewCellValidating);
                dataGridViews[k].CellEndEdit += new DataGridViewCellEventHandler(onDataGridViewCellEndEdit);
                dataGridViews[k].CellEnter += new DataGridViewCellEventHandler(onDataGridViewCellEnter);

                for (int i = 0; i < colHeader.Length; ++i)
                {
                    dataGridViews[k].Columns.Add("col" + i, colHeader[i]);
                    dataGridViews[k].Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dataGridViews[k].Columns[i].FillWeight = i == 0 ? col_0_Weight : col_n_Weight;
                    dataGridViews[k].Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                foreach (string name in rowHeader)
                {
                    // Each row starts with only its label in column 0; the data cells stay empty
                    // until edited or loaded.
                    dataGridViews[k].Rows.Add(new object[] { name });
                }
                dataGridViews[k].Columns[0].ReadOnly = true;
                dataGridViews[k].Columns[0].Resizable = DataGridViewTriState.False;

                // Starts on column 1, row 0, so the properties report 0.67, 0 and "Vref" before
                // the user picks a cell.
                dataGridViews[k].CurrentCell = dataGridViews[k][1, 0];
            }
        }

        private void CalculateVerdict(DataGridView dataGridView, DataGridViewCell cell)
        {
            // no verdict for column 0
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
                return;
            // no verdict for reference row
            if (cell.RowIndex == 0)
                return;

            // The reference for this cell is the value in row 0 of the same column.
            DataGridViewCell sensitivity = dataGridView[cell.ColumnIndex, 0];
            if (sensitivity == null || sensitivity.Value == null || sensitivity.Value.ToString() == "")
            {
                // With no reference, the cell is marked as passing (black, Tag 1).
                cell.Style.ForeColor = Color.Black;
                cell.Tag = 1;
                return;
            }

            // These parses use the current culture, unlike Freq. For example, a reference of 10
            // gives a threshold of 8, so 7.9 turns red with Tag 0 and 8 stays black with Tag 1.
            double ref_value = double.Parse(sensitivity.Value.ToString());
            bool pass = double.Parse(cell.Value.ToString()) >= ref_value * (1f-PASS_RANGE);
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;
        }


        private void UpdateAllVerdict(DataGridView dataGridView)
        {
            // Visits every cell. Column 0, empty cells and row 0 return early inside
            // CalculateVerdict.
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    CalculateVerdict(dataGridView, cell);
                }
            }
            tabControlLead.Invalidate();
        }


        /// <summary>
        /// DataGridView Control
        /// onDataGridViewCellValidating
        /// onDataGridViewCellEnter
        /// onDataGridViewCellEndEdit
        /// </summary>
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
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
            // Editing a reference changes the threshold for its whole column, so rows 1 to the end
            // of that column are judged again; any other edit affects only its own cell.
            if( dataGridView.CurrentCell.RowIndex == 0 )
            {
                for (int i = 1; i < dataGridView.RowCount; ++i)
                {
                    CalculateVerdict(dataGridView, dataGridView[dataGridView.CurrentCell.ColumnIndex, i]);
                }
            }
            else
                CalculateVerdict(dataGridView, dataGridView.CurrentCell);

            tabControlLead.Invalidate();
        }




        /// <summary>
        /// TabControl Control
        /// </summary>
        private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index is the tab position, which picks the matching grid from dataGridViews.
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

        /// <summary>
        /// Builds nine tab pages, each with one docked grid that allows no added, deleted or
        /// resized rows. They are added in the same order as the outputLead and measureLead arrays.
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
            this.tabControlLead.Size = new System.Drawing.Size(462, 233);
            this.tabControlLead.TabIndex = 9;
            // 
            // tabPageRA
            // 
            this.tabPageRA.Controls.Add(this.dataGridViewRA);
            this.tabPageRA.Location = new System.Drawing.Point(4, 24);
            this.tabPageRA.Name = "tabPageRA";
            this.tabPageRA.Size = new System.Drawing.Size(454, 205);
            this.tabPageRA.TabIndex = 0;
            this.tabPageRA.Text = "RA(R)";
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
            this.dataGridViewRA.RowHeadersWidth = 62;
            this.dataGridViewRA.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewRA.RowTemplate.Height = 24;
            this.dataGridViewRA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewRA.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewRA.TabIndex = 0;
            // 
            // tabPageLA
            // 
            this.tabPageLA.Controls.Add(this.dataGridViewLA);
            this.tabPageLA.Location = new System.Drawing.Point(4, 24);
            this.tabPageLA.Name = "tabPageLA";
            this.tabPageLA.Size = new System.Drawing.Size(454, 205);
            this.tabPageLA.TabIndex = 1;
            this.tabPageLA.Text = "LA(L)";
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
            this.dataGridViewLA.RowHeadersWidth = 62;
            this.dataGridViewLA.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewLA.RowTemplate.Height = 24;
            this.dataGridViewLA.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewLA.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewLA.TabIndex = 1;
            // 
            // tabPageLL
            // 
            this.tabPageLL.Controls.Add(this.dataGridViewLL);
            this.tabPageLL.Location = new System.Drawing.Point(4, 24);
            this.tabPageLL.Name = "tabPageLL";
            this.tabPageLL.Size = new System.Drawing.Size(454, 205);
            this.tabPageLL.TabIndex = 2;
            this.tabPageLL.Text = "LL(F)";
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
            this.dataGridViewLL.RowHeadersWidth = 62;
            this.dataGridViewLL.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewLL.RowTemplate.Height = 24;
            this.dataGridViewLL.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewLL.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewLL.TabIndex = 0;
            // 
            // tabPageV1
            // 
            this.tabPageV1.Controls.Add(this.dataGridViewV1);
            this.tabPageV1.Location = new System.Drawing.Point(4, 24);
            this.tabPageV1.Name = "tabPageV1";
            this.tabPageV1.Size = new System.Drawing.Size(454, 205);
            this.tabPageV1.TabIndex = 3;
            this.tabPageV1.Text = "C1";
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
            this.dataGridViewV1.RowHeadersWidth = 62;
            this.dataGridViewV1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV1.RowTemplate.Height = 24;
            this.dataGridViewV1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV1.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewV1.TabIndex = 0;
            // 
            // tabPageV2
            // 
            this.tabPageV2.Controls.Add(this.dataGridViewV2);
            this.tabPageV2.Location = new System.Drawing.Point(4, 24);
            this.tabPageV2.Name = "tabPageV2";
            this.tabPageV2.Size = new System.Drawing.Size(454, 205);
            this.tabPageV2.TabIndex = 4;
            this.tabPageV2.Text = "C2";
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
            this.dataGridViewV2.RowHeadersWidth = 62;
            this.dataGridViewV2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV2.RowTemplate.Height = 24;
            this.dataGridViewV2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV2.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewV2.TabIndex = 0;
            // 
            // tabPageV3
            // 
            this.tabPageV3.Controls.Add(this.dataGridViewV3);
            this.tabPageV3.Location = new System.Drawing.Point(4, 24);
            this.tabPageV3.Name = "tabPageV3";
            this.tabPageV3.Size = new System.Drawing.Size(454, 205);
            this.tabPageV3.TabIndex = 5;
            this.tabPageV3.Text = "C3";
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
            this.dataGridViewV3.RowHeadersWidth = 62;
            this.dataGridViewV3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV3.RowTemplate.Height = 24;
            this.dataGridViewV3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV3.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewV3.TabIndex = 0;
            // 
            // tabPageV4
            // 
            this.tabPageV4.Controls.Add(this.dataGridViewV4);
            this.tabPageV4.Location = new System.Drawing.Point(4, 24);
            this.tabPageV4.Name = "tabPageV4";
            this.tabPageV4.Size = new System.Drawing.Size(454, 205);
            this.tabPageV4.TabIndex = 6;
            this.tabPageV4.Text = "C4";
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
            this.dataGridViewV4.RowHeadersWidth = 62;
            this.dataGridViewV4.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV4.RowTemplate.Height = 24;
            this.dataGridViewV4.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV4.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewV4.TabIndex = 0;
            // 
            // tabPageV5
            // 
            this.tabPageV5.Controls.Add(this.dataGridViewV5);
            this.tabPageV5.Location = new System.Drawing.Point(4, 24);
            this.tabPageV5.Name = "tabPageV5";
            this.tabPageV5.Size = new System.Drawing.Size(454, 205);
            this.tabPageV5.TabIndex = 7;
            this.tabPageV5.Text = "C5";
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
            this.dataGridViewV5.RowHeadersWidth = 62;
            this.dataGridViewV5.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV5.RowTemplate.Height = 24;
            this.dataGridViewV5.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV5.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewV5.TabIndex = 0;
            // 
            // tabPageV6
            // 
            this.tabPageV6.Controls.Add(this.dataGridViewV6);
            this.tabPageV6.Location = new System.Drawing.Point(4, 24);
            this.tabPageV6.Name = "tabPageV6";
            this.tabPageV6.Size = new System.Drawing.Size(454, 205);
            this.tabPageV6.TabIndex = 8;
            this.tabPageV6.Text = "C6";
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
            this.dataGridViewV6.RowHeadersWidth = 62;
            this.dataGridViewV6.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewV6.RowTemplate.Height = 24;
            this.dataGridViewV6.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewV6.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewV6.TabIndex = 0;
            // 
            // TestSettingViewer_YY_1079_4_2_8_2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1079_4_2_8_2";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(475, 233);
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
    }
}
