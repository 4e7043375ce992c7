/*
 * A WinForms panel holding a one-row grid: column 0 carries a read-only label, and each further
 * column stands for one gain where the user enters the measured signal amplitude. An entry passes
 * when it lies within 5% of its column's gain. CalculateVerdict sets the colour and stores a
 * Verdict in the cell Tag after each edit, and for every cell after loading. Columns are built in
 * code by InitDataGridView, and saving, loading, clearing and input checks go through the shared
 * table extension methods.
 */
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_YY_1139_4_2_4_1 : UserControl, ITestSettingViewer
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView;

        /// <summary>
        /// Gain for each data column: grid column i maps to gain[i - 1], so column 0 has no entry.
        /// </summary>
        int[] gain = new[] { 5, 10, 20 };

        public TestSettingViewer_YY_1139_4_2_4_1()
        {
            InitializeComponent();

            InitDataGridView();
        }

        public int Gain {
            get {
                // Reports 0 when no cell is current. Otherwise it returns the gain of the current
                // column, so column 3 gives 20.
                if (dataGridView.CurrentCell == null)
                    return 0;
                return gain[dataGridView.CurrentCell.ColumnIndex-1];
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
                return false;

            // Verdicts are not restored with the values, so they are recomputed for every loaded
            // cell.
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

        public void RecalculateLayout()
        {
            // Height fits the header plus every row plus 2 pixels. With the single 24-pixel row,
            // that is the header height plus 26.
            var height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }

            Height = height + 2;
        }

        private void InitDataGridView()
        {
            // Builds gain.Length + 1 columns: a label column with a blank header, then one column
            // per gain, headed like "5 mm/mV" and named like "col5 mm/mV".
            for(int i = 0; i <gain.Length + 1; i++)
            {
                string colText = "";
                if (i > 0)
                {
                    colText = string.Format("{0} mm/mV", gain[i - 1]);
                }
                dataGridView.Columns.Add("col" + colText, colText);
                dataGridView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                // The label column gets a fill weight of 1.2 against 0.8 for each data column, so
                // it is 1.5 times as wide.
                dataGridView.Columns[i].FillWeight = (i == 0) ? 1.2f : 0.8f;
                dataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            dataGridView.Columns[0].ReadOnly = true;

            // Only the label is given. The data cells start empty and are skipped by
            // CalculateVerdict until they are filled.
            dataGridView.Rows.Add("信号幅度(mV)");
            dataGridView.Columns[0].ReadOnly = true;
            dataGridView.Columns[0].Resizable = DataGridViewTriState.False;
        }

        private void CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
                return;

            // For the 10 mm/mV column, the band is 9.5 to 10.5, so 10.6 is red and Fail while 9.8
            // is black and Pass.
            var cellGain = gain[cell.ColumnIndex - 1];
            var value = double.Parse(cell.Value.ToString());
            bool pass = value <= (cellGain * 1.05) && (value >= cellGain * 0.95);
            cell.Style.ForeColor = pass ? System.Drawing.Color.Black : System.Drawing.Color.Red;
            cell.Tag = pass ? Verdict.Pass : Verdict.Fail;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Entries must pass the shared double check before they are committed, so the parse in
            // CalculateVerdict sees accepted text.
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e);
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps focus off the label column through the shared helper, which also receives this
            // control.
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // No current cell means no edit to judge.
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

        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 0);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(405, 268);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEndEdit);
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // TestSettingViewer_YY_1139_4_2_4_1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1139_4_2_4_1";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(418, 268);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
