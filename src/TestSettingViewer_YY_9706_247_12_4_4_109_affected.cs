namespace MivoZa
{
    /// <summary>
    /// The "affected" half of clause 12.4.4.109 uses the same pacing table and channel tabs as the
    /// "visible" screen.
    /// </summary>
    public class TestSettingViewer_YY_9706_247_12_4_4_109_affected : TestSettingViewer_YY_9706_247_12_4_4_109_visible
    {
    }
}
