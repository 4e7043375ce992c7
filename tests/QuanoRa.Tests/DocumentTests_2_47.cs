using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MivoZa;
using Xunit;

namespace QuanoRa.Tests
{
    public class DocumentTests_2_47
    {
        /// <summary>
        /// Every 2-47 clause of both standards gives steps, with every placeholder filled and every
        /// value set, for each channel tab, check box and editable result cell its screen offers (the
        /// tab picks the lead, the cell the filter value; greyed cells move the selection away).
        /// </summary>
        [Fact]
        public void EveryClauseHasStepsForEveryScreenChoice()
        {
            Ui.Run(() =>
            {
                var standards = new[] { "IEC 60601-2-47:2012", "YY 9706.247:2021" };
                var controllers = new AssistantHandler().TestController.Where(c => standards.Contains(c.StandardName)).ToList();
                Assert.Equal(32, controllers.Count);
                foreach (ITestController controller in controllers)
                {
                    Assert.NotEmpty(controller.ProcedureItem);
                    List<Control> controls = DocumentWalk.All(controller.TestViewer).ToList();
                    // Both states of each box; ticked last, so the rows and columns it adds are walked.
                    foreach (CheckBox box in controls.OfType<CheckBox>())
                    {
                        foreach (bool ticked in new[] { false, true })
                        {
                            box.Checked = ticked;
                            Check(controller);
                        }
                    }
                    TabControl tabs = controls.OfType<TabControl>().FirstOrDefault();
                    for (int page = 0; page < (tabs == null ? 1 : tabs.TabCount); page++)
                    {
                        if (tabs != null)
                        {
                            tabs.SelectedIndex = page;
                        }
                        // Mono keeps the cells that the skew screens swap in beside the row's own.
                        foreach (DataGridView grid in DocumentWalk.All(tabs == null ? controller.TestViewer : tabs.TabPages[page]).OfType<DataGridView>())
                        {
                            foreach (DataGridViewCell cell in grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Where(c => c.ColumnIndex > 0 && c.ColumnIndex < grid.ColumnCount && c.Visible && !c.ReadOnly))
                            {
                                grid.CurrentCell = cell;
                                Check(controller);
                            }
                        }
                    }
                }
            });
        }

        private static void Check(ITestController controller)
        {
            ProcedureItem[] items = controller.ProcedureItem;
            Assert.True(items.Length > 0, controller.Caption);
            Assert.DoesNotContain(items, i => i.Value.Any(v => v == "" || v.Contains("{")) || i.Description.Contains("{"));
        }
    }
}
