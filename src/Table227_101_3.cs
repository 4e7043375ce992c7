/*
 * Binds a two-row, four-column grid of measured amplitudes to a list of ColData227_101_3 records
 * and judges them. InitTable builds the columns and the 0.67 Hz and 40 Hz rows, writes any held
 * records into them and judges. UpdateAllData reads the grid back into fresh records and judges
 * again. Verdict colors failing cells red and sets TextColor, which callers read after a judge.
 * The selection-based properties turn the current cell into test settings such as frequency, DC
 * offset and load mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace MivoZa
{
    public class Table227_101_3
    {
        /// <summary>
        /// Two readings per row (positive and negative DC) times two rows; TextColor turns green
        /// only when exactly this many results pass.
        /// </summary>
        private const int ALL_PASS_COUNT = 4;

        enum POSITION_COL
        {
            HEADER = 0,
            ONLY_LOAD = 1,
            DC_POSITIVE = 2,
            DC_NEGATIVE = 3,
            END = 4,
        }

        enum POSITION_ROW
        {
            HZ_67 = 0,
            HZ_40 = 1,
            END = 2,
        }

        #region 預設值

        /// <summary>
        /// Used by GetPassRange, not by the per-cell judging, which scales each row's own Vref
        /// instead.
        /// </summary>
        private double fullAmplitude;

        /// <summary>
        /// Records are matched to grid rows by position: entry r belongs to row r.
        /// </summary>
        private IList<ColData227_101_3> datas;

        private OutputLead lead;
        private DataGridView dataGridView;
        /// <summary>
        /// The text before the space in each label is parsed back by Frequency.
        /// </summary>
        private string[] headerTextRow = new string[] { "0.67 Hz", "40 Hz" };
        private string[] headerTextCol = new string[] { "频率", "Vref", "300 mV + 620 KΩ", "-300 mV + 620 KΩ" };
        private string[] nameCol = new string[] { "name", "amp_80", "dc_positive", "dc_negative" };

        /// <summary>
        /// Fraction of the reference that a reading must exceed to pass.
        /// </summary>
        double passRange = 0.8;

        Color textColor = Color.Black;

        #endregion

        public Table227_101_3(OutputLead lead, DataGridView dataGridView, double fullAmplitude)
        {
            this.lead = lead;
            this.dataGridView = dataGridView;
            this.fullAmplitude = fullAmplitude;
            this.datas = new List<ColData227_101_3>();
        }

        /// <summary>
        /// Rebuilds the grid from scratch, so cell edits not already read into datas are lost.
        /// </summary>
        public void InitTable(bool clearData)
        {
            dataGridView.Columns.Clear();
            dataGridView.Rows.Clear();

            #region add Columns

            for (int i = 0; i < headerTextCol.Length; i++)
            {
                dataGridView.Columns.Add(nameCol[i], headerTextCol[i]);
                dataGridView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                if (i == 0)
                    dataGridView.Columns[i].FillWeight = 20;
                else
                    dataGridView.Columns[i].FillWeight = 80;
                dataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            #endregion

            #region add Rows

            foreach (string rowText in headerTextRow)
            {
                dataGridView.Rows.Add(rowText);
            }

            #endregion

            #region 更新資料表

            // Runs after the rows exist, because it writes into them by index.
            UpdateDataToView();

            #endregion

            #region set the header column only read and not resizable
            dataGridView.Columns[(int)POSITION_COL.HEADER].ReadOnly = true;
            dataGridView.Columns[(int)POSITION_COL.HEADER].Resizable = DataGridViewTriState.False;
            #endregion

            Verdict();
        }

        public void UpdateAllData()
        {
            // Every record is replaced by one parsed from the grid; blank or non-numeric cells
            // become 0, which the judging treats as no reading.
            datas.Clear();

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                ColData227_101_3 data = new ColData227_101_3();

                data.Name = row.Cells[0].Value?.ToString() ?? "";
                double db;
                data.Vref = double.TryParse(row.Cells[1].Value?.ToString() ?? "", out db) ? db : 0;
                data.DCPositive.value = double.TryParse(row.Cells[2].Value?.ToString() ?? "", out db) ? db : 0;
                data.DCNegative.value = double.TryParse(row.Cells[3].Value?.ToString() ?? "", out db) ? db : 0;

                datas.Add(data);
            }
            Verdict();
        }

        /// <summary>
        /// Judges each record against its row, two results per row, then picks the color: green if
        /// all four pass, else red if any fails, else black, for example while some readings are
        /// still empty.
        /// </summary>
        public void Verdict()
        {
            int r = 0;
            List<int> verdictList = new List<int>();

            foreach (ColData227_101_3 data in datas)
            {
                // Assumes datas holds no more entries than the grid has rows.
                DataGridViewRow row = dataGridView.Rows[r];

                //正向
                verdictList.Add(CalculateVerdict(row.Cells[1], data.DCPositive, row.Cells[2]));
                //負向
                verdictList.Add(CalculateVerdict(row.Cells[1], data.DCNegative, row.Cells[3]));

                r++;
            }

            if (verdictList.Count == ALL_PASS_COUNT)
            {
                if (verdictList.All((v) => { return v == 1; }))
                {
                    textColor = Color.Green;
                    return;
                }
            }

            if (verdictList.Any((v) => { return v == -1; }))
            {
                textColor = Color.Red;
                return;
            }

            textColor = Color.Black;
        }

        /// <summary>
        /// Blanks the selected cell and re-reads the whole grid so the records and the color follow
        /// the edit.
        /// </summary>
        public void ClearRunCell()
        {
            if (dataGridView.CurrentCell == null)
                return;

            dataGridView.CurrentCell.Value = "";
            UpdateAllData();
        }

        #region UpdateDataToView
        private void UpdateDataToView()
        {
            if (datas != null)
            {
                int r = 0;
                foreach (ColData227_101_3 data in datas)
                {
                    // Zero is shown as an empty cell, which UpdateAllData reads back as 0, so the
                    // two round-trip.
                    dataGridView.Rows[r].Cells[(int)POSITION_COL.ONLY_LOAD].Value = data.Vref == 0 ? "" : data.Vref.ToString();
                    dataGridView.Rows[r].Cells[(int)POSITION_COL.DC_POSITIVE].Value = data.DCPositive.value == 0 ? "" : data.DCPositive.value.ToString();
                    dataGridView.Rows[r].Cells[(int)POSITION_COL.DC_NEGATIVE].Value = data.DCNegative.value == 0 ? "" : data.DCNegative.value.ToString();

                    r++;
                }
            }
        }
        #endregion

        #region getter & setter

        public Color TextColor { get => textColor; }

        public string[] ColHeaderText { get => headerTextCol; }

        public double FullAmplitude { get => fullAmplitude; set => fullAmplitude = value; }

        public double Frequency
        {
            // Requires a selected cell; in the first row the header "0.67 Hz" splits to "0.67" and
            // parses to 0.67.
            get => double.Parse(headerTextRow[dataGridView.CurrentCell.RowIndex].Split(' ')[0].ToString());
        }

        public string OutputFunction
        {
            get
            {
                // With no cell selected this reports "Triangle"; otherwise it returns the cell's
                // Tag if that is a string, else null (a judged cell holds an int Tag).
                return dataGridView.CurrentCell == null ? "Triangle" : dataGridView.CurrentCell.Tag as string;
            }
        }

        public IList<ColData227_101_3> AllData
        {
            // Reading re-parses the grid and re-judges, so the result reflects edits not yet read
            // in.
            get { UpdateAllData(); return datas; }
            // Setting pushes the new records into the grid and judges them.
            set { datas = value; UpdateDataToView(); Verdict(); }
        }

        public int DCOffset
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                    return 0;
                // The offsets match the column headers' plus and minus 300 mV.
                if (dataGridView.CurrentCell.ColumnIndex == (int)POSITION_COL.DC_POSITIVE)
                    return 300;
                if (dataGridView.CurrentCell.ColumnIndex == (int)POSITION_COL.DC_NEGATIVE)
                    return -300;
                return 0;
            }
        }

        /// <summary>
        /// true:有負載
        /// false:無負載
        /// </summary>
        public bool ImpedanceMode
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                    return false;

                // Only the Vref column, or no selection, counts as unloaded; the header column and
                // both DC columns report a load.
                if (dataGridView.CurrentCell.ColumnIndex == (int)POSITION_COL.ONLY_LOAD)
                    return false;

                return true;
            }
        }

        #endregion

        #region Vertict

        /// <summary>
        /// 取得問值
        /// </summary>
        /// <returns></returns>
        public double GetPassRange()
        {
            // For example a full amplitude of 1.5 gives 1.2.
            return Math.Round(fullAmplitude * passRange, 2);
        }

        /// <summary>
        /// 計算(-1:Fail, 0:default, 1:Pass)
        /// </summary>
        /// <param name="vrefCell"></param>
        /// <param name="vpp"></param>
        /// <param name="cell"></param>
        /// <returns></returns>
        private int CalculateVerdict(DataGridViewCell vrefCell, TableCell vpp, DataGridViewCell cell)
        {
            // A missing reference or reading counts as undecided (0) and resets passed to true,
            // leaving the cell's color and Tag as they were.
            if (vrefCell.Value == null || vrefCell.Value.ToString() == "")
            {
                vpp.passed = true;
                return 0;
            }

            if (vpp.value == 0)
            {
                vpp.passed = true;
                return 0;
            }

            // A Vref cell holding non-numeric text is treated as missing, like an empty one.
            double vref;
            if (!double.TryParse(vrefCell.Value.ToString(), out vref))
            {
                vpp.passed = true;
                return 0;
            }

            // Strict comparison: with Vref 1.0 the threshold is 0.8, so a reading of 0.85 passes
            // and exactly 0.8 fails.
            bool passed = vpp.value > Math.Round(vref * passRange, 2);
            if (cell != null)
            {
                cell.Style.ForeColor = passed ? Color.Black : Color.Red;
                cell.Tag = passed ? 1 : 0;
            }

            vpp.passed = passed;

            return passed ? 1 : -1;
        }
        #endregion

        #region 清除所有選項
        public void ClearAll()
        {
            foreach (ColData227_101_3 data in datas)
            {
                data.ClearAll();
            }

            // Cleared values would judge as undecided, so black is set directly.
            textColor = Color.Black;

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (row.Cells == null)
                    break;

                // Stops at the first row with fewer than four cells, leaving later rows untouched.
                if (row.Cells.Count < 4)
                    return;

                row.Cells[1].Value = "";
                row.Cells[2].Value = "";
                row.Cells[3].Value = "";

            }
        }
        #endregion
    }
}
