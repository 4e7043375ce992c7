/*
 * Shows one results table per tab, with one tab per channel, for a pacing pulse test: two rows, a
 * height in mm and a pulse rate in BPM, against four pulse settings. The designer builds the tabs.
 * InitDataGridView then collects each tab's grid into dataGridViews, adds the columns and rows and
 * hooks the cell events. After an edit or a load, CalculateVerdict colours each cell and stores 1
 * or 0 in its Tag, and the tab control is invalidated so the owner-drawn tab headers repaint from
 * those verdicts. The selected tab and the current cell drive the public lead, amplitude and
 * duration properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_0885_51_5_11_b : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Lowest height in the row-0 cells that still passes; for example 1.5 fails and 2 passes.
        /// </summary>
        public const double PASS_HEIGHT = 2;
        /// <summary>
        /// The row-1 pulse rate passes only when it equals this value exactly.
        /// </summary>
        public const int PASS_BPM = 100;

        /// <summary>
        /// Holds one grid per tab, in tab order, so a tab index also indexes the grid, outputLeads
        /// and measureLeads.
        /// </summary>
        private DataGridView[] dataGridViews;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControlLead;
        private System.Windows.Forms.TabPage tabPageChannel2;
        private System.Windows.Forms.DataGridView dataGridViewC2;
        private System.Windows.Forms.TabPage tabPageChannel3;
        private System.Windows.Forms.DataGridView dataGridViewC3;
        private System.Windows.Forms.TabPage tabPageChannel1;
        private System.Windows.Forms.DataGridView dataGridViewC1;

        /// <summary>
        /// Indexed by the selected tab. The designer adds the tab pages in channel 1, 2, 3 order,
        /// so these three entries line up with the tabs.
        /// </summary>
        private readonly string[] outputLeads = new string[] { "RA", "V1", "V3" };
        private readonly string[] measureLeads = new string[] { "通道 1", "通道 2", "通道 3" };
        /// <summary>
        /// Each setting header holds an amplitude and a duration separated by spaces;
        /// PacingAmplitude and PacingDuration read them back by token position.
        /// </summary>
        private readonly string[] colHeader = new string[] {
            "结果", "2 mV, 2 ms", "200 mV, 2 ms", "20 mV, 0.1 ms", "2 mV, 0.1 ms"
        };
        private readonly string[] rowHeader = new string[] {
            "高标记 (mm)", "脉冲频率(BPM)"
        };

        /// <summary>
        /// Owner drawing is switched on only after InitDataGridView, because the draw handler
        /// indexes dataGridViews by tab.
        /// </summary>
        public TestSettingViewer_YY_0885_51_5_11_b()
        {
            InitializeComponent();
            InitDataGridView();
            tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlLead.DrawItem += onTabControlLeadDrawItem;
        }

        public string OutputLead
        {
            get { return outputLeads[tabControlLead.SelectedIndex]; }
        }

        public string MeasureLead
        {
            get { return measureLeads[tabControlLead.SelectedIndex]; }
        }

        public double PacingAmplitude
        {
            get
            {
                // The amplitude comes from the header text of the current column, not from the
                // cell value.
                var colIndex = dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex;
                double ampl;
                // For example, "200 mV, 2 ms" splits on spaces into "200", "mV,", "2" and "ms", so
                // token 0 gives 200. If parsing fails, TryParse leaves 0.
                double.TryParse(colHeader[colIndex].Split(' ')[0], out ampl);
                return ampl;
            }
        }
        public double PacingDuration
        {
            get
            {
                var colIndex = dataGridViews[tabControlLead.SelectedIndex].CurrentCell.ColumnIndex;
                double duration;
                // Token 2 of the same split is the duration, so "20 mV, 0.1 ms" gives 0.1.
                double.TryParse(colHeader[colIndex].Split(' ')[2], out duration);
                return duration;
            }
        }

        #region ITestSettingViewer implementation

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot);
        }
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The load fills only the values. Colours and Tags are rebuilt below for every cell of
            // every tab, so the tab headers reflect the loaded data.
            if (!this.LoadTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot))
            {
                return false;
            }
            for (int tab = 0; tab < dataGridViews.Length; tab++)
            {
                foreach (DataGridViewRow row in dataGridViews[tab].Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        CalculateVerdict(dataGridViews[tab], cell);
                    }
                }
            }
            // Forces the tab headers to repaint through onTabControlLeadDrawItem with the new
            // verdicts.
            tabControlLead.Invalidate();
            return true;
        }

        public void ClearAll()
        {
            for (int tab = 0; tab < dataGridViews.Length; tab++)
            {
                TestSettingViewerExtensions.ClearTestResultTable1(dataGridViews[tab]);
            }
            tabControlLead.Invalidate();
        }
        public void CheckLicense()
        {
        }
        public void RecalculateLayout()
        {
            // Only the first grid is measured, because every tab gets the same header and the same
            // two rows. The total is the header height plus each row height.
            int gridHeight = dataGridViews[0].ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridViews[0].Rows)
            {
                gridHeight += row.Height;
            }
            // Resize to fit DataGridView plus borders
            this.Height = gridHeight + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom + 3;
        }

        #endregion

        private void InitDataGridView()
        {
            // Expects each tab page to hold its DataGridView as Controls[0]. Otherwise the cast
            // gives null and the later calls fail.
            dataGridViews = new DataGridView[tabControlLead.TabCount];
            for (int tab = 0; tab < tabControlLead.TabCount; tab++)
            {
                // Set the data grid view
                dataGridViews[tab] = tabControlLead.TabPages[tab].Controls[0] as DataGridView;

                // The tab title is kept on the grid's Tag.
                dataGridViews[tab].Tag = tabControlLead.TabPages[tab].Text;
                dataGridViews[tab].CellValidating += onDataGridViewCellValidating;
                dataGridViews[tab].CellEndEdit += onDataGridViewCellEndEdit;
                dataGridViews[tab].CellEnter += onDataGridViewCellEnter;

                // Set columns
                for (int i = 0; i < colHeader.Length; i++)
                {
                    dataGridViews[tab].Columns.Add("col" + i, colHeader[i]);
                    dataGridViews[tab].Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    // The result column takes 0.6 of the share that each setting column gets.
                    dataGridViews[tab].Columns[i].FillWeight = (i == 0) ? 0.6F : 1;
                    dataGridViews[tab].Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // Set rows
                foreach (string rowHeader in rowHeader)
                {
                    // Puts the row label in column 0 and leaves the four setting cells empty.
                    dataGridViews[tab].Rows.Add(new object[] { rowHeader });
                }

                // Do not allow editing of the 1st column and row headers
                dataGridViews[tab].Columns[0].ReadOnly = true;
                dataGridViews[tab].Columns[0].Resizable = DataGridViewTriState.False;

                // Move current cell to first usable cell
                dataGridViews[tab].CurrentCell = dataGridViews[tab][1, 0];
            }
        }

        /// <summary>
        /// Empty cells and column 0 keep no verdict, so their Tag stays as it was. Any other row
        /// index is ignored.
        /// </summary>
        private void CalculateVerdict(DataGridView dataGridView, DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0)
            {
                return;
            }
            if (cell.Value == null || cell.Value.ToString() == "")
            {
                return;
            }

            // A height row value of 2.5 becomes black with Tag 1, and 1.9 becomes red with Tag 0.
            // The parse assumes that validation has already admitted only numbers.
            if (cell.RowIndex == 0)
            {
                bool pass = double.Parse(cell.Value.ToString()) >= PASS_HEIGHT;
                cell.Style.ForeColor = pass ? Color.Black : Color.Red;
                cell.Tag = pass ? 1 : 0;
            }
            else if (cell.RowIndex == 1)
            {
                // Pulse rate values 100 and 101 give Tag 1 and Tag 0 respectively.
                bool pass = (int.Parse(cell.Value.ToString()) == PASS_BPM);
                cell.Style.ForeColor = pass ? Color.Black : Color.Red;
                cell.Tag = pass ? 1 : 0;
            }
        }

        #region DataGridView

        void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The rule depends on the row: row 0 takes any double and row 1 a non-negative
            // integer, so the parses in CalculateVerdict see only values that passed here.
            if (e.RowIndex == 0)
            {
                TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
            }
            else if (e.RowIndex == 1)
            {
                TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeInt(sender, e, "");
            }
        }

        void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            // EndEdit can fire when no current cell is left; there is then nothing to judge.
            if (dataGridView.CurrentCell == null)
            {
                return;
            }
            CalculateVerdict(dataGridView, dataGridView.CurrentCell);
            // Repaints the tabs so a changed verdict shows in the tab header.
            tabControlLead.Invalidate();
        }

        #endregion

        #region TabControl

        void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e)
        {
            // e.Index is the tab being drawn, and its grid supplies the verdicts for the header.
            TestSettingViewerExtensions.DrawTabControlByVerdict(e, sender as TabControl, dataGridViews[e.Index]);
        }

        #endregion

        #region Clean up any resources being used.
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container only on an explicit dispose, then lets the
            // base class release the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlLead = new System.Windows.Forms.TabControl();
            this.tabPageChannel2 = new System.Windows.Forms.TabPage();
            this.dataGridViewC2 = new System.Windows.Forms.DataGridView();
            this.tabPageChannel3 = new System.Windows.Forms.TabPage();
            this.dataGridViewC3 = new System.Windows.Forms.DataGridView();
            this.dataGridViewC1 = new System.Windows.Forms.DataGridView();
            this.tabPageChannel1 = new System.Windows.Forms.TabPage();
            this.tabControlLead.SuspendLayout();
            this.tabPageChannel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewC2)).BeginInit();
            this.tabPageChannel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewC3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewC1)).BeginInit();
            this.tabPageChannel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlLead
            // 
            this.tabControlLead.Controls.Add(this.tabPageChannel1);
            this.tabControlLead.Controls.Add(this.tabPageChannel2);
            this.tabControlLead.Controls.Add(this.tabPageChannel3);
            this.tabControlLead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlLead.Location = new System.Drawing.Point(3, 0);
            this.tabControlLead.Name = "tabControlLead";
            this.tabControlLead.SelectedIndex = 0;
            this.tabControlLead.Size = new System.Drawing.Size(462, 233);
            this.tabControlLead.TabIndex = 9;
            // 
            // tabPageChannel2
            // 
            this.tabPageChannel2.Controls.Add(this.dataGridViewC2);
            this.tabPageChannel2.Location = new System.Drawing.Point(4, 24);
            this.tabPageChannel2.Name = "tabPageChannel2";
            this.tabPageChannel2.Size = new System.Drawing.Size(454, 205);
            this.tabPageChannel2.TabIndex = 1;
            this.tabPageChannel2.Text = "通道 2";
            this.tabPageChannel2.UseVisualStyleBackColor = true;
            // 
            // dataGridViewC2
            // 
            this.dataGridViewC2.AllowUserToAddRows = false;
            this.dataGridViewC2.AllowUserToDeleteRows = false;
            this.dataGridViewC2.AllowUserToResizeRows = false;
            this.dataGridViewC2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewC2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewC2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewC2.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewC2.MultiSelect = false;
            this.dataGridViewC2.Name = "dataGridViewC2";
            this.dataGridViewC2.RowHeadersVisible = false;
            this.dataGridViewC2.RowHeadersWidth = 62;
            this.dataGridViewC2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewC2.RowTemplate.Height = 24;
            this.dataGridViewC2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewC2.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewC2.TabIndex = 1;
            // 
            // tabPageChannel3
            // 
            this.tabPageChannel3.Controls.Add(this.dataGridViewC3);
            this.tabPageChannel3.Location = new System.Drawing.Point(4, 24);
            this.tabPageChannel3.Name = "tabPageChannel3";
            this.tabPageChannel3.Size = new System.Drawing.Size(454, 205);
            this.tabPageChannel3.TabIndex = 2;
            this.tabPageChannel3.Text = "通道 3";
            this.tabPageChannel3.UseVisualStyleBackColor = true;
            // 
            // dataGridViewC3
            // 
            this.dataGridViewC3.AllowUserToAddRows = false;
            this.dataGridViewC3.AllowUserToDeleteRows = false;
            this.dataGridViewC3.AllowUserToResizeRows = false;
            this.dataGridViewC3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewC3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewC3.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewC3.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewC3.MultiSelect = false;
            this.dataGridViewC3.Name = "dataGridViewC3";
            this.dataGridViewC3.RowHeadersVisible = false;
            this.dataGridViewC3.RowHeadersWidth = 62;
            this.dataGridViewC3.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewC3.RowTemplate.Height = 24;
            this.dataGridViewC3.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewC3.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewC3.TabIndex = 0;
            // 
            // dataGridViewC1
            // 
            this.dataGridViewC1.AllowUserToAddRows = false;
            this.dataGridViewC1.AllowUserToDeleteRows = false;
            this.dataGridViewC1.AllowUserToResizeRows = false;
            this.dataGridViewC1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewC1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewC1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridViewC1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewC1.MultiSelect = false;
            this.dataGridViewC1.Name = "dataGridViewC1";
            this.dataGridViewC1.RowHeadersVisible = false;
            this.dataGridViewC1.RowHeadersWidth = 62;
            this.dataGridViewC1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewC1.RowTemplate.Height = 24;
            this.dataGridViewC1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewC1.Size = new System.Drawing.Size(454, 205);
            this.dataGridViewC1.TabIndex = 0;
            // 
            // tabPageChannel1
            // 
            this.tabPageChannel1.Controls.Add(this.dataGridViewC1);
            this.tabPageChannel1.Location = new System.Drawing.Point(4, 24);
            this.tabPageChannel1.Name = "tabPageChannel1";
            this.tabPageChannel1.Size = new System.Drawing.Size(454, 205);
            this.tabPageChannel1.TabIndex = 0;
            this.tabPageChannel1.Text = "通道 1";
            this.tabPageChannel1.UseVisualStyleBackColor = true;
            // 
            // TestSettingViewer_YY_0885_51_5_11_b
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlLead);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_0885_51_5_11_b";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(475, 233);
            this.tabControlLead.ResumeLayout(false);
            this.tabPageChannel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewC2)).EndInit();
            this.tabPageChannel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewC3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewC1)).EndInit();
            this.tabPageChannel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
