namespace MivoZa
{
    /// <summary>
    /// <para>■YY 1079-2008 4.2.7 性能测试？</para>
    /// <para>■YY 1079-2008 4.2.7.5   漂移幅度性能</para>
    /// </summary>
    public class TestSettingViewer_YY_1079_4_2_7_5 : TestSettingViewer_YY_1079_4_2_7_4
    {
        /// <summary>
        /// Adds nothing to the base class; layout, limits and verdicts come from it.
        /// </summary>
        public TestSettingViewer_YY_1079_4_2_7_5()
        {
        }
    }
}
