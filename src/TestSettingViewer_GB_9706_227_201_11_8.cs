namespace MivoZa
{
    /// <summary>
    /// Adds nothing: the GB clause shows the same settings and table as its IEC 60601-2-27 twin.
    /// </summary>
    public class TestSettingViewer_GB_9706_227_201_11_8 : TestSettingViewer_IEC_60601_2_27_201_11_8
    {
    }
}
