/*
 * Shows a one-row pass/fail grid. Column 0 holds a read-only label taken from rowHeaders, and the
 * second column is a combo box offering an empty entry, Pass or Fail. Saving, loading and clearing
 * are passed to TestSettingViewerExtensions along with the grid. After a successful load, and
 * after each edit, CalculateVerdict recolors cells and stores 1 or 0 in their Tag.
 * RecalculateLayout fits the control's height to the grid.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_1079_4_2_8_11 : UserControl, ITestSettingViewer
    {
        private System.ComponentModel.IContainer components;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewComboBoxColumn col1;

        /// <summary>
        /// Each entry becomes one grid row, in this order, with the text placed in column 0.
        /// </summary>
        private readonly string[] rowHeaders =
        {
            "去除过载 3s 后，信号清晰可见",
        };

        /// <summary>
        /// InitializeComponent must run first because it creates dataGridView and its columns,
        /// which InitializeDataGridView then fills with rows.
        /// </summary>
        public TestSettingViewer_YY_1079_4_2_8_11()
        {
            InitializeComponent();
            InitializeDataGridView();
        }

        /// <summary>
        /// Height is the column header height plus every row's height plus 2. With a header of 25
        /// and the single row at the template height of 24, the result is 51.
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
        /// If the helper returns false, that result is passed back and no cell is recolored. On
        /// success, every cell is re-evaluated so colors and Tags match the loaded values.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!TestSettingViewerExtensions.LoadTestResultTable1(this, dataGridView, controller, xmlDoc, xmlRoot))
                return false;
            CalculateVerdictAll();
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
        /// Column 0 is skipped, and so are cells whose value is null or empty; those keep any
        /// earlier color and Tag. Any other text except "Fail", including "Pass", counts as a pass:
        /// black text and a Tag of 1.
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
        
        void CalculateVerdictAll()
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    CalculateVerdict(cell);
                }
            }
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        /// <summary>
        /// The grid's current cell is evaluated rather than the indices in e. The local variable
        /// hides the field, and a null current cell ends the handler.
        /// </summary>
        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = sender as DataGridView;
            if (dataGridView.CurrentCell == null)
                return;
            CalculateVerdict((dataGridView.CurrentCell));
        }

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base
        /// control release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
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
            this.col1});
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
            // col1
            // 
            this.col1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col1.FillWeight = 1F;
            this.col1.HeaderText = "基线重设测试";
            this.col1.Items.AddRange(new object[] {
            "",
            "Pass",
            "Fail"});
            this.col1.Name = "col1";
            this.col1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // TestSettingViewer_YY_1079_4_2_8_11
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1079_4_2_8_11";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
