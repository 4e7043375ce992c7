using System.Linq;

namespace MivoZa
{
    public class TestSettingViewer_YY_1139_4_2_6_3 : TestSettingViewer_YY_1139_4_2_4_4
    {
        protected override string[] RowHeaders => new string[] { "符合 4.2.6.3 的要求" };
    }

    public class TestSettingViewer_YY_1139_4_2_6_4 : TestSettingViewer_YY_1139_4_2_4_4
    {
        protected override string[] RowHeaders => new string[] { "符合 4.2.6.4 的要求" };
    }

    public class TestSettingViewer_YY_1139_4_2_7_4_b : TestSettingViewer_YY_1139_4_2_4_4
    {
        protected override string[] RowHeaders => new string[] { "符合 4.2.7.4 b) 的要求" };
    }

    /// <summary>
    /// One column per test amplitude; the current cell's column is the amplitude sent.
    /// </summary>
    public class TestSettingViewer_YY_1139_4_2_7_4_a : TestSettingViewer_YY_1139_4_2_4_4
    {
        /// <summary>
        /// mV, in column order.
        /// </summary>
        readonly double[] amplitudes = new double[] { 0.5, 1.0, 2.0 };

        protected override string[] RowHeaders => new string[] { "符合 4.2.7.4 a) 的要求" };

        protected override string[] ColumnHeaders => amplitudes.Select(a => a.ToString("0.0") + " mV").ToArray();

        public double Amplitude => amplitudes[CaseColumn];
    }

    /// <summary>
    /// One column per output lead, shared by the triangle and rectangle items. The current
    /// cell's column picks the lead the signal goes to and the lead read on the device.
    /// </summary>
    public class TestSettingViewer_YY_1139_4_2_8 : TestSettingViewer_YY_1139_4_2_4_4
    {
        /// <summary>
        /// Kept parallel to ColumnHeaders: signal on RA is read in lead II, on LA in I, on LL in
        /// III and on a chest electrode in its own lead.
        /// </summary>
        readonly string[] outputLeads = new string[] { "RA", "LA", "LL", "V1", "V2", "V3", "V4", "V5", "V6" };
        readonly string[] measureLeads = new string[] { "II", "I", "III", "V1", "V2", "V3", "V4", "V5", "V6" };

        protected override string[] RowHeaders => new string[] { "符合 4.2.8 的要求" };

        protected override string[] ColumnHeaders => new string[] { "R(RA)", "L(LA)", "F(LL)", "C1(V1)", "C2(V2)", "C3(V3)", "C4(V4)", "C5(V5)", "C6(V6)" };

        public string OutputLead => outputLeads[CaseColumn];

        public string MeasureLead => measureLeads[CaseColumn];
    }
}
