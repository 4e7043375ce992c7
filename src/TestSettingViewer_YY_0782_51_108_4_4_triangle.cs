/*
 * Collects one row of measured numbers, one for each speed column, and marks each value against a
 * fixed target within a ±5% band. Edits go through the shared double validator. When editing ends,
 * CalculateVerdict recolours the cell and sets its Tag to 1 or 0. Loading passes CalculateVerdict
 * to the shared loader as a per-cell callback, while saving and clearing call the shared table
 * helpers directly. EnableUI switches the grid on or off.
 */
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;

namespace MivoZa
{
    public class TestSettingViewer_YY_0782_51_108_4_4_triangle : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// This is the relative tolerance used on both sides of each target in CalculateVerdict.
        /// </summary>
        const double PASS_RANGE = 0.05;     // 5%

        private IContainer components;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn colSpeed25;
        private DataGridViewTextBoxColumn colSpeed50;

        /// <summary>
        /// There is one row, which matches the single row of the target table in CalculateVerdict.
        /// </summary>
        public TestSettingViewer_YY_0782_51_108_4_4_triangle()
        {
            InitializeComponent();
            dataGridView.Rows.Add(new object[] { "8 个连续的脉冲" });
        }

        public void RecalculateLayout()
        {
            int nHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                nHeight = nHeight + row.Height;
            }

            this.Height = nHeight + 2;  // 2 for boarder
        }

        public void EnableUI(bool enable)
        {
            dataGridView.Enabled = enable;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Loaded values are recoloured and tagged by the same rule as edited ones.
            return this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, cell => CalculateVerdict(cell));
        }

        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }

        public void CheckLicense()
        {

        }


        /// <summary>
        /// Parses the cell text as a double and finds the target by row and column. The value
        /// passes when it lies between target×0.95 and target×1.05. A passing cell is drawn black
        /// with Tag 1, and a failing one is drawn red with Tag 0. For example, under 25 mm/s the
        /// target is 100, so the band is 95 to 105: 103 passes and 94 fails.
        /// </summary>
        bool CalculateVerdict(DataGridViewCell cell)
        {
            // Empty cells return false with their colour reset and their Tag cleared.
            if ((cell.Value == null) || (cell.Value.ToString() == ""))
            {
                cell.Style.ForeColor = Color.Black;
                cell.Tag = null;
                return false;
            }

            double value = double.Parse(cell.Value.ToString());
            // Index 0 is the read-only label column. The 25 mm/s column targets 100 and the 50
            // mm/s column targets 200.
            int[,] fItems = { { 0, 100, 200 } };
            int nValue = fItems[cell.RowIndex, cell.ColumnIndex];
            bool passit = (nValue * (1 - PASS_RANGE) <= value) && (value <= nValue * (1 + PASS_RANGE));
            cell.Style.ForeColor = passit ? Color.Black : Color.Red;
            cell.Tag = passit ? 1 : 0;
            return passit;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        /// <summary>
        /// Runs the verdict on the current cell after an edit, so its colour and Tag match the new
        /// value.
        /// </summary>
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            CalculateVerdict(dataGridView.CurrentCell);
        }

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
            this.dataGridView = new DataGridView();
            this.colHeader = new DataGridViewTextBoxColumn();
            this.colSpeed25 = new DataGridViewTextBoxColumn();
            this.colSpeed50 = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] { this.colHeader, this.colSpeed25, this.colSpeed50 });
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.EditMode = DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new Point(3, 0);
            this.dataGridView.Margin = new Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new Size(821, 177);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.onDataCellEndEdit);
            this.dataGridView.CellEnter += new DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // colHeader
            // 
            this.colHeader.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colHeader.FillWeight = 1F;
            this.colHeader.HeaderText = "";
            this.colHeader.MinimumWidth = 8;
            this.colHeader.Name = "colHeader";
            this.colHeader.ReadOnly = true;
            this.colHeader.Resizable = DataGridViewTriState.False;
            this.colHeader.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colSpeed25
            // 
            this.colSpeed25.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colSpeed25.FillWeight = 1F;
            this.colSpeed25.HeaderText = "25 mm/s";
            this.colSpeed25.Name = "colSpeed25";
            this.colSpeed25.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colSpeed50
            // 
            this.colSpeed50.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colSpeed50.FillWeight = 1F;
            this.colSpeed50.HeaderText = "50 mm/s";
            this.colSpeed50.Name = "colSpeed50";
            // 
            // TestSettingViewer_YY_0782_51_108_4_4_triangle
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_0782_51_108_4_4_triangle";
            this.Padding = new Padding(3, 0, 10, 0);
            this.Size = new Size(834, 177);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
