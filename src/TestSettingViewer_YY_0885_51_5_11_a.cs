/*
 * Shows a two-row grid of numeric readings, one row per output polarity and one column per
 * measurement channel, and judges each reading against a fixed tolerance. The output lead for the
 * selected cell depends on both its row and column, while the measure lead depends on the column
 * only. Typed values pass through a shared numeric validator before CellEndEdit hands the current
 * cell to CalculateVerdict, and loading judges every cell the same way. A reading passes when its
 * absolute value is at most PASS_ERROR, giving black text and Tag 1, otherwise red text and Tag 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_0885_51_5_11_a : UserControl, ITestSettingViewer
    {
        // Component designer variables
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView;
        /// <summary>
        /// Indexed [row, column], matching the two rows created from rowHeaders; the cell at row 1,
        /// column 2 gives "V2", and column 0 gives "" in either row.
        /// </summary>
        private readonly string[,] outputLeads = { { "", "RA", "V1", "V3" }, { "", "LA", "V2", "V4" } };
        private readonly string[] measureLeads = { "", "通道 1", "通道 2", "通道 3" };
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn col1;
        private DataGridViewTextBoxColumn col2;
        private DataGridViewTextBoxColumn col3;
        /// <summary>
        /// Order matters: row 0 is looked up in the first set of outputLeads and row 1 in the
        /// second.
        /// </summary>
        private readonly string[] rowHeaders = { "输出正极", "输出负极" };

        public TestSettingViewer_YY_0885_51_5_11_a()
        {
            InitializeComponent();

            // DataGridView layout set here
            foreach (string rowHeader in rowHeaders)
            {
                this.dataGridView.Rows.Add(new object[] { rowHeader });
            }
        }

        /// <summary>
        /// Tolerance on the absolute reading, so -0.15 and 0.2 pass while 0.25 and -0.21 fail.
        /// </summary>
        public const double PASS_ERROR = 0.200;

        public void RecalculateLayout()
        {
            int height = this.dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                height += row.Height;
            }
            this.Height = height + 2;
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

                // Row comes first in the array, so a cell in row 1 reads the second set of leads.
                return outputLeads[dataGridView.CurrentCell.RowIndex, dataGridView.CurrentCell.ColumnIndex];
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

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        /// <summary>
        /// A failed table load returns false before any verdict is computed; on success every cell
        /// is re-judged, and CalculateVerdict skips the header column itself.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
            {
                return false;
            }

            foreach (DataGridViewRow row in this.dataGridView.Rows)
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

            // double.Parse uses the current culture and throws FormatException on text that is not
            // a number; typed values are first checked by the validating handler below.
            bool pass = (Math.Abs(double.Parse(cell.Value.ToString())) <= PASS_ERROR);

            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;
        }

        #endregion

        #region DataGridView event handlers

        /// <summary>
        /// Hands the event and an empty string to the shared double check for the cell being
        /// edited.
        /// </summary>
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        /// <summary>
        /// Judges only the edited cell; with no current cell nothing happens.
        /// </summary>
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            CalculateVerdict(dataGridView.CurrentCell);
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
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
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
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataCellEndEdit);
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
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
            // col1
            // 
            this.col1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col1.FillWeight = 1F;
            this.col1.HeaderText = "通道 1";
            this.col1.Name = "col1";
            this.col1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col2
            // 
            this.col2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col2.FillWeight = 1F;
            this.col2.HeaderText = "通道 2";
            this.col2.Name = "col2";
            this.col2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // col3
            // 
            this.col3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col3.FillWeight = 1F;
            this.col3.HeaderText = "通道 3";
            this.col3.Name = "col3";
            this.col3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_YY_0885_51_5_11_a
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_0885_51_5_11_a";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
