using System.Linq;

namespace MivoZa
{
    public class TestSettingViewer_YY_1079_4_2_2 : TestSettingViewer_YY_1139_4_2_8
    {
        protected override string[] RowHeaders => new string[] { "符合 4.2.2 的要求" };
    }

    /// <summary>
    /// One row per pulse width and one column per output lead; the current cell picks both.
    /// </summary>
    public class TestSettingViewer_YY_1079_4_1_4_3 : TestSettingViewer_YY_1139_4_2_8
    {
        /// <summary>
        /// ms, in row order.
        /// </summary>
        readonly double[] pulseWidths = new double[] { 0.1, 0.5, 1.0, 2.0 };

        protected override string[] RowHeaders => pulseWidths.Select(w => "脉冲宽度 " + w.ToString("0.0") + " ms").ToArray();

        public double PulseWidth => pulseWidths[CaseRow];

        /// <summary>
        /// Locks the case chosen for the run; PostRun unlocks it.
        /// </summary>
        public void PreRun()
        {
            dataGridView.Enabled = false;
        }

        public void PostRun()
        {
            dataGridView.Enabled = true;
        }
    }

    public class TestSettingViewer_YY_1079_4_2_8_5_b : TestSettingViewer_YY_1139_4_2_4_4
    {
        protected override string[] RowHeaders => new string[] { "符合 4.2.8.5 b) 的要求" };
    }

    public class TestSettingViewer_YY_1079_4_2_8_5_c : TestSettingViewer_YY_1139_4_2_4_4
    {
        protected override string[] RowHeaders => new string[] { "符合 4.2.8.5 c) 的要求" };
    }

    public class TestSettingViewer_YY_1079_4_2_8_6_a : TestSettingViewer_YY_1139_4_2_4_4
    {
        protected override string[] RowHeaders => new string[] { "符合 4.2.8.6 a) 的要求" };
    }

    /// <summary>
    /// The reference and the test reading; the current column chooses the ProcedureItems group
    /// by its testItem attribute, as in 4.2.8.8 d).
    /// </summary>
    public class TestSettingViewer_YY_1079_4_2_8_8_e : TestSettingViewer_YY_1139_4_2_4_4
    {
        protected override string[] RowHeaders => new string[] { "符合 4.2.8.8 e) 的要求" };

        protected override string[] ColumnHeaders => new string[] { "Vref", "Vpp" };

        public string TestItem => CaseColumn == 0 ? "vref" : "vpp";
    }

    public class TestSettingViewer_YY_1079_4_2_8_8_f : TestSettingViewer_YY_1139_4_2_4_4
    {
        protected override string[] RowHeaders => new string[] { "符合 4.2.8.8 f) 的要求" };
    }

    /// <summary>
    /// Row 0 is the reference reading and the later rows the test amplitudes, one column per
    /// lead. As in 4.2.8.8 b), row 0 runs the "vref" group and every other row the "vpp" group.
    /// </summary>
    public class TestSettingViewer_YY_1079_4_2_8_8_g : TestSettingViewer_YY_1139_4_2_8
    {
        /// <summary>
        /// mV, in row order.
        /// </summary>
        readonly double[] amplitudes = new double[] { 1.0, 0.5, 2.0 };

        protected override string[] RowHeaders => amplitudes.Select((a, i) => (i == 0 ? "Vref " : "Vpp ") + a.ToString("0.0") + " mV").ToArray();

        public double Amplitude => amplitudes[CaseRow];

        public string TestItem => CaseRow == 0 ? "vref" : "vpp";
    }
}
