namespace MivoZa
{
    /// <summary>
    /// Pulse response: the 20 ms pulse (B) passes from 90% to 100% of the 200 ms pulse (A).
    /// </summary>
    public class TestSettingViewer_YY_0782_51_107_1_1_1_E : TestSettingViewer_YY_0782_51_107_1_1_1_C
    {
        protected override double PassMinRatio => 0.9;
        protected override double PassMaxRatio => 1.0;

        public TestSettingViewer_YY_0782_51_107_1_1_1_E()
        {
            colTestA.HeaderText = "脉冲 200 ms (A)";
            colTestB.HeaderText = "脉冲 20 ms (B)";
        }
    }
}
