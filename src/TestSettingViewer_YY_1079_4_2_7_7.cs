/*
 * Shows a one-row grid for the alarm-silence re-trigger test, with a label column and one column
 * per lead. Above the grid, a panel holds the stated re-trigger time in seconds. An entered
 * measurement passes when it lies within that time plus or minus the larger of 20% or 5 seconds,
 * and it is coloured black or red with Tag 1 or 0. Changing the stated time re-judges every cell,
 * and PreRun and PostRun lock and unlock that setting around a run. The setting is saved with the
 * table and restored before it, so loaded values are judged against the saved time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// <para>■YY 1079-2008 4.2.7 性能测试？</para>
    /// <para>■YY 1079-2008 4.2.7.7   仪器报警静音性能</para>
    /// </summary>
    public partial class TestSettingViewer_YY_1079_4_2_7_7 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// 允许误差
        /// </summary>
        private const double PASS_RATE = 0.2;

        /// <summary>
        /// PASS 时间范围下限（秒）
        /// </summary>
        private const double PASS_CONST = 5;

        /// <summary>
        /// DataGridView上的导联
        /// </summary>
        private readonly string[] outputLeads = new string[] { "", "RA", "LA", "LL" };

        /// <summary>
        /// 行标题Header
        /// </summary>
        private readonly string[] rowHeaders = new string[] { "量测重新引发报警的时间：" };

        public TestSettingViewer_YY_1079_4_2_7_7()
        {
            InitializeComponent();
            InitializeDataGridView();
        }

        /// <summary>
        /// DataGridView上的当前信号源选择
        /// </summary>
        public string OutputLead
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                    return "";
                // Column 0 is the label column and maps to the empty string. Columns 1 to 3 give
                // RA, LA and LL.
                return outputLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        /// <summary>
        /// 报警重新引发 允许的时间下限
        /// </summary>
        public double PASS_MIN
        {
            get
            {
                double PASS_VALUE = (double)numAlertTime.Value;
                // The tolerance is 20% of the stated time but never less than 5 s. 120 s gives 24
                // s, so the bounds are 96 to 144. 20 s would give 4 s, so 5 s is used and the
                // bounds are 15 to 25. The minimum of 5 gives 0 to 10.
                double passRange = Math.Max(PASS_VALUE * PASS_RATE, PASS_CONST);
                return PASS_VALUE - passRange;
            }
        }

        /// <summary>
        /// 报警重新引发 允许的时间上限
        /// </summary>
        public double PASS_MAX
        {
            get
            {
                // Uses the same tolerance as PASS_MIN, added to the stated time instead of
                // subtracted.
                double PASS_VALUE = (double)numAlertTime.Value;
                double passRange = Math.Max(PASS_VALUE * PASS_RATE, PASS_CONST);
                return PASS_VALUE + passRange;
            }
        }

        #region Viewer Operations

        public void RecalculateLayout()
        {
            int dataGridViewHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
                dataGridViewHeight += row.Height;
            // Adds the height of the top panel, because the grid is docked below it.
            this.Height = dataGridViewHeight + 2 + panelSignal.Height;
        }

        public void PreRun()
        {
            // Keeps the stated time fixed while a run is under way. PostRun enables it again.
            numAlertTime.Enabled = false;
        }

        public void PostRun()
        {
            numAlertTime.Enabled = true;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            Dictionary<string, string> settings = new Dictionary<string, string>();
            // Stored under the key "numAlertTime", which LoadTestResult reads back with the same
            // key.
            settings.Add("numAlertTime", numAlertTime.Value.ToString());
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, settings);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Restores the time before the table, so CalculateVerdictAll uses the saved bounds. If
            // the setting is missing, the current value stays. Setting Value raises ValueChanged,
            // which first re-judges the table contents already shown.
            string numAlertTimeValue = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "numAlertTime");
            if (numAlertTimeValue != null)
                numAlertTime.Value = decimal.Parse(numAlertTimeValue);

            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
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
        #endregion

        #region DataGridView Operations
        private void InitializeDataGridView()
        {
            foreach (string rowHeader in rowHeaders)
                dataGridView.Rows.Add(rowHeader);

            dataGridView.CellEndEdit += new DataGridViewCellEventHandler(onDataGridViewCellEndEdit);
            dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(onDataGridViewCellValidating);
        }

        private void CalculateVerdict(DataGridViewCell cell)
        {
            // An empty cell is left as it is, so it keeps any earlier colour and Tag.
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
                return;
            double value = double.Parse(cell.Value.ToString());
            // Both bounds are inclusive, and PASS_MIN and PASS_MAX read numAlertTime each time
            // they are used.
            bool pass = ((PASS_MIN <= value) && (value <= PASS_MAX));
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;
        }

        /// <summary>
        /// CalculateVerdict skips column 0 and empty cells, so every cell can be passed in.
        /// </summary>
        private void CalculateVerdictAll()
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
                foreach (DataGridViewCell cell in row.Cells)
                    CalculateVerdict(cell);
        }
        #endregion

        #region DataGridView Event Handlers & Helpers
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
            DataGridView dataGridView = sender as DataGridView;
            if (dataGridView.CurrentCell == null)
                return;
            // Only the edited cell needs re-judging, because the bounds come from numAlertTime and
            // not from other cells.
            CalculateVerdict(dataGridView.CurrentCell);
        }

        private void onAlertTimeValueChanged(object sender, EventArgs e)
        {
            // A new stated time moves both bounds, so every filled cell is re-judged.
            CalculateVerdictAll();
        }
        #endregion
    }
}
