/*
 * A WinForms panel that lists four fixed calibration rows in a grid and lets the user type a
 * measured amplitude beside each one. After every edit, and for every cell after saved results are
 * loaded, CalculateVerdict checks the entry against a band from 90% to 110% of that row's
 * reference amplitude. It colours the cell black or red and stores a Verdict in the cell's Tag.
 * Selected, PassMax and PassMin describe whichever row holds the current cell, and PreRun and
 * PostRun lock and unlock the grid around a run.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public class TestSettingViewer_GB_9706_225_201_12_4_102_3_2 : UserControl, ITestSettingViewer
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colCal;
        private DataGridViewTextBoxColumn colAmplitude;

        /// <summary>
        /// Row labels. Each index here matches the index into the amplitude table in GetAmplitude,
        /// so the two arrays must keep the same order and length.
        /// </summary>
        string[] cals = new[] { "CAL10000", "CAL20000", "CAL30000", "CAL50000" };

        public TestSettingViewer_GB_9706_225_201_12_4_102_3_2()
        {
            InitializeComponent();

            foreach (var cal in cals)
            {
                dataGridView.Rows.Add(cal);
            }

            // Runs the verdict check on the cell the user has just finished editing.
            dataGridView.CellEndEdit += onDataCellEndEdit;
        }

        public void RecalculateLayout()
        {
            // Sizes the control to fit the grid exactly: the header height plus every row, plus 2
            // pixels. With the 24-pixel row template, the four rows add 96 to the header height.
            var height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }

            Height = height + 2;
        }

        public string Selected => cals[dataGridView.CurrentCell.RowIndex];

        /// <summary>
        /// Same ±10% band as GetPassMax and GetPassMin, taken for the current cell's row. For row 2
        /// (amplitude 6.0), this gives 6.6, and PassMin gives 5.4.
        /// </summary>
        public double PassMax => GetAmplitude(dataGridView.CurrentCell.RowIndex) * 1.10;

        public double PassMin => GetAmplitude(dataGridView.CurrentCell.RowIndex) * 0.90;

        public void PreRun()
        {
            dataGridView.Enabled = false;
        }

        public void PostRun()
        {
            dataGridView.Enabled = true;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Verdicts are not restored with the values, so they are recomputed for every loaded
            // cell. CalculateVerdict skips column 0 and empty cells.
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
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
            // An empty string is what CalculateVerdict treats as no entry, so cleared cells are
            // skipped by later verdict passes.
            for (int i = 0; i < cals.Length; i++)
                dataGridView.Rows[i].Cells[1].Value = "";
        }

        public void CheckLicense()
        {
        }

        private double GetAmplitude(int rowIndex)
        {
            // Reference amplitude per row, in the same order as cals.
            var amplitudes = new double[] { 2.0, 4.0, 6.0, 10.0 };
            return amplitudes[rowIndex];
        }

        private double GetPassMax(int rowIndex)
        {
            return GetAmplitude(rowIndex) * 1.10;
        }

        private double GetPassMin(int rowIndex)
        {
            return GetAmplitude(rowIndex) * 0.90;
        }

        private bool CalculateVerdict(DataGridViewCell cell)
        {
            // Column 0 holds the read-only labels and empty cells have no measurement, so neither
            // gets a verdict and false is returned.
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
                return false;


            if (cell.Value.ToString() == "") return false;

            var min = GetPassMin(cell.RowIndex);
            var max = GetPassMax(cell.RowIndex);
            // Parses with the current culture. For row 1 (amplitude 4.0), the band is about 3.6 to
            // 4.4, so 4.5 turns red and is tagged Fail while 4.0 passes.
            var value = double.Parse(cell.Value.ToString());
            bool pass = min <= value && value <= max;

            cell.Style.ForeColor = pass ? System.Drawing.Color.Black : System.Drawing.Color.Red;
            cell.Tag = pass ? Verdict.Pass : Verdict.Fail;

            return pass;
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // When the user lands on a label cell, focus moves to the amplitude cell of the same
            // row. The move is posted with BeginInvoke so it runs after the event returns, because
            // setting CurrentCell from inside CellEnter is a reentrant change the grid refuses.
            if (e.ColumnIndex == 0)
            {
                if (e.RowIndex < dataGridView.Rows.Count)
                {
                    BeginInvoke(new Action(() =>
                    {
                        dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                    }));
                }
            }
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Rejects entries that are not non-negative numbers before they are committed, so the
            // later parse sees accepted text.
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e);
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // CellEndEdit can arrive when no cell is current, and then there is nothing to judge.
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
            this.colCal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAmplitude = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.colCal,
            this.colAmplitude});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 0);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(501, 216);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.onDataGridViewCellEnter);
            this.dataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.onDataGridViewCellValidating);
            // 
            // colCal
            // 
            this.colCal.FillWeight = 160F;
            this.colCal.HeaderText = "心电图数据";
            this.colCal.Name = "colCal";
            this.colCal.ReadOnly = true;
            this.colCal.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colCal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCal.Width = 78;
            // 
            // colAmplitude
            // 
            this.colAmplitude.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAmplitude.HeaderText = "QRS 振幅(mV)";
            this.colAmplitude.Name = "colAmplitude";
            this.colAmplitude.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_GB_9706_225_201_12_4_102_3_2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_GB_9706_225_201_12_4_102_3_2";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(514, 216);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
