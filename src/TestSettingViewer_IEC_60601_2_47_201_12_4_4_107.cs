/*
 * Shows a grid of numeric results with one row per measure channel and one column per output
 * channel, and marks each entered value as pass or fail against a fixed limit. The constructor
 * adds the rows first and then disables the cells where the measure and output channel numbers
 * match. Ending an edit, or loading saved results, runs the verdict check on the cell, which sets
 * the text color and stores 1 or 0 in the cell's Tag. The lead properties turn the current cell's
 * column and row into the strings that callers read.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace MivoZa
{
    public class TestSettingViewer_IEC_60601_2_47_201_12_4_4_107 : UserControl,
                                                                   ITestSettingViewer
    {
        /// <summary>
        /// The check is inclusive, so 0.2 passes and 0.21 fails.
        /// </summary>
        public const double PASS_MAX = 0.2;

        private System.ComponentModel.IContainer components;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn col1;
        private DataGridViewTextBoxColumn col2;
        private DataGridViewTextBoxColumn col3;

        /// <summary>
        /// Indexed by column index; the leading empty entry lines up with header column 0, so a
        /// cell in column 2 yields "V1".
        /// </summary>
        private readonly string[] outputLeads = new string[] { "", "RA", "V1", "V3" };
        private readonly string[] rowHeaders = new string[] { "Measure Channel 1",
                                                              "Measure Channel 2",
                                                              "Measure Channel 3" };

        public TestSettingViewer_IEC_60601_2_47_201_12_4_4_107()
        {
            this.InitializeComponent();

            // The rows must exist before SetNotUseCell runs, because it indexes into them by row.
            foreach (var header in rowHeaders)
                this.dataGridView.Rows.Add(new object[] { header });

            this.SetNotUseCell();
        }

        public void RecalculateLayout()
        {
            // Sizes the control to the column header height plus every row height plus 2 pixels;
            // with the 24-pixel row template and three rows, that is the header height plus 74.
            var height = this.dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in this.dataGridView.Rows)
                height += row.Height;

            this.Height = height + 2;
        }

        public string OutputLead
        {
            get
            {
                var cell = this.dataGridView.CurrentCell;
                return cell == null ? "" : this.outputLeads[cell.ColumnIndex];
            }
        }

        public string MeasureLead
        {
            get
            {
                var cell = this.dataGridView.CurrentCell;
                // Indexed by row, so any cell in row 1 reports "Measure Channel 2".
                return cell == null ? "" : this.rowHeaders[cell.RowIndex];
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(this.dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.LoadTestResultTable1(this.dataGridView, controller, xmlDoc, xmlRoot))
                return false;

            // Re-evaluates every cell after loading so that colors and Tags match the loaded
            // values; header-column cells return early.
            foreach (DataGridViewRow row in this.dataGridView.Rows)
                foreach (DataGridViewCell cell in row.Cells)
                    this.CalculateVerdict(cell);

            return true;
        }

        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(this.dataGridView);
        }

        public void CheckLicense()
        {
        }

        /// <summary>
        /// For row i the disabled cell is in column i+1, so row 0 loses Output Channel 1 and row 2
        /// loses Output Channel 3; setting the selection colors to the normal ones keeps a selected
        /// disabled cell looking unselected.
        /// </summary>
        private void SetNotUseCell()
        {
            for (var i = 0; i < this.dataGridView.RowCount; i++)
            {
                var index = i + 1;
                var cell = this.dataGridView.Rows[i].Cells[index];
                cell.ReadOnly = true;
                cell.Style.BackColor = System.Drawing.Color.LightGray;
                cell.Style.SelectionBackColor = System.Drawing.Color.LightGray;
                cell.Style.SelectionForeColor = cell.Style.ForeColor;
            }
        }

        private void CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0)
                return;

            if (cell.Value == null || cell.Value.ToString() == "")
                return;

            // double.Parse uses the current culture and throws on text that is not a number.
            var isPass = double.Parse(cell.Value.ToString()) <= PASS_MAX;
            cell.Style.ForeColor = isPass ? System.Drawing.Color.Black : System.Drawing.Color.Red;
            cell.Tag = isPass ? 1 : 0;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Moves are queued with BeginInvoke so they run after this event has finished, because
            // the grid does not allow CurrentCell to be changed from inside its own cell-enter
            // handling.
            if ((e.ColumnIndex == 0) && (e.RowIndex < this.dataGridView.Rows.Count))
            {
                this.BeginInvoke((Action)(() =>
                {
                    this.dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }

            // After this event, selects the first editable row in the same column. For example,
            // entering the header cell of row 0 queues a move to row 0, column 1, which is
            // disabled, so the next CellEnter moves on to row 1, column 1.
            if (this.dataGridView.CurrentCell.ReadOnly)
            {
                this.BeginInvoke((Action)(() =>
                {
                    for (var i = 0; i < this.dataGridView.RowCount; i++)
                    {
                        if (this.dataGridView[e.ColumnIndex, i].ReadOnly)
                            continue;

                        this.dataGridView.CurrentCell = this.dataGridView[e.ColumnIndex, i];
                        break;
                    }
                }));
            }
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridView.CurrentCell == null)
                return;

            // Only the cell just edited is re-colored.
            this.CalculateVerdict(this.dataGridView.CurrentCell);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Column 0 is read-only and rows cannot be added or deleted, so the rows added by the
        /// constructor are the whole table.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new DataGridView();
            this.colHeader = new DataGridViewTextBoxColumn();
            this.col1 = new DataGridViewTextBoxColumn();
            this.col2 = new DataGridViewTextBoxColumn();
            this.col3 = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.colHeader,
                this.col1,
                this.col2,
                this.col3});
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
            this.dataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.onDataCellEndEdit);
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
            // col1
            // 
            this.col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.col1.FillWeight = 1F;
            this.col1.HeaderText = "Output Channel 1";
            this.col1.Name = "col1";
            this.col1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col2
            // 
            this.col2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.col2.FillWeight = 1F;
            this.col2.HeaderText = "Output Channel 2";
            this.col2.Name = "col2";
            this.col2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col3
            // 
            this.col3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.col3.FillWeight = 1F;
            this.col3.HeaderText = "Output Channel 3";
            this.col3.Name = "col3";
            this.col3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_IEC_60601_2_47_201_12_4_4_107
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_IEC_60601_2_47_201_12_4_4_107";
            this.Padding = new Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
