using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// 12.4.4.104: per channel, the reading at each gain, judged against the test amplitude
    /// ± PASS_RANGE.
    /// </summary>
    public partial class TestSettingViewer_YY_9706_247_12_4_4_104 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// ±10 %: at the 2 mV default a reading passes from 1.8 to 2.2, the band of the IEC
        /// 60601-2-47 screen.
        /// </summary>
        public const double PASS_RANGE = 0.10;

        private readonly string[] colHeader = new string[] { "灵敏度", "测量值 (mV)" };
        private readonly string[] rowHeader = new string[] { "5 mm/mV", "10 mm/mV", "20 mm/mV" };

        private DataGridView[] dataGridViews;
        private bool UIEnable;

        public TestSettingViewer_YY_9706_247_12_4_4_104()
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
        /// Both limits are rounded to two decimals, so the procedure text shows 1.8 rather than
        /// 1.8000000000000003.
        /// </summary>
        public double PassMin
        {
            get { return Math.Round(Amplitude * (1 - PASS_RANGE), 2); }
        }

        public double PassMax
        {
            get { return Math.Round(Amplitude * (1 + PASS_RANGE), 2); }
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
                numAmp.Value = 2;
            }
            EnableUI(true);
        }

        private void CalculateVerdict(DataGridViewCell cell)
        {
            double? value = ChannelTabs247.CellValue(cell);
            if (value != null)
            {
                ChannelTabs247.SetVerdict(cell, PassMin <= value && value <= PassMax);
            }
        }

        private void onAmpValueChanged(object sender, EventArgs e)
        {
            // The limits follow the amplitude, so every reading is judged again.
            ChannelTabs247.UpdateVerdicts(dataGridViews, CalculateVerdict);
            tabControlLead.Invalidate();
        }
    }
}
