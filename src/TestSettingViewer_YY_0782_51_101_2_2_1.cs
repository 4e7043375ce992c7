/*
 * A WinForms control that shows a two-row grid of numeric results, one column per lead, and keeps
 * a fixed table of amplitude and output-lead settings for each lead and row. The caller reads the
 * selected cell through SelectedGWLEAD and SelectedTest, and TestAmplitude and TestLead combine
 * those two to look up the settings. When an edit ends, the entered number is checked against a
 * range for its row, and the cell is colored and tagged with the outcome. Saving, loading and
 * clearing hand the grid to shared helpers in TestSettingViewerExtensions.
 */
using System;
using System.Xml;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace MivoZa
{
    public class TestSettingViewer_YY_0782_51_101_2_2_1 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Values match the grid's column indexes, so a column index cast to this enum names the
        /// lead; head is column 0, the read-only label column.
        /// </summary>
        public enum GWLEAD { head = 0, aVR = 1, aVL = 2, aVF = 3, V1 = 4, V2 = 5, V3 = 6 }

        private IContainer components;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn colAVR;
        private DataGridViewTextBoxColumn colAVL;
        private DataGridViewTextBoxColumn colAVF;
        private DataGridViewTextBoxColumn colV1;
        private DataGridViewTextBoxColumn colV2;
        private DataGridViewTextBoxColumn colV3;

        /// <summary>
        /// Per lead, maps a row index to an amplitude; InitialTestSetting fills only rows 0 and 1
        /// of the six lead columns, and the head entry stays empty.
        /// </summary>
        private readonly Dictionary<GWLEAD, Dictionary<int, int>> amplitudeSetting = new Dictionary<GWLEAD, Dictionary<int, int>>();
        private readonly Dictionary<GWLEAD, Dictionary<int, OutputLead>> leadSetting = new Dictionary<GWLEAD, Dictionary<int, OutputLead>>();
        public TestSettingViewer_YY_0782_51_101_2_2_1()
        {
            // The columns must exist before rows are added; the two rows become indexes 0 and 1,
            // which are the keys in the settings and the cases in CalculateVerdict.
            InitializeComponent();
            // initial test datagridview
            dataGridView.Rows.Add(new object[] { "测试 1" });
            dataGridView.Rows.Add(new object[] { "测试 2" });

            InitialTestSetting();
        }

        public void RecalculateLayout()
        {
            // Total is the header height plus every row's height plus 2; with two rows at the
            // template's 24 pixels, that is the header height plus 50.
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows) { height += row.Height; }
            this.Height = height + 2;
        }

        public void EnableUI(bool enable)
        {
            dataGridView.Enabled = enable;
        }

        /// <summary>
        /// With no current cell, these fall back to aVR and row 0.
        /// </summary>
        public GWLEAD SelectedGWLEAD { get { return dataGridView.CurrentCell != null ? (GWLEAD)dataGridView.CurrentCell.ColumnIndex : GWLEAD.aVR; } }
        public int SelectedTest { get { return dataGridView.CurrentCell != null ? dataGridView.CurrentCell.RowIndex : 0; } }
        /// <summary>
        /// Throws KeyNotFoundException when column 0 or a row other than 0 or 1 is selected, since
        /// only those keys are filled.
        /// </summary>
        public int TestAmplitude { get { return amplitudeSetting[SelectedGWLEAD][SelectedTest]; } }
        public OutputLead TestLead { get { return leadSetting[SelectedGWLEAD][SelectedTest]; } }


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
        /// Returns false for an empty cell without touching its color or Tag; otherwise
        /// double.Parse throws on text that is not a number.
        /// </summary>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.Value == null || cell.Value.ToString() == "") { return false; }
            double value = double.Parse(cell.Value.ToString());
            bool verdict =      false;
            switch (cell.RowIndex)
            {
                // Row 0 passes from 19 to 21 inclusive, so 20.5 passes; row 1 passes from -1 to 1,
                // so 1.5 fails and turns red; any other row always fails.
                case 0: verdict = 19 <= value && value <= 21; break;
                case 1: verdict = -1 <= value && value <= 1; break;
            }
            cell.Style.ForeColor = verdict ? Color.Black : Color.Red;
            // Tag holds 1 for pass and 0 for fail.
            cell.Tag = verdict ? 1 : 0;
            return verdict;
        }

        private void InitialTestSetting()
        {
            // Creates an empty inner dictionary for every enum value first, so the assignments
            // below never hit a missing outer key.
            foreach (GWLEAD gwlead in Enum.GetValues(typeof(GWLEAD)))
            {
                amplitudeSetting[gwlead] = new Dictionary<int, int>();
                leadSetting[gwlead] = new Dictionary<int, OutputLead>();
            }

            // amplitudeSetting[GWLEAD] = {(test_i, amplitude)}
            amplitudeSetting[GWLEAD.aVR][0] = 2; amplitudeSetting[GWLEAD.aVR][1] = 4;
            // Row 0 uses amplitude 2 for every lead; row 1 uses 4 for aVR, aVL and aVF and 6 for
            // V1 to V3.
            amplitudeSetting[GWLEAD.aVL][0] = 2; amplitudeSetting[GWLEAD.aVL][1] = 4;
            amplitudeSetting[GWLEAD.aVF][0] = 2; amplitudeSetting[GWLEAD.aVF][1] = 4;
            amplitudeSetting[GWLEAD.V1][0] = 2; amplitudeSetting[GWLEAD.V1][1] = 6;
            amplitudeSetting[GWLEAD.V2][0] = 2; amplitudeSetting[GWLEAD.V2][1] = 6;
            amplitudeSetting[GWLEAD.V3][0] = 2; amplitudeSetting[GWLEAD.V3][1] = 6;

            // leadSetting[GWLEAD] = {(test_i, OutputLead)}
            leadSetting[GWLEAD.aVR][0] = OutputLead.RA; leadSetting[GWLEAD.aVR][1] = OutputLead.LA;
            // Row 0 and row 1 give each lead column a different OutputLead.
            leadSetting[GWLEAD.aVL][0] = OutputLead.LA; leadSetting[GWLEAD.aVL][1] = OutputLead.LL;
            leadSetting[GWLEAD.aVF][0] = OutputLead.LL; leadSetting[GWLEAD.aVF][1] = OutputLead.RA;
            leadSetting[GWLEAD.V1][0] = OutputLead.V1; leadSetting[GWLEAD.V1][1] = OutputLead.LA;
            leadSetting[GWLEAD.V2][0] = OutputLead.V2; leadSetting[GWLEAD.V2][1] = OutputLead.RA;
            leadSetting[GWLEAD.V3][0] = OutputLead.V3; leadSetting[GWLEAD.V3][1] = OutputLead.LL;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The verdict is computed on the current cell, which after an edit is the edited cell;
            // with no current cell there is nothing to check.
            if (dataGridView.CurrentCell == null) { return; }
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

        /// <summary>
        /// Columns are added in the same order as GWLEAD, which SelectedGWLEAD relies on; no column
        /// can be sorted, so row indexes stay tied to their tests.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new DataGridView();
            this.colHeader = new DataGridViewTextBoxColumn();
            this.colAVR = new DataGridViewTextBoxColumn();
            this.colAVL = new DataGridViewTextBoxColumn();
            this.colAVF = new DataGridViewTextBoxColumn();
            this.colV1 = new DataGridViewTextBoxColumn();
            this.colV2 = new DataGridViewTextBoxColumn();
            this.colV3 = new DataGridViewTextBoxColumn();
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
                this.colAVL,
                this.colAVF,
                this.colV1,
                this.colV2,
                this.colV3});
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
            // colAVR
            // 
            this.colAVR.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAVR.FillWeight = 1F;
            this.colAVR.HeaderText = "导联aVR";
            this.colAVR.Name = "colAVR";
            this.colAVR.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colAVL
            // 
            this.colAVL.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAVL.FillWeight = 1F;
            this.colAVL.HeaderText = "导联aVL";
            this.colAVL.Name = "colAVL";
            this.colAVL.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colAVF
            // 
            this.colAVF.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colAVF.FillWeight = 1F;
            this.colAVF.HeaderText = "导联aVF";
            this.colAVF.Name = "colAVF";
            this.colAVF.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colV1
            // 
            this.colV1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colV1.FillWeight = 1F;
            this.colV1.HeaderText = "导联V1";
            this.colV1.Name = "colV1";
            this.colV1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colV2
            // 
            this.colV2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colV2.FillWeight = 1F;
            this.colV2.HeaderText = "导联V2";
            this.colV2.Name = "colV2";
            this.colV2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // colV3
            // 
            this.colV3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colV3.FillWeight = 1F;
            this.colV3.HeaderText = "导联V3";
            this.colV3.Name = "colV3";
            this.colV3.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // TestSettingViewer_YY_0782_51_101_2_2_1
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "TestSettingViewer_YY_0782_51_101_2_2_1";
            this.Padding = new Padding(3, 0, 10, 0);
            this.Size = new Size(834, 177);
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
