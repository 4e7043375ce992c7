using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MivoZa;
using Xunit;

namespace QuanoRa.Tests
{
    public class DocumentTests_2_25
    {
        /// <summary>
        /// Every 2-25 clause of both standards gives steps, with every placeholder filled, for each
        /// radio choice and each result cell its screen offers (the cell picks the filter value).
        /// </summary>
        [Fact]
        public void EveryClauseHasStepsForEveryScreenChoice()
        {
            Ui.Run(() =>
            {
                var standards = new[] { "GB 9706.225:2021", "IEC 60601-2-25:2011" };
                var controllers = new AssistantHandler().TestController.Where(c => standards.Contains(c.StandardName)).ToList();
                Assert.Equal(42, controllers.Count);
                foreach (ITestController controller in controllers)
                {
                    // A shown screen has a window handle; some grids post their cell moves to it.
                    Assert.NotEqual(System.IntPtr.Zero, controller.TestViewer.Handle);
                    List<Control> controls = All(controller.TestViewer).ToList();
                    foreach (DataGridView grid in controls.OfType<DataGridView>())
                    {
                        foreach (DataGridViewCell cell in grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Where(c => c.ColumnIndex > 0 && c.Visible))
                        {
                            grid.CurrentCell = cell;
                            Check(controller);
                        }
                    }
                    foreach (RadioButton radio in controls.OfType<RadioButton>())
                    {
                        radio.Checked = true;
                        Check(controller);
                    }
                    Check(controller);
                }
            });
        }

        private static void Check(ITestController controller)
        {
            ProcedureItem[] items = controller.ProcedureItem;
            Assert.True(items.Length > 0, controller.Caption);
            Assert.DoesNotContain(items, i => i.Value.Any(v => v.Contains("{")) || i.Description.Contains("{"));
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }
}
