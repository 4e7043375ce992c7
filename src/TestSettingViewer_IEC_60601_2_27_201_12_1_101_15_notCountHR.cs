/*
 * Shows a grid in which the row picks a QRS duration and amplitude preset and the column picks a
 * heart rate, then exposes the chosen values through QRSDuration, QRSAmplitude and Frequency. The
 * four rows added in the constructor must stay in the same order as the durations and amplitudes
 * lists, because the properties index those lists by row. An edited cell is scored by
 * CalculateVerdict, where only the "--" marker counts as a pass. Saving and loading go through the
 * shared table extension methods, and loading re-scores every cell.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_notCountHR : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Marker for a cell that holds no numeric value. Non-numeric input is replaced with it,
        /// and it is the only value CalculateVerdict scores as a pass.
        /// </summary>
        private const string NOT_SHOW = "--";

        public double QRSDuration {
            // Returns the duration for the current cell's row, for example row 2 gives 120. With
            // no current cell it falls back to 40.
            get { return dataGridView.CurrentCell == null ? 40 : durations[dataGridView.CurrentCell.RowIndex];}
        }

        public double QRSAmplitude {
            get { return dataGridView.CurrentCell == null ? 0.15 : amplitudes[dataGridView.CurrentCell.RowIndex]; }
        }

        public double Frequency {
            get 
            {
                // With no cell selected there is no column header to read, so a fixed 30 is
                // returned instead.
                if (dataGridView.CurrentCell == null)
                {
                    return 30;
                }
                // Takes the number before the first space of the column header, so "120 BPM" gives
                // 120, which yields 120 / 60.0 = 2.0.
                int HR = int.Parse(dataGridView.CurrentCell.OwningColumn.HeaderText.Split(' ')[0].ToString());
                return HR / 60.0;
            }
        }

        /// <summary>
        /// Parallel to the row labels added in the constructor: index i matches row i.
        /// </summary>
        private List<int> durations = new List<int>() { 70, 100, 120, 10 };
        private List<double> amplitudes = new List<double>() { 0.15, 0.15, 0.15, 1 };

        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_notCountHR()
        {
            InitializeComponent();

            dataGridView.Rows.Add(new object[] { "70 ms, 0.15 mV" });
            dataGridView.Rows.Add(new object[] { "100 ms, 0.15 mV" });
            dataGridView.Rows.Add(new object[] { "120 ms, 0.15 mV" });
            dataGridView.Rows.Add(new object[] { "10 ms, 1 mV" });

            dataGridView.CellEnter += onDataGridViewCellEnter;
            dataGridView.CellEndEdit += onDataCellEndEdit;
            dataGridView.CellValidating += onDataGridViewCellValidating;

            // Starts on the first rate column of row 0, so the properties return row 0 values
            // rather than the fallbacks.
            dataGridView.CurrentCell = dataGridView.Rows[0].Cells[1];
            EnableUI(true);
        }

        public void RecalculateLayout()
        {
            int height = dataGridView.ColumnHeadersHeight;
            foreach (DataGridViewRow row in this.dataGridView.Rows)
                height += row.Height;
            
            // Header height plus the sum of all row heights, plus 2, so that the control fits
            // every row without scrolling.
            this.Height = height + 2;
        }

        public void EnableUI(bool enable)
        {

        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement testNode = controller.CreateTestResultNode(xmlDoc);
            if (xmlDoc.CreateElement("TestResult") is XmlElement testResult) testNode.AppendChild(testResult);
            // Passes null as the extra information, so no additional settings are stored with the
            // table.
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, null);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            if (!this.LoadTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot))
                return false;

            // Loaded text keeps no colour or Tag, so each cell is scored again to restore them.
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                    CalculateVerdict(cell);
            }
            return true;
        }

        public void ClearAll()
        {
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (row.Cells == null) return;

                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.ColumnIndex == 0)
                        continue;

                    cell.Style.ForeColor = Color.Black;
                    // Resets the mark to 1, the same value CalculateVerdict gives a passing cell.
                    cell.Tag = 1;
                    cell.Value = "";
                }
            }
        }

        public void CheckLicense()
        {
            // Do nothing
        }

        private int CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == 0 || cell == null || cell.Value == null || cell.Value.ToString() == "")
                return 0;

            // For example, "--" passes and ends up black with Tag 1, while "85" fails and ends up
            // red with Tag 0.
            bool pass = cell.Value.ToString().Equals(NOT_SHOW);

            if(cell != null)
            {
                cell.Style.ForeColor = pass ? Color.Black : Color.Red;
                cell.Tag = pass ? 1 : 0;
            }

            if (!pass)
                return 0;
            return 1;
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            TestSettingViewerExtensions.DisableColumn0Selection(sender, e, this);
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == 0)
                return;

            if (e.FormattedValue.ToString() == "")
                return;
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null || dataGridView.CurrentCell.Value == null)
                return;
            double temp;
            // Any entry that does not parse as a double, such as "abc", becomes "--" before it is
            // scored.
            if (!double.TryParse(dataGridView.CurrentCell.Value.ToString(), out temp))
                dataGridView.CurrentCell.Value = NOT_SHOW;
            CalculateVerdict(dataGridView.CurrentCell);
        }
    }
}
