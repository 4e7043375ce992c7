using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// Shared parts of the YY 9706.247 screens 12.4.4.102 to 12.4.4.108, which keep one result
    /// grid per channel tab under a panel with the test amplitude, as the 105 screen does.
    /// </summary>
    public static class ChannelTabs247
    {
        /// <summary>
        /// The channel texts of TestController_YY_9706_247.LeadDescription, indexed by channel.
        /// </summary>
        public static readonly string[] LeadTexts = new string[] { "通道 1 (RA+，LA-)", "通道 2 (V1+，V2-)", "通道 3 (V3+，V4-)" };

        /// <summary>
        /// Designer part: puts the grid on its channel page, both filling it, styled as the grids
        /// of the 101 and 105 screens.
        /// </summary>
        public static void SetupChannelPage(TabPage page, string pageName, string text, int pageTabIndex, DataGridView grid, string gridName)
        {
            page.Controls.Add(grid);
            page.Location = new Point(4, 24);
            page.Name = pageName;
            page.Size = new Size(563, 164);
            page.TabIndex = pageTabIndex;
            page.Text = text;
            page.UseVisualStyleBackColor = true;

            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.Dock = DockStyle.Fill;
            grid.EditMode = DataGridViewEditMode.EditOnKeystroke;
            grid.Location = new Point(0, 0);
            grid.MultiSelect = false;
            grid.Name = gridName;
            grid.RowHeadersVisible = false;
            grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            grid.RowTemplate.Height = 24;
            grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            grid.Size = new Size(563, 164);
            grid.TabIndex = 0;
        }

        /// <summary>
        /// Designer part: the "测试振幅" box in the parameter panel, from -40 to 40 mV in steps of
        /// 0.01 as on the 105 screen.
        /// </summary>
        public static void SetupAmplitudeBox(Panel panel, Label label, NumericUpDown numAmp, Label unit, decimal value)
        {
            label.AutoSize = true;
            label.Location = new Point(4, 7);
            label.Name = "labelAmplitude";
            label.Text = "测试振幅:";

            numAmp.DecimalPlaces = 2;
            numAmp.Location = new Point(68, 3);
            numAmp.Maximum = 40;
            numAmp.Minimum = -40;
            numAmp.Name = "numAmp";
            numAmp.Size = new Size(60, 23);
            numAmp.TabIndex = 1;
            numAmp.TextAlign = HorizontalAlignment.Right;
            numAmp.Value = value;

            unit.AutoSize = true;
            unit.Location = new Point(131, 7);
            unit.Name = "labelAmpUnit";
            unit.Text = "mV";

            panel.Controls.Add(label);
            panel.Controls.Add(numAmp);
            panel.Controls.Add(unit);
            panel.Dock = DockStyle.Top;
            panel.Location = new Point(3, 0);
            panel.Name = "panelParameter";
            panel.Size = new Size(571, 30);
            panel.TabIndex = 9;
        }

        /// <summary>
        /// Fills the grid of every tab page, in tab order: column 0 (read-only) holds the row
        /// labels, and each grid's Tag is its tab text, the title SaveTestResultTable2 saves it
        /// under. Every edit re-judges the edited grid with verdict. The tabs are drawn by verdict
        /// and cannot be switched while uiEnabled returns false, so the channel stays fixed during
        /// a run.
        /// </summary>
        public static DataGridView[] InitChannelGrids(UserControl viewer, TabControl tabControl, string[] colHeader, Func<int, string[]> rowHeader,
            Action<DataGridViewCell> verdict, Func<bool> uiEnabled)
        {
            DataGridView[] grids = new DataGridView[tabControl.TabCount];
            for (int i = 0; i < grids.Length; i++)
            {
                DataGridView grid = tabControl.TabPages[i].Controls[0] as DataGridView;
                grid.Tag = tabControl.TabPages[i].Text;
                for (int col = 0; col < colHeader.Length; col++)
                {
                    grid.Columns.Add("col" + col, colHeader[col]);
                    grid.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    grid.Columns[col].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                grid.Columns[0].ReadOnly = true;
                foreach (string header in rowHeader(i))
                {
                    grid.Rows.Add(new object[] { header });
                }
                grid.CellValidating += (sender, e) => TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
                grid.CellEnter += (sender, e) => TestSettingViewerExtensions.DisableColumn0Selection(sender, e, viewer);
                grid.CellEndEdit += (sender, e) =>
                {
                    UpdateVerdicts(new DataGridView[] { grid }, verdict);
                    tabControl.Invalidate();
                };
                grid.CurrentCell = grid[1, 0];
                grids[i] = grid;
            }
            tabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControl.DrawItem += (sender, e) => TestSettingViewerExtensions.DrawTabControlByVerdict(e, tabControl, grids[e.Index]);
            tabControl.Selecting += (sender, e) => e.Cancel = !uiEnabled();
            return grids;
        }

        /// <summary>
        /// Sizes the screen so that the panel, the tab strip and every row of one grid show
        /// without scrolling; all grids of a screen have the same number of rows.
        /// </summary>
        public static void RecalculateLayout(UserControl viewer, Panel panelParameter, TabControl tabControl, DataGridView grid)
        {
            int height = grid.ColumnHeadersHeight;
            foreach (DataGridViewRow row in grid.Rows)
            {
                height += row.Height;
            }
            viewer.Height = panelParameter.Height + height + tabControl.DisplayRectangle.Top + tabControl.Margin.Bottom + 3;
        }

        /// <summary>
        /// The number in a data cell, or null for the label column and for empty cells.
        /// </summary>
        public static double? CellValue(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
            {
                return null;
            }
            return double.Parse(cell.Value.ToString());
        }

        /// <summary>
        /// The row-0 reading (Vref) of the cell's column, or null when the cell is in row 0 or
        /// there is no reference yet.
        /// </summary>
        public static double? VrefValue(DataGridViewCell cell)
        {
            return cell.RowIndex == 0 ? null : CellValue(cell.DataGridView[cell.ColumnIndex, 0]);
        }

        /// <summary>
        /// Black with Tag 1 for a pass, red with Tag 0 for a fail; DrawTabControlByVerdict reads
        /// the Tags.
        /// </summary>
        public static void SetVerdict(DataGridViewCell cell, bool pass)
        {
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;
        }

        public static void UpdateVerdicts(DataGridView[] grids, Action<DataGridViewCell> verdict)
        {
            foreach (DataGridView grid in grids)
            {
                foreach (DataGridViewRow row in grid.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        verdict(cell);
                    }
                }
            }
        }

        /// <summary>
        /// Restores the saved amplitude only under the premium licence, as the 101 and 105
        /// screens do; an unreadable value or one outside the box's range leaves the box as it is.
        /// </summary>
        public static void LoadAmplitude(XmlNode xmlRoot, NumericUpDown numAmp)
        {
            if (!Licence.SupportAssistantYY9706_247_premium)
            {
                return;
            }
            string value = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "amplitude");
            decimal amplitude;
            if (value != null && decimal.TryParse(value, out amplitude) && numAmp.Minimum <= amplitude && amplitude <= numAmp.Maximum)
            {
                numAmp.Value = amplitude;
            }
        }

        public static void ClearAll(DataGridView[] grids, TabControl tabControl)
        {
            foreach (DataGridView grid in grids)
            {
                TestSettingViewerExtensions.ClearTestResultTable1(grid);
            }
            tabControl.Invalidate();
        }
    }
}
