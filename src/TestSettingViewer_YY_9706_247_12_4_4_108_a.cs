using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// 12.4.4.108 a): per channel, the baseline displacement and the slope after the pulse, each
    /// with its own upper limit.
    /// </summary>
    public partial class TestSettingViewer_YY_9706_247_12_4_4_108_a : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Inclusive limits of row 0 (mV) and row 1 (mV/s), as on the IEC 60601-2-47 screen.
        /// </summary>
        public const double DRIFT_PASS_MAX = 0.1;
        public const double SLOPE_PASS_MAX = 0.3;

        private readonly string[] colHeader = new string[] { "测试项目", "测量值" };
        private readonly string[] rowHeader = new string[] { "基线位移 (mV)", "斜率 (mV/s)" };

        private DataGridView[] dataGridViews;
        private bool UIEnable;

        public TestSettingViewer_YY_9706_247_12_4_4_108_a()
        {
            InitializeComponent();
            dataGridViews = ChannelTabs247.InitChannelGrids(this, tabControlLead, colHeader, channel => rowHeader, CalculateVerdict, () => UIEnable);
            EnableUI(true);
        }

        public int SelectedChannel
        {
            get { return tabControlLead.SelectedIndex; }
        }

        public double Amplitude
        {
            get { return (double)numAmp.Value; }
        }

        /// <summary>
        /// The signal is measured on the channel it is sent to.
        /// </summary>
        public string LeadDescription()
        {
            return ChannelTabs247.LeadTexts[SelectedChannel];
        }

        /// <summary>
        /// The criterion of the selected row; the controller puts "测量", the channel and "，"
        /// before it.
        /// </summary>
        public string PassText
        {
            get
            {
                DataGridViewCell cell = dataGridViews[SelectedChannel].CurrentCell;
                if (cell != null && cell.RowIndex == 1)
                {
                    return $"验证脉冲后的斜率不大于 {SLOPE_PASS_MAX} mV/s。";
                }
                return $"验证脉冲后的基线位移不大于 {DRIFT_PASS_MAX} mV。";
            }
        }

        public void EnableUI(bool enable)
        {
            UIEnable = enable;
            // The amplitude can be edited only under the premium licence, as on the 105 screen.
            numAmp.Enabled = enable && Licence.SupportAssistantYY9706_247_premium;
        }

        public void RecalculateLayout()
        {
            ChannelTabs247.RecalculateLayout(this, panelParameter, tabControlLead, dataGridViews[0]);
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            Dictionary<string, string> settings = new Dictionary<string, string> { { "amplitude", numAmp.Value.ToString() } };
            return this.SaveTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot, settings);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            ChannelTabs247.LoadAmplitude(xmlRoot, numAmp);
            if (!this.LoadTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot))
            {
                return false;
            }
            // Loaded values raise no CellEndEdit, so the verdicts are rebuilt here.
            ChannelTabs247.UpdateVerdicts(dataGridViews, CalculateVerdict);
            tabControlLead.Invalidate();
            return true;
        }

        public void ClearAll()
        {
            ChannelTabs247.ClearAll(dataGridViews, tabControlLead);
        }

        public void CheckLicense()
        {
            if (!Licence.SupportAssistantYY9706_247_premium)
            {
                numAmp.Value = 3;
            }
            EnableUI(true);
        }

        private void CalculateVerdict(DataGridViewCell cell)
        {
            double? value = ChannelTabs247.CellValue(cell);
            if (value != null)
            {
                ChannelTabs247.SetVerdict(cell, value <= (cell.RowIndex == 0 ? DRIFT_PASS_MAX : SLOPE_PASS_MAX));
            }
        }
    }
}
