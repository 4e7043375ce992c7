/*
 * Shows scan speed results in a grid with a "1 min" row and a "1 h" row, with one column for each
 * of three gain settings. A value in the hour row passes when it lies within 3% of the minute
 * value in the same column. Failing cells turn red, and each cell's Tag holds its verdict as 1 or
 * 0. Finished edits and loaded results both go through CalculateVerdict. Saving, loading and
 * clearing are handed to shared table helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>查看器：扫描速度测试 2</summary>
    public class TestSettingViewer_YY_0782_51_104_2 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// The tolerance as a fraction of the reference. A reference of 100 gives an inclusive band
        /// from 97 to 103.
        /// </summary>
        private const double PASS_RANGE = 0.03;

        #region 构造

        public TestSettingViewer_YY_0782_51_104_2()
        {
            InitializeComponent();
            // CalculateVerdict reads Rows[0] as the reference and Rows[1] as the value to judge,
            // so these two rows must stay in this order. Users cannot add or delete rows.
            dataGridView.Rows.Add(new object[] { "1 min" });
            dataGridView.Rows.Add(new object[] { "1 h" });
        }

        public void RecalculateLayout()
        {
            int reHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            { reHeight += row.Height; }

            // The height fits the header plus every row, and the 2 is an extra margin. A 30-pixel
            // header with two 24-pixel rows gives 80.
            this.Height = reHeight + 2;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // CalculateVerdict is given to the loader as the per-cell callback, so loaded values
            // are coloured and tagged in the same way as edited ones.
            return this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, cell => CalculateVerdict(cell));
        }

        public void ClearAll()
        {
            dataGridView.ClearTestResultTable1();
        }

        public void CheckLicense()
        { }

        #endregion

        #region 判定

        /// <summary>
        /// Returns whether the cell passes, and sets its colour and its Tag of 1 or 0 to match.
        /// </summary>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            // An empty cell returns false with its colour reset and its Tag cleared.
            if (cell.Value == null || cell.Value.ToString() == "")
            { cell.Style.ForeColor = Color.Black; cell.Tag = null; return false; }

            // Row 0 holds the 1-minute reference, so it always passes, resets colour and Tag, and
            // re-judges the 1-hour cell in the same column.
            if (cell.RowIndex == 0)
            {
                cell.Style.ForeColor = Color.Black;
                cell.Tag = 1;
                // This re-judges the hour value after the reference changes. The recursion goes
                // only one level deep, because row 1 never recurses.
                CalculateVerdict(dataGridView.Rows[1].Cells[cell.ColumnIndex]);
                return true;
            }

            DataGridViewCell ref_cell = dataGridView.Rows[0].Cells[cell.ColumnIndex];
            // With no reference, the result is false, but the cell's colour and Tag are left as
            // they were.
            if (ref_cell.Value == null || ref_cell.Value.ToString() == "")
            { return false; }

            double refValue = Double.Parse(ref_cell.Value.ToString());
            double max = refValue * (1.0 + PASS_RANGE);
            double min = refValue * (1.0 - PASS_RANGE);
            double value = Double.Parse(cell.Value.ToString());

            // For example, a reference of 50 gives a band from 48.5 to 51.5. A value of 52 fails,
            // so its cell turns red with Tag 0.
            bool isPass = (min <= value && value <= max);
            cell.Style.ForeColor = isPass ? Color.Black : Color.Red;// 红色字体标记
            cell.Tag = isPass ? 1 : 0;

            return (isPass);
        }

        #endregion

        #region 事件处理

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        { TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, ""); }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        { TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this); }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // This runs only after an edit ends, and it judges the cell that was just edited.
            if (dataGridView.CurrentCell == null)
            { return; }

            // 自动判断测试结果
            CalculateVerdict(dataGridView.CurrentCell);
        }

        #endregion

        #region Windows Form Designer generated code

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
        /// 设计器需要的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAVR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAVL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAVF = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.colAVR,
            this.colAVL,
            this.colAVF});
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
            this.colHeader.HeaderText = "测量时间";
            this.colHeader.MinimumWidth = 8;
            this.colHeader.Name = "colHeader";
            this.colHeader.ReadOnly = true;
            this.colHeader.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colHeader.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAVR
            // 
            this.colAVR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAVR.FillWeight = 1F;
            this.colAVR.HeaderText = "5 mm/mV";
            this.colAVR.Name = "colAVR";
            this.colAVR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAVL
            // 
            this.colAVL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAVL.FillWeight = 1F;
            this.colAVL.HeaderText = "10 mm/mV";
            this.colAVL.Name = "colAVL";
            this.colAVL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAVF
            // 
            this.colAVF.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAVF.FillWeight = 1F;
            this.colAVF.HeaderText = "20 mm/mV";
            this.colAVF.Name = "colAVF";
            this.colAVF.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_YY_0782_51_104_2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_0782_51_104_2";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The grid is created in InitializeComponent, and its three event handlers are wired there
        /// too.
        /// </summary>
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn colAVR;
        private DataGridViewTextBoxColumn colAVL;
        private DataGridViewTextBoxColumn colAVF;
    }
}
