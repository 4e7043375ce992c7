/*
 * Records a Pass/Fail verdict for each of three gain settings in a single-column grid. The columns
 * come from the designer and the rows are added here. Gain turns the current row into a gain
 * value, and RecalculateLayout sizes the control to its rows. Saving, loading and clearing go
 * through the shared table helpers, with verdict colours recomputed after a load and after each
 * manual edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_YY_1079_4_2_8_5_a : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// The row order sets the row indexes that Gain reads. The text before the first space is
        /// the gain it returns.
        /// </summary>
        readonly string[] rowHeaders = { "5 mm/mV", "10 mm/mV", "20 mm/mV" };

        public TestSettingViewer_YY_1079_4_2_8_5_a()
        {
            InitializeComponent();
            InitializeDataGridView();
        }

        public string Gain
        {
            get
            {
                if (dataGridView.CurrentCell == null)
                {
                    // With no current cell, the middle setting "10" is returned as the default.
                    return "10";
                }

                // Row 2, "20 mm/mV", yields "20".
                return rowHeaders[dataGridView.CurrentCell.RowIndex].Split(' ')[0];
            }
        }
        //动态调整当前窗口的高度
        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
                height += row.Height;
            // The height is the header plus all rows plus 2 pixels. Unlike the lead-by-lead
            // viewer, there is no settings panel to add.
            this.Height = height + 2;
        }


        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // A failed table load returns false before any verdict is recalculated.
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
            {
                return false;
            }

            //Calculate Verdict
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

        #region Event Handler
        //初始化输出电压增益矩阵
        private void InitializeDataGridView()
        {
            foreach(string rowHeader in rowHeaders)
            {
                dataGridView.Rows.Add(rowHeader);
            }
            //set editing event listener
            dataGridView.CellEndEdit += new DataGridViewCellEventHandler(onDataGridViewCellEndEdit);
        }
        //计算判定的数值类型，判定的依据
        private void CalculateVerdict(DataGridViewCell cell)
        {
            // Only column 0 is skipped, because every row here is a verdict row. Any non-empty
            // value other than "Fail", such as "Pass", turns black with Tag 1.
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
            {
                ///属于第一列，或者cell的值为null，或者cell的值为""时，
                return;
            }
            ///bPass的值为cell的值是否不等于"Fail"
            bool bPass = (cell.Value.ToString() != "Fail");
            ///如果cell的值不是"Fail"，将bPass的值判定为Pass，或者将bPass的值判定为Fail，并将相应判定的值存储到cell中
            cell.Style.ForeColor = bPass ? Color.Black : Color.Red;
            cell.Tag = bPass ? 1 : 0;
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        //根据Cell响应手动编辑事件
        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView table = sender as DataGridView;
            ///选中单元格
            if (table.CurrentCell == null)
            {
                return;
            }
            ///手动接收到CellEndEdit事件后-》计算当前单元格的verdict判定（忽略第一列）
            CalculateVerdict(table.CurrentCell);
        }
        #endregion
    }
}
