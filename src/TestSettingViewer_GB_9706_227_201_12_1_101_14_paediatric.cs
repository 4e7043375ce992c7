namespace MivoZa
{
    /// <summary>
    /// The adult screen with the paediatric QRS widths.
    /// </summary>
    public class TestSettingViewer_GB_9706_227_201_12_1_101_14_paediatric : TestSettingViewer_GB_9706_227_201_12_1_101_14_adult
    {
        protected override string[] RowHeaders => new[] { "40 ms", "120 ms" };
    }
}
