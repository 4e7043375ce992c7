/*
 * Shows a two-row grid whose Max and Min columns hold, in row 0, an expected value and, in row 1,
 * a measured value. A row 1 cell turns red when it exceeds 110 % of the row 0 value in the same
 * column; the lower bound is zero. CalculateVerdict runs after each edit and keeps the outcome as
 * 1 or 0 in the row 1 cell's Tag. SaveTestResult writes the amplitude setting, headers, cell texts
 * and tags as XML. LoadTestResult restores the texts by row position and recomputes the verdicts.
 * ClearAll resets the editable cells.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// IEC_60601_2_25_201_12_4_107_1_1_1_D
    /// </summary>
    public partial class TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_1_D : UserControl, ITestSettingViewer
    {
        #region  Consts & Nested Types

        /// <summary>
        /// The enum order mirrors the grid rows, so row 0 casts to VREF and row 1 to VPP; changing
        /// either order changes CurrentSignalType.
        /// </summary>
        public enum SignalType
        {
            /// <summary>
            /// 基準
            /// </summary>
            VREF,
            /// <summary>
            /// 電源
            /// </summary>
            VPP
        };

        /// <summary>
        /// Bounds are fractions of the row 0 value. Because LOWER is 1.0, the lower bound expect ×
        /// (1 − 1.0) is always 0, and the upper bound is expect × 1.1.
        /// </summary>
        const double PASS_RANGE_UPPER = 0.1;
        const double PASS_RANGE_LOWER = 1.0;

        const int EMPTY_RESULT_COUNT = 4;
        #endregion

        #region  Constructors & Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        public TestSettingViewer_IEC_60601_2_25_201_12_4_107_1_1_1_D()
        {
            this.InitializeComponent();

            // Row 0 is read as the expected value and row 1 as the measurement, both by
            // CalculateVerdict and by the positional loading in LoadTestResult.
            dataGridView.Rows.Add("Sine wave (10Hz)");
            dataGridView.Rows.Add("Start 150Hz, End 500Hz, Scan 10s");

            this.EnableUI(true);
        }
        #endregion

        #region  Public Methods

        public void RecalculateLayout()
        {
            // The height is the column header plus every row, plus the 30-pixel parameter panel
            // and 2 pixels. For example, 24 + 24 + 24 + 30 + 2 = 104.
            int height = this.dataGridView.ColumnHeadersHeight;

            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                height += row.Height;
            }

            this.Height = panelParameter.Height + height + 2;
        }
        #endregion

        #region  Properties

        /// <summary>
        /// 判定用のパラメータを取得
        /// </summary>
        public double Amplitude
        {
            // The numeric control is hidden, so this is the designer value or the 0.5 that
            // CheckLicense sets, unless other code changes it.
            get { return (double)this.numAmp.Value; }
        }

        /// <summary>
        /// 現在のカーソルから電源/基準を得る
        /// </summary>
        public SignalType CurrentSignalType
        {
            get
            {
                // With no current cell this returns VREF; otherwise the row index is cast
                // directly.
                if (this.dataGridView.CurrentCell != null)
                    return (SignalType)this.dataGridView.CurrentCell.RowIndex;
                else
                    return SignalType.VREF;
            }
        }
        #endregion

        #region ITestSettingViewer メンバ

        public void EnableUI(bool enable)
        {
            // The hidden amplitude control is not affected.
            this.dataGridView.Enabled = enable;
        }
        
        // 入力検証
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // XML情報
            var xmlResult = controller.CreateTestResultNode(xmlDoc);
            xmlRoot.AppendChild(xmlResult);

            // Xml/TestSettingViewer
            var xmlTestSettingViewer = xmlDoc.CreateElement("TestResult");
            xmlResult.AppendChild(xmlTestSettingViewer);

            var dict = new Dictionary<string, string>
                {
                    {"amplitude", this.Amplitude.ToString()}
                };

            // The amplitude string uses the current culture's number format.
            xmlTestSettingViewer.AppendChild(controller.CreateSettingsNode(xmlDoc, dict));

            // Xml/TestSettingViewer/Columns
            var xmlResultColumns = xmlDoc.CreateElement("Columns");
            xmlTestSettingViewer.AppendChild(xmlResultColumns);

            for (int col = 0; col < this.dataGridView.ColumnCount; col++)
            {
                var xmlColumn = xmlDoc.CreateElement("Column");
                xmlColumn.SetAttribute("name", this.dataGridView.Columns[col].HeaderText);
                xmlResultColumns.AppendChild(xmlColumn);
            }


            // Xml/TestSettingViewer/Results
            this.dataGridView.EndEdit();
            XmlElement xmlResults = xmlDoc.CreateElement("Results");
            // EndEdit above commits any open editor first, so the cell values read below include
            // the text just typed.
            for (int row = 0; row < this.dataGridView.RowCount; row++)
            {
                // Xml/TestResult/Results/Result
                XmlElement xmlResult2 = xmlDoc.CreateElement("Result");
                // Column 0 always holds the label added by the constructor and becomes the Result
                // name.
                xmlResult2.SetAttribute("name", this.dataGridView.Rows[row].Cells[0].Value.ToString());

                for (int col = 1; col < this.dataGridView.ColumnCount; col ++)
                {
                    var cell = this.dataGridView.Rows[row].Cells[col];
                    // Null cells add no attribute, while empty strings are written as empty
                    // indexN. Tags are only ever set on row 1, so only its Result gets verdictN,
                    // with True for Tag 1 and Fail for Tag 0.
                    if (cell.Value != null)
                    {
                        xmlResult2.SetAttribute("index" + col.ToString(), cell.Value.ToString());
                        if (cell.Tag != null)
                        {
                            xmlResult2.SetAttribute("verdict" + col.ToString(), (int)cell.Tag == 1 ? "True" : "Fail");
                        }
                    }
                }
                xmlResults.AppendChild(xmlResult2);
            }
            xmlTestSettingViewer.AppendChild(xmlResults);


            return true;
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // TestSettingViewer(ノード)
            var xmlResults = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (xmlResults == null)
                return true;

            int row = 0;
            // Results map to grid rows by order, so the document must not hold more Result
            // elements than the two rows. Absent indexN attributes load as empty strings. Saved
            // verdicts are ignored and recomputed instead. Row 0 is judged against row 1's old
            // text before row 1 is loaded and judged again.
            foreach (XmlElement xmlResult in xmlResults)
            {
                for (int col = 1; col < this.dataGridView.ColumnCount; col ++)
                {
                    var cell = this.dataGridView.Rows[row].Cells[col];
                    cell.Value = xmlResult.GetAttribute("index" + col.ToString());


                    CalculateVerdict(cell);
                }
                ++row;
            }

            return true;
        }

        public void ClearAll()
        {
            // Committing the edit first stops an open editor from putting its text back after the
            // clear.
            this.dataGridView.EndEdit();

            foreach (DataGridViewRow row in this.dataGridView.Rows)
            {
                int col = 0;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // The first column keeps its fixed labels.
                    if (col != 0)
                    {
                        cell.Value = "";
                        cell.Tag = null;
                        cell.Style.ForeColor = Color.Black;
                    }
                    ++col;
                }
            }
        }

        public void CheckLicense()
        {
            // 5 with scale 1 is 0.5, matching the designer's initial value.
            this.numAmp.Value = new decimal(5,0,0,false,1);
            EnableUI(true);
        }

        #endregion

        private bool CalculateVerdict(DataGridViewCell cell)
        {
            // The judged cell is always row 1 of the passed cell's column; the passed cell only
            // decides whether judging happens. An empty row 1 clears its Tag and colour.
            DataGridViewCell operation = this.dataGridView.Rows[1].Cells[cell.ColumnIndex];
            if (operation.Value == null || operation.Value.ToString() == "")
            {
                operation.Tag = null;
                operation.Style.ForeColor = Color.Black;
                return false;
            }

            // 入力がなかったら判定しない
            if (cell.Value == null)
            {
                // 未入力だったら強制的にTrue
                if (operation.Value.ToString() != "")
                {
                    // Row 1 is non-empty here, so a null passed cell makes it pass (Tag 1) without
                    // a comparison.
                    operation.Tag = 1;
                    operation.Style.ForeColor = Color.Black;
                }

                return false;
            }


            // 入力無しのとき判定しない
            if (cell.Value.ToString() == "")
            {
                return false;
            }
            // With row 0 empty, no verdict is computed and row 1 keeps whatever Tag it had.
            DataGridViewCell setting = this.dataGridView.Rows[0].Cells[cell.ColumnIndex];
            if (setting == null)
            {
                return false;
            }
            if (setting.Value == null || setting.Value.ToString() == "")
            {
                return false;
            }


            // 入力されていたら判定する
            double expect = double.Parse(setting.Value.ToString());
            // With row 0 = 10 the band is 0 to 11, inclusive. A measured 11.5 turns red with Tag
            // 0, while 0 or 5 passes with Tag 1. Parsing uses the current culture.
            double lower = expect * (1.0 - PASS_RANGE_LOWER);
            double upper = expect * (1.0 + PASS_RANGE_UPPER);

            double value = double.Parse(operation.Value.ToString());
            bool valid = (lower <= value) && (value <= upper);

            operation.Style.ForeColor = valid ? Color.Black : Color.Red;
            operation.Tag = (int)(valid ? 1 : 0);

            return valid;
        }

        void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering the read-only label column jumps to column 1 of that row. The change is
            // posted with BeginInvoke because setting CurrentCell within its own CellEnter is a
            // reentrant call the grid refuses.
            if (e.ColumnIndex == 0 && e.RowIndex < this.dataGridView.Rows.Count)
            {
                this.BeginInvoke(new System.Action(() =>
                {
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }
        }

        void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The verdict is recomputed for the current cell's column each time an edit ends.
            if (this.dataGridView.CurrentCell == null)
                return;

            this.CalculateVerdict(this.dataGridView.CurrentCell);
        }

        void onAmpValueChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
