/*
 * Shows a fixed grid of readings, with one row per DC offset in rowHeaders and one editable column
 * per measured channel. Each reading is coloured by comparing it with the row-0 value of its own
 * column. The current cell also picks the next test: its row feeds DC_Offset and TestItem, and its
 * column feeds OutputLead and MeasureLead. Loading saved results and finishing an edit both call
 * CalculateVerdict, so verdict colours and Tags follow the values. Rows are added once in the
 * constructor, after InitializeComponent has built the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_0885_51_5_1 : UserControl, ITestSettingViewer
    {

        /// <summary>
        /// A reading passes when it is at least this fraction of the row-0 value in its column.
        /// </summary>
        public const double PASS_RANGE = 0.9;

        private IContainer components;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn col1;
        private DataGridViewTextBoxColumn col2;
        private DataGridViewTextBoxColumn col3;

        //avoid accesing wrong index, could use to acess here/ UI also. 
        readonly string[] outputLeads = new string[] { "", "RA", "V1", "V3" };
        /// <summary>
        /// Indexed by grid column, so entry 0 lines up with the read-only offset column and each
        /// array needs one entry per grid column.
        /// </summary>
        readonly string[] measureLeads = new string[] { "", "通道 1", "通道 2", "通道 3" };
        /// <summary>
        /// One grid row per entry, in this order. DC_Offset parses the leading number of the text,
        /// so each entry must start with a number followed by a space.
        /// </summary>
        readonly string[] rowHeaders = new string[] { "0 mV", "300 mV", "-300 mV" };

        public TestSettingViewer_YY_0885_51_5_1()
        {
            InitializeComponent();

            // The row count comes from rowHeaders, which keeps the row indexes used by DC_Offset
            // and onDataCellEndEdit in range.
            foreach (var header in rowHeaders)
                dataGridView.Rows.Add(header);
        }
        public void RecalculateLayout()
        {
            // Sizes the control to fit every row without scrolling. For example, a 25 px header
            // with three 24 px rows gives 25 + 72 + 2 = 99.
            int height = dataGridView.ColumnHeadersHeight;

            foreach (DataGridViewRow row in dataGridView.Rows)
                height += row.Height;

            Height = height + 2;
        }

        /// <summary>
        /// Get DC offset value
        /// </summary>
        public double DC_Offset
        {
            get
            {
                if (dataGridView.CurrentCell == null) return 0;
                // For "-300 mV" the split gives "-300", so the result is -300. With no current
                // cell the result is 0.
                return double.Parse(rowHeaders[dataGridView.CurrentCell.RowIndex].Split(' ')[0]);
            }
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
                // Row 0 holds the reference reading for each column, so it reports a different
                // item from the rows that are judged against it.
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
        /// Saves test results.
        /// </summary>
        /// <param name="controller"></param>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlRoot"></param>
        /// <returns></returns>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // there is no need to record DC_Offset because its value can be derived from rowHeaders[CurrentCell.Row]; 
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
            // there is no need to record DC_Offset because its value can be derived from rowHeaders[CurrentCell.Row]; 
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
            {
                // On a failed load, verdicts are not recomputed and the grid keeps whatever the
                // load helper left.
                return false;
            }

            //recalculate verdicts
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Every cell is passed in, and CalculateVerdict itself skips column 0, row 0
                    // and empty cells.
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

        /// <summary>
        /// Calculates verdict.
        /// </summary>
        /// <param name="cell"></param>
        private void CalculateVerdict(System.Windows.Forms.DataGridViewCell cell)
        {
            //header col
            if (cell.ColumnIndex == 0)
                return;

            // Empty cells keep whatever colour and Tag they already had.
            if (cell.Value == null || cell.Value.ToString() == "")
                return;

            //header row
            if (cell.RowIndex == 0)
                return;

            double val = double.Parse(cell.Value.ToString());

            // The reference is row 0 of the same column, so each channel is judged against its own
            // reference reading.
            var headerCell = dataGridView[cell.ColumnIndex, 0];

            if (headerCell.Value == null || headerCell.Value.ToString() == "")
                return;

            double headerVal = double.Parse(headerCell.Value.ToString());

            // For example, a reference of 2.0 and a reading of 1.85 give 1.85 >= 1.8, a pass. A
            // reading of 1.75 fails and is shown red with Tag 0.
            bool passed = val >= PASS_RANGE * headerVal;

            cell.Style.ForeColor = passed ? Color.Black : Color.Red;
            // Tag stores the verdict as 1 for pass and 0 for fail, alongside the colour.
            cell.Tag = passed ? 1 : 0;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Hands each edit to the shared number check in TestSettingViewerExtensions before
            // CalculateVerdict later parses the value.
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
                // A new reference value moves the threshold for the whole column, so rows 1 onward
                // in that column are all re-judged. The bound is rowHeaders.Length because that is
                // the number of rows the constructor added.
                int col = dataGridView.CurrentCell.ColumnIndex;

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
        /// Builds four fixed columns with a read-only offset column, and blocks adding, deleting
        /// and resizing rows. It allows single-cell selection only and wires the validating, enter
        /// and end-edit handlers.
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
            this.col1.HeaderText = "通道1";
            this.col1.Name = "col1";
            this.col1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col2
            // 
            this.col2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.col2.FillWeight = 1F;
            this.col2.HeaderText = "通道2";
            this.col2.Name = "col2";
            this.col2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // col3
            // 
            this.col3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.col3.FillWeight = 1F;
            this.col3.HeaderText = "通道3";
            this.col3.Name = "col3";
            this.col3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_YY_0885_51_5_1
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_0885_51_5_1";
            this.Padding = new Padding(3, 0, 10, 0);
            this.Size = new Size(834, 177);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
