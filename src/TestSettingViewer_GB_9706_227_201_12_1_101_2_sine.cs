/*
 * Reuses the _tri settings viewer unchanged: no new members, and its constructor only runs the
 * base one.
 */
using System.Windows.Forms;

namespace MivoZa
{
    public class TestSettingViewer_GB_9706_227_201_12_1_101_2_sine : TestSettingViewer_GB_9706_227_201_12_1_101_2_tri
    {
        public TestSettingViewer_GB_9706_227_201_12_1_101_2_sine() : base()
        {
        }
    }
}
