namespace MivoZa
{
    /// <summary>
    /// Adds nothing: this is the GB 9706.225 offset and slope screen under its own type name.
    /// </summary>
    public class TestSettingViewer_YY_0782_51_107_1_1_2 : TestSettingViewer_GB_9706_225_201_12_4_107_1_1_2
    {
    }
}
