/*
 * A user control with a seven-row grid of numeric readings, one column per lead, for which each
 * row also carries a triangle amplitude. Row 0 is a reference reading checked against the fixed
 * range 9 to 11. Rows 1 to 6 are each checked against their column's row-0 value, plus or minus 2.
 * The selected cell decides what the host reads: its column picks the output and measure lead
 * names, and its row picks the amplitude and whether TestItem is "vref" or "vpp". Because the
 * lower rows depend on row 0, editing a row-0 cell re-checks its whole column.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_1079_4_2_8_8_b : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// This inclusive range applies only to the row-0 reference reading.
        /// </summary>
        const double PASS_REF_MAX = 11.0;
        const double PASS_REF_MIN = 9.0;
        /// <summary>
        /// This tolerance is used for rows 1 to 6. A reference of 10.0 accepts readings from 8.0 to
        /// 12.0.
        /// </summary>
        const double PASS_DIFF = 2.0;
        System.ComponentModel.IContainer components;
        DataGridView dataGridView;
        DataGridViewTextBoxColumn colHeader;
        DataGridViewTextBoxColumn colRA;
        DataGridViewTextBoxColumn colLA;
        DataGridViewTextBoxColumn colLL;
        DataGridViewTextBoxColumn colV1;
        DataGridViewTextBoxColumn colV2;
        DataGridViewTextBoxColumn colV3;
        DataGridViewTextBoxColumn colV4;
        DataGridViewTextBoxColumn colV5;
        DataGridViewTextBoxColumn colV6;
        readonly string[] outputLeads = new string[]
        {
                "",
                "RA",
                "LA",
                "LL",
                "V1",
                "V2",
                "V3",
                "V4",
                "V5",
                "V6"
        };
        /// <summary>
        /// This array is parallel to outputLeads by column index, and entry 0 lines up with the
        /// header column.
        /// </summary>
        readonly string[] measureLeads = new string[]
        {
                "",
                "II",
                "I",
                "III",
                "V1",
                "V2",
                "V3",
                "V4",
                "V5",
                "V6"
        };
        readonly string[] rowHeaders = new string[]
        {
                "测量记录通道的中央位置 (正弦波 1 mV)",
                "垂直方向中央两点处 - 30 mm 满格",
                "上下边缘处 - 30 mm 满格",
                "垂直方向中央两点处 - 40 mm 满格",
                "上下边缘处 - 40 mm 满格",
                "垂直方向中央两点处 - 50 mm 满格",
                "上下边缘处 - 50 mm满格",
        };
        /// <summary>
        /// This array is indexed by grid row index, parallel to rowHeaders, so it must stay at
        /// seven entries. Row 0 has amplitude 0.0.
        /// </summary>
        readonly double[] triangleAmplitudes = new double[]
        {
                0.0,
                0.5,
                2.0,
                1.0,
                3.0,
                1.5,
                4.0,
        };
        public TestSettingViewer_YY_1079_4_2_8_8_b()
        {
            this.InitializeComponent();
            InitializeDataGridView();
        }
        public string OutputLead
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                    return "";
                return outputLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }
        public string MeasureLead
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                    return "";
                return measureLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }
        public double TriangleAmplitude
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                    return 0;
                // For example, with a cell selected in row 2, the amplitude is 2.0.
                return triangleAmplitudes[dataGridView.CurrentCell.RowIndex];
            }
        }
        public string TestItem
        {
            get
            {
                // Both no selection and the reference row report "vref", and every other row
                // reports "vpp".
                if (dataGridView.CurrentCell == null)
                    return "vref";
                if (dataGridView.CurrentCell.RowIndex == 0)
                    return "vref";
                return "vpp";
            }
        }
        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }
            this.Height = height + 2;
        }
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, System.Xml.XmlNode xmlRoot)
        {
            return TestSettingViewerExtensions.SaveTestResultTable1(this, this.dataGridView, controller, xmlDoc, xmlRoot, null);
        }
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!TestSettingViewerExtensions.LoadTestResultTable1(this, dataGridView, controller, xmlDoc, xmlRoot))
                return false;
            // The order of cells does not matter here, because a lower row reads row 0's raw value
            // rather than its verdict.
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
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }
        public void CheckLicense()
        {
        }
        void InitializeDataGridView()
        {
            foreach (string text in rowHeaders)
            {
                dataGridView.Rows.Add(text);
            }
            dataGridView.CellEndEdit += onDataGridViewCellEndEdit;
        }
        void CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0)
                return;
            if (cell.Value == null)
                return;
            if (cell.Value.ToString() == "")
                return;
            // Row 0 uses fixed bounds, while other rows use bounds derived from row 0 in the same
            // column.
            bool isPass;
            double v_new = double.Parse(cell.Value.ToString());
            if (cell.RowIndex == 0)
            {
                isPass = PASS_REF_MIN <= v_new && v_new <= PASS_REF_MAX;
            }
            else
            {
                // The reference is the same column's row-0 cell.
                DataGridViewCell cell0 = this.dataGridView[cell.ColumnIndex, 0];
                // If there is no reference value in row 0, any reading in rows 1 to 6 passes.
                if (cell0.ColumnIndex == 0)
                    isPass = true;
                else if (cell0.Value == null)
                    isPass = true;
                else if (cell0.Value.ToString() == "")
                    isPass = true;
                else
                {
                    double v_ref = double.Parse(cell0.Value.ToString());
                    // For example, with a reference of 10.5, readings from 8.5 to 12.5 pass and
                    // 12.6 fails.
                    isPass = v_ref - PASS_DIFF <= v_new && v_new <= v_ref + PASS_DIFF;
                }
            }
            cell.Style.ForeColor = isPass ? Color.Black : Color.Red;
            cell.Tag = isPass ? 1 : 0;
        }
        void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }
        void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }
        void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView view = sender as DataGridView;
            DataGridViewCell cell = view.CurrentCell;
            if (cell == null)
                return;
            // A new reference changes the bounds for every row below it, so the whole column is
            // recalculated, including row 0's own fixed-range check.
            if (cell.RowIndex == 0)
            {
                for (int rowIndex = 0; rowIndex < view.RowCount; rowIndex++)
                {
                    this.CalculateVerdict(view[cell.ColumnIndex, rowIndex]);
                }
            }
            else
            {
                // Any other row affects only itself.
                this.CalculateVerdict(cell);
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, before the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colV1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colV2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colV3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colV4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colV5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colV6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.colLL,
            this.colV1,
            this.colV2,
            this.colV3,
            this.colV4,
            this.colV5,
            this.colV6});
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
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 5F;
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
            // colV1
            // 
            this.colV1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV1.FillWeight = 1F;
            this.colV1.HeaderText = "C1";
            this.colV1.Name = "colV1";
            this.colV1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV2
            // 
            this.colV2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV2.FillWeight = 1F;
            this.colV2.HeaderText = "C2";
            this.colV2.Name = "colV2";
            this.colV2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV3
            // 
            this.colV3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV3.FillWeight = 1F;
            this.colV3.HeaderText = "C3";
            this.colV3.Name = "colV3";
            this.colV3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV4
            // 
            this.colV4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV4.FillWeight = 1F;
            this.colV4.HeaderText = "C4";
            this.colV4.Name = "colV4";
            this.colV4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV5
            // 
            this.colV5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV5.FillWeight = 1F;
            this.colV5.HeaderText = "C5";
            this.colV5.Name = "colV5";
            this.colV5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV6
            // 
            this.colV6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV6.FillWeight = 1F;
            this.colV6.HeaderText = "C6";
            this.colV6.Name = "colV6";
            this.colV6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_YY_1079_4_2_8_8_b
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1079_4_2_8_8_b";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
