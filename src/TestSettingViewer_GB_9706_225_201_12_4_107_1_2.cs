namespace MivoZa
{
    /// <summary>
    /// Adds nothing: the GB clause shows the same settings and table as its IEC 60601-2-25 twin,
    /// including Selected and TestString.
    /// </summary>
    public class TestSettingViewer_GB_9706_225_201_12_4_107_1_2 : TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_2
    {
    }
}
