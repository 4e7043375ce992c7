/*
 * Shows a one-row table where the operator enters, for each lead column, the heart rate at which
 * the device raised its alarm. A reading passes when it lies between Pass_Min and Pass_Max
 * inclusive, which default to 54 and 66. The numInitialBPM input sets the starting output rate,
 * read through InitialBPM and InitialFrequency. That input is saved and restored with the table;
 * the two thresholds are not.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// YY 1079.4-2016
    /// YY/T 1079.4_2_7.3_最低报警限60bpm
    /// </summary>
    public partial class TestSettingViewer_YY_1079_4_2_7_3_LowerBound60 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Indexed by the selected column; column 0 is the header column, so it maps to an empty
        /// lead.
        /// </summary>
        private readonly String[] outputLeads = { "", "RA", "LA", "LL" };

        /// <summary>
        /// 行标题
        /// </summary>
        private readonly String[] rowHeaders = { "报警心率" };

        /// <summary>
        /// 判定阈值（上限）
        /// </summary>
        protected int pass_Max = 66;

        /// <summary>
        /// 判定阈值（下限）
        /// </summary>
        protected int pass_Min = 54;

        public TestSettingViewer_YY_1079_4_2_7_3_LowerBound60()
        {
            InitializeComponent();
            InitializeDataGridView();
        }

        /// <summary>
        /// Setting the threshold does not judge existing cells again; CalculateVerdictAll runs only
        /// after a load.
        /// </summary>
        public int Pass_Max
        {
            get { return pass_Max; }
            set { pass_Max = value; }
        }

        public int Pass_Min
        {
            get { return pass_Min; }
            set { pass_Min = value; }
        }

        public String OutputLead
        {
            get { return dataGridView.CurrentCell == null ? "" : outputLeads[dataGridView.CurrentCell.ColumnIndex]; }
        }

        public decimal InitialBPM
        {
            // Returns the configured rate; the field itself never goes below 3.
            get { return numInitialBPM.Value; }
        }

        public double InitialFrequency
        {
            // The default of 70 BPM gives about 1.167 Hz.
            get { return (double)InitialBPM / 60.0; }
        }

        public void RecalculateLayout()
        {
            int contentHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                contentHeight += row.Height;
            }

            Height = contentHeight + 2 + panelSignal.Height;
        }

        /// <summary>
        /// The initial rate is locked while a test runs and unlocked by PostRun; verdicts do not
        /// depend on it.
        /// </summary>
        public void PreRun()
        {
            numInitialBPM.Enabled = false;
        }

        public void PostRun()
        {
            numInitialBPM.Enabled = true;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            var settings = new Dictionary<String, String>
            {
                { "numInitialBPM", numInitialBPM.Value.ToString() }
            };
            return TestSettingViewerExtensions.SaveTestResultTable1(this, dataGridView, controller, xmlDoc, xmlRoot, settings);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // The setting is restored before the table; a missing key keeps the current value.
            String numInitialBPMStr = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "numInitialBPM");
            if (numInitialBPMStr != null)
            {
                numInitialBPM.Value = decimal.Parse(numInitialBPMStr);
            }

            if (!TestSettingViewerExtensions.LoadTestResultTable1(this, dataGridView, controller, xmlDoc, xmlRoot))
            {
                return false;
            }

            // Judges every loaded reading against the current Pass_Min and Pass_Max.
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

        ////////////////////////////////////////////////////////////////////////

        private void InitializeDataGridView()
        {
            foreach (String rowHeader in rowHeaders)
            {
                dataGridView.Rows.Add(rowHeader);
            }
            dataGridView.CellEndEdit += onDataGridViewCellEndEdit;
            dataGridView.CellValidating += onDataGridViewCellValidating;
        }

        /// <summary>
        /// 判定：实测报警心率应在 Pass_Min ~ Pass_Max 内。
        /// </summary>
        private void CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
                return;

            double value = double.Parse(cell.Value.ToString());
            // Both ends pass; with the defaults, 54 and 66 pass but 53.9 and 66.1 fail.
            bool pass = Pass_Min <= value && value <= Pass_Max;

            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            // Tag holds 1 for pass and 0 for fail.
            cell.Tag = pass ? 1 : 0;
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

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var dataGridView = sender as DataGridView;
            if (dataGridView.CurrentCell == null)
                return;
            // After an edit ends, CurrentCell is the cell that was just edited, so only that cell
            // is judged again.
            CalculateVerdict(dataGridView.CurrentCell);
        }
    }
}
