/*
 * Shows a grid of measured values, one row per lead (I, III, II, V1–V6) and one column per output
 * lead combination, and judges each entered value against half the amplitude; it also saves and
 * restores those values as XML. The constructor adds the rows, greys out the cells that cannot be
 * judged and tags each column with a lead code, which GetOutputLeads decodes for the current cell
 * into two lead names. Editing, loading or clearing a cell, or changing the amplitude, runs
 * CalculateVerdict, which stores the pass state in the cell's Tag as 1 or 0; SaveTestResult later
 * reads that Tag. The row order must match both the row indexes in SetNotUseCell and the
 * positional reload in LoadTestResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// COMMON-10,11
    /// IEC 60601-2-27 201.12.1.101.5 Inherent  unbalance voltage,common-mode(see 36.2.8.3 p)
    /// </summary>
    public partial class TestSettingViewer_IEC_60601_2_27_201_12_1_101_5 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Factor applied to the amplitude to get the pass limit.
        /// </summary>
        private const double PASS_RANGE = 0.5;

        // COMT = (Amplitude × 1/2)

        public double Amplitude { get { return (double)numAmp.Value; } }
        /// <summary>
        /// Pass limit for every cell. With the 0.25 set by CheckLicense it is 0.125; the absolute
        /// value keeps the limit positive even though numAmp allows values down to -20.
        /// </summary>
        public double PassRange { get { return Math.Abs(Amplitude) * PASS_RANGE; } }
        /// <summary>
        /// Lead code for columns 1–9, in order. A code above 8 packs two leads: the ones digit and
        /// the tens digit are each an index into outputLeadTexts. A code of 8 or less is a single
        /// index.
        /// </summary>
        readonly int[] outputLeads = { 
										32, 30, 31, 3, 4, 
										5, 6, 7, 8, 
									  };

        /// <summary>
        /// Index 0–8 lead names that GetOutputLeads uses to decode the codes in outputLeads.
        /// </summary>
        readonly string[] outputLeadTexts = { 
										"RA", "LA", "LL", "V1", "V2", 
										"V3", "V4", "V5", "V6"
									  };
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_5()
        {
            // The rows are added in the order I, III, II, so row indexes 0–2 map to the lead pair
            // columns 1–3 in SetNotUseCell.
            InitializeComponent();
            // I
            this.dataGridView.Rows.Add("I");
            // III
            this.dataGridView.Rows.Add("III");
            // II
            this.dataGridView.Rows.Add("II");
            // V1
            this.dataGridView.Rows.Add("V1");
            //V2
            this.dataGridView.Rows.Add("V2");
            //V3
            this.dataGridView.Rows.Add("V3");
            //V4
            this.dataGridView.Rows.Add("V4");
            //V5
            this.dataGridView.Rows.Add("V5");
            //V6
            this.dataGridView.Rows.Add("V6");

            // Must run after the rows exist, because it walks the live RowCount.
            SetNotUseCell();

            // Column 0 holds the row labels and gets no code; column i takes outputLeads[i-1],
            // e.g. column 1 gets 32.
            for (int i = 1; i < dataGridView.ColumnCount; i++)
            {
                dataGridView.Columns[i].Tag = outputLeads[i - 1];
            }

            // Disables the amplitude box; it is not set from the UI.
            EnableUI(true);

            // Row 0, column 1 is the only editable cell in the LL+V1 column, so the grid starts on
            // a cell that can take a value.
            dataGridView.CurrentCell = dataGridView.Rows[0].Cells[1];

        }

        /// <summary>
        /// testSetting.Viewerのレイアウトを調整
        /// </summary>
        public void RecalculateLayout()
        {
            // Height is the header plus every row plus the parameter panel plus 2 pixels, so the
            // control shows all rows without scrolling; with the 24-pixel row template, the 9 rows
            // alone add 216.
            int dataHeight = this.dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                dataHeight = dataHeight + row.Height;
            }
            this.Height = this.panelParameter.Height + dataHeight + 2;
        }

        #region dataGridViewの操作

        /// <summary>
        /// 判定ができないCellを選択出来ないように設定
        /// </summary>
        private void SetNotUseCell()
        {

            // Columns 1–3 stay editable only on their diagonal row (0, 1, 2). Columns 4–9 are
            // greyed only where the row's lead equals the column's lead (row = column − 1). Column
            // 0 matches no rule and is never greyed.
            for (int column = 0; column < dataGridView.ColumnCount; column++)
            {
                for (int row = 0; row < dataGridView.RowCount; row++)
                {
                    DataGridViewCell cell = dataGridView.Rows[row].Cells[column];
                    if (// row 0 I
                            (row != 0 && column == 1)
                            // 1 III
                        || (row != 1 && column == 2)
                            // 2 II
                        || (row != 2 && column == 3)
                        || // 3 V1
                            (row == 3 && column == 4)
                        || // 4 V2
                            (row == 4 && column == 5)
                        || // 5 V3
                            (row == 5 && column == 6)
                        || // 6 V4
                            (row == 6 && column == 7)
                        || // 7 V5
                            (row == 7 && column == 8)
                        || // 8 V6
                            (row == 8 && column == 9))
                    {
                        // Read-only cells keep the grey colour and the text colour even when
                        // selected, so selection gives no hint that they can be edited.
                        cell.ReadOnly = true;
                        cell.Style.BackColor = Color.LightGray;
                        cell.Style.SelectionBackColor = Color.LightGray;
                        cell.Style.SelectionForeColor = cell.Style.ForeColor;
                    }
                }
            }
        }


        /// <summary>
        /// Cellの値を判定する。合格⇒true　不合格または値なし⇒false
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private bool CalculateVerdict(DataGridViewCell cell)
        {
            // A null or empty cell counts as not passed, and its colour and Tag are reset.
            if (cell.Value == null || cell.Value.ToString() == "")
            {
                // Clearing ForeColor and Tag drops the previous verdict, so SaveTestResult writes
                // no verdict attribute for the cell.
                cell.Style.ForeColor = Color.Empty;
                cell.Tag = null;
                return false;
            }

            // Parsing uses the current culture. The test is a strict less-than: with a limit of
            // 0.125, 0.1 passes and 0.125 fails.
            bool pass = double.Parse(cell.Value.ToString()) < PassRange;

            if (cell != null)
            {
                // A failing value is shown in red.
                cell.Style.ForeColor = pass ? Color.Black : Color.Red;
                // 1 means pass and 0 means fail; SaveTestResult turns these into "True" and
                // "Fail".
                cell.Tag = pass ? 1 : 0;
            }

            return pass;
        }

        /// <summary>
        /// すべてのセルの値を検証
        /// </summary>
        private void VerdictAll()
        {
            // Judges every cell in columns 1–9, read-only ones included; cells with no value just
            // have their verdict reset.
            for (int col = 1; col < dataGridView.ColumnCount; col++)
            {
                for (int row = 0; row < dataGridView.RowCount; row++)
                {
                    CalculateVerdict(dataGridView[col, row]);
                }
            }
        }

        /// <summary>
        /// 入力されたセルの値が0以上の数値であることを検証
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Validation is left to the shared extension, which gets the sender, the event args
            // and an empty string.
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        /// <summary>
        /// DataGridViewのセルが選択された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            //コラム0をクリックした時は、
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count)
            {
                // The move is deferred with BeginInvoke because changing CurrentCell inside
                // CellEnter would start a new cell change while the current one is still in
                // progress; the label column redirects to column 1 of the same row.
                this.BeginInvoke(new Action(() =>
                {
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }

            // 選択出来ないCellの場合の処理。
            if (dataGridView.CurrentCell.ReadOnly)
            {
                // Moves to the first editable row of the same column. Columns 1–3 have exactly one
                // such row, so a click anywhere in them lands on the diagonal. Label-column cells
                // are read-only as well, but that column has no editable row, so this search finds
                // nothing and only the move queued above takes effect.
                this.BeginInvoke(new Action(() =>
                {
                    for (int i = 0; i < dataGridView.RowCount; i++)
                    {
                        if (!dataGridView[e.ColumnIndex, i].ReadOnly)
                        {
                            dataGridView.CurrentCell = dataGridView[e.ColumnIndex, i];
                            return;
                        }
                    }
                }));
            }
        }


        /// <summary>
        /// データグリッドのセルの内容が編集された時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // When editing ends, the current cell is the one just edited, so that cell is judged.
            if (this.dataGridView.CurrentCell == null) return;
            CalculateVerdict(this.dataGridView.CurrentCell);
        }
        #endregion

        #region 決められた条件の出力を導通に設定

        /// <summary>
        /// UIで指定したテスト条件になるようにリードを設定
        /// </summary>
        public bool GetOutputLeads(out string lead1, out string lead2)
        {
            // Both outputs default to "off" and stay so when no cell is selected.
            lead1 = "off";
            lead2 = "off";
            int lead = -1;
            int lead_2 = -1;

            if (this.dataGridView.CurrentCell == null) return false;

            // Only the column of the current cell matters; its row does not change the leads.
            int colIndex = (int)this.dataGridView.Columns[this.dataGridView.CurrentCell.ColumnIndex].Tag;

            if (colIndex > 8)
            {
                // ２リードのとき
                lead = colIndex % 10;
                // Example: code 32 gives lead 2 ("LL") and lead_2 3 ("V1"), matching the LL+V1
                // header.
                lead_2 = colIndex / 10;
                lead2 = this.outputLeadTexts[lead_2];
            }
            else
            {
                // ３リードのとき
                lead = colIndex;
                // For a single-lead column both outputs name the same lead; code 3 gives "V1"
                // twice.
                lead2 = this.outputLeadTexts[lead];
            }

            lead1 = this.outputLeadTexts[lead];

            return true;
        }

        /// <summary>
        /// UIで設定出来ないように
        /// </summary>
        /// <param name="enable"></param>
        public void EnableUI(bool enable)
        {
            // The argument is ignored; every call disables the amplitude box.
            this.numAmp.Enabled = false;
        }

        #endregion

        #region Saveとload

        /// <summary>
        /// 現在のデータグリッドビューのデータ、judgement状態、コラムインフォメーションをXMLに保存
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlRoot"></param>
        /// <returns></returns>
        public bool SaveTestResult(ITestController controller, System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlRoot)
        {
            XmlElement el;
            XmlElement elTR, elColumns;

            // The controller builds the wrapping result node; the grid data goes into a TestResult
            // child, and the wrapper is appended to xmlRoot only at the end.
            el = controller.CreateTestResultNode(xmlDoc);
            elTR = xmlDoc.CreateElement("TestResult");
            el.AppendChild(elTR);

            var args = new Dictionary<string, string> { 
				{ "amplitude", this.Amplitude.ToString() },
			};
            elTR.AppendChild(controller.CreateSettingsNode(xmlDoc, args));

            // One Column element per grid column, label column included, recording the header
            // texts.
            elColumns = xmlDoc.CreateElement("Columns");
            for (int i = 0; i < dataGridView.ColumnCount; i++)
            {
                XmlElement column = xmlDoc.CreateElement("Column");
                column.SetAttribute("name", dataGridView.Columns[i].HeaderText);
                elColumns.AppendChild(column);
            }
            elTR.AppendChild(elColumns);

            // Commits any cell still being edited so its value is included in the saved data.
            dataGridView.EndEdit();
            XmlElement elResults = xmlDoc.CreateElement("Results");
            for (int j = 0; j < dataGridView.RowCount; j++)
            {
                XmlElement elResult = xmlDoc.CreateElement("Result");
                // The row is named by its label text in column 0.
                elResult.SetAttribute("name", dataGridView.Rows[j].Cells[0].Value.ToString());
                for (int i = 1; i < dataGridView.ColumnCount; i++)
                {
                    DataGridViewCell cell = dataGridView.Rows[j].Cells[i];
                    if (cell.ReadOnly)
                    {
                        // Read-only cells are written as "--" so LoadTestResult can skip them.
                        elResult.SetAttribute("index" + i.ToString(), "--");
                    }
                    else
                    {
                        if (cell.Value != null)
                        {
                            // A cell emptied by ClearAll still has a non-null "" value, so it is
                            // written with an empty index attribute and, with a null Tag, no
                            // verdict.
                            elResult.SetAttribute("index" + i.ToString(), cell.Value.ToString());
                            if (cell.Tag != null)
                            {
                                elResult.SetAttribute("verdict" + i.ToString(), ((int)cell.Tag) == 1 ? "True" : "Fail");
                            }
                        }
                    }
                }
                elResults.AppendChild(elResult);
            }
            elTR.AppendChild(elResults);

            xmlRoot.AppendChild(el);

            return true;
        }

        /// <summary>
        /// XMLからデータグリッドビューのデータ、judgement状態、コラムインフォメーションを読み込み
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="xmlRoot"></param>
        /// <returns></returns>
        public bool LoadTestResult(ITestController controller, System.Xml.XmlDocument xmlDoc, System.Xml.XmlNode xmlRoot)
        {
            XmlNodeList list;
            int row = 0;

            // The path is relative to xmlRoot, so the caller must pass the element that directly
            // contains TestResult, the one that came from CreateTestResultNode when saving. The
            // amplitude setting is not read back.
            list = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (list == null) return true;
            // Results are matched to rows by position, not by their name attribute.
            foreach (XmlElement el in list)
            {
                for (int i = 1; i < dataGridView.ColumnCount; i++)
                {
                    DataGridViewCell cell = dataGridView.Rows[row].Cells[i];
                    // A missing attribute reads as "", which empties the cell and resets its
                    // verdict through CalculateVerdict.
                    if (el.GetAttribute("index" + i.ToString()) != "--")
                    {
                        cell.Value = el.GetAttribute("index" + i.ToString());
                        CalculateVerdict(cell);
                    }
                }
                row++;
            }
            return true;
        }

        /// <summary>
        /// データグリッドの値を空にする
        /// </summary>
        public void ClearAll()
        {
            // Commits any pending edit first so it cannot write a value back after the clear.
            dataGridView.EndEdit();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                int col = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (col != 0)
                    {
                        // All columns except the label column are emptied, read-only ones too, and
                        // CalculateVerdict then resets each colour and Tag.
                        cell.Value = "";
                        CalculateVerdict(cell);
                    }
                    col++;
                }
            }
        }
        #endregion


        #region ライセンスチェック
        public void CheckLicense()
        {
            // Setting the value raises ValueChanged only if it differs, which then re-judges all
            // cells against the new 0.125 limit.
            numAmp.Value = (decimal)0.25;
            EnableUI(true);
        }
        #endregion

        /// <summary>
        /// 振幅が変更された時、すべてのセルを再判定する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onAmpValueChanged(object sender, EventArgs e)
        {
            // The pass limit depends on the amplitude, so every existing verdict must be
            // recomputed.
            VerdictAll();
        }
    }
}
