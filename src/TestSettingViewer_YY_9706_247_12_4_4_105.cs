/*
 * Shows three channel tabs, each with a grid whose rows are elapsed times from 1 minute to 24
 * hours and whose columns are three gain settings, and judges each entered reading against the
 * 1-minute reading in the same column. The gain checkboxes decide which gain columns can be
 * edited, and SetNotUseCell reapplies that whenever one of them changes. During a run,
 * SetRunningGain fixes the channel and column first, then each SetNextItem call highlights the row
 * whose time comes next. Cell edits and loaded results both go through CalculateVerdict, and the
 * owner-drawn tab strip is invalidated afterwards so it is redrawn from the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public partial class TestSettingViewer_YY_9706_247_12_4_4_105 : UserControl, ITestSettingViewer {
        enum RowItems { Min1, Min2, Min5, Min10, Min20, Min30, Min45, Hr1, Hr2, Hr3, Hr4, Hr5, Hr6, Hr7, Hr8, Hr9, Hr10, Hr11, Hr12, Hr13, Hr14, Hr15, Hr16, Hr17, Hr18, Hr19, Hr20, Hr21, Hr22, Hr23, Hr24, End }

        /// <summary>
        /// Column 0 holds the time labels; columns 1 to 3 match the Tag values 1 to 3 given to the
        /// 5, 10 and 20 mm/mV checkboxes.
        /// </summary>
        private readonly string[] colHeader = new string[] { "时间", "5 mm/mV", "10 mm/mV", "20 mm/mV" };
        /// <summary>
        /// RowTexts and RowTimeInSeconds are parallel: each has 31 entries, and row i gets label
        /// RowTexts[i] and Tag RowTimeInSeconds[i].
        /// </summary>
        private string[] RowTexts = new string[] { "1 min.", "2 min.", "5 min.", "10 min.", "20 min.", "30 min.", "45 min.", "1 hour", "2 hour", "3 hour", "4 hour", "5 hour", "6 hour", "7 hour", "8 hour", "9 hour", "10 hour", "11 hour", "12 hour", "13 hour", "14 hour", "15 hour", "16 hour", "17 hour", "18 hour", "19 hour", "20 hour", "21 hour", "22 hour", "23 hour", "24 hour" };
        private int[] RowTimeInSeconds = new int[] { 60, 120, 300, 600, 1200, 1800, 2700, 3600, 7200, 10800, 14400, 18000, 21600, 25200, 28800, 32400, 36000, 39600, 43200, 46800, 50400, 54000, 57600, 61200, 64800, 68400, 72000, 75600, 79200, 82800, 86400 };

        /// <summary>
        /// Tolerance of ±3% of the reference reading in the same column.
        /// </summary>
        private const double PASS_RANGE = 0.03;

        /// <summary>
        /// Row 0 (1 min.) is the reference row: it gets no verdict itself, and its value sets the
        /// pass bounds for every other row in its column.
        /// </summary>
        private const int VREF_ROW_INDEX = 0;

        /// <summary>
        /// Number of seconds before each target time in which SetNextItem beeps.
        /// </summary>
        private const int timeForBeep = 10;

        private List<CheckBox> checkboxList;
        /// <summary>
        /// runningGainColumn and runningChannel are set only by SetRunningGain and read by
        /// SetNextItem, so SetRunningGain must run before the first SetNextItem call.
        /// </summary>
        private int runningGainColumn;
        private int runningChannel;
        /// <summary>
        /// Set by EnableUI; when false, onTabControlLeadSelecting blocks switching channel tabs.
        /// </summary>
        private bool UIEnable;

        private DataGridView[] dataGridViews;

        public TestSettingViewer_YY_9706_247_12_4_4_105() {
            InitializeComponent();
            dataGridViews = new DataGridView[] { dataGridViewCH1, dataGridViewCH2, dataGridViewCH3 };

            //Initialize Gain checkbox list
            this.checkboxList = new List<CheckBox>();

            this.checkboxList.Add(this.checkBox5);
            this.checkboxList.Add(this.checkBox10);
            this.checkboxList.Add(this.checkBox20);

            // These Tags are the grid column indexes that SetNotUseCell makes read-only or
            // editable for each checkbox.
            this.checkBox5.Tag = 1;
            this.checkBox10.Tag = 2;
            this.checkBox20.Tag = 3;

            //Initialize tables
            for (int i = 0; i < dataGridViews.Length; i++) {
                DataGridView dataGridView = dataGridViews[i];
                // The grid keeps its tab's caption in Tag.
                dataGridView.Tag = tabControlLead.TabPages[i].Text;

                //Initialize columns
                for (int col = 0; col < colHeader.Length; col++) {
                    dataGridView.Columns.Add("col" + col, colHeader[col]);
                    // Fill mode on each column overrides the grid's AllCells auto-size setting, so
                    // the four columns share the width.
                    dataGridView.Columns[col].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    dataGridView.Columns[col].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                //First column is read-only header texts
                dataGridView.Columns[0].ReadOnly = true;
                dataGridView.Columns[0].Resizable = DataGridViewTriState.False;

                //Initialize rows
                for (int row = 0; row < RowTexts.Length; row++) {
                    dataGridView.Rows.Add(new object[] { RowTexts[row] });
                    // The row Tag holds the target time in seconds, for example 7200 for "2 hour".
                    dataGridView.Rows[row].Tag = RowTimeInSeconds[row];
                }

                //Add event handlers
                dataGridView.CellEndEdit += onDataCellEndEdit;
                dataGridView.CellEnter += onDataGridViewCellEnter;
                dataGridView.CellValidating += onDataGridViewCellValidating;
                // Starts on the 10 mm/mV column of the reference row, since checkBox10 is checked
                // from the start.
                dataGridView.CurrentCell = dataGridView[(int)checkBox10.Tag, 0];
            }

            //Register Event handlers
            this.tabControlLead.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.tabControlLead.DrawItem += onTabControlLeadDrawItem;
            this.tabControlLead.Selecting += onTabControlLeadSelecting;

            //Initialize UI
            SetNotUseCell();
            EnableUI(true);
        }

        public void RecalculateLayout() {
            // 把控件大小更改為剛剛好在螢幕內顯示下圖表區
            int tableHeight = dataGridViews[0].ColumnHeadersHeight;
            foreach (DataGridViewRow row in dataGridViews[0].Rows) {
                tableHeight += row.Height;
            }
            // Sets the height so every row of the first grid fits: header height plus all row
            // heights, plus the parameter panel, the tab strip height (DisplayRectangle.Top), the
            // tab control's bottom margin and 3 extra pixels.
            this.Height = panelParameter.Height + tableHeight + tabControlLead.DisplayRectangle.Top + tabControlLead.Margin.Bottom + 3;
        }

        public int SelectedChannel {
            get {
                return this.tabControlLead.SelectedIndex;
            }
        }

        public double Amplitude {
            get {
                return (double)this.numAmp.Value;
            }
        }

        public void EnableUI(bool enable) {
            this.UIEnable = enable;
            // The amplitude box is editable only when the UI is enabled and the premium licence is
            // present. checkBox10 is also enabled here, but since AutoCheck is false a click does
            // not toggle it.
            this.numAmp.Enabled = enable && Licence.SupportAssistantYY9706_247_premium;
            foreach (var checkbox in this.checkboxList) {
                checkbox.Enabled = enable;
            }
        }

        public void ClearTableBG() {
            foreach (var dataGridView in this.dataGridViews) {
                foreach (DataGridViewRow row in dataGridView.Rows) {
                    foreach (DataGridViewCell cell in row.Cells) {
                        // Read-only cells (the time column and unused gain columns) keep the
                        // colours SetNotUseCell gave them.
                        if (!cell.ReadOnly) {
                            cell.Style.BackColor = dataGridView.DefaultCellStyle.BackColor;
                        }
                    }
                }
            }
        }

        public void SetRunningGain() {
            runningChannel = this.tabControlLead.SelectedIndex;
            // The column of the selected tab's current cell becomes the gain column that
            // SetNextItem highlights.
            runningGainColumn = dataGridViews[runningChannel].CurrentCell.ColumnIndex;
        }

        public void SetNextItem(int currentTime) {
            var dataGridView = dataGridViews[runningChannel];
            //highlight for current
            int row = 0, runningRow = 0;
            bool find = false;
            // Finds the first row whose target time is still in the future. For example,
            // currentTime = 125 passes 60 and 120, then stops at 300, so runningRow = 2 ("5
            // min."). If no target is later than currentTime, runningRow stays 0.
            foreach (int targetTime in RowTimeInSeconds) {
                //Beep sound
                if (targetTime - timeForBeep <= currentTime && currentTime <= targetTime) {
                    System.Media.SystemSounds.Beep.Play();
                }

                if (!find && targetTime > currentTime) {
                    find = true;
                    runningRow = row;
                }
                row++;
            }

            //Clear BG from running
            if (runningRow != 0) {
                // Only the row just above the new one is reset. Rows skipped by a larger time jump
                // keep their highlight until ClearTableBG runs.
                dataGridView.Rows[runningRow - 1].Cells[runningGainColumn].Style.BackColor = dataGridView.DefaultCellStyle.BackColor;
            }

            dataGridView.Rows[runningRow].Cells[runningGainColumn].Style.BackColor = Color.LightBlue;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
            Dictionary<string, string> settings = new Dictionary<string, string>() {
                { "amplitude", this.Amplitude.ToString() },
                { "check5", checkBox5.Checked.ToString() },
                { "check10", checkBox10.Checked.ToString() },
                { "check20", checkBox20.Checked.ToString() },
            };
            // The bool values are written as "True"/"False", which bool.Parse in LoadTestResult
            // reads back.
            return this.SaveTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot, settings);
        }
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot) {
            // Amplitude is restored only under the premium licence. A value that cannot be parsed,
            // or that lies outside the −40 to 40 range of numAmp, is ignored.
            if (Licence.SupportAssistantYY9706_247_premium) {
                string amplitudeStr = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "amplitude");
                if (amplitudeStr != null) {
                    try {
                        this.numAmp.Value = decimal.Parse(amplitudeStr);
                    } catch (Exception) {
                    }
                }
            }
            string check5str = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "check5");
            if (check5str != null) {
                try {
                    // Changing Checked raises onGainCheckedChanged, which updates which columns
                    // are editable before the table values are loaded.
                    this.checkBox5.Checked = bool.Parse(check5str);
                } catch (Exception) {
                }
            }
            string check10str = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "check10");
            if (check10str != null) {
                try {
                    this.checkBox10.Checked = bool.Parse(check10str);
                } catch (Exception) {
                }
            }
            string check20str = TestSettingViewerExtensions.LoadTestResultSetting(xmlRoot, "check20");
            if (check20str != null) {
                try {
                    this.checkBox20.Checked = bool.Parse(check20str);
                } catch (Exception) {
                }
            }

            if (!this.LoadTestResultTable2(dataGridViews, controller, xmlDoc, xmlRoot)) return false;

            //Calculate verdicts
            foreach (var dataGridView in dataGridViews) {
                foreach (DataGridViewRow row in dataGridView.Rows) {
                    foreach (DataGridViewCell cell in row.Cells) {
                        CalculateVerdict(dataGridView, cell);
                    }
                }
            }

            //Do not know why, but somehow the tab is not repainted
            tabControlLead.Invalidate();
            return true;
        }

        public void ClearAll() {
            foreach (var dataGridView in dataGridViews) {
                TestSettingViewerExtensions.ClearTestResultTable1(dataGridView);
            }
            tabControlLead.Invalidate();
        }

        public void CheckLicense() {
            if (!Licence.SupportAssistantYY9706_247_premium) {
                // Without the premium licence the amplitude is reset to its default of 2 mV.
                // EnableUI then keeps the box disabled.
                this.numAmp.Value = 2;
            }
            this.EnableUI(true);
        }

        //根據選項，不會使用到的Gain欄位不開放編輯及上色
        private void SetNotUseCell() {
            foreach (var checkbox in this.checkboxList) {
                int cIndex = (int)checkbox.Tag;
                foreach (var dataGridView in this.dataGridViews) {
                    for (int i = 0; i < dataGridView.RowCount; i++) {
                        DataGridViewCell cell = dataGridView.Rows[i].Cells[cIndex];
                        // An unused column gets the same colour whether selected or not, so it
                        // never shows a selection. A used column gets white with the normal
                        // highlight colours.
                        if (!checkbox.Checked) {
                            cell.ReadOnly = true;
                            cell.Style.BackColor = Color.LightGray;
                            cell.Style.SelectionBackColor = Color.LightGray;
                            cell.Style.SelectionForeColor = cell.Style.ForeColor;
                        } else {
                            cell.ReadOnly = false;
                            cell.Style.BackColor = Color.White;
                            cell.Style.SelectionBackColor = SystemColors.Highlight;
                            cell.Style.SelectionForeColor = SystemColors.HighlightText;
                        }
                    }
                }
            }
        }

        private bool CalculateVerdict(DataGridView dataGridView, DataGridViewCell cell) {
            //讀取指定Cell的數值，並判定Verdict
            if (cell.Value == null || cell.ColumnIndex == 0 || cell.RowIndex == VREF_ROW_INDEX ||
                cell.Value.ToString() == "") {
                return false;
            }
            int columnIndex = cell.ColumnIndex;
            var vrefCell = dataGridView.Rows[VREF_ROW_INDEX].Cells[columnIndex];
            if (vrefCell.Value == null) return false;
            if (vrefCell.Value.ToString() == "") return false;
            double vrefValue = double.Parse(vrefCell.Value.ToString());
            double cellValue = double.Parse(cell.Value.ToString());
            // The bounds are rounded to 2 decimals. For example, with vref = 10.00 the bounds are
            // 9.70 and 10.30: 10.25 passes (black, Tag 1) and 10.40 fails (red, Tag 0).
            bool pass = (Math.Round(vrefValue * (1 - PASS_RANGE), 2) <= cellValue && cellValue <= Math.Round(vrefValue * (1 + PASS_RANGE), 2));
            if (cell != null) {
                cell.Style.ForeColor = pass ? Color.Black : Color.Red;
                cell.Tag = pass ? 1 : 0;
            }
            return pass;
        }

        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
            TestSettingViewerExtensions.ValidateDataGridViewCellNonNegativeFloat(sender, e, "");
        }

        private void onDataGridViewCellEnter(object sender, DataGridViewCellEventArgs e) {
            DataGridView dataGridView = sender as DataGridView;
            //Auto move to first column
            if (e.ColumnIndex == 0 && e.RowIndex < dataGridView.Rows.Count) {
                // Setting CurrentCell inside CellEnter is a reentrant call that DataGridView
                // rejects, so the move is queued with BeginInvoke to run after the event finishes.
                this.BeginInvoke(new Action(() => {
                    dataGridView.CurrentCell = dataGridView.Rows[e.RowIndex].Cells[1];
                }));
            }
            //Auto move to first visible(editable) column
            if (dataGridView.CurrentCell.ReadOnly) {
                // Moves to the first editable cell in the same row. If every cell in the row is
                // read-only, the current cell stays where it is.
                this.BeginInvoke(new Action(() => {
                    for (int i = 0; i < dataGridView.ColumnCount; i++) {
                        if (!dataGridView[i, e.RowIndex].ReadOnly) {
                            dataGridView.CurrentCell = dataGridView[i, e.RowIndex];
                            break;
                        }
                    }
                }));
            }
        }

        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e) {
            DataGridView dataGridView = sender as DataGridView;
            if (dataGridView.CurrentCell == null) return;
            //計算Verdict
            CalculateVerdict(dataGridView, dataGridView.CurrentCell);
            // Editing the reference row shifts the bounds for its whole column, so every row in
            // that column is judged again.
            if (dataGridView.CurrentCell.RowIndex == VREF_ROW_INDEX) {
                foreach (DataGridViewRow row in dataGridView.Rows) {
                    CalculateVerdict(dataGridView, row.Cells[dataGridView.CurrentCell.ColumnIndex]);
                }
            }
            //更新Tab title
            tabControlLead.Invalidate();
        }

        private void onGainCheckedChanged(object sender, EventArgs e) {
            this.SetNotUseCell();
        }

        private void onTabControlLeadSelecting(object sender, TabControlCancelEventArgs e) {
            e.Cancel = !this.UIEnable;
        }

        private void onTabControlLeadDrawItem(object sender, DrawItemEventArgs e) {
            // e.Index picks the grid that sits on the tab being drawn.
            TestSettingViewerExtensions.DrawTabControlByVerdict(e, tabControlLead, dataGridViews[e.Index]);
        }

        private void onAmpValueChanged(object sender, EventArgs e) {
        }
    }
}
