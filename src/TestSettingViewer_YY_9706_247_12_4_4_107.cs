using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// 12.4.4.107: the signal goes out on the channel of the selected tab, and each row of that
    /// tab records what one of the other two channels shows, judged against PASS_MAX.
    /// </summary>
    public partial class TestSettingViewer_YY_9706_247_12_4_4_107 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Inclusive upper limit in mV, as on the IEC 60601-2-47 screen.
        /// </summary>
        public const double PASS_MAX = 0.2;

        private readonly string[] colHeader = new string[] { "测量通道", "测量值 (mV)" };

        private DataGridView[] dataGridViews;
        private bool UIEnable;

        public TestSettingViewer_YY_9706_247_12_4_4_107()
        {
            InitializeComponent();
            // The output channel itself has no row on its tab.
            dataGridViews = ChannelTabs247.InitChannelGrids(this, tabControlLead, colHeader,
                channel => ChannelTabs247.LeadTexts.Where((text, measured) => measured != channel).ToArray(), CalculateVerdict, () => UIEnable);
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

        public double PassMax
        {
            get { return PASS_MAX; }
        }

        /// <summary>
        /// The measured channel: the label of the selected row, for example "通道 2 (V1+，V2-)".
        /// </summary>
        public string LeadDescription()
        {
            DataGridViewCell cell = dataGridViews[SelectedChannel].CurrentCell;
            return cell == null ? "" : dataGridViews[SelectedChannel][0, cell.RowIndex].Value.ToString();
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
                numAmp.Value = 5;
            }
            EnableUI(true);
        }

        private void CalculateVerdict(DataGridViewCell cell)
        {
            double? value = ChannelTabs247.CellValue(cell);
            if (value != null)
            {
                ChannelTabs247.SetVerdict(cell, value <= PASS_MAX);
            }
        }
    }
}
