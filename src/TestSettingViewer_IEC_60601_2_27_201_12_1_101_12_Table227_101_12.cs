/*
 * Table227_101_12 binds one lead's grid of two pulse-duration rows and three columns (label, 700
 * mV, 2 mV) to a list of ColData227_101_12 rows and grades the two amplitude columns.
 * UpdateAllData pulls grid text into the list, and the AllData setter pushes a list into the grid.
 * Both end with Verdict, which colours each filled cell and sets TextColor for the tab header.
 * InitTable must run first, since the other methods index the rows and columns it creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_27_201_12_1_101_12 : UserControl, ITestSettingViewer
    {
        public class Table227_101_12
        {
            enum POSITION_ROW { DURATION2, DURATION0_5, END };
            enum POSITION_COL { HEADER, AMPLITUDE700, AMPLITUDE2, END };
            string[] headerTextRow = new string[(int)POSITION_ROW.END]
                    { "2 ms", "0.5 ms" };
            string[] headerTextCol = new string[(int)POSITION_COL.END]
                    { "Pulse", "700 mV", "2 mV" };
            string[] nameCol = new string[] { "name", "amp_700", "amp_0_5" };
            public string[] ColHeaderText { get { return headerTextCol; } }
            public double PacingAmplitude
            {
                get
                {
                    // A null current cell and column 1 both give 700; columns 0 and 2 give 2.
                    if (dataGridView.CurrentCell == null)
                        return 700;
                    if (dataGridView.CurrentCell.ColumnIndex == (int)POSITION_COL.AMPLITUDE700)
                        return 700;
                    return 2;
                }
            }
            public double PacingDuration
            {
                get
                {
                    // Row 0 or no current cell gives 2; row 1 gives 0.5.
                    if (dataGridView.CurrentCell == null)
                        return 2;
                    if (dataGridView.CurrentCell.RowIndex == (int)POSITION_ROW.DURATION2)
                        return 2;
                    return 0.5;
                }
            }
            /// <summary>
            /// Two rows times two amplitude columns: all four cells must be filled and pass for
            /// green.
            /// </summary>
            const int ALL_PASS_COUNT = 1 * 4;
            /// <summary>
            /// UpdateAllData clears and refills this list in place, so a list already returned by
            /// AllData changes with it.
            /// </summary>
            IList<ColData227_101_12> datas;

            /// <summary>
            /// A filled cell passes when its value is at least 0.2, so 0.2 passes and 0.19 fails.
            /// </summary>
            double passRange = 0.2;
            Color textColor = Color.Black;
            public Color TextColor { get { return textColor; } }
            OutputLead lead;
            DataGridView dataGridView;
            public int RowCount { get { return dataGridView.RowCount; } }
            public int ColumnCount { get { return dataGridView.ColumnCount; } }

            public Table227_101_12(OutputLead lead, DataGridView dataGridView)
            {
                this.lead = lead;
                this.dataGridView = dataGridView;
                this.datas = new List<ColData227_101_12>();
            }

            public void InitTable(bool clearData)
            {
                dataGridView.Columns.Clear();
                dataGridView.Rows.Clear();
                for (int i = 0; i < headerTextCol.Length; i++)
                {
                    dataGridView.Columns.Add(nameCol[i], headerTextCol[i]);
                    // Fill weights of 20, 80 and 80 give the label column 20/180 of the width,
                    // about 11%, and each amplitude column about 44%.
                    dataGridView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    if (i == 0)
                        dataGridView.Columns[i].FillWeight = 20;
                    else
                        dataGridView.Columns[i].FillWeight = 80;
                    dataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
                foreach (var rowName in headerTextRow)
                {
                    // Each row gets only its label, so the amplitude cells start empty.
                    dataGridView.Rows.Add(new object[] { rowName });
                }
                // On first use datas is still empty, so nothing is written here and Verdict leaves
                // the colour black.
                UpdateDataToView();
                dataGridView.Columns[(int)POSITION_COL.HEADER].ReadOnly = true;
                dataGridView.Columns[(int)POSITION_COL.HEADER].Resizable = DataGridViewTriState.False;
                Verdict();
            }

            public void UpdateAllData()
            {
                datas.Clear();
                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    ColData227_101_12 data = new ColData227_101_12();
                    // Empty or unparseable text becomes 0, so the list always has exactly one
                    // entry per grid row.
                    data.Name = row.Cells[(int)POSITION_COL.HEADER].Value?.ToString() ?? "";
                    double v = 0;
                    data.Amplitude700.value = double.TryParse(
                        row.Cells[(int)POSITION_COL.AMPLITUDE700].Value?.ToString(),
                        out v) ? v : 0;

                    data.Amplitude2.value = double.TryParse(
                        row.Cells[(int)POSITION_COL.AMPLITUDE2].Value?.ToString(),
                        out v) ? v : 0;
                    
                    datas.Add(data);
                }
                Verdict();
            }

            public void Verdict()
            {
                int ri = 0;
                var allList = new List<int>();
                // Walks datas and the grid rows side by side, so datas must not hold more entries
                // than the grid has rows.
                foreach (var rowData in datas)
                {
                    var currentRow = dataGridView.Rows[ri];
                    allList.Add(CalculateVerdict(rowData.Amplitude700, currentRow.Cells[(int)POSITION_COL.AMPLITUDE700]));
                    allList.Add(CalculateVerdict(rowData.Amplitude2, currentRow.Cells[(int)POSITION_COL.AMPLITUDE2]));
                    ri++;
                }

                // Green needs all four results to be 1; otherwise any -1 gives red, and a mix of
                // passes and empty cells stays black. For example 0.3, empty, 0.1 and 0.5 give 1,
                // 0, -1 and 1, so the colour is red.
                if (allList.Count == ALL_PASS_COUNT)
                {
                    if (allList.All((v) => v == 1))
                    {
                        textColor = Color.Green;
                        return;   
                    }
                }
                if (allList.Any((v) => v == -1))
                {
                    textColor = Color.Red;
                    return;
                }
                textColor = Color.Black;
            }

            public void ClearRunCell()
            {
                if (this.dataGridView.CurrentCell == null)
                    return;
                // Blanking the current cell and re-reading gives it a value of 0 and an empty-cell
                // verdict.
                dataGridView.CurrentCell.Value = "";
                this.UpdateAllData();

            }

            public IList<ColData227_101_12> AllData
            {
                get
                {
                    // The getter re-reads the grid first, so it never returns values older than
                    // the grid.
                    this.UpdateAllData();
                    return this.datas;
                }
                set
                {
                    // The setter keeps the given list as datas, pushes it to the grid, then
                    // regrades.
                    this.datas = value;
                    UpdateDataToView();
                    Verdict();
                }
            }
            public void ClearAll()
            {
                foreach (var data in datas)
                {
                    data.ClearAll();
                }
                // ClearAll resets TextColor directly instead of calling Verdict, so cell colours
                // and Tags stay as they were until those cells are filled again.
                this.textColor = Color.Black;
                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    if (row.Cells == null) break;
                    // Stops at the first row with fewer than three cells.
                    if (row.Cells.Count < ((int)POSITION_COL.END)) return;
                    row.Cells[(int)POSITION_COL.AMPLITUDE700].Value = "";
                    row.Cells[(int)POSITION_COL.AMPLITUDE2].Value = "";
                }
            }

            private void UpdateDataToView()
            {
                if (datas != null)
                {
                    int i = 0;
                    foreach (var data in datas)
                    {
                        // A stored 0 is shown as an empty cell, which Verdict then counts as empty
                        // rather than failed.
                        this.dataGridView.Rows[i].Cells[(int)POSITION_COL.AMPLITUDE700].Value =
                            data.Amplitude700.value == 0 ? "" : data.Amplitude700.value.ToString();
                        this.dataGridView.Rows[i].Cells[(int)POSITION_COL.AMPLITUDE2].Value =
                            data.Amplitude2.value == 0 ? "" : data.Amplitude2.value.ToString();
                        i++;
                    }
                }
            }

            private int CalculateVerdict(TableCell vpp, DataGridViewCell cell)
            {
                // An empty cell keeps its style and Tag. Only a filled cell gets a colour, a Tag
                // of 1 or 0, and passed set to its pass state.
                if (cell.Value == null || cell.Value.ToString().Length == 0)
                {
                    vpp.passed = true;
                    return 0;
                }

                // Emptiness is judged by the cell text but passing by the stored value, so a 0
                // typed into a cell stays visible and fails.
                bool passed = vpp.value >= passRange;
                if (cell != null)
                {
                    cell.Style.ForeColor = passed ? Color.Black : Color.Red;
                    cell.Tag = passed ? 1 : 0;
                }
                vpp.passed = passed;
                if (passed == false)
                    return -1;
                return 1;

            }
        }
    }

}
