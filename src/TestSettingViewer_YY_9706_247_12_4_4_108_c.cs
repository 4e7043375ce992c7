using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// 12.4.4.108 c): per channel, the reading of the 40 ms pulse, judged against the 200 ms
    /// reading (Vref) of its channel.
    /// </summary>
    public partial class TestSettingViewer_YY_9706_247_12_4_4_108_c : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Allowed ratio of a reading to Vref, both ends inclusive, as on the IEC 60601-2-47
        /// screen: the lower limit rises from 0.7 to 0.8 when the infant box is ticked.
        /// </summary>
        public const double PASS_MAX = 1.1;
        public const double PASS_MIN_BABY_SPRT = 0.8;
        public const double PASS_MIN_BABY_NOT_SPRT = 0.7;

        private readonly string[] colHeader = new string[] { "脉冲宽度", "测量值 (mV)" };
        /// <summary>
        /// pulseWidths is indexed by row and must follow rowHeader. Row 0 is the reference.
        /// </summary>
        private readonly string[] rowHeader = new string[] { "200 ms (Vref)", "40 ms" };
        private readonly int[] pulseWidths = new int[] { 200, 40 };

        private DataGridView[] dataGridViews;
        private bool UIEnable;

        public TestSettingViewer_YY_9706_247_12_4_4_108_c()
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

        private DataGridViewCell CurrentCell
        {
            get { return dataGridViews[SelectedChannel].CurrentCell; }
        }

        /// <summary>
        /// The selected row's pulse width in ms; 200 when nothing is selected.
        /// </summary>
        public int PulseWidth
        {
            get { return pulseWidths[CurrentCell == null ? 0 : CurrentCell.RowIndex]; }
        }

        private double PassMin
        {
            get { return checkSupportBaby.Checked ? PASS_MIN_BABY_SPRT : PASS_MIN_BABY_NOT_SPRT; }
        }

        /// <summary>
        /// The criterion of the selected row; the controller puts "测量" and the channel before it.
        /// </summary>
        public string PassText
        {
            get
            {
                if (CurrentCell == null || CurrentCell.RowIndex == 0)
                {
                    return "，记录振幅作为 Vref。";
                }
                return $"，验证振幅在 Vref 的 {PassMin * 100:0}% 到 {PASS_MAX * 100:0}% 之间。";
            }
        }

        public void EnableUI(bool enable)
        {
            UIEnable = enable;
            // The amplitude can be edited only under the premium licence, as on the 105 screen.
            numAmp.Enabled = enable && Licence.SupportAssistantYY9706_247_premium;
            checkSupportBaby.Enabled = enable;
        }

        public void RecalculateLayout()
        {
            ChannelTabs247.RecalculateLayout(this, panelParameter, tabControlLead, dataGridViews[0]);
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            Dictionary<string, string> settings = new Dictionary<string, string> {
                { "amplitude", numAmp.Value.ToString() },
                { "supportBaby", checkSupportBaby.Checked.ToString() }
            };
            return this.SaveTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot, settings);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            ChannelTabs247.LoadAmplitude(xmlRoot, numAmp);
            // Set before the table so the verdicts below use the matching lower limit; a missing
            // or unreadable setting leaves the box as it is.
            bool supportBaby;
            if (bool.TryParse(TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "supportBaby"), out supportBaby))
            {
                checkSupportBaby.Checked = supportBaby;
            }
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
                numAmp.Value = 1;
            }
            EnableUI(true);
        }

        /// <summary>
        /// Without a reference the cell keeps its previous colour and Tag.
        /// </summary>
        private void CalculateVerdict(DataGridViewCell cell)
        {
            double? value = ChannelTabs247.CellValue(cell);
            double? vref = ChannelTabs247.VrefValue(cell);
            if (value != null && vref != null)
            {
                ChannelTabs247.SetVerdict(cell, PassMin * vref <= value && value <= PASS_MAX * vref);
            }
        }

        /// <summary>
        /// Ticking or unticking changes the lower limit, so every reading is judged again.
        /// </summary>
        private void onCheckedChanged(object sender, EventArgs e)
        {
            ChannelTabs247.UpdateVerdicts(dataGridViews, CalculateVerdict);
            tabControlLead.Invalidate();
        }
    }
}
