/*
 * A user control that records one reading per channel at 31 time points and compares each later
 * reading with the first. Column 0 is a read-only time label and columns 1 to 3 hold values. Row 0
 * of each column is the reference, and rows 1 to 30 pass when they lie within 97% to 103% of it; a
 * pass is shown black with Tag 1 and a fail red with Tag 0. Editing a reference judges its whole
 * column again, editing a later row judges only that cell, and loading results judges every cell.
 * OutputLead, MeasureLead and TestItem describe the current cell from its column and row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_0885_51_5_5 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// The pass band is a fraction of the column's reference value: a reading passes between
        /// 97% and 103% of row 0, inclusive.
        /// </summary>
        public const double PASS_MIN = 0.97;
        public const double PASS_MAX = 1.03;

        // --- 设计器生成的字段 ---

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHeader;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLA;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRA;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLL;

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
        /// Thirty-one time points from 1 minute to 24 hours; row 0 is the reference reading and
        /// rows 1 to 30 are judged against it.
        /// </summary>
        readonly string[] rowHeaders = new string[]
        {
            "1 分钟", "2 分钟", "5 分钟", "10 分钟", "20 分钟", "30 分钟", "45 分钟",
            "1 小时", "2 小时", "3 小时", "4 小时", "5 小时", "6 小时", "7 小时", "8 小时", "9 小时",
            "10 小时", "11 小时", "12 小时", "13 小时", "14 小时", "15 小时", "16 小时", "17 小时",
            "18 小时", "19 小时", "20 小时", "21 小时", "22 小时", "23 小时", "24 小时"
        };


        public TestSettingViewer_YY_0885_51_5_5()
        {
            InitializeComponent();

            foreach (string row in rowHeaders)
            {
                dataGridView.Rows.Add(row);
            }
        }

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

        /// <summary>
        /// Row 0 reports "vref" and every other row reports "vpp"; with no current cell the result
        /// is empty.
        /// </summary>
        public string TestItem
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    return "";
                }

                if (dataGridView.CurrentCell.RowIndex == 0)
                {
                    return "vref";
                }

                return "vpp";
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

            // Rows are judged after the whole table is loaded, so each column's reference in row 0
            // is already in place when rows 1 to 30 are compared.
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
            // Column 0 holds the time label and empty cells have nothing to judge. Row 0 is also
            // left alone below because it is the reference itself, so it never gets a colour or
            // Tag here.
            if (cell.ColumnIndex == 0 ||
                (cell.Value == null || cell.Value.ToString() == ""))
            {
                return;
            }

            // Column 1~3 and Row 1~30
            if (cell.RowIndex != 0)
            {
                double dataCell = Double.Parse(cell.Value.ToString());

                // The indexer takes the column first and then the row, so this is the reference
                // cell of the same column.
                DataGridViewCell cellDefault = dataGridView[cell.ColumnIndex, 0];
                // Without a reference nothing can be judged, and the cell keeps its earlier colour
                // and Tag.
                if (cellDefault.Value == null || cellDefault.Value.ToString() == "")
                {
                    // in case cellDefault is not input yet
                    return;
                }

                double cellValue = Double.Parse(cellDefault.Value.ToString());

                // The bounds scale with the reference: a reference of 2.00 gives a band of 1.94 to
                // 2.06, so 2.05 passes and 2.07 fails. A negative reference puts the lower bound
                // above the upper, so no value passes; a zero reference passes only 0.
                bool pass = PASS_MIN * cellValue <= dataCell &&
                            dataCell <= PASS_MAX * cellValue;

                cell.Style.ForeColor = (pass) ? Color.Black : Color.Red;
                cell.Tag = (pass) ? 1 : 0;
            }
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

            // 如果是输入首行数据 需同时更新标志
            if (dataGridView.CurrentCell.RowIndex == 0)
            {
                // Changing a reference moves the pass band for its whole column, so rows 1 to 30
                // of that column are judged again.
                int idxCol = dataGridView.CurrentCell.ColumnIndex;

                // rowHeaders.Length matches the number of rows added in the constructor, so the
                // loop covers rows 1 through 30.
                for (int idxRow = 1; idxRow < rowHeaders.Length; ++idxRow)
                {
                    this.CalculateVerdict(dataGridView[idxCol, idxRow]);
                }
            }
            else
            {
                // An edit below row 0 affects only that cell's own verdict.
                this.CalculateVerdict(dataGridView.CurrentCell);
            }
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
            this.colRA = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colHeader,
            this.colLA,
            this.colRA,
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
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataCellEndEdit);
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 1F;
            this.colHeader.HeaderText = "记录时间";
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
            this.colLA.HeaderText = "通道 1";
            this.colLA.Name = "colLA";
            this.colLA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRA
            // 
            this.colRA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRA.FillWeight = 1F;
            this.colRA.HeaderText = "通道 2";
            this.colRA.Name = "colRA";
            this.colRA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colLL
            // 
            this.colLL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLL.FillWeight = 1F;
            this.colLL.HeaderText = "通道 3";
            this.colLL.Name = "colLL";
            this.colLL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_YY_0885_51_5_5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_0885_51_5_5";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
