/*
 * Keeps a two-row, six-column grid of sine-signal readings in step with a list of
 * ColData225_103_sine rows, and grades each reading against a fraction of its row's Vref.
 * InitTable builds the grid and must run before anything reads cells. UpdateAllData, or the
 * AllData getter, pulls typed values out of the grid, while the AllData setter pushes values in;
 * both end in Verdict. Verdict colours each graded cell and sets TextColor, the overall outcome.
 * Frequence, DCOffset, Impedance and Vref describe the test condition implied by the currently
 * selected cell.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

namespace MivoZa
{
    public class Table225_103_sine
    {
        /// <summary>
        /// Two frequency rows times four test-voltage columns; TextColor turns green only when
        /// exactly this many cells were graded and all passed.
        /// </summary>
        private const int ALL_PASS_COUNT = 8;
        /// <summary>
        /// Fraction of Vref that a reading must reach; see PassRange.
        /// </summary>
        double pass_range;
        IList<ColData225_103_sine> datas;

        /// <summary>
        /// Row order must match headerTextRow, since rows are added from that array.
        /// </summary>
        private enum POSITION_ROW
        {
            FREQ67,                         //0,0
            FREQ40,                         //0,1
            END
        }

        /// <summary>
        /// These values double as column indexes into the grid, so their order must match
        /// headerTextCol, NameCol and headerFillWeight.
        /// </summary>
        private enum POSITION_COL
        {
            HEADER,                         //0,0
            V_REF,                          //0,1
            V_POS_300,                      //0,2
            V_POS_300_R,                    //0,3
            V_NEG_300,                      //0,4
            V_NEG_300_R,                    //0,5
            END
        }

        OutputLead lead;
        /// <summary>
        /// Frequence parses the number before the first space of these labels, so they must keep
        /// the "number unit" form.
        /// </summary>
        string[] headerTextRow = { "0.67 Hz", "40 Hz" };
        string[] headerTextCol = { "",
                                   "Vref", "正直流偏压", "正直流偏压 + 620 kΩ", "负直流偏压", "负直流偏压 + 620 kΩ"};
        float[] headerFillWeight = { 0.6F, 0.8F, 0.8F, 1.1F, 0.8F, 1.1F };
        string[] NameCol = { "freq", "vref", "V_pos_300", "Vpp1", "V_neg_300", "Vpp2" };
        DataGridView dataGridView;
        Color textColor = Color.Black;

        /// <summary>
        /// The grid is left untouched here, and datas starts empty, so a first InitTable call
        /// leaves the value cells blank.
        /// </summary>
        public Table225_103_sine(OutputLead lead, DataGridView dataGridView, double pass_range)
        {
            this.lead = lead;
            this.dataGridView = dataGridView;
            this.pass_range = pass_range;
            this.datas = new List<ColData225_103_sine>();
        }

        /// <summary>
        /// 初始化表格，开机时应该被调用一次
        /// </summary>
        /// <param name="clearData">is clear data</param>
        public void InitTable(bool clearData)
        {
            // The grid is rebuilt from scratch, and the current datas list is then written back
            // into the new rows by UpdateDataToView.
            dataGridView.Columns.Clear();
            dataGridView.Rows.Clear();
            for (int i = 0; i < headerTextCol.Length; i++)
            {
                dataGridView.Columns.Add(NameCol[i], headerTextCol[i]);
                dataGridView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridView.Columns[i].FillWeight = headerFillWeight[i];
            }

            foreach(string header in headerTextRow)
            {
                // Each row starts with only its header label; the value cells stay empty until
                // filled.
                dataGridView.Rows.Add(new object[] { header });
            }
            UpdateDataToView();
            dataGridView.Columns[0].ReadOnly = true;
            dataGridView.Columns[0].Resizable = DataGridViewTriState.False;
            Verdict();
        }

        public void UpdateAllData()
        {
            // The list is emptied and refilled, so a list passed in earlier through the AllData
            // setter is overwritten with fresh entries from the grid.
            datas.Clear();
            TableCell textBackup = new TableCell();
            textBackup.passed = false;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                ColData225_103_sine data = new ColData225_103_sine();
                double dbl = 0;
                data.Name = row.Cells[(int)POSITION_COL.HEADER].Value?.ToString() ?? "";
                // Blank, non-numeric or missing cells all become 0, which later code treats as
                // "not entered".
                data.Vref = double.TryParse(row.Cells[(int)POSITION_COL.V_REF].Value?.ToString(), out dbl) ? dbl : 0;
                data.V_pos_300.value = double.TryParse(row.Cells[(int)POSITION_COL.V_POS_300].Value?.ToString(), out dbl) ? dbl : 0;
                data.V_pos_300_r.value = double.TryParse(row.Cells[(int)POSITION_COL.V_POS_300_R].Value?.ToString(), out dbl) ? dbl : 0;
                data.V_neg_300.value = double.TryParse(row.Cells[(int)POSITION_COL.V_NEG_300].Value?.ToString(), out dbl) ? dbl : 0;
                data.V_neg_300_r.value = double.TryParse(row.Cells[(int)POSITION_COL.V_NEG_300_R].Value?.ToString(), out dbl) ? dbl : 0;
                datas.Add(data);
            }
            Verdict();
        }

        /// <summary>
        /// 判断输入阻抗是否满足要求
        /// </summary>
        public void Verdict()
        {
            // row advances before the skip checks so each data entry stays aligned with its grid
            // row; datas must not hold more entries than the grid has rows.
            int row = 0;
            List<int> resultCount = new List<int>();
            foreach (var data in datas)
            {
                DataGridViewRow tmp = dataGridView.Rows[row];
                row++;
                // A row with no Vref or no readings adds no results at all, so a half-filled table
                // cannot reach ALL_PASS_COUNT.
                if (data.Vref == 0)
                    continue;
                if(data.V_pos_300.value == 0 && data.V_pos_300_r.value == 0 &&
                    data.V_neg_300.value == 0 && data.V_neg_300_r.value == 0)
                    continue;
                resultCount.Add(CalculateVerdict(data.Vref, data.V_pos_300, tmp.Cells[2]));
                resultCount.Add(CalculateVerdict(data.Vref, data.V_pos_300_r, tmp.Cells[3]));
                resultCount.Add(CalculateVerdict(data.Vref, data.V_neg_300, tmp.Cells[4]));
                resultCount.Add(CalculateVerdict(data.Vref, data.V_neg_300_r, tmp.Cells[5]));
            }

            // A single failing reading makes the outcome red; e.g. seven passes and one blank cell
            // give seven 1s and a 0, which is black, not green.
            if (resultCount.Count == ALL_PASS_COUNT && resultCount.All(v => v == 1))
                textColor = Color.Green;
            else if (resultCount.Any(v => v == -1))
                textColor = Color.Red;
            else
                textColor = Color.Black;
        }
        /// <summary>
        /// 清除当前单元格的内容
        /// </summary>
        public void ClearRunCell()
        {
            if (dataGridView.CurrentCell == null) return;
            // The whole grid is reread afterwards so datas and the verdict reflect the blanked
            // cell.
            dataGridView.CurrentCell.Value = "";
            UpdateAllData();
        }

        public Color TextColor
        {
            get { return textColor; }
        }

        public double Frequence
        {
            get 
            {
                // E.g. "0.67 Hz" splits to "0.67" and parses as 0.67 regardless of the machine's
                // culture; this needs a current row whose header cell holds a value.
                return double.Parse(dataGridView.CurrentRow.Cells[0].Value.ToString().Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public int DCOffset
        {
            get 
            {
                // The offset follows the selected column: the two positive columns give +300,
                // the two negative ones -300, and any other column 0.
                int col = dataGridView.CurrentCell.ColumnIndex;
                if (col == (int)POSITION_COL.V_POS_300 || col == (int)POSITION_COL.V_POS_300_R)
                    return 300;
                if (col == (int)POSITION_COL.V_NEG_300 || col == (int)POSITION_COL.V_NEG_300_R)
                    return -300;
                return 0;
            }
        }

        public ImpedanceMode Impedance
        {
            get 
            {
                // row holds the selected cell's column index; only the two "+ 620 kΩ" columns
                // switch the impedance on.
                int row = dataGridView.CurrentCell.ColumnIndex;
                if (row == (int)POSITION_COL.V_NEG_300_R || row == (int)POSITION_COL.V_POS_300_R)
                    return ImpedanceMode.ON;
                else
                    return ImpedanceMode.OFF;
            }
        }

        public string[] ColHeaderText 
        {
            get { return headerTextCol;}
        }

        public IList<ColData225_103_sine> AllData
        {
            get 
            {
                // Reading this property rereads the grid first, so the returned values always
                // match the current cell text.
                UpdateAllData();
                return datas; 
            }
            set 
            { 
                // The given list is kept by reference, and its entries are written into the grid
                // rows in order.
                datas = value; 
                UpdateDataToView();
                Verdict();
            }
        }

        public double PassRange(double vref)
        {
            // E.g. pass_range 0.8 and vref 2.5 give a threshold of 2.0; readings at or above it
            // pass.
            return Math.Round(pass_range * vref, 2);
        }

        public double Vref()
        {
            if (dataGridView.CurrentCell == null)
                return 0;
            // Vref is taken from the selected cell's row, whatever column is selected.
            DataGridViewCell tmpCell = dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[(int)POSITION_COL.V_REF];
            if (tmpCell.Value == null || tmpCell.Value.ToString() == "")
                return 0;
            else
                return double.TryParse(tmpCell.Value.ToString(), out double dbl) ? dbl : 0;
        }

        public void ClearAll()
        {
            // Only the values are zeroed; passed flags, cell colours and TextColor from the last
            // Verdict stay as they are.
            foreach (var d in datas)
            {
                d.Vref = 0;
                d.V_pos_300.value = 0;
                d.V_pos_300_r.value = 0;
                d.V_neg_300.value = 0;
                d.V_neg_300_r.value = 0;
            }
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (row.Cells == null)
                    break;
                // A row too short to hold all the value columns ends the whole method, not just
                // that row.
                if (row.Cells.Count < 6)
                    return;
                row.Cells[(int)POSITION_COL.V_REF].Value = "";
                row.Cells[(int)POSITION_COL.V_POS_300].Value = "";
                row.Cells[(int)POSITION_COL.V_POS_300_R].Value = "";
                row.Cells[(int)POSITION_COL.V_NEG_300].Value = "";
                row.Cells[(int)POSITION_COL.V_NEG_300_R].Value = "";
            }
        }

        private void UpdateDataToView()
        {
            if (datas != null)
            {
                int row = 0;
                foreach (var j in datas)
                {
                    // Zero is shown as a blank cell, matching UpdateAllData, which reads a blank
                    // back as 0.
                    dataGridView.Rows[row].Cells[(int)POSITION_COL.V_REF].Value = j.Vref == 0 ? "" : j.Vref.ToString();
                    dataGridView.Rows[row].Cells[(int)POSITION_COL.V_POS_300].Value = j.V_pos_300.value == 0 ? "" : j.V_pos_300.value.ToString();
                    dataGridView.Rows[row].Cells[(int)POSITION_COL.V_POS_300_R].Value = j.V_pos_300_r.value == 0 ? "" : j.V_pos_300_r.value.ToString();
                    dataGridView.Rows[row].Cells[(int)POSITION_COL.V_NEG_300].Value = j.V_neg_300.value == 0 ? "" : j.V_neg_300.value.ToString();
                    dataGridView.Rows[row].Cells[(int)POSITION_COL.V_NEG_300_R].Value = j.V_neg_300_r.value == 0 ? "" : j.V_neg_300_r.value.ToString();
                    row++;
                }
            }
        }

        private int CalculateVerdict(double vref, TableCell vpp, DataGridViewCell cell)
        {
            // An unentered reading counts as passed and leaves the cell's colour and Tag
            // unchanged; returning 0 makes Verdict count it as neither pass nor fail.
            if (vpp.value == 0)
            {
                vpp.passed = true;
                return 0;
            }
            // The comparison is against the rounded threshold, so a reading exactly equal to it
            // passes.
            var verdictValue = vpp.value >= PassRange(vref);
            if (cell != null)
            {
                cell.Style.ForeColor = verdictValue ? Color.Black : Color.Red;
                // Tag stores 1 for pass and 0 for fail.
                cell.Tag = verdictValue ? 1 : 0;
            }
            vpp.passed = verdictValue;
            return verdictValue == false ? -1 : 1;
        }
        private string GetCellString(DataGridViewCell cell)
        {
            // Null and DBNull cells both read as an empty string.
            if (cell == null || cell.Value == null ||
                cell.Value == DBNull.Value)
            {
                return "";
            }
            else
                return cell.Value.ToString();
        }
    }
}
