/*
 * Holds a single table of timing differences in ms, one column per channel pair and six rows for
 * the rising and falling edges of three pulses, plus a last row that records whether a proper
 * warning was given. CalculateVerdict marks each cell as pass or fail through its colour and a Tag
 * of 1 or 0. CheckLastRowEnable then turns a column's last cell into an editable true/false combo
 * box only when some timing cell in that column has failed; otherwise the cell is a grey read-only
 * text box. Edits, loads and clears all run these two steps. The cell-enter handler keeps the
 * cursor off column 0 and off a disabled last cell.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_0885_51_5_15 : UserControl, ITestSettingViewer
    {
        // Pass if diff < 20 ms.
        public const double PASS_DIFF = 20;
             
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridView;

        /// <summary>
        /// Column 0 is the label column, and columns 1 to 3 are the channel pairs that MeasureLead
        /// reports.
        /// </summary>
        private string[] colHeader = new string[]{
            "通道与通道间的时间差异 (ms)", "通道 1 与 2", "通道 2 与 3", "通道 1 与 3"
        };
        /// <summary>
        /// The last entry must stay the warning row. Several methods find it as rowHeaders.Length -
        /// 1 or RowCount - 1.
        /// </summary>
        private readonly string[] rowHeaders = new string[]{
            "脉冲 1 上升沿",
            "脉冲 1 下降沿",
            "脉冲 2 上升沿",
            "脉冲 2 下降沿",
            "脉冲 3 上升沿",
            "脉冲 3 下降沿",
            "是否有适当的警告 (差异超出规定时)",
        };

        public TestSettingViewer_YY_0885_51_5_15()
        {
            InitializeComponent();
            InitDataGridView();
        }

        /// <summary>
        /// The height is the column header plus every row, with 2 pixels added for the borders.
        /// </summary>
        public void RecalculateLayout()
        {
            // Resize window to fit table
            int gridHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                gridHeight += row.Height;
            }
            // Resize to fit DataGridView plus borders
            this.Height = gridHeight + 2;
        }

        public string MeasureLead
        {
            get
            {
                // Gives the pair name of the current column, or an empty string when no cell is
                // current.
                return dataGridView.CurrentCell == null ? "" : colHeader[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        #region ITestSettingViewer implementation

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot);
        }
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
            {
                return false;
            }
            // Column 0 holds labels and is skipped. Verdicts are computed for a whole column
            // before CheckLastRowEnable reads their Tags.
            for (int col = 1; col < dataGridView.ColumnCount; col++)
            {
                for (int row = 0; row < dataGridView.RowCount; row++)
                {
                    CalculateVerdict(dataGridView[col, row]);
                }
                CheckLastRowEnable(col);
            }
            return true;
        }

        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
            // Re-runs the enable check on each column, so a warning cell whose column has no
            // failing Tag is switched back to grey.
            for (int col = 1; col < dataGridView.ColumnCount; col++)
            {
                CheckLastRowEnable(col);
            }
        }
        public void CheckLicense()
        {
        }
        #endregion

        private void InitDataGridView()
        {
            // Set columns
            for (int i = 0; i < colHeader.Length; i++)
            {
                // The column name is built from the header text rather than from an index.
                dataGridView.Columns.Add("col" + colHeader[i], colHeader[i]);
                dataGridView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                // The label column takes three times the width share of each pair column.
                dataGridView.Columns[i].FillWeight = (i == 0) ? 3 : 1;
                dataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Set rows
            dataGridView.Columns[0].ReadOnly = true;
            foreach (string rowHeader in rowHeaders)
            {
                dataGridView.Rows.Add(new object[] { rowHeader });
            }

            // Set last row ComboBoxCell
            string[] list = { "", "true", "false" };
            for (int col = 1; col < dataGridView.ColumnCount; col++)
            {
                DataGridViewComboBoxCell cell = new DataGridViewComboBoxCell();
                cell.Items.AddRange(list);
                cell.Value = list[0];

                // The combo box placed here is replaced at once by the disabled text box, so every
                // warning cell starts greyed out.
                dataGridView.Rows[rowHeaders.Length - 1].Cells[col] = cell;
                EnableComboBoxCell(col, rowHeaders.Length - 1, false);
            }

            // Do not allow editing of the 1st column and row headers
            dataGridView.Columns[0].ReadOnly = true;
            dataGridView.Columns[0].Resizable = DataGridViewTriState.False;
        }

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
            bool pass;
            // A timing row is parsed as a double, and the warning row passes only on the exact
            // text "true". For example, "false" gives a red cell with Tag 0.
            if (cell.RowIndex != rowHeaders.Length - 1)
            {
                pass = double.Parse(cell.Value.ToString()) < PASS_DIFF;
            }
            else
            {
                pass = (cell.Value.ToString() == "true");
            }
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;
        }

        /// <summary>
        /// Swapping the cell type loses its state, so Value and Tag are copied from the old cell.
        /// That keeps a verdict in place across an enable or a disable.
        /// </summary>
        private void EnableComboBoxCell(int col, int row, bool enable)
        {
            DataGridViewCell cell = dataGridView[col, row];
            if (enable)
            {
                DataGridViewComboBoxCell newCell = new DataGridViewComboBoxCell();
                string[] list = { "", "true", "false" };
                newCell.Items.AddRange(list);
                newCell.Value = cell.Value;
                newCell.Tag = cell.Tag;
                dataGridView[col, row] = newCell;
                dataGridView[col, row].ReadOnly = !enable;
            }
            else
            {
                DataGridViewTextBoxCell newCell = new DataGridViewTextBoxCell();
                newCell.Style.BackColor = Color.LightGray;
                newCell.Style.SelectionBackColor = Color.LightGray;
                // Makes a selected disabled cell look the same as an unselected one.
                newCell.Style.SelectionForeColor = newCell.Style.ForeColor;
                newCell.Value = cell.Value;
                newCell.Tag = cell.Tag;
                dataGridView[col, row] = newCell;
                dataGridView[col, row].ReadOnly = !enable;
            }
        }

        private void CheckLastRowEnable(int col)
        {
            if (col == 0)
            {
                return;
            }
            bool warn = false;
            // The scan stops before the last row so the warning cell's own verdict is never
            // counted. A null Tag, which means no verdict, does not trigger the warning.
            for (int row = 0; row < dataGridView.RowCount - 1; row++)
            {
                if (dataGridView[col, row].Tag != null && (int)dataGridView[col, row].Tag == 0)
                {
                    warn = true;
                    break;
                }
            }
            EnableComboBoxCell(col, rowHeaders.Length - 1, warn);
        }

        #region DataGridView

        void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex != rowHeaders.Length - 1)
            {
                TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
            }
        }

        void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            int col = e.ColumnIndex;
            int row = e.RowIndex;
            bool needRedraw = false;
            // Column 0 is redirected to column 1 of the same row.
            if (col == 0)
            {
                col = 1;
                needRedraw = true;
            }
            // A disabled warning cell sends the cursor to the row above it in the same column.
            if (row == dataGridView.RowCount - 1 && dataGridView[col, row].ReadOnly)
            {
                row--;
                needRedraw = true;
            }
            if (needRedraw)
            {
                // Changing the current cell inside CellEnter is deferred via BeginInvoke.
                this.BeginInvoke((Action)delegate
                {
                    dataGridView.CurrentCell = dataGridView[col, row];
                });
            }
        }

        void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }
            CalculateVerdict(dataGridView.CurrentCell);

            // Check if need re-enable last row verdict cell
            if (dataGridView.CurrentCell.RowIndex != dataGridView.RowCount - 1)
            {
                CheckLastRowEnable(dataGridView.CurrentCell.ColumnIndex);
            }
        }

        #endregion

        #region Clean up any resources being used.
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.dataGridView = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 0);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(676, 402);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.onDataGridViewCellEndEdit);
            this.dataGridView.CellEnter += new DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // TestSettingViewer_YY_0885_51_5_15
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_0885_51_5_15";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(689, 402);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
