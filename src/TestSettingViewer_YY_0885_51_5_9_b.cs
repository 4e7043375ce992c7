/*
 * Shows nine frequency rows by three channel columns. Row 0 holds a reference value for each
 * column, and rows 1 to 8 hold values judged against it. CalculateVerdict passes a cell when its
 * value lies between 0.7 and 1.4 times the row 0 value of the same column, then colors the cell
 * and stores 1 or 0 in its Tag. Because of this dependency, editing a row 0 cell rescores the
 * whole column below it, while any other edit rescores one cell. The host reads lead names from
 * the current column, and Frequency and TestItem from the current row.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;

namespace MivoZa
{
    public partial class TestSettingViewer_YY_0885_51_5_9_b : UserControl, ITestSettingViewer
    {
        private System.ComponentModel.IContainer components = null;

        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn colHeader;
        private DataGridViewTextBoxColumn col1;
        private DataGridViewTextBoxColumn col2;
        private DataGridViewTextBoxColumn col3;

        private readonly string[] outputLeads = { "", "RA", "V1", "V3" };
        private readonly string[] measureLeads = { "", "通道 1", "通道 2", "通道 3" };
        /// <summary>
        /// Each label must start with a number followed by a space, because Frequency parses the
        /// text before the first space. Row 0 must stay the reference row.
        /// </summary>
        private readonly string[] rowHeaders = {
            "5 Hz (Vref)",
            "0.67 Hz",
            "1 Hz",
            "2 Hz",
            "10 Hz",
            "20 Hz",
            "40 Hz",
            "0.05 Hz (具ST段测量)",
            "55 Hz (低於10 kg新生兒)"
        };

        /// <summary>
        /// Both bounds are inclusive factors of the reference value in the same column.
        /// </summary>
        public const double PASS_MIN = 0.7;
        public const double PASS_MAX = 1.4;

        public TestSettingViewer_YY_0885_51_5_9_b()
        {
            InitializeComponent();

            foreach(string header in rowHeaders)
            {
                dataGridView.Rows.Add(header);
            }
        }

        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                height += row.Height;
            }
            this.Height = height + 2;
        }

        public string OutputLead
        {
            get
            {
                if (dataGridView.CurrentCell == null) return "";
                return outputLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        public string MeasureLead
        {
            get
            {
                if (dataGridView.CurrentCell == null) return "";
                return measureLeads[dataGridView.CurrentCell.ColumnIndex];
            }
        }

        public double Frequency
        {
            get
            {
                if (dataGridView.CurrentCell == null) return 0;
                // Takes the text before the first space and parses it with the invariant culture,
                // so the decimal point reads the same under any locale. "0.67 Hz" gives 0.67 and
                // "5 Hz (Vref)" gives 5.
                string frequencyString = rowHeaders[dataGridView.CurrentCell.RowIndex].Split(' ')[0];
                return double.Parse(frequencyString, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public string TestItem
        {
            get
            {
                if (dataGridView.CurrentCell == null) return "";
                // Row 0 is the reference; every other row is a value compared against it.
                return dataGridView.CurrentCell.RowIndex == 0 ? "vref" : "vpp";
            }
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // After a successful load every cell is rescored against the row 0 value now in its
            // column. A failed load returns before any recoloring.
            bool isLoadSuccess = this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot);
            if (isLoadSuccess == false)
            {
                return false;
            }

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

        void CalculateVerdict(DataGridViewCell cell)
        {
            int i = cell.ColumnIndex;
            int j = cell.RowIndex;

            if (i == 0)
            {
                return;
            }

            if (cell.Value == null || cell.Value.ToString() == "")
            {
                return;
            }

            // Row 0 is the reference itself and gets no verdict, so its color and Tag are left
            // unchanged.
            if (j == 0)
            {
                return;
            }

            double vppValue = double.Parse(cell.Value.ToString());

            // Without a reference value in the same column the cell cannot be judged and keeps its
            // previous color and Tag.
            DataGridViewCell vrefCell = dataGridView[i, 0];
            if (vrefCell.Value == null || vrefCell.Value.ToString() == "")
            {
                return;
            }

            double vrefValue = double.Parse(vrefCell.Value.ToString());

            // With a reference of 2.0 the passing range is 1.4 to 2.8. Both 1.4 and 2.8 pass, and
            // 2.9 fails.
            bool isPass = PASS_MIN * vrefValue <= vppValue && vppValue <= PASS_MAX * vrefValue;
            cell.Style.ForeColor = isPass ? Color.Black : Color.Red;
            cell.Tag = isPass ? 1 : 0;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            TestSettingViewerExtensions.ValidateDataGridViewCellDouble(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }

            // A new reference changes the bounds for rows 1 to 8 of that column, so all of them
            // are rescored. rowHeaders.Length equals the number of rows added in the constructor.
            if (dataGridView.CurrentCell.RowIndex == 0)
            {
                int j = dataGridView.CurrentCell.ColumnIndex;
                for (int i = 1; i < rowHeaders.Length; ++i)
                {
                    CalculateVerdict(dataGridView[j, i]);
                }
            }
            else
            {
                CalculateVerdict(dataGridView.CurrentCell);
            }
        }
    }
}
