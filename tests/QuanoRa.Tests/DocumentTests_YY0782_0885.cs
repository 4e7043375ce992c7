using System.Linq;
using System.Windows.Forms;
using MivoZa;
using Xunit;

namespace QuanoRa.Tests
{
    public class DocumentTests_YY0782_0885
    {
        /// <summary>
        /// Every YY 0782 and YY 0885 clause gives steps, with every placeholder filled, for each
        /// tab, result cell and radio choice its screen offers, and with no cell chosen where the
        /// screen then gives an empty case.
        /// </summary>
        [Fact]
        public void EveryClauseHasStepsForEveryScreenChoice()
        {
            Ui.Run(() =>
            {
                var standards = new[] { "YY 0782:2010", "YY 0885:2013" };
                var controllers = new AssistantHandler().TestController.Where(c => standards.Contains(c.StandardName)).ToList();
                Assert.Equal(37, controllers.Count);
                foreach (ITestController controller in controllers)
                {
                    DocumentWalk.Walk(controller);
                    if (controller.TestViewer.GetType().GetProperty("TestItem") != null)
                    {
                        foreach (DataGridView grid in DocumentWalk.All(controller.TestViewer).OfType<DataGridView>())
                        {
                            grid.CurrentCell = null;
                        }
                        DocumentWalk.Check(controller);
                    }
                }
            });
        }
    }
}
