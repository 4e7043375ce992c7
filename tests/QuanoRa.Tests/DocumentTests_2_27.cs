using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MivoZa;
using Xunit;

namespace QuanoRa.Tests
{
    public class DocumentTests_2_27
    {
        /// <summary>
        /// Every 2-27 clause of both standards gives steps, with every placeholder filled, for each
        /// result cell, radio choice and full-scale button its screen offers; the clauses that
        /// repeat their steps per table row give whole rows.
        /// </summary>
        [Fact]
        public void EveryClauseHasStepsForEveryScreenChoice()
        {
            Ui.Run(() =>
            {
                var standards = new[] { "GB 9706.227:2021", "IEC 60601-2-27:2011" };
                var controllers = new AssistantHandler().TestController.Where(c => standards.Contains(c.StandardName)).ToList();
                Assert.Equal(68, controllers.Count);
                // The screens are never shown, so Button.PerformClick would do nothing.
                MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                foreach (ITestController controller in controllers)
                {
                    List<Control> controls = All(controller.TestViewer).ToList();
                    // Screens that move the current cell off the label column do it by BeginInvoke,
                    // which needs a window handle.
                    IntPtr handle = controller.TestViewer.Handle;
                    // Row-list grids (pacing, heart rate accuracy) choose no steps, and picking a
                    // later row there asks where to start.
                    foreach (DataGridView grid in controls.OfType<DataGridView>().Where(g => g.SelectionMode != DataGridViewSelectionMode.FullRowSelect))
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
                    foreach (Button button in controls.OfType<Button>().Where(b => b.Name == "btnTest"))
                    {
                        click.Invoke(button, new object[] { EventArgs.Empty });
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
            // Controllers that repeat their steps per table row find the row from this count.
            object perRow = controller.GetType().GetField("EACH_TEST_PROCEDURE_COUNT", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            Assert.Equal(0, items.Length % (int)(perRow ?? 1));
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }
}
