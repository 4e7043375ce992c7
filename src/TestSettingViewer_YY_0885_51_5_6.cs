/*
 * A user control with a one-row, two-column grid: column 0 is the read-only label "信号幅度 (mV)" and
 * column 1 takes one value. The constructor runs the designer setup and then adds the row. Edits
 * pass through a shared validation helper on CellValidating. On CellEndEdit the value is judged
 * against the fixed band 0.95 to 1.05 inclusive, and turned black with Tag 1 on pass or red with
 * Tag 0 on fail. Loading results judges every cell again, while saving and clearing are passed to
 * shared table helpers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_0885_51_5_6 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Both bounds are inclusive: 1.05 and 0.95 pass, while 1.051 and 0.949 fail.
        /// </summary>
        public const double PASS_MAX = 1.05;
        public const double PASS_MIN = 0.95;

        // --- 设计器生成的字段 ---

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLA;

        // --- 结束于设计器生成的字段 ---

        readonly string[] rowHeaders = new string[] { "信号幅度 (mV)" };


        public TestSettingViewer_YY_0885_51_5_6()
        {
            InitializeComponent();

            foreach (string row in rowHeaders)
            {
                dataGridView.Rows.Add(row);
            }
        }

        /// <summary>
        /// The height is the column header plus all row heights plus 2 for the border, so with a
        /// 25-pixel header and the one 24-pixel row the control is 51 pixels tall.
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

            // Loaded values are judged again so that their colours and Tags match the band; column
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
            // The label column and empty cells get no verdict and keep any earlier colour and Tag.
            if (cell.ColumnIndex == 0 || (cell.Value == null || cell.Value.ToString() == ""))
            {
                return;
            }

            // double.Parse uses the current culture and throws FormatException on text that is not
            // a number.
            double cellValue = double.Parse(cell.Value.ToString());

            bool pass = PASS_MIN <= cellValue && cellValue <= PASS_MAX;
            cell.Style.ForeColor = (pass) ? Color.Black : Color.Red;
            // Tag holds the verdict as an int, 1 for pass and 0 for fail.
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
            if (dataGridView.CurrentCell == null)
            {
                return; // store nothing
            }

            // Each value is judged on its own against fixed bounds, so only the edited cell needs
            // updating.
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
            this.colLA = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.colLA});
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
            // colLA
            // 
            this.colLA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLA.FillWeight = 1F;
            this.colLA.HeaderText = "矩形脉冲";
            this.colLA.Name = "colLA";
            this.colLA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_YY_0885_51_5_6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_0885_51_5_6";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
