/*
 * A WinForms control with a one-row table: a read-only label column and two value columns, A and
 * B. After each edit it reads column 1 as a reference and judges column 2 against it, colouring
 * column 2 black or red. SelectedTest reports which column is current, and saving, loading and
 * clearing hand the grid to shared table helpers.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_0782_51_107_1_1_1_B : UserControl, ITestSettingViewer
    {
        private const double PASS_UPPER_BOUND = 0.1;
        private const double PASS_LOWER_BOUND = -0.3;

        private IContainer components = null;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn colAVR;
        private DataGridViewTextBoxColumn colAVL;

        public TestSettingViewer_YY_0782_51_107_1_1_1_B()
        {
            InitializeComponent();

            // The only row is row 0; CalculateVerdict reaches it through the edited cell's
            // RowIndex.
            dataGridView.Rows.Add(new object[] { "导联 I 峰值幅度" });
        }

        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height = height + row.Height;
            }
            this.Height = height + 2;
        }

        public void EnableUI(bool enable)
        {
            dataGridView.Enabled = enable;
        }

        /// <summary>
        /// "B" only when the current cell is in column 2; column 1, the label column and no current
        /// cell all give "A".
        /// </summary>
        public string SelectedTest
        {
            get
            {
                if (dataGridView.CurrentCell != null && dataGridView.CurrentCell.ColumnIndex == 2)
                    return "B";
                return "A";
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot);
        }

        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }

        public void CheckLicense()
        {
        }

        /// <summary>
        /// Both value cells of the edited cell's row are read, so editing column 1 also re-judges
        /// column 2. If either cell is null or empty, the method returns false and earlier colours
        /// and tags stay as they are.
        /// </summary>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            DataGridViewCell cell1 = dataGridView.Rows[cell.RowIndex].Cells[1];
            DataGridViewCell cell2 = dataGridView.Rows[cell.RowIndex].Cells[2];
            if (cell1.Value == null || cell1.Value.ToString() == "")
                return false;
            if (cell2.Value == null || cell2.Value.ToString() == "")
                return false;

            double ref_val = double.Parse(cell1.Value.ToString());
            double val = double.Parse(cell2.Value.ToString());
            // Passes when val lies from 70% to 110% of the reference: for a reference of 1.0, 0.75
            // passes and 0.65 fails. A negative reference puts the lower bound above the upper, so
            // no value passes.
            bool success = (ref_val * 0.7 <= val) && (val <= ref_val * 1.1);
            // Column 1 is always marked black with Tag 1 once both cells hold values.
            cell1.Style.ForeColor = Color.Black;
            cell1.Tag = 1;
            cell2.Style.ForeColor = success ? Color.Black : Color.Red;
            cell2.Tag = success ? 1 : 0;

            return success;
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
        /// Runs when an edit ends; CellValidating runs first when the edit is committed.
        /// </summary>
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
                return;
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

        #region Component Designer generated code

        /// <summary>
        /// Column 0 is read-only at column level, and EditOnKeystroke starts editing as soon as a
        /// key is typed in columns 1 or 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new DataGridView();
            this.colHeader = new DataGridViewTextBoxColumn();
            this.colAVR = new DataGridViewTextBoxColumn();
            this.colAVL = new DataGridViewTextBoxColumn();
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
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.colHeader,
            this.colAVR,
            this.colAVL});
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
            this.colHeader.FillWeight = 0.5F;
            this.colHeader.HeaderText = "";
            this.colHeader.MinimumWidth = 8;
            this.colHeader.Name = "colHeader";
            this.colHeader.ReadOnly = true;
            this.colHeader.Resizable = DataGridViewTriState.False;
            this.colHeader.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colAVR
            // 
            this.colAVR.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAVR.FillWeight = 1F;
            this.colAVR.HeaderText = "正弦波 1 mV,10 Hz (A)";
            this.colAVR.Name = "colAVR";
            this.colAVR.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colAVL
            // 
            this.colAVL.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAVL.FillWeight = 1F;
            this.colAVL.HeaderText = "正弦波 1 mV, 40 Hz ~ 100 Hz (B)";
            this.colAVL.Name = "colAVL";
            this.colAVL.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_YY_0782_51_107_1_1_1_B
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_0782_51_107_1_1_1_B";
            this.Padding = new Padding(3, 0, 10, 0);
            this.Size = new Size(834, 177);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
