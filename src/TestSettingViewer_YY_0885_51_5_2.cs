/*
 * Shows a grid of per-channel readings with six rows, which pair each DC offset with the impedance
 * mode off and on. Each reading is judged against the row-0 value of its column. The current cell
 * picks the next test: its row gives DC_Offset, Impedance and TestItem through arrays indexed in
 * step with rowHeaders, and its column gives OutputLead and MeasureLead. Loading results and
 * ending an edit both run CalculateVerdict, which colours a cell and sets its Tag. Rows are added
 * in the constructor after InitializeComponent builds the grid.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_0885_51_5_2 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// A reading passes when it reaches this fraction of its column's row-0 value, a stricter
        /// bar than 0.9.
        /// </summary>
        public const double PASS_RANGE = 0.94;

        private IContainer components;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn col1;
        private DataGridViewTextBoxColumn col2;
        private DataGridViewTextBoxColumn col3;

        //avoid accesing wrong index, could use to acess here/ UI also. 
        readonly string[] outputLeads = new string[] { "", "RA", "V1", "V3" };
        /// <summary>
        /// Indexed by grid column, so entry 0 matches the read-only offset column.
        /// </summary>
        readonly string[] measureLeads = new string[] { "", "通道 1", "通道 2", "通道 3" };
        /// <summary>
        /// dcOffsets and impedanceModes must keep this length and order, because all three are read
        /// with the same row index.
        /// </summary>
        readonly string[] rowHeaders = new string[] { "0 mV", "0 mV + 620 KΩ", "300 mV", "300 mV + 620 KΩ", "-300 mV", "-300 mV + 620 KΩ" };

        //index match rows in rowHeaders
        readonly int[] dcOffsets = new int[] { 0, 0, 300, 300, -300, -300 };
        /// <summary>
        /// For example, row 1 ("0 mV + 620 KΩ") maps to offset 0 with ImpedanceMode.ON.
        /// </summary>
        readonly ImpedanceMode[] impedanceModes = new ImpedanceMode[] { ImpedanceMode.OFF, ImpedanceMode.ON, ImpedanceMode.OFF, ImpedanceMode.ON, ImpedanceMode.OFF, ImpedanceMode.ON };
        

        public TestSettingViewer_YY_0885_51_5_2()
        {
            InitializeComponent();

            // Adds one row per header, which sets the row count that the row-indexed arrays rely
            // on.
            foreach (var header in rowHeaders)
                dataGridView.Rows.Add(header);
        }

        public void RecalculateLayout()
        {
            // For example, a 25 px header with six 24 px rows gives 25 + 144 + 2 = 171.
            int height = dataGridView.ColumnHeadersHeight;

            foreach (DataGridViewRow row in dataGridView.Rows)
                height += row.Height;

            Height = height + 2;
        }


        /// <summary>
        /// Get output lead
        /// </summary>
        public string OutputLead
        {
            get
            {
                if (dataGridView.CurrentCell == null) return "";
                // The current column picks the lead, and column 0 gives the empty entry.
                return outputLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        /// <summary>
        /// Get measure lead
        /// </summary>
        public string MeasureLead
        {
            get
            {
                if (dataGridView.CurrentCell == null) return "";
                return measureLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        /// <summary>
        /// return test item
        /// </summary>
        public string TestItem
        {
            get
            {
                if (dataGridView.CurrentCell == null) return "";

                //header row
                if (dataGridView.CurrentCell.RowIndex == 0)
                {
                    return ("vref");
                }

                //other rows
                return "vpp";
            }
        }

        /// <summary>
        /// retrun current dc offset value
        /// </summary>
        public int DC_Offset
        {
            get
            {
                if (dataGridView.CurrentCell == null) return 0;
                // For example, a current cell in row 3 gives dcOffsets[3] = 300. With no current
                // cell the result is 0.
                return dcOffsets[dataGridView.CurrentCell.RowIndex];
            }
        }

        public ImpedanceMode Impedance
        {
            get
            {
                if (dataGridView.CurrentCell == null) return ImpedanceMode.OFF;
                // A current cell in row 3 likewise gives ImpedanceMode.ON. With no current cell
                // the result is OFF.
                return impedanceModes[dataGridView.CurrentCell.RowIndex];
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot);
        }


        /// <summary>
        /// Load loads the results that have been saved in the result file. 
        /// It also recalculates the verdicts.
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlRoot"></param>
        /// <returns></returns>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
            {
                // On a failed load, verdicts are left as they were.
                return false;
            }

            //recalculate verdicts
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // CalculateVerdict skips column 0, row 0 and empty cells, so passing every
                    // cell is harmless.
                    CalculateVerdict(cell);
                }
            }

            return true;
        }

        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }

        public void CheckLicense()
        {
        }

       
        private void CalculateVerdict(DataGridViewCell cell)
        {
            //header col
            if (cell.ColumnIndex == 0)
                return;

            if (cell.Value == null || cell.Value.ToString() == "")
                return;

            //header row
            if (cell.RowIndex == 0)
                return;

            double val = double.Parse(cell.Value.ToString());

            // Each channel is judged against row 0 of its own column.
            var headerCell = dataGridView[cell.ColumnIndex, 0];

            if (headerCell.Value == null || headerCell.Value.ToString() == "")
                return;

            double headerVal = double.Parse(headerCell.Value.ToString());

            // For example, a reference of 1.0 and a reading of 0.93 give 0.93 < 0.94, a fail shown
            // red with Tag 0. A reading of 0.95 passes.
            bool passed = val >= PASS_RANGE * headerVal;

            cell.Style.ForeColor = passed ? Color.Black : Color.Red;
            cell.Tag = passed ? 1 : 0;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Sends each edit through the shared number check in TestSettingViewerExtensions.
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
                return;

            //header row?
            //recalculate verdict all columns
            if (dataGridView.CurrentCell.RowIndex == 0)
            {
                int col = dataGridView.CurrentCell.ColumnIndex;

                // Editing the reference re-judges rows 1 to 5 of that column, since all of them
                // use its value as the threshold.
                for (int n = 1; n < rowHeaders.Length; n++)
                {
                    CalculateVerdict(dataGridView[col, n]);
                }
            }
            else
            {
                //other rows, recalcuate this cell verdict
                CalculateVerdict(dataGridView.CurrentCell);
            }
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
        /// Sets up four fixed columns with a read-only offset column, blocks row adding, deleting
        /// and resizing, and allows single-cell selection. It wires the validating, enter and
        /// end-edit handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new DataGridView();
            this.colHeader = new DataGridViewTextBoxColumn();
            this.col1 = new DataGridViewTextBoxColumn();
            this.col2 = new DataGridViewTextBoxColumn();
            this.col3 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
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
            this.dataGridView.Location = new Point(3, 0);
            this.dataGridView.Margin = new Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new Size(821, 177);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.onDataCellEndEdit);
            this.dataGridView.CellEnter += new DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 1F;
            this.colHeader.HeaderText = "直流偏压";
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
            this.col1.HeaderText = "通道 1";
            this.col1.Name = "col1";
            this.col1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col2
            // 
            this.col2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.col2.FillWeight = 1F;
            this.col2.HeaderText = "通道 2";
            this.col2.Name = "col2";
            this.col2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col3
            // 
            this.col3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.col3.FillWeight = 1F;
            this.col3.HeaderText = "通道 3";
            this.col3.Name = "col3";
            this.col3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_YY_0885_51_5_2
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_0885_51_5_2";
            this.Padding = new Padding(3, 0, 10, 0);
            this.Size = new Size(834, 177);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
