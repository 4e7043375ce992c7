/*
 * Keeps a two-row, three-column DataGridView of calibration readings in step with a list of
 * ColData225_103_cal, and grades those readings. InitTable builds the grid and writes the list
 * into it. UpdateAllData and the AllData getter read the grid back into the list, turning blank or
 * non-numeric text into 0. Verdict then checks each row's S1 open value against pass_range times
 * its S1 close value, colours failing cells red and sets TextColor. List entries are matched to
 * grid rows by position, so the rows must exist before the list is written or graded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MivoZa
{
    /// <summary>
    /// Holds a measured value and whether it met the threshold; CalculateVerdict writes passed back
    /// onto it.
    /// </summary>
    public class TableCell
    {
        public double value { get; set; }
        public bool passed { get; set; }
    }
    /// <summary>
    /// One grid row: Name is the row header text, S1Close is the reference and S1Open is the value
    /// graded against it.
    /// </summary>
    public class ColData225_103_cal
    {
        public string Name { get; set; }
        public double S1Close { get; set; }
        public TableCell S1Open { get; set; }
        public ColData225_103_cal()
        {
            // S1Open starts as passed, which is the same state CalculateVerdict gives an
            // unmeasured 0 value.
            S1Open = new TableCell();
            S1Open.passed = true;
        }
    }
    /// <summary>
    /// cal値取得テーブルクラス
    /// </summary>
    public class Table225_103_cal
    {
        /// <summary>
        /// Green needs exactly this many passing results, one for each row in headerTextRow.
        /// </summary>
        private const int ALL_PASS_COUNT = 2;
        private readonly string[] headerTextRow = { "R 振幅", "S 振幅" };
        private readonly string[] headerTextCol = { "", "S1 闭合", "S1 断开" };
        /// <summary>
        /// Column names are indexed in step with headerTextCol in InitTable, so both arrays must
        /// have the same length.
        /// </summary>
        private readonly string[] nameCol = { "amp", "s1Close", "S1Open" };
        /// <summary>
        /// Multiplier applied to the S1 close value to get the minimum passing S1 open value.
        /// </summary>
        private double pass_range;
        private IList<ColData225_103_cal> datas;
        private OutputLead lead;
        private DataGridView dataGridView;
        private Color textColor = Color.Black;
        /// <summary>
        /// Column indexes; their order must match the order in which InitTable adds the columns.
        /// </summary>
        private enum POSITION_COL
        {
            HEADER = 0,
            S1_CLOSE = 1,
            S1_OPEN = 2,
            END
        }
        private enum POSITION_ROW
        {
            R_AMP = 0,
            S_AMP ,
            END
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="lead">リード情報</param>
        /// <param name="dataGridView">テーブルに登録したDataGridView</param>
        /// <param name="pass_range">合格範囲値</param>
        public Table225_103_cal(OutputLead lead, DataGridView dataGridView, double pass_range)
        {
            this.lead = lead;
            this.dataGridView = dataGridView;
            this.pass_range = pass_range;
            this.datas = new List<ColData225_103_cal>();
        }
        /// <summary>
        /// テーブル初期化処理
        /// </summary>
        /// <param name="clearData">テーブルのデータをクリアする場合<c>true</c></param>
        public void InitTable(bool clearData)
        {
            dataGridView.Columns.Clear();
            dataGridView.Rows.Clear();

            // Every column gets the same fill weight, so the three share the width equally.
            // Sorting is turned off because a sort would reorder rows, which are matched to datas
            // by position.
            for (int i = 0; i < headerTextCol.Length; i++)
            {
                dataGridView.Columns.Add(this.nameCol[i], this.headerTextCol[i]);
                dataGridView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridView.Columns[i].FillWeight = 1.0F;
                dataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Each row starts with only its header cell filled.
            foreach (var rowHeader in this.headerTextRow)
                dataGridView.Rows.Add(rowHeader);
            // When the data is not cleared, the kept datas are written into the fresh rows below,
            // restoring the previous readings.
            if (clearData) this.datas.Clear();

            this.UpdateDataToView();
            dataGridView.Columns[(int)POSITION_COL.HEADER].ReadOnly = true;
            dataGridView.Columns[(int)POSITION_COL.HEADER].Resizable = DataGridViewTriState.False;

            //判定
            Verdict();
        }

        /// <summary>
        /// 入力した値を取得し変数へ格納する
        /// </summary>
        public void UpdateAllData()
        {
            // The same list instance is cleared and refilled, so a reference obtained earlier from
            // AllData sees the new contents.
            datas.Clear();
            foreach (DataGridViewRow r in dataGridView.Rows)
            {
                ColData225_103_cal val = new ColData225_103_cal();
                val.Name = r.Cells[(int)POSITION_COL.HEADER].Value?.ToString() ?? "";
                double v;
                // Blank or non-numeric text parses to 0, which elsewhere means not measured.
                val.S1Close = double.TryParse(r.Cells[(int)POSITION_COL.S1_CLOSE].Value?.ToString(), out v) ? v : 0;
                val.S1Open.value = double.TryParse(r.Cells[(int)POSITION_COL.S1_OPEN].Value?.ToString(), out v) ? v : 0;
                datas.Add(val);

            }
            //判定
            Verdict();
        }
        /// <summary>
        /// 判定処理
        /// </summary>
        public void Verdict()
        {
            int rowDataVerdict = 0;
            List<int> results = new List<int>();

            //DataGridViewの入力値を判定
            foreach (var item in datas)
            {
                DataGridViewRow row = this.dataGridView.Rows[rowDataVerdict];
                // A row with no S1 close reference adds no result, so the table cannot turn green.
                if (item.S1Close != 0)
                {
                    results.Add(CalculateVerdict(item.S1Close, item.S1Open, row.Cells[(int)POSITION_COL.S1_OPEN]));
                }
                rowDataVerdict++;
            }

            //2行すべての判定結果がOKか
            if (results.Count == ALL_PASS_COUNT && results.All(v => v == 1))
            {
                textColor = Color.Green;
            }
            else if (results.Any(v => v == -1))
            {
                textColor = Color.Red;
            }
            else
            {
                textColor = Color.Black;
            }
        }
        /// <summary>
        /// 入力欄クリア
        /// </summary>
        public void ClearRunCell()
        {
            // With no current cell there is nothing to clear, and the data is not re-read.
            if (this.dataGridView.CurrentCell == null) return;

            // Clearing and then re-reading puts a 0 in the matching datas entry, so Verdict treats
            // that value as unmeasured.
            this.dataGridView.CurrentCell.Value = "";
            UpdateAllData();
        }

        #region プロパティ
        /// <summary>
        /// テキストカラー
        /// </summary>
        public Color TextColor { get { return this.textColor; } }

        /// <summary>
        /// インピーダンス
        /// </summary>
        public ImpedanceMode Impedance
        {
            get 
            {
                // Reports ON only when the current cell is in the S1 open column; any other column
                // gives OFF.
                return this.dataGridView.CurrentCell.ColumnIndex == (int)POSITION_COL.S1_OPEN ?
                       ImpedanceMode.ON : ImpedanceMode.OFF;
            }
        }
        /// <summary>
        /// ヘッダテキストカラム
        /// </summary>
        public string[] ColHeaderText { get { return this.headerTextCol; } }
        /// <summary>
        /// 全てのデータ
        /// </summary>
        public IList<ColData225_103_cal> AllData
        {
            get
            {
                // Reads the grid first so the returned list reflects what is currently typed in.
                this.UpdateAllData();
                return datas;
            }
            set
            {
                // The caller's list is stored rather than copied, so later UpdateAllData calls
                // clear and refill that same list.
                datas = value;
                this.UpdateDataToView();

                //判定
                Verdict();
            }
        }
        /// <summary>
        /// 合格判定を返却する
        /// </summary>
        /// <param name="vref">基準値</param>
        /// <returns>合格判定範囲</returns>
        public double PassRange(double vref)
        {
            // Uses the same rounded threshold as CalculateVerdict; for example, pass_range 0.9 and
            // vref 2.5 give 2.25.
            return Math.Round(pass_range * vref, 2);
        }
        /// <summary>
        /// 基準値
        /// </summary>
        /// <returns>Vref値</returns>
        public double Vref()
        {
            if (this.dataGridView.CurrentCell == null) return 0;
            // Reads the S1 close column of whichever row holds the current cell, whatever column
            // that cell is in.
            var cell = dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[(int)POSITION_COL.S1_CLOSE];
            // As in UpdateAllData, text that is not a number gives 0.
            double v;
            return double.TryParse(cell.Value?.ToString(), out v) ? v : 0;
        }
        #endregion
        /// <summary>
        /// 入力欄クリア
        /// </summary>
        public void ClearAll()
        {
            // Values, TextColor and the open cells' colour are reset; cell tags keep their last
            // state.
            foreach (var data in datas)
            {
                // Only the numbers are zeroed; each S1Open.passed keeps its value, and Verdict is
                // not called.
                data.S1Close = 0;
                data.S1Open.value = 0;
            }
            textColor = Color.Black;

            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                // Clearing stops at the first row with fewer than three cells, leaving later rows
                // untouched.
                if (row.Cells == null) break;
                if (row.Cells.Count < 3) return;

                row.Cells[(int)POSITION_COL.S1_CLOSE].Value = "";
                row.Cells[(int)POSITION_COL.S1_OPEN].Value = "";
                row.Cells[(int)POSITION_COL.S1_OPEN].Style.ForeColor = Color.Black;
            }
        }
        #region Private
        /// <summary>
        /// 入力したデータをデータグリッドビューに表示する
        /// </summary>
        private void UpdateDataToView()
        {
            // Entry n is written to row n. Zeros are shown as blank cells, matching how
            // UpdateAllData reads a blank cell back as 0.
            if (datas == null) return;
            int rowPos = 0;
            foreach (ColData225_103_cal col in datas)
            {
                this.dataGridView.Rows[rowPos].Cells[(int)POSITION_COL.S1_CLOSE].Value = 
                    (col.S1Close == 0) ? "" : col.S1Close.ToString();
                this.dataGridView.Rows[rowPos].Cells[(int)POSITION_COL.S1_OPEN].Value =
                    (col.S1Open.value == 0) ? "" : col.S1Open.value.ToString();
                ++rowPos;
            }
        }
        /// <summary>
        /// 判定処理
        /// </summary>
        /// <param name="vref">基準値</param>
        /// <param name="vpp">実際の値</param>
        /// <param name="cell">セル</param>
        /// <returns>OK,NG,未測定</returns>
        private int CalculateVerdict(double vref, TableCell vpp, DataGridViewCell cell)
        {
            //未測定判定
            if (vpp.value == 0) 
            {
                // A 0 value counts as unmeasured: the method returns 0 and leaves the cell's
                // colour and tag as they were.
                vpp.passed = true;
                return 0;
            }

            //実測値が基準値以上ならOK判定
            bool basedVerdict = vpp.value >= Math.Round(pass_range * vref, 2);
            // The cell is optional; when it is null, only vpp.passed and the return value record
            // the result.
            if (cell != null)
            {
                cell.Style.ForeColor = basedVerdict ? Color.Black : Color.Red;
                cell.Tag = (basedVerdict) ? 1 : 0;
            }
            vpp.passed = basedVerdict;

            //OK/NGをint型で返却する
            return (!basedVerdict) ? -1 : 1;
        }
        #endregion

    }
}
