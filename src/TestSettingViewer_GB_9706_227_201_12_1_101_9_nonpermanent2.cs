/*
 * Reuses the permanent2 viewer unchanged, adding no members of its own.
 */
namespace MivoZa
{
    internal class TestSettingViewer_GB_9706_227_201_12_1_101_9_nonpermanent2 : TestSettingViewer_GB_9706_227_201_12_1_101_9_permanent2
    {
    }
}
