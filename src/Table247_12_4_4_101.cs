/*
 * Keeps a grid laid out by the POSITION_ROW and POSITION_COL enums (one row per amplitude, one
 * value column per DC offset) in step with a list of row records, and grades each value against a
 * band of 0.9 to 1.1 times the row's amplitude. Values move from grid to list through
 * UpdateAllData and from list to grid through UpdateDataToView. InitTable and the AllData setter
 * both push the list out and then call Verdict. Verdict colours each judged cell, stores 1 or 0 in
 * its Tag and sets TextColor for the whole table. A value of 0 stands for an empty cell
 * throughout: it is shown blank and never graded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace MivoZa
{
    public class Table247_12_4_4_101
    {
        /// <summary>
        /// Number of graded cells in a full table: 5 rows times 4 value columns = 20. Verdict shows
        /// green only when it collects exactly this many results and all of them pass.
        /// </summary>
        private const int ALL_PASS_COUNT = (int)POSITION_ROW.END * ((int)POSITION_COL.END - 1);
        /// <summary>
        /// Row records in grid row order; entry n maps to grid row n, and its DCoffset[k] holds the
        /// value of grid column k+1.
        /// </summary>
        private IList<ColData247_12_4_4_101> datas;
        private DataGridView dataGridView;

        private double passMax = 1.1;  // PASS/FAIL criteria max value
        private double passMin = 0.9;   // PASS/FAIL criteria min value
        /// <summary>
        /// Overall colour exposed through TextColor: green when every cell passes, red when any
        /// fails, black otherwise.
        /// </summary>
        private Color textColor = Color.Black;
        /// <summary>
        /// One position per amplitude row; END is the row count, not a row.
        /// </summary>
        public enum POSITION_ROW : int
        {
            AMP0_5 = 0,
            AMP1 = 1,
            AMP2 = 2,
            AMP10 = 3,
            AMPCUSTOMIZE = 4,
            END = 5
        }
        /// <summary>
        /// Column 0 holds the row label and columns 1 to 4 hold values, so the DCoffset index is
        /// the column minus 1; END is the column count.
        /// </summary>
        public enum POSITION_COL : int
        {
            HEADER =0,
            DCOFFSET0 = 1,
            DCOFFSET300 = 2,
            DCOFFSEST_300 = 3,
            DCOFFSESTCUSTOMIZE = 4,
            END = 5
        }

        public Table247_12_4_4_101(DataGridView dataGridView)
        {
            this.dataGridView = dataGridView;
            datas = new List<ColData247_12_4_4_101>();
        }

        /// <summary>
        /// Rebuilds columns and rows from the given texts, then writes the current list into the
        /// grid and grades it. nameCol must be at least as long as headerTextCol. Each label goes
        /// into both cell 0 and the row header, and GetAmplitude parses its second-to-last
        /// space-separated word as a number, so every label needs that shape.
        /// </summary>
        public void InitTable(bool clearData, string[] headerTextRow, string[] headerTextCol, string[] nameCol)
        {
            dataGridView.Columns.Clear();
            dataGridView.Rows.Clear();

            for (int i = 0; i < headerTextCol.Length; i++)
            {
                dataGridView.Columns.Add(nameCol[i], headerTextCol[i]);
                dataGridView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            foreach (string header in headerTextRow)
            {
                int index = dataGridView.Rows.Add(header);
                dataGridView.Rows[index].HeaderCell.Value = header;
            }

            // Runs before Verdict, so a list kept from an earlier call is shown again; the new
            // grid must have at least as many rows as the list has entries.
            this.UpdateDataToView();

            dataGridView.Columns[0].ReadOnly = true;
            dataGridView.Columns[0].Resizable = DataGridViewTriState.False;

            this.Verdict();
        }

        /// <summary>
        /// Reads every grid row back into a fresh list and regrades. Blank or non-numeric cells
        /// become 0, which later counts as empty rather than failed.
        /// </summary>
        public void UpdateAllData()
        {
            datas.Clear();
            foreach (DataGridViewRow r in dataGridView.Rows)
            {
                ColData247_12_4_4_101 colData = new ColData247_12_4_4_101();
                foreach (DataGridViewCell cell in r.Cells)
                {
                    if (cell.ColumnIndex == 0)
                    {
                        colData.Name = cell.Value != null ? cell.Value.ToString() : "";
                    }
                    else
                    {
                        double value;
                        colData.DCoffset[cell.ColumnIndex-1].value = double.TryParse(cell.Value?.ToString(), out value) ? value : 0;
                    }
                }
                datas.Add(colData);
            }
            this.Verdict();
        }

        /// <summary>
        /// Grades each list entry against the grid row at the same index and folds the results into
        /// textColor, using 0 for empty, 1 for pass and -1 for fail. Example: four fully passing
        /// entries give 16 results, not 20, so the colour stays black; one failing cell anywhere
        /// makes it red.
        /// </summary>
        public void Verdict()
        {
            int r = 0;
            List<int> checkItems = new List<int>();
            foreach (ColData247_12_4_4_101 colData in datas)
            {
                DataGridViewRow row = dataGridView.Rows[r];
                double rowSpec = GetAmplitude(row.Index);
                // calculate verdict
                for (int i = 1; i < (int)POSITION_COL.END; ++i)
                {
                    checkItems.Add(CalculateVerdict(rowSpec, colData.DCoffset[i-1], row.Cells[i]));
                }
                r++;
            }
            if (checkItems.Count == ALL_PASS_COUNT)
            {
                if (checkItems.All(v => v == 1))
                {
                    textColor = Color.Green;
                    return;
                }
            }
            if (checkItems.Any(v => v == -1))
            {
                textColor = Color.Red;
                return;
            }
            textColor = Color.Black;
        }

        /// <summary>
        /// Blanks the selected cell and regrades; the blank reads back as 0, so the cell no longer
        /// counts toward pass or fail.
        /// </summary>
        public void ClearRunCell()
        {
            if (dataGridView.CurrentCell == null)return;
            dataGridView.CurrentCell.Value = "";
            this.UpdateAllData();
        }

        public Color TextColor => textColor;

        /// <summary>
        /// The getter re-reads the grid and regrades on every access, so it also refreshes
        /// TextColor. The setter writes the new list into the grid by row index and regrades.
        /// </summary>
        public IList<ColData247_12_4_4_101> AllData
        {
            get
            {
                this.UpdateAllData();
                return datas;
            }
            set
            {
                datas = value;
                this.UpdateDataToView();
                this.Verdict();
            }
        }

        /// <summary>
        /// Takes the DC offset from the selected column's header: its second-to-last
        /// space-separated word, parsed as an int. A header such as "Offset 300 mV" gives 300.
        /// Returns 0 when nothing is selected.
        /// </summary>
        public int GetRunDCoffset()
        {
            if (dataGridView.CurrentCell == null)return 0;
            int c = dataGridView.CurrentCell.ColumnIndex;
            string[] str = dataGridView.Columns[c].HeaderText.Split(' ');
            return int.Parse(str[str.Length - 2]);

        }

        /// <summary>
        /// Same parsing applied to the selected row's label in cell 0, as a double; 0.5 when
        /// nothing is selected and 0 when the label is null.
        /// </summary>
        public double GetRunAmplitude()
        {
            if (dataGridView.CurrentCell == null) return 0.5;
            int r = dataGridView.CurrentCell.RowIndex;
            string[] str = dataGridView[0,r].Value?.ToString().Split(' ');
            return str != null ? double.Parse(str[str.Length-2]) : default(double);

        }

        /// <summary>
        /// Amplitude of a row, taken from the second-to-last word of its cell 0 label, or 0 when
        /// the label is null. Example: "Vpp 2 V" gives 2.
        /// </summary>
        public double GetAmplitude(int rowIndex)
        {
            string[] str = dataGridView[0, rowIndex].Value?.ToString().Split(' ');
            return str != null ? double.Parse(str[str.Length - 2]) : default(double);
        }

        /// <summary>
        /// Lower bound CalculateVerdict uses, rounded to two decimals: amplitude 2 gives 1.8.
        /// </summary>
        public double GetPassMin(int rowIndex)
        {
            return Math.Round(GetAmplitude(rowIndex) * passMin, 2);
        }

        /// <summary>
        /// Upper bound with the same rounding: amplitude 2 gives 2.2. A value equal to either bound
        /// passes.
        /// </summary>
        public double GetPassMax(int rowIndex)
        {
            return Math.Round(GetAmplitude(rowIndex) * passMax, 2);
        }

        /// <summary>
        /// Resets every list entry, the overall colour and the value cells of columns 1 to 4; row
        /// labels in column 0 stay.
        /// </summary>
        public void ClearAll()
        {
            foreach (ColData247_12_4_4_101 colData in datas)
            {
                colData.ClearAll();
            }
            textColor = Color.Black;

            foreach (DataGridViewRow r in dataGridView.Rows)
            {
                if (r.Cells == null) return;
                for (int i = 1; i < (int)POSITION_COL.END; i++)
                {
                    r.Cells[i].Value = "";
                }
            }
        }

        /// <summary>
        /// Copies the list into the grid by index, showing 0 as a blank cell.
        /// </summary>
        private void UpdateDataToView()
        {
            if (datas != null)
            {
                int r = 0;
                foreach (ColData247_12_4_4_101 colData in datas)
                {
                    for (int i = 1; i < (int)POSITION_COL.END; ++i)
                    {
                       dataGridView.Rows[r].Cells[i].Value = colData.DCoffset[i-1].value == 0 ? "" : colData.DCoffset[i-1].value.ToString();
                    }
                    r++;
                }
            }
        }

        /// <summary>
        /// Grades one value against [round(vref*0.9,2), round(vref*1.1,2)]. A value of 0 is marked
        /// passed and returns 0 without touching the cell. Otherwise the cell text turns black or
        /// red and its Tag becomes 1 or 0, which the save and tab-drawing helpers read. Example:
        /// vref 10 gives bounds 9.0 and 11.0, so 11.05 returns -1.
        /// </summary>
        private int CalculateVerdict(double vref,TableCell vpp,DataGridViewCell cell)
        {
            if (vpp.value == 0) { vpp.passed = true;return 0; }

            var verdict = Math.Round(vref * passMin , 2) <= vpp.value && vpp.value <= Math.Round(vref * passMax , 2);

            if (cell != null)
            {
                cell.Style.ForeColor = verdict ? Color.Black : Color.Red;
                cell.Tag = verdict ? 1 : 0;
            }
            vpp.passed   = verdict;

            return verdict ? 1 : -1;

        }
    }
}
