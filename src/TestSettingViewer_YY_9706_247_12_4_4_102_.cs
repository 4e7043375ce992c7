using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// 12.4.4.102: per channel, the reading without electrode impedance (Vref) and the readings
    /// with 620 kΩ at 0 mV and ±300 mV DC offset, each judged against Vref of its channel.
    /// </summary>
    public partial class TestSettingViewer_YY_9706_247_12_4_4_102_ : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// A reading passes from PASS_RANGE × Vref up, as on the IEC 60601-2-47 screen: with Vref
        /// 2.0, 1.88 passes.
        /// </summary>
        public const double PASS_RANGE = 0.94;

        private readonly string[] colHeader = new string[] { "测试条件", "测量值 (mV)" };
        /// <summary>
        /// dcOffsets is indexed by row and must follow rowHeader. Row 0 is the reference.
        /// </summary>
        private readonly string[] rowHeader = new string[] { "0 mV (Vref)", "0 mV + 620 kΩ", "300 mV + 620 kΩ", "-300 mV + 620 kΩ" };
        private readonly int[] dcOffsets = new int[] { 0, 0, 300, -300 };

        private DataGridView[] dataGridViews;
        private bool UIEnable;

        public TestSettingViewer_YY_9706_247_12_4_4_102_()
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

        public int DCOffset
        {
            get { return CurrentCell == null ? 0 : dcOffsets[CurrentCell.RowIndex]; }
        }

        public double PassRange
        {
            get { return PASS_RANGE; }
        }

        /// <summary>
        /// Picks the clause's ProcedureItems group: "vref" for the reference row, which runs
        /// without the impedance, "vpp" for the rows with it.
        /// </summary>
        public string Type
        {
            get { return CurrentCell == null || CurrentCell.RowIndex == 0 ? "vref" : "vpp"; }
        }

        private DataGridViewCell CurrentCell
        {
            get { return dataGridViews[SelectedChannel].CurrentCell; }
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

        /// <summary>
        /// Without a reference the cell keeps its previous colour and Tag.
        /// </summary>
        private void CalculateVerdict(DataGridViewCell cell)
        {
            double? value = ChannelTabs247.CellValue(cell);
            double? vref = ChannelTabs247.VrefValue(cell);
            if (value != null && vref != null)
            {
                ChannelTabs247.SetVerdict(cell, value >= PASS_RANGE * vref);
            }
        }
    }
}
