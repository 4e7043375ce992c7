using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MivoZa;
using Xunit;

namespace QuanoRa.Tests
{
    /// <summary>
    /// Steps a clause's screen through its choices and checks the clause's steps after each one.
    /// </summary>
    internal static class DocumentWalk
    {
        /// <summary>
        /// Every result cell of every grid (its tab page selected
        /// first), every radio choice and every Test button. Row-list grids choose no steps and are
        /// skipped, and so are read-only cells, which the screens leave as soon as they are entered.
        /// </summary>
        public static void Walk(ITestController controller)
        {
            // Screens that move the current cell off the label column do it by BeginInvoke, which
            // needs a window handle.
            IntPtr handle = controller.TestViewer.Handle;
            List<Control> controls = All(controller.TestViewer).ToList();
            foreach (DataGridView grid in controls.OfType<DataGridView>().Where(g => g.SelectionMode != DataGridViewSelectionMode.FullRowSelect))
            {
                TabPage page = grid.Parent as TabPage;
                if (page != null)
                {
                    ((TabControl)page.Parent).SelectedTab = page;
                }
                // Cells are looked up afresh: some screens swap a cell's type as others change.
                for (int row = 0; row < grid.RowCount; row++)
                {
                    for (int column = 1; column < grid.ColumnCount; column++)
                    {
                        DataGridViewCell cell = grid[column, row];
                        if (cell.Visible && !cell.ReadOnly && !grid.Rows[row].IsNewRow)
                        {
                            grid.CurrentCell = cell;
                            Check(controller);
                        }
                    }
                }
            }
            foreach (RadioButton radio in controls.OfType<RadioButton>())
            {
                radio.Checked = true;
                Check(controller);
            }
            // The screens are never shown, so Button.PerformClick would do nothing.
            MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (Button button in controls.OfType<Button>().Where(b => b.Name == "btnTest"))
            {
                click.Invoke(button, new object[] { EventArgs.Empty });
                Check(controller);
            }
            Check(controller);
        }

        /// <summary>
        /// Steps exist, every placeholder is filled, and per-row controllers get whole rows.
        /// </summary>
        public static void Check(ITestController controller)
        {
            ProcedureItem[] items = controller.ProcedureItem;
            Assert.True(items.Length > 0, controller.Caption);
            Assert.DoesNotContain(items, i => i.Value.Any(v => v.Contains("{")) || i.Description.Contains("{"));
            object perRow = controller.GetType().GetField("EACH_TEST_PROCEDURE_COUNT", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            Assert.Equal(0, items.Length % (int)(perRow ?? 1));
        }

        public static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }
}
