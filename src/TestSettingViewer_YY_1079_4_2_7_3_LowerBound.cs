/*
 * Edits one test's lower-bound setting and one row of per-lead Pass/Fail results, and saves or
 * restores both through the shared table helpers. The bound comes from numBPM, which PreRun locks
 * and PostRun unlocks. The bound is exposed both as entered and divided by 60. Each finished edit
 * in a lead column re-marks that cell's color and verdict Tag, and a load re-marks every cell.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.Drawing;

namespace MivoZa
{
    public class TestSettingViewer_YY_1079_4_2_7_3_LowerBound : UserControl, ITestSettingViewer
    {
        protected NumericUpDown numBPM;
        protected Label labelBPMBound;

        /// <summary>
        /// Indexed by grid column: column 0 is the read-only label column and maps to an empty
        /// lead, and columns 1 to 3 map to the three lead columns in grid order.
        /// </summary>
        private readonly string[] outputLeads = new[] { "", "RA", "LA", "LL" };
        /// <summary>
        /// One grid row is created per entry, so this grid has a single result row.
        /// </summary>
        private readonly string[] rowHeaders = new[] { "是否报警" };

        private IContainer components;
        private DataGridView dataGridView;
        private Panel panelSignal;
        private Label labelbpm;

        public TestSettingViewer_YY_1079_4_2_7_3_LowerBound()
        {
            InitializeComponent();
            InitializeDataGridView();
        }

        public string OutputLead
        {
            get
            {
                // With no current cell there is no lead to report, so an empty string is returned.
                if (dataGridView.CurrentCell == null) return "";
                return outputLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        public decimal BPMBound
        {
            get
            {
                // Returns the entered limit; the field itself never goes below 3.
                return numBPM.Value;
            }
        }

        public double FrequencyLowerBound
        {
            get
            {
                // Dividing by 60 turns a per-minute count into a per-second one; the default of 30
                // gives 0.5.
                return (double)BPMBound / 60;
            }
        }

        public void RecalculateLayout()
        {
            // Sizes the control to show every row without scrolling, plus the panel above the
            // grid; a 25-pixel header and one 24-pixel row give 25 + 24 + 2 + 34 = 85 while the
            // panel keeps its 34-pixel height.
            int totalHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                totalHeight += row.Height;
            }
            this.Height = totalHeight + 2 + panelSignal.Height;
        }

        public void PreRun()
        {
            // The bound cannot be changed while a run is in progress; PostRun is the matching call
            // that unlocks it.
            numBPM.Enabled = false;
        }

        public void PostRun()
        {
            numBPM.Enabled = true;
        }

        // ITestSettingViewer

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The bound is stored under the key "numBPM", the same key LoadTestResult reads back.
            var settings = new Dictionary<string, string>
            {
                { "numBPM", numBPM.Value.ToString() },
            };
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, settings);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The setting is restored before the table; when it is absent the control keeps its
            // current value.
            var bpmValue = xmlRoot.LoadTestResultSetting("numBPM");
            if (bpmValue != null)
            {
                numBPM.Value = decimal.Parse(bpmValue);
            }
            // On failure this returns before re-marking cells, though the bound may already have
            // been updated.
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
            {
                return false;
            }
            CalculateVerdictAll();
            return true;
        }

        public void ClearAll()
        {
            dataGridView.ClearTestResultTable1();
        }

        public void CheckLicense() { }

        // private member functions
        private void InitializeDataGridView()
        {
            foreach (var header in rowHeaders)
            {
                dataGridView.Rows.Add(new object[] { header });
            }

            dataGridView.CellEndEdit += onDataGridViewCellEndEdit;
        }

        private void CalculateVerdict(DataGridViewCell cell)
        {
            // Label cells and blank cells are left as they are, keeping whatever color and Tag
            // they already had.
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
            {
                return;
            }
            // Only the exact text "Pass" passes; "Fail" or any other non-empty text turns the cell
            // red and marks it FAIL.
            bool pass = cell.Value.ToString() == "Pass";
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? TestResultVerdict.PASS : TestResultVerdict.FAIL;
        }

        private void CalculateVerdictAll()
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
            sender.DisableColumn0Selection(e, this);
        }

        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var table = sender as DataGridView;
            // The edited cell is taken from CurrentCell rather than the event indexes; with no
            // current cell nothing is re-marked.
            if (table.CurrentCell == null) return;

            CalculateVerdict(table.CurrentCell);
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.colHeader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.col2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.col3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panelSignal = new System.Windows.Forms.Panel();
            this.labelbpm = new System.Windows.Forms.Label();
            this.numBPM = new System.Windows.Forms.NumericUpDown();
            this.labelBPMBound = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panelSignal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBPM)).BeginInit();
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
            this.col1,
            this.col2,
            this.col3});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dataGridView.Location = new System.Drawing.Point(3, 34);
            this.dataGridView.Margin = new System.Windows.Forms.Padding(3, 3, 10, 3);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.RowHeadersWidth = 62;
            this.dataGridView.RowTemplate.Height = 24;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView.Size = new System.Drawing.Size(821, 143);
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
            this.col1.HeaderText = "R(RA)";
            this.col1.Items.AddRange(new object[] {
            "",
            "Pass",
            "Fail"});
            this.col1.Name = "col1";
            this.col1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // col2
            // 
            this.col2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col2.FillWeight = 1F;
            this.col2.HeaderText = "L(LA)";
            this.col2.Items.AddRange(new object[] {
            "",
            "Pass",
            "Fail"});
            this.col2.Name = "col2";
            this.col2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // col3
            // 
            this.col3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col3.FillWeight = 1F;
            this.col3.HeaderText = "F(LL)";
            this.col3.Items.AddRange(new object[] {
            "",
            "Pass",
            "Fail"});
            this.col3.Name = "col3";
            this.col3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.col3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // panelSignal
            // 
            this.panelSignal.Controls.Add(this.labelbpm);
            this.panelSignal.Controls.Add(this.numBPM);
            this.panelSignal.Controls.Add(this.labelBPMBound);
            this.panelSignal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSignal.Location = new System.Drawing.Point(3, 0);
            this.panelSignal.Name = "panelSignal";
            this.panelSignal.Size = new System.Drawing.Size(821, 34);
            this.panelSignal.TabIndex = 8;
            // 
            // labelbpm
            // 
            this.labelbpm.AutoSize = true;
            this.labelbpm.Location = new System.Drawing.Point(271, 8);
            this.labelbpm.Name = "labelbpm";
            this.labelbpm.Size = new System.Drawing.Size(32, 15);
            this.labelbpm.TabIndex = 9;
            this.labelbpm.Text = "bpm";
            // 
            // numBPM
            // 
            this.numBPM.Location = new System.Drawing.Point(211, 6);
            this.numBPM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numBPM.Minimum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numBPM.Name = "numBPM";
            this.numBPM.Size = new System.Drawing.Size(54, 23);
            this.numBPM.TabIndex = 8;
            this.numBPM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numBPM.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // labelBPMBound
            // 
            this.labelBPMBound.AutoSize = true;
            this.labelBPMBound.Location = new System.Drawing.Point(3, 8);
            this.labelBPMBound.Name = "labelBPMBound";
            this.labelBPMBound.Size = new System.Drawing.Size(202, 15);
            this.labelBPMBound.TabIndex = 7;
            this.labelBPMBound.Text = "输入待测设备声称的最小报警限：";
            // 
            // TestSettingViewer_YY_1079_4_2_7_3_LowerBound
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.panelSignal);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_1079_4_2_7_3_LowerBound";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 10, 0);
            this.Size = new System.Drawing.Size(834, 177);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panelSignal.ResumeLayout(false);
            this.panelSignal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBPM)).EndInit();
            this.ResumeLayout(false);

        }

        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewComboBoxColumn col1;
        private DataGridViewComboBoxColumn col2;
        private DataGridViewComboBoxColumn col3;
        #endregion
    }
}
