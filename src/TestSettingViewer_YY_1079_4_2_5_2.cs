/*
 * Shows a grid with one row per noise amplitude and one column per output lead, where the user
 * types a measured value into each cell. Each value is checked against PASS_MIN to PASS_MAX and
 * coloured to show the result. The constructor first runs the designer code to build the columns,
 * then adds one row per rowHeaders entry and hooks the edit and validation events. OutputLead and
 * NoiseAmp both depend on the currently selected cell, so read them after the user has picked one.
 * Saving, loading and clearing go through shared table helpers on this grid, and after a load the
 * verdict is recomputed for every cell.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using MivoZa;
using System.Linq.Expressions;

namespace MivoZa
{
    public partial class TestSettingViewer_YY_1079_4_2_5_2 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Both bounds are inclusive: CalculateVerdict passes a value when PASS_MIN &lt;= v &lt;=
        /// PASS_MAX.
        /// </summary>
        public const int PASS_MIN = 72;
        public const int PASS_MAX = 88;

        //输出导联
        readonly string[] outputLeads = {
            "", "RA", "LA", "LL"
        };

        //行头定义
        readonly string[] rowHeaders = {
            "0.05 mV",
            "0.06 mV",
            "0.07 mV",
            "0.08 mV",
            "0.09 mV",
            "0.10 mV"
        };

        public TestSettingViewer_YY_1079_4_2_5_2()
        {
            InitializeComponent();
            InitializeDataGridView();
        }

        public string OutputLead
        {
            get
            {
                if (dataGridView.CurrentCell == null) return "";
                // Column 0 holds the row labels, so outputLeads starts with an empty entry to keep
                // its indices aligned with columns 1 to 3 (RA, LA, LL).
                return outputLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        public double NoiseAmp
        {
            get
            {
                if (dataGridView.CurrentCell == null) return 0;
                // Reads the number before the space in the row label and parses it with the
                // invariant culture, e.g. row 2 "0.07 mV" gives 0.07.
                return double.Parse(rowHeaders[dataGridView.CurrentCell.RowIndex].Split(' ')[0], System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        //重算布局
        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }
            // Adds the header height and every row height, then 2 more, e.g. a 24-pixel header and
            // six 24-pixel rows give 24 + 144 + 2 = 170.
            Height = height + 4 - 2; //DataGridView的大小要测试，最下边比下面的Label上边要高2。
        }

        #region ITestSettingViewer Members

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // After a successful load, colour and Tag are rebuilt for every cell from its loaded
            // text; CalculateVerdict skips the label column and blank cells.
            if (this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot) == false) return false;
            //重新显示结果
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    CalculateVerdict(cell);
                }
            }
            return true;
        }

        public void ClearAll()
        {
            TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
        }

        public void CheckLicense()
        {
        }
        #endregion

        #region private
        // 添加测试表头
        private void InitializeDataGridView()
        {
            foreach (string s in rowHeaders)
            {
                // Adding a single value puts the label in column 0 and leaves the lead cells empty
                // for input.
                dataGridView.Rows.Add(s);
            }

            dataGridView.CellEndEdit += onDataGridViewCellEndEdit;
            dataGridView.CellValidating += onDataGridViewCellValidating;
        }

        // 计算测试结果
        void CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "") return; // 表头列不参与计算

            // Parses with the current culture, unlike NoiseAmp, which uses the invariant culture.
            double v = double.Parse(cell.Value.ToString());

            // For example, 80 passes and gets black text with Tag 1, while 71.9 or 88.1 fails and
            // gets red text with Tag 0.
            bool pass = PASS_MIN <= v && v <= PASS_MAX;
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            cell.Tag = pass ? 1 : 0;
        }

        // 格式检查
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }

        // 对添加的表头进行处理
        void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        // 计算判定
        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var dataGridView = sender as DataGridView;

            if (dataGridView.CurrentCell == null) return;
            // CurrentCell is the cell whose edit just ended, so only that cell's verdict is
            // refreshed.
            CalculateVerdict(dataGridView.CurrentCell);
        }
        #endregion
    }
}
