using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MivoZa;
using Xunit;

namespace QuanoRa.Tests
{
    public class DocumentTests
    {
        /// <summary>
        /// Every clause that AssistantHandler registers for the standards gives steps, with every
        /// placeholder filled, for each choice its screen offers; where the screen names a case
        /// with no cell chosen, that case has steps too.
        /// </summary>
        [Theory]
        [InlineData("GB 9706.225:2021", "IEC 60601-2-25:2011", 42, false)]
        [InlineData("GB 9706.227:2021", "IEC 60601-2-27:2011", 68, false)]
        [InlineData("YY 0782:2010", "YY 0885:2013", 37, true)]
        [InlineData("YY 1079:2008", "YY 1139:2013", 74, true)]
        public void EveryClauseHasStepsForEveryScreenChoice(string standard1, string standard2, int count, bool noCellCase)
        {
            Ui.Run(() =>
            {
                var controllers = new AssistantHandler().TestController.Where(c => c.StandardName == standard1 || c.StandardName == standard2).ToList();
                Assert.Equal(count, controllers.Count);
                foreach (ITestController controller in controllers)
                {
                    DocumentWalk.Walk(controller);
                    PropertyInfo testItem = controller.TestViewer.GetType().GetProperty("TestItem");
                    if (noCellCase && testItem != null)
                    {
                        foreach (DataGridView grid in DocumentWalk.All(controller.TestViewer).OfType<DataGridView>())
                        {
                            grid.CurrentCell = null;
                        }
                        // Screens that need a cell to name their case fail on their own; the rest
                        // must still find steps.
                        if (NamesACase(controller.TestViewer, testItem))
                        {
                            DocumentWalk.Check(controller);
                        }
                    }
                }
            });
        }

        private static bool NamesACase(Control viewer, PropertyInfo testItem)
        {
            try
            {
                testItem.GetValue(viewer);
                return true;
            }
            catch (TargetInvocationException)
            {
                return false;
            }
        }
    }
}
