using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MivoZa;
using Xunit;

namespace QuanoRa.Tests
{
    public class DocumentTests_YY1079_1139
    {
        /// <summary>
        /// Every YY 1079 and YY 1139 clause gives steps, with every placeholder filled, for each
        /// tab, result cell and radio choice its screen offers, and with no cell chosen where the
        /// screen then still names a case.
        /// </summary>
        [Fact]
        public void EveryClauseHasStepsForEveryScreenChoice()
        {
            Ui.Run(() =>
            {
                var standards = new[] { "YY 1079:2008", "YY 1139:2013" };
                var controllers = new AssistantHandler().TestController.Where(c => standards.Contains(c.StandardName)).ToList();
                Assert.Equal(74, controllers.Count);
                foreach (ITestController controller in controllers)
                {
                    DocumentWalk.Walk(controller);
                    PropertyInfo testItem = controller.TestViewer.GetType().GetProperty("TestItem");
                    if (testItem != null)
                    {
                        foreach (DataGridView grid in DocumentWalk.All(controller.TestViewer).OfType<DataGridView>())
                        {
                            grid.CurrentCell = null;
                        }
                        // Screens that need a cell to name their case fail on their own; the rest
                        // must still find steps.
                        if (NoCellCase(controller.TestViewer, testItem))
                        {
                            DocumentWalk.Check(controller);
                        }
                    }
                }
            });
        }

        private static bool NoCellCase(Control viewer, PropertyInfo testItem)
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
