namespace MivoZa
{
    /// <summary>
    /// 150 Hz to 500 Hz: B passes up to 110% of A.
    /// </summary>
    public class TestSettingViewer_YY_0782_51_107_1_1_1_D : TestSettingViewer_YY_0782_51_107_1_1_1_C
    {
        protected override double PassMinRatio => 0;

        public TestSettingViewer_YY_0782_51_107_1_1_1_D()
        {
            colTestB.HeaderText = "正弦波 1 mV, 150 Hz ~ 500 Hz (B)";
        }
    }
}
