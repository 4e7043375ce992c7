/*
 * Adds no members of its own and only calls the base constructor, so it behaves exactly like that
 * viewer.
 */
using System.Windows.Forms;

namespace MivoZa
{
    public class TestSettingViewer_GB_9706_227_201_12_1_101_6_nonpermanent : TestSettingViewer_GB_9706_227_201_12_1_101_6_permanent
    {
        public TestSettingViewer_GB_9706_227_201_12_1_101_6_nonpermanent()
            : base()
        {
        }
    }
}
