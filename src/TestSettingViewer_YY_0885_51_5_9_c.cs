/*
 * Shows a grid of pulse readings where row 0 holds a reference value (Vref) per channel and row 1
 * is judged as a ratio of that reference, plus a checkbox that switches the lower pass limit. A
 * reading in row 1 passes when Pass_Min × Vref ≤ value ≤ Pass_Max × Vref for the same column; row
 * 0 itself gets no verdict. Editing a Vref re-judges the rows below it, toggling the checkbox
 * re-judges everything, and loading restores the checkbox before judging the loaded table. The
 * checkbox state is saved with the table as the setting "supportBaby", and TestItem tells callers
 * whether the selected row is the reference or the judged reading.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_0885_51_5_9_c : UserControl, ITestSettingViewer
    {
        // Component designer variables
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView;
        private readonly string[] outputLeads = { "", "RA", "V1", "V3" };
        private readonly string[] measureLeads = { "", "通道 1", "通道 2", "通道 3" };
        private Panel panelParameter;
        private CheckBox checkSupportBaby;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn col1;
        private DataGridViewTextBoxColumn col2;
        private DataGridViewTextBoxColumn col3;
        /// <summary>
        /// Row 0 must stay the reference row: CalculateVerdict and onDataCellEndEdit treat row 0 as
        /// Vref and every later row as a reading to judge.
        /// </summary>
        private readonly string[] rowHeaders = { "200 ms (Vref)", "40 ms" };

        public TestSettingViewer_YY_0885_51_5_9_c()
        {
            InitializeComponent();

            // DataGridView layout set here
            foreach (string rowHeader in rowHeaders)
            {
                this.dataGridView.Rows.Add(new object[] { rowHeader });
            }
        }

        /// <summary>
        /// Ratio limits applied to Vref; both maxima are 1.1, and the minimum is 0.8 with the
        /// checkbox ticked or 0.6 without it.
        /// </summary>
        public const double PASS_MAX_BABY_SPRT = 1.1;
        public const double PASS_MIN_BABY_SPRT = 0.8;
        public const double PASS_MAX_BABY_NOT_SPRT = 1.1;
        public const double PASS_MIN_BABY_NOT_SPRT = 0.6;

        public void RecalculateLayout()
        {
            int height = this.dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                height += row.Height;
            }
            // Adds the parameter panel above the grid, 30 pixels in the designer, so the checkbox
            // is included in the height.
            this.Height = this.panelParameter.Height + height + 2;
        }

        #region ITestSettingViewer implement

        public string OutputLead
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return "";
                }

                return outputLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        public string MeasureLead
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return "";
                }

                return measureLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        public double Pass_Max
        {
            get
            {
                bool supportBaby = checkSupportBaby.Checked;

                // Returns PASS_MAX_BABY_SPRT whatever the checkbox says; the unticked maximum has
                // the same value, so the result is 1.1 either way.
                return PASS_MAX_BABY_SPRT;
            }
        }

        /// <summary>
        /// With Vref 1.0 and a reading of 0.7, the unticked limit 0.6 lets it pass, while the
        /// ticked limit 0.8 makes it fail.
        /// </summary>
        public double Pass_Min
        {
            get
            {
                bool supportBaby = checkSupportBaby.Checked;
                if (supportBaby)
                {
                    return PASS_MIN_BABY_SPRT;
                }

                return PASS_MIN_BABY_NOT_SPRT;
            }
        }

        public string TestItem
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return "";
                }

                // Row 0 is the reference reading; any other row, which here is only row 1, is
                // reported as "vpp".
                if (dataGridView.CurrentCell.RowIndex == 0)
                {
                    return "vref";
                }

                return "vpp";
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The key and the "true"/"false" strings must match what LoadTestResult reads back.
            Dictionary<string, string> setting = new Dictionary<string, string>()
            {
                {"supportBaby", this.checkSupportBaby.Checked ? "true" : "false"}
            };
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, setting);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Restored before the table loads; if the setting is null the checkbox keeps its
            // current state. Changing Checked here can raise CheckedChanged and re-judge the old
            // grid contents, which are judged again once the table is loaded.
            string baby = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "supportBaby");
            if (baby != null)
            {
                this.checkSupportBaby.Checked = baby == "true";
            }

            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
            {
                return false;
            }

            CalculateVerdictAllCell();

            return true;
        }

        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }

        public void CheckLicense()
        {
            // No license check
        }

        #endregion

        #region Private functions

        private void CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0)
            {
                return;
            }

            if (cell.Value == null || cell.Value.ToString() == "")
            {
                return;
            }

            // Row 0 holds Vref and is never judged itself.
            if (cell.RowIndex == 0)
            {
                return;
            }

            // double.Parse throws FormatException on text that is not a number.
            double value = double.Parse(cell.Value.ToString());

            DataGridViewCell cellVref = dataGridView[cell.ColumnIndex, 0];
            // Without a Vref in the same column the reading cannot be judged, so its colour and
            // Tag are left unchanged.
            if (cellVref.Value == null || cellVref.Value.ToString() == "")
            {
                return;
            }

            double vref = double.Parse(cellVref.Value.ToString());

            // Both bounds scale with Vref; with Vref 2.0 and the box unticked the range is 1.2 to
            // 2.2. A negative Vref puts the lower bound above the upper, so no value passes.
            var pass = Pass_Min * vref <= value && value <= Pass_Max * vref;

            cell.Style.ForeColor = pass ? System.Drawing.Color.Black : System.Drawing.Color.Red;
            cell.Tag = pass ? 1 : 0;
        }

        /// <summary>
        /// Visits every cell; CalculateVerdict itself skips the header column, row 0 and empty
        /// cells.
        /// </summary>
        private void CalculateVerdictAllCell()
        {
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    CalculateVerdict(cell);
                }
            }
        }
        #endregion

        #region DataGridView event handlers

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
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            // An edited Vref changes the limits for its whole column, so each reading row in that
            // column is re-judged instead of the Vref cell. The loop runs to rowHeaders.Length
            // because the constructor made exactly one row per header, so here it covers row 1
            // only.
            if (dataGridView.CurrentCell.RowIndex == 0)
            {
                int col = dataGridView.CurrentCell.ColumnIndex;
                for (int row = 1; row < rowHeaders.Length; row++)
                {
                    CalculateVerdict(dataGridView[col, row]);
                }
            }
            else
            {
                CalculateVerdict(dataGridView.CurrentCell);
            }
        }

        /// <summary>
        /// Ticking or unticking changes Pass_Min, so every judged cell is recomputed.
        /// </summary>
        private void onCheckedChanged(object sender, System.EventArgs e)
        {
            CalculateVerdictAllCell();
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new DataGridView();
            this.colHeader = new DataGridViewTextBoxColumn();
            this.col1 = new DataGridViewTextBoxColumn();
            this.col2 = new DataGridViewTextBoxColumn();
            this.col3 = new DataGridViewTextBoxColumn();
            this.panelParameter = new Panel();
            this.checkSupportBaby = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHeader,
            this.col1,
            this.col2,
            this.col3});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 30);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(821, 147);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataCellEndEdit);
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 1F;
            this.colHeader.HeaderText = "脉冲宽";
            this.colHeader.MinimumWidth = 8;
            this.colHeader.Name = "colHeader";
            this.colHeader.ReadOnly = true;
            this.colHeader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col1
            // 
            this.col1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col1.FillWeight = 1F;
            this.col1.HeaderText = "通道1";
            this.col1.Name = "col1";
            this.col1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col2
            // 
            this.col2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col2.FillWeight = 1F;
            this.col2.HeaderText = "通道2";
            this.col2.Name = "col2";
            this.col2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col3
            // 
            this.col3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col3.FillWeight = 1F;
            this.col3.HeaderText = "通道3";
            this.col3.Name = "col3";
            this.col3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelParameter
            // 
            this.panelParameter.Controls.Add(this.checkSupportBaby);
            this.panelParameter.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelParameter.Location = new System.Drawing.Point(3, 0);
            this.panelParameter.Name = "panelParameter";
            this.panelParameter.Size = new System.Drawing.Size(821, 30);
            this.panelParameter.TabIndex = 4;
            // 
            // checkSupportBaby
            // 
            this.checkSupportBaby.AutoSize = true;
            this.checkSupportBaby.Location = new System.Drawing.Point(4, 6);
            this.checkSupportBaby.Name = "checkSupportBaby";
            this.checkSupportBaby.Size = new System.Drawing.Size(236, 19);
            this.checkSupportBaby.TabIndex = 12;
            this.checkSupportBaby.Text = "可记录体重低于10 kg的新生儿心电图";
            this.checkSupportBaby.UseVisualStyleBackColor = true;
            this.checkSupportBaby.CheckedChanged += new System.EventHandler(this.onCheckedChanged);
            // 
            // TestSettingViewer_YY_0885_51_5_9_c
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelParameter);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_0885_51_5_9_c";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelParameter.ResumeLayout(false);
            this.panelParameter.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
