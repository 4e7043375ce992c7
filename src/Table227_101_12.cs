/*
 * Links a grid of two pulse-width rows by three columns to a list of ColData227_101_12, where list
 * entry i matches grid row i. InitTable builds the columns and rows, then writes the stored data
 * into them. UpdateAllData works the other way: it reads the grid text back into new data objects.
 * After either step, Verdict checks each value against passRange, colours the cells and sets the
 * overall TextColor. PacingAmplitude and PacingDuration read the selected cell's column and row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MivoZa
{
    public class Table227_101_12
    {
        /// <summary>
        /// The values are grid column indexes, and END (3) is the column count that ClearAll checks
        /// for.
        /// </summary>
        enum POSITION_COL
        {
            HEADER,
            AMPLITUDE700,
            AMPLITUDE2,
            END,
        };
        /// <summary>
        /// Row indexes: row 0 is the 2 ms row, and any other row is treated as 0.5 ms.
        /// </summary>
        enum POSITION_ROW
        {
            DURATION2,
            DURATION0_5,
            END,
        };

        /// <summary>
        /// This is 2 rows times 2 amplitude columns; the overall result turns green only when
        /// exactly this many results exist.
        /// </summary>
        private const int ALL_PASS_COUNT = 4;       // 판정에 사용하는 전체 갯수;

        private IList<ColData227_101_12> datas;
        private OutputLead lead;
        private DataGridView dataGridView;
        private string[] headerTextRow = { "2 ms", "0.5 ms" };
        private string[] headerTextCol = { "脉冲宽度", "700 mV", "2 mV" };
        /// <summary>
        /// This is indexed in step with headerTextCol in InitTable, so it must be at least as long.
        /// </summary>
        private string[] nameCol = { "name", "amp_700", "amp_0_5" };

        /// <summary>
        /// A value passes when it is at least this limit: 0.2 passes and 0.19 fails.
        /// </summary>
        private double passRange = 0.2;
        private Color textColor = Color.Black;

        public Table227_101_12(OutputLead lead, DataGridView dataGridView)
        {
            this.lead = lead;
            this.dataGridView = dataGridView;
            this.datas = new List<ColData227_101_12>();
        }

        public void InitTable(bool clearData)
        {
            // 테이블 기본 틀 입력하기;
            dataGridView.Columns.Clear();
            dataGridView.Rows.Clear();

            // 테이블 헤더 데이터 입력;
            for (int i = 0; i < headerTextCol.Length; i++)
            {
                this.dataGridView.Columns.Add(nameCol[i], headerTextCol[i]);
                dataGridView.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                // With weights 20, 80 and 80, the header column gets 20/180, about 11% of the
                // width.
                if (i == 0)
                    dataGridView.Columns[i].FillWeight = 20;
                else
                    dataGridView.Columns[i].FillWeight = 80;

                this.dataGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // 테이블 사이드 바 데이터 입력;
            foreach (string item in headerTextRow)
                this.dataGridView.Rows.Add(item);

            // 물리적으로 저장된 데이터를 테이블에 출력한다.;
            UpdateDataToView();

            dataGridView.Columns[(int)POSITION_COL.HEADER].ReadOnly = true;         // 항목명이 적힌 헤더는 읽기전용으로 변경(유저 수정 불가);
            dataGridView.Columns[(int)POSITION_COL.HEADER].Resizable = DataGridViewTriState.False;

            // This judges the datas already held, without reading the grid again; the rows must
            // exist first, because the grid rows are indexed by list position.
            Verdict();
        }

        public void UpdateAllData()
        {
            // Each call replaces the list with new objects, so ColData227_101_12 instances handed
            // out earlier stop tracking the grid.
            datas.Clear();
            foreach (DataGridViewRow item in dataGridView.Rows)
            {
                ColData227_101_12 data = new ColData227_101_12();

                data.Name = item.Cells[0].Value?.ToString() ?? "";
                // Empty or unparseable text (for example "abc") becomes 0; TryParse uses the
                // current culture.
                data.Amplitude700.value = double.TryParse(item.Cells[(int)POSITION_COL.AMPLITUDE700].Value?.ToString(), out double result) ? result : 0;
                data.Amplitude2.value = double.TryParse(item.Cells[(int)POSITION_COL.AMPLITUDE2].Value?.ToString(), out result) ? result : 0;

                datas.Add(data);
            }
            Verdict();
        }

        /// <summary>
        /// Each row adds two results: 1 for pass, -1 for fail, 0 for an empty cell. For example,
        /// three passes and one empty cell give Black, not Green.
        /// </summary>
        public void Verdict()
        {
            int rowIndex = 0;
            List<int> verdict = new List<int>();
            foreach (var row in datas)
            {
                // If datas holds more entries than the grid has rows, this indexing throws.
                DataGridViewRow dataGridViewRow = dataGridView.Rows[rowIndex];
                verdict.Add(CalculateVerdict(row.Amplitude700, dataGridViewRow.Cells[1]));
                verdict.Add(CalculateVerdict(row.Amplitude2, dataGridViewRow.Cells[2]));

                rowIndex++;
            }

            // 다음 테이블의 판정 값을 조합하여 전체 판정을 결정한다.;
            if (verdict.Count == ALL_PASS_COUNT)
                if (verdict.All(v => v == 1))       // 모든 값이 pass 일 경우;
                    { this.textColor = Color.Green; return; }
            if (verdict.Any(v => v == -1))          // 1개 이상이 fail일 경우;
                { this.textColor = Color.Red; return; }

            this.textColor = Color.Black;
        }

        /// <summary>
        /// The whole grid is read back afterwards, so the blanked cell's data and the overall
        /// colour update together.
        /// </summary>
        public void ClearRunCell()
        {
            if (dataGridView.CurrentCell == null)
                return;

            dataGridView.CurrentCell.Value = "";
            UpdateAllData();
        }

        public Color TextColor
        {
            get { return textColor; }
        }

        public string[] ColHeaderText
        {
            get { return headerTextCol; }
        }

        /// <summary>
        /// Any column other than the 700 mV one gives 2, and that includes the header column.
        /// </summary>
        public double PacingAmplitude
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                    return 700;

                if (dataGridView.CurrentCell.ColumnIndex == (int)POSITION_COL.AMPLITUDE700)
                    return 700;
                else
                    return 2;
            }
        }

        public double PacingDuration
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                    return 2;

                if (dataGridView.CurrentCell.RowIndex == (int)POSITION_ROW.DURATION2)
                    return 2;
                else
                    return 0.5;
            }
        }

        public int RowCount
        {
            get { return dataGridView.RowCount; }
        }

        public int ColumnCount
        {
            get { return dataGridView.ColumnCount; }
        }

        /// <summary>
        /// Reading this rebuilds the list from the grid each time. Setting it keeps the given list
        /// itself, then writes it to the grid and re-judges.
        /// </summary>
        public IList<ColData227_101_12> AllData
        {
            get
            {
                UpdateAllData();
                return datas;
            }
            set
            { datas = value; UpdateDataToView(); Verdict(); }
        }

        public void ClearAll()
        {
            foreach (var row in datas)
                row.ClearAll();

            textColor = Color.Black;

            foreach (DataGridViewRow item in dataGridView.Rows)
            {
                if (item.Cells == null)
                    break;
                // Stops at the first row that has fewer than 3 cells, so indexes 1 and 2 are
                // always present below.
                if (item.Cells.Count < (int)POSITION_COL.END)
                    break;

                item.Cells[(int)POSITION_COL.AMPLITUDE700].Value = "";
                item.Cells[(int)POSITION_COL.AMPLITUDE2].Value = "";
            }
        }

        /// <summary>
        /// A value of 0 is shown as an empty cell. On read-back an empty cell gives 0 again, and
        /// Verdict scores it 0 (not judged) instead of fail.
        /// </summary>
        private void UpdateDataToView()
        {
            if (datas != null)
            {
                int rowIndex = 0;
                foreach (var row in datas)
                {
                    dataGridView.Rows[rowIndex].Cells[(int)POSITION_COL.AMPLITUDE700].Value = row.Amplitude700.value == 0 ? "" : row.Amplitude700.value.ToString();
                    dataGridView.Rows[rowIndex].Cells[(int)POSITION_COL.AMPLITUDE2].Value = row.Amplitude2.value == 0 ? "" : row.Amplitude2.value.ToString();

                    rowIndex++;
                }
            }
        }

        /// <summary>
        /// An empty cell returns 0 and leaves its colour and Tag unchanged. Otherwise the stored
        /// value, not the cell text, is compared: 0.15 gives a red cell, Tag 0 and -1.
        /// </summary>
        int CalculateVerdict(TableCell vpp, DataGridViewCell cell)
        {
            if (cell.Value == null || cell.Value.ToString().Length == 0)
            {
                vpp.passed = true;
                return 0;
            }

            bool pass = vpp.value >= passRange;

            if (cell != null)
            {
                cell.Style.ForeColor = pass ? Color.Black : Color.Red;
                cell.Tag = pass ? 1 : 0;
            }

            // Unlike the cell colour, passed is set true on pass and on an empty cell.
            vpp.passed = pass;

            if (pass == false)
                return -1;
            else
                return 1;
        }
    }
}
