using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// Grid of Pass/Fail cells the tester judges: one row per case, one column per signal, with
    /// the labels in column 0. Screens of the same shape derive from it and replace RowHeaders
    /// and ColumnHeaders; the current cell then tells them which case runs.
    /// </summary>
    public partial class TestSettingViewer_YY_1139_4_2_4_4 : UserControl, ITestSettingViewer
    {
        public TestSettingViewer_YY_1139_4_2_4_4()
        {
            InitializeComponent();
            InitDataGridView();
        }

        /// <summary>
        /// Read by the constructor, so an override may use only constants and field initializers.
        /// </summary>
        protected virtual string[] RowHeaders => new string[] { "符合 4.2.4.4 的要求" };

        protected virtual string[] ColumnHeaders => new string[] { "判定" };

        /// <summary>
        /// Index into RowHeaders of the current cell; 0 when no cell is current.
        /// </summary>
        protected int CaseRow => dataGridView.CurrentCell == null ? 0 : dataGridView.CurrentCell.RowIndex;

        /// <summary>
        /// Index into ColumnHeaders of the current cell; 0 when no cell or the label column is
        /// current.
        /// </summary>
        protected int CaseColumn => (dataGridView.CurrentCell == null || dataGridView.CurrentCell.ColumnIndex == 0) ? 0 : dataGridView.CurrentCell.ColumnIndex - 1;

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
            {
                return false;
            }
            // Loading restores only the values, so colour and Tag are judged again.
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

        public void RecalculateLayout()
        {
            int totalHeight = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                totalHeight += row.Height;
            }
            Height = totalHeight + 2;
        }

        private void InitDataGridView()
        {
            dataGridView.Columns.Add("colHeader", "");
            foreach (string header in ColumnHeaders)
            {
                DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn();
                column.HeaderText = header;
                column.Items.AddRange(new object[] { "", "Pass", "Fail" });
                dataGridView.Columns.Add(column);
            }
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            dataGridView.Columns[0].FillWeight = 200;
            dataGridView.Columns[0].ReadOnly = true;
            dataGridView.Columns[0].Resizable = DataGridViewTriState.False;

            foreach (string header in RowHeaders)
            {
                dataGridView.Rows.Add(header);
            }
            // Starts on the first case rather than on the label column.
            dataGridView.CurrentCell = dataGridView[1, 0];
        }

        private void CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0 || cell.Value == null || cell.Value.ToString() == "")
            {
                return;
            }
            bool pass = cell.Value.ToString() == "Pass";
            cell.Style.ForeColor = pass ? Color.Black : Color.Red;
            // Tag 1 marks a pass and 0 a fail.
            cell.Tag = pass ? 1 : 0;
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataGridViewCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }
            CalculateVerdict(dataGridView.CurrentCell);
        }
    }
}
