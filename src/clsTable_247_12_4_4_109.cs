/*
 * Keeps a two-row, four-mode pacing-pulse results grid in a WinForms DataGridView in step with a
 * list of ColData247_12_4_4_109, one entry per grid row, whose four TableCell entries mirror the
 * mode columns. UpdateAllData parses typed values into that list and UpdateDataToView writes them
 * back. Verdict then grades them, colouring failing cells and setting an overall text colour. List
 * entries are matched to grid rows by position, so the rows built by InitTable must exist before
 * data is set or graded. The selected cell decides which amplitude, duration and pass text the Get
 * methods return.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MivoZa
{
    /// <summary>
    /// Holds one grid row: its header-column name and four TableCell entries, where entry i stands
    /// for mode column i + 1.
    /// </summary>
    public class ColData247_12_4_4_109
    {
        public string Name { get; set; }
        public TableCell[] PacingParams { get; set; }
        public ColData247_12_4_4_109()
        {
            PacingParams = new TableCell[4];
            // Each cell starts marked as passed, so a mode with no reading does not count as a
            // failure.
            for (int i = 0; i < PacingParams.Length; i++)
            {
                PacingParams[i] = new TableCell();
                PacingParams[i].passed = true;
            }
        }

        /// <summary>
        /// A value of 0 is what CalculateVerdict treats as "not measured", so this returns the row
        /// to its empty state.
        /// </summary>
        public void ClearAll()
        {
            foreach (var item in PacingParams)
            {
                item.value = 0;
                item.passed = true;
            }
        }
    }
    public class Table247_12_4_4_109
    {
        public enum POSITION_COL { HEADER = 0, AMP2_DUR2 = 1, AMP200_DUR2 = 2, AMP20_DUR01 = 3, AMP2_DUR01 = 4, END = 5 };
        public enum POSITION_ROW { AMP = 0, BPM = 1, END = 2 };
        /// <summary>
        /// Two rows times four mode columns; Verdict shows green only when exactly this many
        /// results exist and all are passes.
        /// </summary>
        const int ALL_PASS_COUNT = 8;

        IList<ColData247_12_4_4_109> datas;
        DataGridView dataGridView;
        /// <summary>
        /// Entry i belongs to grid column i + 1, in the same order as the mode headers; for
        /// example, column 3 gives amplitude 20 and duration 0.1.
        /// </summary>
        public int[] pacingAmplitues = { 2, 200, 20, 2 };
        public double[] pacingDurations = { 2, 2, 0.1, 0.1 };
        string[] headerTextRow = new string[] { "标记高(mm)", "脉冲频率(BPM)" };
        string[] headerTextCol = new string[] { "符合要求", "2mV, 2ms", "200mV, 2ms", "20mV, 0.1ms", "2mV, 0.1ms" };
        string[] nameCol = new string[] { "name", "mode1", "mode2", "mode3", "mode4" };
        /// <summary>
        /// The amplitude row passes at 2 or more, while the BPM row must equal 100 exactly.
        /// </summary>
        double passAmp = 2, passBPM = 100;
        Color textColor = Color.Black;
        public Table247_12_4_4_109(DataGridView dataGridView)
        {
            this.dataGridView = dataGridView;
            datas = new List<ColData247_12_4_4_109>();
        }
        /// <summary>
        /// Rebuilds the columns and the two labelled rows, then writes any held data back into them
        /// and regrades. Rows.Add(item) places the label in the header column as well as in the row
        /// header.
        /// </summary>
        public void InitTable(bool clearData)
        {
            dataGridView.Columns.Clear();
            dataGridView.Rows.Clear();

            for (int i = (int)POSITION_COL.HEADER; i < headerTextCol.Length; i++)
            {
                dataGridView.Columns.Add(nameCol[i], headerTextCol[i]);
                dataGridView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            foreach (var item in headerTextRow)
            {
                int index = dataGridView.Rows.Add(item);
                dataGridView.Rows[index].HeaderCell.Value = item;
            }
            UpdateDataToView();

            dataGridView.Columns[(int)POSITION_COL.HEADER].ReadOnly = true;
            dataGridView.Columns[(int)POSITION_COL.HEADER].Resizable = DataGridViewTriState.False;
            Verdict();
        }
        /// <summary>
        /// Rebuilds the list from scratch from every grid row. An empty or non-numeric cell such as
        /// "abc" becomes 0, which means "not measured".
        /// </summary>
        public void UpdateAllData()
        {
            datas.Clear();
            foreach (DataGridViewRow rowdata in dataGridView.Rows)
            {
                ColData247_12_4_4_109 data = new ColData247_12_4_4_109();
                foreach (DataGridViewCell cell in rowdata.Cells)
                {
                    if (cell.ColumnIndex == (int)POSITION_COL.HEADER)
                    { data.Name = cell.Value?.ToString() ?? ""; }
                    else
                    {
                        double val = 0;
                        // Mode columns 1 to 4 map to params 0 to 3.
                        data.PacingParams[cell.ColumnIndex - 1].value = double.TryParse(cell.Value?.ToString(), out val) ? val : 0;
                    }
                }
                datas.Add(data);
            }
            Verdict();
        }
        /// <summary>
        /// Grades each held entry against the grid row at the same position, collecting 1 for a
        /// pass, -1 for a fail and 0 for an empty cell. For example, seven passes plus one empty
        /// cell gives a count of 8, but not all of them are 1 and none is -1, so the colour stays
        /// black.
        /// </summary>
        public void Verdict()
        {
            int index = 0;
            List<int> vpps = new List<int>();
            foreach (ColData247_12_4_4_109 data in datas)
            {
                var rowdata = dataGridView.Rows[index];
                for (int i = 1; i < (int)POSITION_COL.END; i++)
                {
                    vpps.Add(CalculateVerdict(data.PacingParams[i - 1], rowdata.Cells[i]));
                }
                index++;
            }
            if (vpps.Count == ALL_PASS_COUNT)
            {
                if (vpps.All(v => v == 1))
                {
                    textColor = Color.Green;
                    return;
                }
            }
            if (vpps.Any(v => v == -1))
            {
                textColor = Color.Red;
                return;
            }
            textColor = Color.Black;
        }
        /// <summary>
        /// Clears the selected cell, then re-parses the whole grid so the stored values and the
        /// verdict drop the removed reading.
        /// </summary>
        public void ClearRunCell()
        {
            if (dataGridView.CurrentCell == null) { return; }
            dataGridView.CurrentCell.Value = "";
            UpdateAllData();
        }

        public Color TextColor { get => textColor; }
        public string[] ColHeaderText { get => headerTextCol; }
        /// <summary>
        /// The getter re-parses the grid on every read, so it includes unsaved edits. The setter
        /// keeps the given list, writes each entry to the grid row at the same position, and
        /// regrades.
        /// </summary>
        public IList<ColData247_12_4_4_109> AllData
        {
            get
            {
                UpdateAllData();
                return datas;
            }
            set
            {
                datas = value;
                UpdateDataToView();
                Verdict();
            }
        }
        public double GetRunPacingAmplitude()
        {
            // With no cell selected, or with the header column selected, this returns 0.5, which
            // is not one of the configured amplitudes.
            if (dataGridView.CurrentCell == null || dataGridView.CurrentCell.ColumnIndex < 1) { return 0.5; }
            int index = dataGridView.CurrentCell.ColumnIndex;
            // The header column (index 0) is handled above, so index - 1 is never negative.
            return pacingAmplitues[index - 1];
        }
        /// <summary>
        /// Returns 0 when no cell or only the header column is selected.
        /// </summary>
        public double GetRunPacingDuration()
        {
            if (dataGridView.CurrentCell == null || dataGridView.CurrentCell.ColumnIndex < 1) { return 0; }
            int index = dataGridView.CurrentCell.ColumnIndex;
            return pacingDurations[index - 1];
        }
        /// <summary>
        /// Row 0, the amplitude row, gives the height criterion built from passAmp; any other row
        /// gives the rate criterion built from passBPM.
        /// </summary>
        public string GetPassText()
        {
            if (dataGridView.CurrentCell == null) { return ""; }
            if (dataGridView.CurrentCell.RowIndex == 0)
            {
                return $"，当脉冲进入待测医疗设备时，验证每一脉冲在印出的纪录上，至少有 {passAmp}mm高。";
            }
            return $"，与输入脉冲有相同的重复频率: {passBPM} BPM。";
        }
        /// <summary>
        /// Resets the held values and the overall colour, and blanks the four mode cells of each
        /// row while leaving the header column as it is.
        /// </summary>
        public void ClearAll()
        {
            foreach (var item in datas)
            {
                item.ClearAll();
            }
            textColor = Color.Black;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (row.Cells == null) { return; }
                for (int i = (int)POSITION_COL.AMP2_DUR2; i < (int)POSITION_COL.END; i++)
                {
                    row.Cells[i].Value = "";
                }
            }
        }

        /// <summary>
        /// Writes the held values into the grid by position, showing 0 as blank so a round trip
        /// through UpdateAllData keeps empty cells empty.
        /// </summary>
        private void UpdateDataToView()
        {
            if (datas != null)
            {
                int index = 0;
                foreach (ColData247_12_4_4_109 data in datas)
                {
                    for (int i = 1; i < (int)POSITION_COL.END; i++)
                    {
                        dataGridView.Rows[index].Cells[i].Value = data.PacingParams[i - 1].value == 0 ? "" : data.PacingParams[i - 1].value.ToString();
                    }
                    index++;
                }
            }
        }
        /// <summary>
        /// A value of 0 counts as "not measured": it is marked passed and returns 0 without
        /// touching the cell style. Otherwise the amplitude row passes at 2 or more, so 1.9 fails,
        /// and other rows pass only at exactly 100, so 99.5 fails. A failing cell turns red with
        /// Tag 0, and a passing one turns black with Tag 1.
        /// </summary>
        private int CalculateVerdict(TableCell vpp, DataGridViewCell cell)
        {
            if (vpp.value == 0)
            {
                vpp.passed = true;
                return 0;
            }
            bool pass = false;
            if (cell.RowIndex == (int)POSITION_ROW.AMP)
            {
                pass = vpp.value >= passAmp ? true : false;
            }
            else
            {
                pass = vpp.value == passBPM ? true : false;
            }
            if (cell != null)
            {
                cell.Style.ForeColor = pass ? Color.Black : Color.Red;
                cell.Tag = pass ? 1 : 0;
            }
            vpp.passed = pass;
            if (!pass)
            {
                return -1;
            }
            return 1;
        }
    }
}
