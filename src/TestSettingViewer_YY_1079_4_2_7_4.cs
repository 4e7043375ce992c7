/*
 * Records five numeric readings per lead column and shows their average in a read-only last row.
 * Each reading is marked against PASS_SINGLE and the average against PASS_AVG. Editing a reading
 * validates it as a number, then recomputes that column's average and re-marks both the edited
 * cell and the average. CellEnter steers the cursor away from the label column and the average
 * row. Saving and loading go through the shared table helpers with no extra settings, and after a
 * load every average and verdict is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_1079_4_2_7_4 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// A value passes when it is at or below its limit: a reading of 12 passes PASS_SINGLE,
        /// while an average of 11 fails PASS_AVG.
        /// </summary>
        public const double PASS_SINGLE = 13;
        public const double PASS_AVG = 10;

        private readonly string[] outputLeads = new[] { "", "RA", "LA", "LL" };
        /// <summary>
        /// One grid row is created per entry; throughout the code, the row at RowCount - 1 is
        /// treated as the average row.
        /// </summary>
        private readonly string[] rowHeaders = new[] { "第一次", "第二次", "第三次", "第四次", "第五次", "平均" };

        private IContainer components;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn colRA;
        private DataGridViewTextBoxColumn colLA;
        private DataGridViewTextBoxColumn colLL;

        public TestSettingViewer_YY_1079_4_2_7_4()
        {
            InitializeComponent();
            InitializeDataGridView();
        }

        public string OutputLead
        {
            get
            {
                if (dataGridView.CurrentCell == null) return "";
                return outputLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        public void RecalculateLayout()
        {
            int totalHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                totalHeight += row.Height;
            }
            // There is no panel above this grid, so only the header and the rows are counted.
            this.Height = totalHeight + 2;
        }

        // ITestSettingViewer

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
            {
                return false;
            }
            // Averages are rebuilt before verdicts, so the average row is judged on values
            // computed from the loaded readings.
            for (int c = 1; c < dataGridView.ColumnCount; c++)
            {
                CalculateAvg(c);
            }
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    CalculateVerdict(cell);
                }
            }
            return true;
        }

        public void ClearAll()
        {
            dataGridView.ClearTestResultTable1();
        }

        public void CheckLicense() {}

        // private member functions
        private void InitializeDataGridView()
        {
            foreach (var header in rowHeaders)
            {
                dataGridView.Rows.Add(new object[] { header });
            }

            // The average row starts read-only with the "--" placeholder, which CalculateAvg keeps
            // until every reading in the column is filled.
            for (int c = 1; c < dataGridView.ColumnCount; c++)
            {
                var cell = dataGridView[c, rowHeaders.Length - 1];
                cell.ReadOnly = true;
                cell.Value = "--";
            }

            dataGridView.CellEndEdit += onDataGridViewCellEndEdit;
            dataGridView.CellValidating +=onDataGridViewCellValidating;
        }

        private void CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
            {
                return;
            }
            bool pass = true;
            double value = 0;
            // Text that does not parse, such as the "--" placeholder, leaves pass true and is
            // marked black and PASS.
            if (double.TryParse(cell.Value.ToString(), out value))
            {
                // The last row is the average and is judged against the tighter PASS_AVG; every
                // other row uses PASS_SINGLE.
                if (cell.RowIndex == dataGridView.RowCount - 1)
                {
                    pass = value <= PASS_AVG;
                }
                else
                {
                    pass = value <= PASS_SINGLE;
                }
            }
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? TestResultVerdict.PASS : TestResultVerdict.FAIL;
        }

        private void CalculateAvg(int col)
        {
            // Column 0 holds labels and has no average.
            if (col == 0) return;
            var avgCell = dataGridView[col, dataGridView.RowCount - 1];
            double avg = 0;
            // Sums the five reading rows; any blank reading stops the sum and shows "--" instead
            // of a partial average.
            for (int r = 0; r < dataGridView.RowCount - 1; r++)
            {
                var cell = dataGridView[col, r];
                if (cell == null || cell.Value == null || cell.Value.ToString() == "")
                {
                    avgCell.Value = "--";
                    return;
                }
                
                avg += double.Parse(cell.Value.ToString());
            }
            // Divides by the number of reading rows, 5: readings 10, 12, 8, 9 and 11 give 50 / 5 =
            // 10, which passes PASS_AVG.
            avgCell.Value = (avg / (dataGridView.RowCount - 1)).ToString();
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The average row is computed, not typed, so only reading rows are checked as numbers.
            if (e.RowIndex != dataGridView.RowCount - 1)
            {
                sender.ValidateDataGridViewCellDouble(e, "");
            }
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            var table = sender as DataGridView;
            int col = e.ColumnIndex;
            int row = e.RowIndex;
            bool shouldSetCell = false;
            // Entering column 0 moves to column 1, and entering the average row moves to the row
            // above, so entering cell (0, 5) ends at (1, 4).
            if (col == 0)
            {
                col += 1;
                shouldSetCell = true;
            }
            if (row == table.RowCount - 1)
            {
                row -= 1;
                shouldSetCell = true;
            }
            if (shouldSetCell)
            {
                // Changing CurrentCell from inside CellEnter is a reentrant call the grid rejects,
                // so the move is posted to run after this handler returns.
                this.BeginInvoke(new Action(() =>
                {
                    table.CurrentCell = table.Rows[row].Cells[col];
                }));
            }
        }

        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var table = sender as DataGridView;
            if (table.CurrentCell == null) return;

            // The average is recomputed first, so the verdict on the average cell sees the new
            // value.
            CalculateAvg(table.CurrentCell.ColumnIndex);
            CalculateVerdict(table.CurrentCell);
            CalculateVerdict(table[table.CurrentCell.ColumnIndex, table.RowCount - 1]);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHeader,
            this.colRA,
            this.colLA,
            this.colLL});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 0);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(821, 177);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 1F;
            this.colHeader.HeaderText = "";
            this.colHeader.MinimumWidth = 8;
            this.colHeader.Name = "colHeader";
            this.colHeader.ReadOnly = true;
            this.colHeader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRA
            // 
            this.colRA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRA.FillWeight = 1F;
            this.colRA.HeaderText = "R(RA)";
            this.colRA.Name = "colRA";
            this.colRA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLA
            // 
            this.colLA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLA.FillWeight = 1F;
            this.colLA.HeaderText = "L(LA)";
            this.colLA.Name = "colLA";
            this.colLA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLL
            // 
            this.colLL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLL.FillWeight = 1F;
            this.colLL.HeaderText = "F(LL)";
            this.colLL.Name = "colLL";
            this.colLL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_YY_1079_4_2_7_4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1079_4_2_7_4";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
