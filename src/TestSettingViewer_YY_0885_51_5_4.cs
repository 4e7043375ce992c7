/*
 * A user control that shows a one-row grid labelled "信号幅度 (mV)", with three channel columns beside
 * a read-only label column. The constructor runs the designer setup and then adds the row. Each
 * edit passes through a shared validation helper on CellValidating. On CellEndEdit the edited cell
 * is judged against the fixed band 1.8 to 2.2 inclusive, and drawn black with Tag 1 on pass or red
 * with Tag 0 on fail. Loading results judges every cell again, and OutputLead and MeasureLead map
 * the current cell's column to a lead name.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_0885_51_5_4 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Inclusive upper bound for a passing value; CalculateVerdict checks each entry against
        /// PASS_MIN and this bound, so 2.2 passes and 2.21 fails.
        /// </summary>
        public const double PASS_MAX = 2.2;
        public const double PASS_MIN = 1.8;

        // --- 设计器生成的字段 ---

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn col1;
        private System.Windows.Forms.DataGridViewTextBoxColumn col2;
        private System.Windows.Forms.DataGridViewTextBoxColumn col3;

        // --- 结束于设计器生成的字段 ---

        // 输出导联
        readonly string[] outputLeads = new string[]
        {
            "", // Column 0
            "RA", "V1", "V3"
        };

        // 测量导联
        readonly string[] measureLeads = new string[]
        {
            "", // Column 0
            "通道 1", "通道 2", "通道 3"
        };

        /// <summary>
        /// Labels for the grid rows; the constructor adds one row per entry, so this single label
        /// gives a one-row grid with its text in column 0.
        /// </summary>
        readonly string[] rowHeaders = new string[] 
        {
            "信号幅度 (mV)"
        };


        public TestSettingViewer_YY_0885_51_5_4()
        {
            // Columns must exist before rows are added, so the designer setup runs first.
            InitializeComponent();

            foreach (string row in rowHeaders)
            {
                dataGridView.Rows.Add(row);
            }
        }

        /// <summary>
        /// Sets the control height to the column header plus every row, so the whole grid shows
        /// without a scroll bar; with a 25-pixel header and the single 24-pixel row the height
        /// becomes 51.
        /// </summary>
        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }

            // 补上额外的 BORDER 1*2 高度
            this.Height = height + 2;
        }

        // Output Lead
        public string OutputLead
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return "";
                }

                // The column index selects the lead directly; the arrays hold four entries to line
                // up with the four grid columns, so column 0 yields the empty string.
                return outputLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        // Measure Lead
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

        // -------------------------------------
        // Implements ITestSettingViewer
        // -------------------------------------
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(
                dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
            {
                return false;
            }

            // Every cell is judged again so that colours and Tags follow the loaded values; column
            // 0 and empty cells are skipped inside CalculateVerdict.
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    this.CalculateVerdict(cell);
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
            // Nothing to do for SEC-G50
        }

        // -------------------------------------
        // End Of Implements ITestSettingViewer
        // -------------------------------------

        // -------------------------------------
        // Functions supporting grid calculation
        // -------------------------------------
        private void CalculateVerdict(DataGridViewCell cell)
        {
            // Column 0 holds the row label and empty cells have nothing to judge; both keep
            // whatever colour and Tag they had.
            if (cell.ColumnIndex == 0 || (cell.Value == null || cell.Value.ToString() == ""))
            {
                return;
            }

            // double.Parse uses the current culture and throws FormatException on text that is not
            // a number.
            double cellValue = double.Parse(cell.Value.ToString());

            bool pass = PASS_MIN <= cellValue && cellValue <= PASS_MAX;
            cell.Style.ForeColor = (pass) ? Color.Black : Color.Red;
            // Tag records the verdict as an int, 1 for pass and 0 for fail, next to the colour
            // shown to the user.
            cell.Tag = (pass) ? 1 : 0;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Do validation first
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // With no current cell there is nothing to judge.
            if (dataGridView.CurrentCell == null)
            {
                return; // store nothing
            }

            // Only the edited cell is judged, because each value is checked against fixed bounds
            // and no other cell depends on it.
            this.CalculateVerdict(dataGridView.CurrentCell);
        }

        // --- 设计器生成的代码 ---

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            // TestSettingViewer_YY_0885_51_5_4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_0885_51_5_4";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
