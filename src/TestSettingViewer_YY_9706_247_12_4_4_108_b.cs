using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// 12.4.4.108 b): per channel, the reading at each frequency, judged against the 5 Hz reading
    /// (Vref) of its channel.
    /// </summary>
    public partial class TestSettingViewer_YY_9706_247_12_4_4_108_b : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Allowed ratio of a reading to Vref, both ends inclusive, as on the IEC 60601-2-47
        /// screen.
        /// </summary>
        public const double PASS_MIN = 0.7;
        public const double PASS_MAX = 1.4;

        private readonly string[] colHeader = new string[] { "频率", "测量值 (mV)" };
        /// <summary>
        /// Frequency parses the number before the first space, so every label must start with one.
        /// </summary>
        private readonly string[] rowHeader = new string[] {
            "5 Hz (Vref)", "0.67 Hz", "1 Hz", "2 Hz", "10 Hz", "20 Hz", "40 Hz",
            "0.05 Hz (具有 ST 段测量功能时)", "55 Hz (用于体重小于 10 kg 的婴儿时)" };

        private DataGridView[] dataGridViews;
        private bool UIEnable;

        public TestSettingViewer_YY_9706_247_12_4_4_108_b()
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
        /// The selected row's frequency in Hz: "0.67 Hz" gives 0.67; 5 when nothing is selected.
        /// </summary>
        public double Frequency
        {
            get { return double.Parse(rowHeader[CurrentCell == null ? 0 : CurrentCell.RowIndex].Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture); }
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
                return $"，验证振幅在 Vref 的 {PASS_MIN * 100:0}% 到 {PASS_MAX * 100:0}% 之间。";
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
                ChannelTabs247.SetVerdict(cell, PASS_MIN * vref <= value && value <= PASS_MAX * vref);
            }
        }
    }
}
