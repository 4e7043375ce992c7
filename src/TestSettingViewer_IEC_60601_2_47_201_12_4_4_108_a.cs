/*
 * Shows a two-row result grid, with baseline displacement and slope as rows and three channels as
 * columns, and checks each value against a limit chosen by its row. The constructor adds the rows
 * from rowHeaders, and every cell outside the header column stays editable. After an edit ends, or
 * after results load, the verdict check sets the cell's color and stores 1 or 0 in its Tag. The
 * lead properties read the current cell's column, and TestItem reads its row.
 */
using System.Xml;
using System.Windows.Forms;

namespace MivoZa
{
    public class TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_a : UserControl,
                                                                     ITestSettingViewer
    {
        /// <summary>
        /// Both limits are inclusive; this one applies to row 0 and SLOPE_PASS_MAX applies to row
        /// 1.
        /// </summary>
        public const double DRIFT_PASS_MAX = 0.1;
        public const double SLOPE_PASS_MAX = 0.3;

        private System.ComponentModel.IContainer components;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn col1;
        private DataGridViewTextBoxColumn col2;
        private DataGridViewTextBoxColumn col3;

        private readonly string[] outputLeads = new string[] { "", "RA", "V1", "V3" };
        /// <summary>
        /// Both lead arrays are indexed by column, so a cell in column 3 reports output lead "V3"
        /// and measure lead "Channel 3". Index 0 belongs to the header column.
        /// </summary>
        private readonly string[] measureLeads = new string[] { "", "Channel 1", "Channel 2", "Channel 3" };
        private readonly string[] rowHeaders = new string[] { "Baseline Displacement (mV)",
                                                              "Slope (mV/s)" };

        public TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_a()
        {
            InitializeComponent();

            // No cells are disabled here apart from the read-only header column.
            foreach (var header in rowHeaders)
                this.dataGridView.Rows.Add(new object[] { header });
        }

        public void RecalculateLayout()
        {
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
                return cell == null ? "" : this.measureLeads[cell.ColumnIndex];
            }
        }

        public string TestItem
        {
            get
            {
                var cell = this.dataGridView.CurrentCell;
                // Returns the row index as text: "0" for baseline displacement and "1" for slope.
                return cell == null ? "" : cell.RowIndex.ToString();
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

            // Re-evaluates every loaded cell so that colors and Tags match the file; header-column
            // cells return early.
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

        private void CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0)
                return;

            if (cell.Value == null || cell.Value.ToString() == "")
                return;

            var value = double.Parse(cell.Value.ToString());

            bool isPass;
            // The limit depends on the row. A value of 0.2 turns red with Tag 0 in row 0, but
            // stays black with Tag 1 in row 1. Any other row counts as failing.
            switch (cell.RowIndex)
            {
                case 0:
                    isPass = value <= DRIFT_PASS_MAX;
                    break;
                case 1:
                    isPass = value <= SLOPE_PASS_MAX;
                    break;
                default:
                    isPass = false;
                    break;
            }
            cell.Style.ForeColor = isPass ? System.Drawing.Color.Black : System.Drawing.Color.Red;
            cell.Tag = isPass ? 1 : 0;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Hands the event to the shared extension and passes this control along with it.
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridView.CurrentCell == null)
                return;

            // Only the cell just edited is re-colored once editing ends.
            this.CalculateVerdict(this.dataGridView.CurrentCell);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires CellEndEdit, CellEnter and CellValidating to the handlers above. The grid allows
        /// no added or deleted rows, so the two rows added by the constructor are the whole table.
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
            this.col1.HeaderText = "Channel 1";
            this.col1.Name = "col1";
            this.col1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col2
            // 
            this.col2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.col2.FillWeight = 1F;
            this.col2.HeaderText = "Channel 2";
            this.col2.Name = "col2";
            this.col2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col3
            // 
            this.col3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.col3.FillWeight = 1F;
            this.col3.HeaderText = "Channel 3";
            this.col3.Name = "col3";
            this.col3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_a
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_a";
            this.Padding = new Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
