namespace MivoZa
{
    /// <summary>
    /// The digital variant of 12.4.4.101 differs from the analogy screen only in its fourth
    /// amplitude row, 10 mV instead of 6 mV (Table247_12_4_4_101.POSITION_ROW.AMP10), as the IEC
    /// 60601-2-47 digital screen does.
    /// </summary>
    public class TestSettingViewer_YY_9706_247_12_4_4_101_digital : TestSettingViewer_YY_9706_247_12_4_4_101_analogy
    {
        /// <summary>
        /// The custom row stays last, where the analogy screen rewrites it.
        /// </summary>
        protected override string[] headerTextRow
        {
            get
            {
                return new string[5] { "0.5 mV", "1 mV", "2 mV", "10 mV", "自定义: 5 mV" };
            }
        }
    }
}
