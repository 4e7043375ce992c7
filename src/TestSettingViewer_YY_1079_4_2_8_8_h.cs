/*
 * Shows a two-row grid in which each of nine lead columns holds a typed value for a positive and a
 * negative amplitude. Through ITestSettingViewer it reports the selected cell as an output lead, a
 * measure lead and an amplitude. The current cell's column index picks entries from two parallel
 * lead arrays, and its row index picks the amplitude text. Each value that is entered or loaded is
 * checked against a tolerance, colored black or red, and its Tag is set to 1 or 0. Saving, loading
 * and clearing are handed to shared table helpers that work on the same grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_1079_4_2_8_8_h : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// The check in CalculateVerdict is inclusive at both ends, so -0.5 and 0.5 pass while 0.51
        /// fails.
        /// </summary>
        private const double PASS_ERR = 0.5;    // 允许误差0.5mV

        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn colRA;
        private DataGridViewTextBoxColumn colLA;
        private DataGridViewTextBoxColumn colLL;
        private DataGridViewTextBoxColumn colV1;
        private DataGridViewTextBoxColumn colV2;
        private DataGridViewTextBoxColumn colV3;
        private DataGridViewTextBoxColumn colV4;
        private DataGridViewTextBoxColumn colV5;
        private DataGridViewTextBoxColumn colV6;

        /// <summary>
        /// Indexed by grid column. Entry 0 matches the read-only header column, so selecting it
        /// yields an empty lead. The array must keep ten entries in column order, or the getters
        /// read the wrong lead or go out of range.
        /// </summary>
        private readonly string[] outputLeads = {
            "", "RA", "LA", "LL",
            "V1", "V2", "V3", "V4", "V5", "V6"
        };
        /// <summary>
        /// Parallel to outputLeads, so one column gives both leads: for example, column 1 outputs
        /// on RA and measures II.
        /// </summary>
        private readonly string[] measureLeads = {
            "", "II", "I", "III",
            "V1", "V2", "V3", "V4", "V5", "V6"
        };

        /// <summary>
        /// One grid row per entry, in this order. The current row index picks the entry, and
        /// Amplitude returns the text before the first space.
        /// </summary>
        private readonly string[] rowHeaders = { "1.5 mV", "-1.5 mV" };
        
        public TestSettingViewer_YY_1079_4_2_8_8_h()
        {
            // The columns must exist before InitializeDataGridView adds rows, because each row's
            // single value lands in column 0.
            InitializeComponent();
            InitializeDataGridView();
        }

        // interface ITestSettingViewer
        public string OutputLead
        {
            get
            {
                // With no selected cell, an empty lead is returned instead of indexing the array.
                if (this.dataGridView.CurrentCell == null)
                    return "";

                return this.outputLeads[this.dataGridView.CurrentCell.ColumnIndex];
            }
        }

        public string MeasureLead
        {
            get
            {
                if (this.dataGridView.CurrentCell == null)
                    return "";

                return this.measureLeads[this.dataGridView.CurrentCell.ColumnIndex];
            }
        }

        public string Amplitude
        {
            get
            {
                // With no selection, the amplitude is reported as "0".
                if (this.dataGridView.CurrentCell == null)
                    return "0";

                // Splitting on the space drops the unit, so "-1.5 mV" yields "-1.5".
                return this.rowHeaders[this.dataGridView.CurrentCell.RowIndex].Split(' ')[0];
            }
        }

        public void RecalculateLayout()
        {
            // Sizes the control to show the header and every row, plus 2 pixels.
            int totalHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
                totalHeight += row.Height;
            Height = totalHeight + 2;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // After the shared loader fills the grid, verdicts are recomputed so that colors and
            // Tags match the loaded values. The header column and blank cells are skipped inside
            // CalculateVerdict.
            if (this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot) == false)
                return false;

            foreach (DataGridViewRow row in dataGridView.Rows)
                foreach (DataGridViewCell cell in row.Cells)
                    CalculateVerdict(cell);
            return true;
        }

        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }

        public void CheckLicense()
        { }

        // End - interface ITestSettingViewer

        private void InitializeDataGridView()
        {
            // initialize rows
            foreach (string header in rowHeaders)
                this.dataGridView.Rows.Add(new object[] { header });

            // Wired here so that a verdict is recalculated each time the user finishes editing a
            // cell.
            dataGridView.CellEndEdit += onDataGridViewCellEndEdit; ;
        }

        // update cell fore color and verdict
        private void CalculateVerdict(DataGridViewCell cell)
        {
            // Header cells and blank cells keep their color and Tag untouched.
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
                return;

            // double.Parse uses the current culture and throws on text it cannot read as a number.
            double val = double.Parse(cell.Value.ToString());
            bool pass = -PASS_ERR <= val && val <= PASS_ERR;

            cell.Style.ForeColor = pass ? System.Drawing.Color.Black : System.Drawing.Color.Red;
            // Tag carries the verdict as 1 for pass and 0 for fail. For example, -0.3 gives black
            // and 1, while 0.7 gives red and 0.
            cell.Tag = pass ? 1 : 0;
        }

        // validate inputs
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
            var grid = sender as DataGridView;
            // After an edit ends, the current cell is the one just edited, and its committed value
            // is what gets judged.
            if (grid.CurrentCell == null)
                return;
            CalculateVerdict(grid.CurrentCell);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridView = new DataGridView();
            this.colHeader = new DataGridViewTextBoxColumn();
            this.colRA = new DataGridViewTextBoxColumn();
            this.colLA = new DataGridViewTextBoxColumn();
            this.colLL = new DataGridViewTextBoxColumn();
            this.colV1 = new DataGridViewTextBoxColumn();
            this.colV2 = new DataGridViewTextBoxColumn();
            this.colV3 = new DataGridViewTextBoxColumn();
            this.colV4 = new DataGridViewTextBoxColumn();
            this.colV5 = new DataGridViewTextBoxColumn();
            this.colV6 = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.colHeader, this.colRA, this.colLA, this.colLL,
                this.colV1, this.colV2, this.colV3, this.colV4, this.colV5, this.colV6 });
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 0);
            this.dataGridView.Margin = new Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(821, 177);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEnter += new DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 1F;
            this.colHeader.HeaderText = "";
            this.colHeader.MinimumWidth = 8;
            this.colHeader.Name = "colHeader";
            this.colHeader.ReadOnly = true;
            this.colHeader.Resizable = DataGridViewTriState.False;
            this.colHeader.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colRA
            // 
            this.colRA.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colRA.FillWeight = 1F;
            this.colRA.HeaderText = "R(RA)";
            this.colRA.Name = "colRA";
            this.colRA.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colLA
            // 
            this.colLA.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colLA.FillWeight = 1F;
            this.colLA.HeaderText = "L(LA)";
            this.colLA.Name = "colLA";
            this.colLA.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colLL
            // 
            this.colLL.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colLL.FillWeight = 1F;
            this.colLL.HeaderText = "F(LL)";
            this.colLL.Name = "colLL";
            this.colLL.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colV1
            // 
            this.colV1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colV1.FillWeight = 1F;
            this.colV1.HeaderText = "C1";
            this.colV1.Name = "colV1";
            this.colV1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colV2
            // 
            this.colV2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colV2.FillWeight = 1F;
            this.colV2.HeaderText = "C2";
            this.colV2.Name = "colV2";
            this.colV2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colV3
            // 
            this.colV3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colV3.FillWeight = 1F;
            this.colV3.HeaderText = "C3";
            this.colV3.Name = "colV3";
            this.colV3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colV4
            // 
            this.colV4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colV4.FillWeight = 1F;
            this.colV4.HeaderText = "C4";
            this.colV4.Name = "colV4";
            this.colV4.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colV5
            // 
            this.colV5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colV5.FillWeight = 1F;
            this.colV5.HeaderText = "C5";
            this.colV5.Name = "colV5";
            this.colV5.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colV6
            // 
            this.colV6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colV6.FillWeight = 1F;
            this.colV6.HeaderText = "C6";
            this.colV6.Name = "colV6";
            this.colV6.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_YY_1079_4_2_8_8_h
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1079_4_2_8_8_h";
            this.Padding = new Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
