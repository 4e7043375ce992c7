/*
 * Presents a pass/fail grid with three test rows and nine lead columns. Column 0 is a read-only
 * label from rowHeaders, and each further column is a combo box with an empty entry, Pass or Fail.
 * The current cell drives OutputLead, MeasureLead and TestItem, which map its column to lead names
 * and its row to a test index. Saving, loading and clearing go through
 * TestSettingViewerExtensions. After a successful load, and after each edit, CalculateVerdict sets
 * the cell's color and a Tag of 1 or 0.
 */
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_1079_4_2_8_12 : UserControl, ITestSettingViewer
    {
        private System.ComponentModel.IContainer components;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewComboBoxColumn colRA;
        private DataGridViewComboBoxColumn colLA;
        private DataGridViewComboBoxColumn colLL;
        private DataGridViewComboBoxColumn colV1;
        private DataGridViewComboBoxColumn colV2;
        private DataGridViewComboBoxColumn colV3;
        private DataGridViewComboBoxColumn colV4;
        private DataGridViewComboBoxColumn colV5;
        private DataGridViewComboBoxColumn colV6;

        /// <summary>
        /// Indexed by grid column: entry 0 pairs with the label column, and entries 1 to 9 pair
        /// with colRA through colV6. The length must stay equal to the column count, or a current
        /// cell in an extra column throws IndexOutOfRangeException.
        /// </summary>
        private readonly string[] outputLeads =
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
            "V6",
        };

        /// <summary>
        /// Uses the same column indexing as outputLeads. For example, column 1 (colRA) gives "II 及
        /// aVR" and column 4 (colV1) gives "V1".
        /// </summary>
        private readonly string[] measureLeads =
        {
            "",
            "II 及 aVR",
            "I 及 aVL",
            "III 及 aVF",
            "V1",
            "V2",
            "V3",
            "V4",
            "V5",
            "V6",
        };

        /// <summary>
        /// Each string becomes one row in this order, so its position is the value TestItem reports
        /// for that row.
        /// </summary>
        private readonly string[] rowHeaders =
        {
            "起搏振幅 700 mV, 起搏间期 2 ms",
            "起搏振幅 2 mV, 起搏间期 100 ms",
            "起搏振幅 2 mV, 起搏间期 0.5 ms",
        };

        /// <summary>
        /// InitializeComponent must precede InitializeDataGridView, which adds rows to the grid it
        /// creates.
        /// </summary>
        public TestSettingViewer_YY_1079_4_2_8_12()
        {
            InitializeComponent();
            InitializeDataGridView();
        }

        /// <summary>
        /// Returns "" when no cell is current or when the current cell is in column 0. For column 2
        /// (colLA), it returns "LA".
        /// </summary>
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

        /// <summary>
        /// Gives the current cell's row index, 0 to 2 here. No current cell also yields 0, the same
        /// value as the first row.
        /// </summary>
        public int TestItem
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                    return 0;
                return dataGridView.CurrentCell.RowIndex;
            }
        }

        /// <summary>
        /// Rows auto-size to their content, so heights can differ from the template's 24. The sum
        /// uses each row's actual Height, plus the header height, plus 2.
        /// </summary>
        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }
            this.Height = height + 2;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return TestSettingViewerExtensions.SaveTestResultTable1(this, dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        /// <summary>
        /// A failed load returns false before any recoloring. Otherwise, every cell is passed to
        /// CalculateVerdict, which skips column 0 and empty cells.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!TestSettingViewerExtensions.LoadTestResultTable1(this, dataGridView, controller, xmlDoc, xmlRoot))
                return false;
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

        private void InitializeDataGridView()
        {
            foreach (string header in rowHeaders)
            {
                dataGridView.Rows.Add(header);
            }

            dataGridView.CellEndEdit += new DataGridViewCellEventHandler(onDataGridViewCellEndEdit);
        }

        /// <summary>
        /// Any non-empty value other than "Fail" is a pass (black, Tag 1); "Fail" gives red and Tag
        /// 0. An emptied cell keeps whatever color and Tag it had.
        /// </summary>
        void CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0)
                return;
            if (cell.Value == null || cell.Value.ToString() == "")
                return;
            bool pass = (cell.Value.ToString() != "Fail");
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        /// <summary>
        /// Reads CurrentCell from the sending grid instead of using e's indices, and returns early
        /// when no cell is current.
        /// </summary>
        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            if (dataGridView.CurrentCell == null)
                return;
            CalculateVerdict((dataGridView.CurrentCell));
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
        /// colHeader has a FillWeight of 4 against 1 for each of the nine lead columns, so it
        /// receives 4/13 of the fill width.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRA = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colLA = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colLL = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colV1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colV2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colV3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colV4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colV5 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colV6 = new System.Windows.Forms.DataGridViewComboBoxColumn();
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
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 4F;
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
            this.colRA.Items.AddRange(new object[] {
            "",
            "Pass",
            "Fail"});
            this.colRA.Name = "colRA";
            this.colRA.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colLA
            // 
            this.colLA.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLA.FillWeight = 1F;
            this.colLA.HeaderText = "L(LA)";
            this.colLA.Items.AddRange(new object[] {
            "",
            "Pass",
            "Fail"});
            this.colLA.Name = "colLA";
            this.colLA.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colLL
            // 
            this.colLL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLL.FillWeight = 1F;
            this.colLL.HeaderText = "F(LL)";
            this.colLL.Items.AddRange(new object[] {
            "",
            "Pass",
            "Fail"});
            this.colLL.Name = "colLL";
            this.colLL.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV1
            // 
            this.colV1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV1.FillWeight = 1F;
            this.colV1.HeaderText = "C1";
            this.colV1.Items.AddRange(new object[] {
            "",
            "Pass",
            "Fail"});
            this.colV1.Name = "colV1";
            this.colV1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colV1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV2
            // 
            this.colV2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV2.FillWeight = 1F;
            this.colV2.HeaderText = "C2";
            this.colV2.Items.AddRange(new object[] {
            "",
            "Pass",
            "Fail"});
            this.colV2.Name = "colV2";
            this.colV2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colV2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV3
            // 
            this.colV3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV3.FillWeight = 1F;
            this.colV3.HeaderText = "C3";
            this.colV3.Items.AddRange(new object[] {
            "",
            "Pass",
            "Fail"});
            this.colV3.Name = "colV3";
            this.colV3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colV3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV4
            // 
            this.colV4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV4.FillWeight = 1F;
            this.colV4.HeaderText = "C4";
            this.colV4.Items.AddRange(new object[] {
            "",
            "Pass",
            "Fail"});
            this.colV4.Name = "colV4";
            this.colV4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colV4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV5
            // 
            this.colV5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV5.FillWeight = 1F;
            this.colV5.HeaderText = "C5";
            this.colV5.Items.AddRange(new object[] {
            "",
            "Pass",
            "Fail"});
            this.colV5.Name = "colV5";
            this.colV5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colV5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colV6
            // 
            this.colV6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colV6.FillWeight = 1F;
            this.colV6.HeaderText = "C6";
            this.colV6.Items.AddRange(new object[] {
            "",
            "Pass",
            "Fail"});
            this.colV6.Name = "colV6";
            this.colV6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colV6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_YY_1079_4_2_8_12
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1079_4_2_8_12";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
