/*
 * Builds a grid of test rows from every combination of the ticked heart rates, QRS amplitudes and
 * QRS durations, and judges the value typed or loaded into each row's result column against a
 * heart-rate tolerance, colouring it black or red. Each checkbox change edits one of the three
 * value lists through defaultSettings, which holds the same list objects as HRs, amplitudes and
 * durations, and then CreateSampleRows rebuilds the bound list. Callers must read TestDataList
 * before calling SelectRow, because the getter fills checkedRowIndices, which SelectRow uses to
 * map run positions to grid rows. Saving writes each checkbox's state by report name, and loading
 * restores the boxes, which rebuilds the rows, before it fills in results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Xml;

namespace MivoZa
{
    public partial class TestSettingViewer_GB_9706_227_201_12_1_101_15_HRAccuracy : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Groups one parameter's checkboxes with their XML report names and their texts; slot i of
        /// each array belongs to the same checkbox.
        /// </summary>
        private class Settings
        {
            /// <summary>
            /// Index into settings and defaultSettings, taken from Parameters.
            /// </summary>
            public int parametersIndex;
            public CheckBox[] checkBoxs;
            public string[] reportNames;
            /// <summary>
            /// Checkbox texts, later parsed as doubles and matched against the value lists by exact
            /// equality, so "1.0" has to parse to the same 1 that is stored in amplitudes.
            /// </summary>
            public List<string> Values;
            public Settings(int checkBoxLen)
            {
                checkBoxs = new CheckBox[checkBoxLen];
                reportNames = new string[checkBoxLen];
                Values = new List<string>();
            }
        }
        /// <summary>
        /// The order must match the order in which the constructor adds lists to defaultSettings,
        /// because a parameter index picks a list from it; End serves as the count.
        /// </summary>
        private enum Parameters
        {
            HR,
            Amplitude,
            Duration,
            End
        }
        /// <summary>
        /// These lists are edited in place when boxes are ticked or cleared, so their contents, not
        /// these initial values, decide which rows exist.
        /// </summary>
        private List<double> HRs = new List<double>() { 30, 60, 120, 180, 200, 250 };
        private List<double> amplitudes = new List<double>() { 0.5, 1, 2, 5 };
        private List<double> durations = new List<double>() { 40, 70, 80, 100, 120 };
        private List<object> defaultSettings = new List<object>();
        private const int COL_RESULT_INDEX = 4;
        private BindingList<TestData227_15> _testDataList;
        /// <summary>
        /// Grid row index for each entry in the last list returned by TestDataList; it stays null
        /// until that getter has run.
        /// </summary>
        private List<int> checkedRowIndices;
        private const double PASS_RANGE = 3;
        private Settings[] settings;
        private delegate void SelectRowHandler(int rowIndex);
        public int IntervalTime
        {
            get { return (int)numIntervalTime.Value; }
        }
        /// <summary>
        /// Holds the rows still to run: it starts at the first selected row and keeps only rows
        /// whose RunOrNot is set. For example, if row 3 is selected and only rows 3 and 5 are
        /// ticked, it returns those two rows and records indices [3, 5].
        /// </summary>
        public List<TestData227_15> TestDataList
        {
            get
            {
                int firstSelectedRow = 0;
                if (dataGridView.SelectedRows.Count > 0)
                {
                    firstSelectedRow = dataGridView.SelectedRows[0].Index;
                }
                List<TestData227_15> runningList = _testDataList.Skip(firstSelectedRow).Where(item => item.RunOrNot).ToList();
                checkedRowIndices =
                    (from item in _testDataList.Select((item, index) => new { Item = item, Index = index })
                     where runningList.Contains(item.Item)
                     select item.Index).ToList();
                return runningList;
            }

        }

        /// <summary>
        /// InitSettings must run before InitCheckBoxEvent and EnableUI, since both walk the
        /// settings array it builds. The grid can be filled first because CreateSampleRows reads
        /// HRs, amplitudes and durations directly.
        /// </summary>
        public TestSettingViewer_GB_9706_227_201_12_1_101_15_HRAccuracy()
        {
            InitializeComponent();
            InitializeDataGridView();

            defaultSettings.Add(HRs);
            defaultSettings.Add(amplitudes);
            defaultSettings.Add(durations);

            InitSettings();
            InitCheckBoxEvent();
            EnableUI(true);

        }

        #region ITestSettingViewer
        public void RecalculateLayout()
        {
        }


        /// <summary>
        /// Turns every parameter checkbox, both bulk buttons and the interval box on or off
        /// together.
        /// </summary>
        public void EnableUI(bool enable)
        {
            foreach (Settings setting in settings)
            {
                foreach (CheckBox checkBox in setting.checkBoxs)
                {
                    checkBox.Enabled = enable;
                }
            }

            btnSelectAll.Enabled = btnCancelAll.Enabled = numIntervalTime.Enabled = enable;
        }

        /// <summary>
        /// Calls from other threads are queued onto the UI thread with BeginInvoke. rowIndex is a
        /// position in the list last returned by TestDataList; with indices [3, 5], a rowIndex of 1
        /// selects grid row 5.
        /// </summary>
        public void SelectRow(int rowIndex)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SelectRowHandler(SelectRow), rowIndex);
                return;
            }
            int realRowIndex = checkedRowIndices[rowIndex];
            dataGridView.Rows[realRowIndex].Selected = true;
            dataGridView.CurrentCell = dataGridView.Rows[realRowIndex].Cells[COL_RESULT_INDEX];
            // A result of 0 counts as not measured in CalculateVerdict, so this placeholder shows
            // as a neutral cell until a real value arrives.
            dataGridView.CurrentRow.Cells["Result"].Value = 0;//先填入0
        }

        /// <summary>
        /// The tolerance is ±5 at 30 BPM and otherwise 10% of the rate, with the fraction dropped:
        /// 180 gives 18, so 162 to 198; 75 gives 7, so 68 to 82.
        /// </summary>
        public void GetPassRange(int heartRate, out int min, out int max)
        {
            if (heartRate == 30)
            {
                min = heartRate - 5;
                max = heartRate + 5;
                return;
            }
            int range = (int)(heartRate * 0.1);
            min = heartRate - range;
            max = heartRate + range;
            return;
        }

        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement xmlTestResult = controller.CreateTestResultNode(xmlDoc);
            XmlElement xmlResults = xmlDoc.CreateElement("TestResult");
            xmlTestResult.AppendChild(xmlResults);
            // For setting layout use
            Dictionary<string, string> xmlSeetings = new Dictionary<string, string>();
            // Dictionary.Add throws on a duplicate key, so the report names must differ across all
            // three groups; they do because InitSettings gives each group its own prefix.
            foreach (Settings setting in settings)
            {
                for (int i = 0; i < setting.checkBoxs.Length; i++)
                {
                    xmlSeetings.Add(setting.reportNames[i], setting.checkBoxs[i].Checked.ToString());
                }
            }
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, xmlSeetings);
        }

        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Clicking cancel-all clears every box and empties all three value lists. The handlers
            // are attached again afterwards, so each box set to true below fires onCheckedChanged,
            // adds its value back and rebuilds the rows. Values therefore return in checkbox
            // order.
            btnCancelAll.PerformClick();
            foreach (Settings setting in settings)
            {
                for (int i = 0; i < setting.checkBoxs.Length; i++)
                {
                    XmlNode xmlSetting = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"" + setting.reportNames[i] + "\"]");
                    if (xmlSetting != null)
                    {
                        try
                        {
                            // A missing or unparsable value leaves the box cleared.
                            setting.checkBoxs[i].Checked = bool.Parse(xmlSetting.InnerText);
                        }
                        catch (Exception)
                        {
                        }

                    }
                }
            }
            dataGridView.EndEdit();
            XmlNodeList xmlResults = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (xmlResults == null)
            {
                return true;
            }
            // Result elements are matched to grid rows purely by their order in the document.
            int indexRow = 0;
            foreach (XmlElement xmlResult in xmlResults)
            {
                for (int col = COL_RESULT_INDEX; col < dataGridView.ColumnCount; col++)
                {
                    DataGridViewCell cell = dataGridView.Rows[indexRow].Cells[col];
                    // Columns from the result index onward are read from attributes named "col"
                    // plus the column index; a missing attribute yields an empty string, which
                    // CalculateVerdict leaves unjudged.
                    cell.Value = xmlResult.GetAttribute("col" + col);
                    CalculateVerdict(cell);
                }
                indexRow++;
            }
            return true;
        }

        /// <summary>
        /// Clears results on the existing row objects but keeps the rows and their selection.
        /// </summary>
        public void ClearAll()
        {
            foreach (TestData227_15 item in _testDataList)
            {
                item.ClearResult();
            }
        }
        public void CheckLicense()
        {
        }
        #endregion

        #region User interface
        private void InitializeDataGridView()
        {
            _testDataList = new BindingList<TestData227_15>();

            CreateSampleRows();

            SetColumnsBehavior();
        }

        private void SetColumnMode(DataGridViewColumn cell, bool readOnly)
        {
            cell.ReadOnly = readOnly;
            cell.Resizable = DataGridViewTriState.False;
            cell.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            cell.SortMode = DataGridViewColumnSortMode.Automatic;
        }

        /// <summary>
        /// Only columns that the data binding generated are configured. The run flag and the result
        /// are editable, and the parameter columns are read-only. EditOnEnter opens the editor as
        /// soon as a cell is entered.
        /// </summary>
        private void SetColumnsBehavior()
        {
            if (dataGridView.Columns.Contains("RunOrNot"))
            {
                dataGridView.Columns["RunOrNot"].HeaderText = "";
                SetColumnMode(dataGridView.Columns["RunOrNot"], false);
            }

            if (dataGridView.Columns.Contains("HeartRate"))
            {
                dataGridView.Columns["HeartRate"].HeaderText = "心率值 (BPM)";
                SetColumnMode(dataGridView.Columns["HeartRate"], true);
            }

            if (dataGridView.Columns.Contains("Amplitude"))
            {
                dataGridView.Columns["Amplitude"].HeaderText = "QRS波振幅 (mV)";
                SetColumnMode(dataGridView.Columns["Amplitude"], true);
            }

            if (dataGridView.Columns.Contains("Duration"))
            {
                dataGridView.Columns["Duration"].HeaderText = "QRS波宽度 (ms)";
                SetColumnMode(dataGridView.Columns["Duration"], true);
            }

            if (dataGridView.Columns.Contains("Result"))
            {
                dataGridView.Columns["Result"].HeaderText = "结果";
                SetColumnMode(dataGridView.Columns["Result"], false);
            }

            if (dataGridView.Columns.Contains("Interval"))
            {
                dataGridView.Columns["Interval"].HeaderText = "改变间格时间";
                SetColumnMode(dataGridView.Columns["Interval"], true);
            }


            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.EditMode = DataGridViewEditMode.EditOnEnter;

            dataGridView.CellValidating += onDataGridViewCellValidating;
            dataGridView.CellEndEdit += onDataCellEndEdit;

        }

        /// <summary>
        /// Rebuilds every heart rate × amplitude × duration combination from the current lists, in
        /// list order, with HR as the outermost loop. For each combination it keeps an existing row
        /// for which Equals returns true instead of the new probe, so rows that survive a checkbox
        /// change are the same objects as before. Six, four and five values give 120 rows.
        /// </summary>
        private void CreateSampleRows()
        {
            BindingList<TestData227_15> newTestDataList = new BindingList<TestData227_15>();
            int indexRow = 0;
            foreach (double hr in HRs)
            {
                foreach (double amp in amplitudes)
                {
                    foreach (double dura in durations)
                    {
                        TestData227_15 probeRow = new TestData227_15(true, hr, amp, dura, 0);
                        TestData227_15 existRow = _testDataList.FirstOrDefault(item => item.Equals(probeRow));
                        if (existRow != null)
                        {
                            newTestDataList.Add(existRow);
                        }
                        else
                        {
                            newTestDataList.Add(probeRow);
                        }

                        indexRow++;
                    }
                }

            }
            // The old list is cleared only after the lookups above have finished, and then the new
            // list replaces it as the grid's data source.
            _testDataList.Clear();
            _testDataList = newTestDataList;
            dataGridView.DataSource = _testDataList;
            // With any list empty, no rows are produced and the first-row selection is skipped.
            if (_testDataList.Count > 0)
            {
                dataGridView.Rows[0].Selected = true;
            }
        }

        private void InitCheckBoxEvent()
        {
            foreach (Settings setting in settings)
            {
                foreach (CheckBox ckb in setting.checkBoxs)
                {
                    ckb.CheckedChanged += onCheckedChanged;
                }
            }
        }

        private void RemoveCheckBoxEvent()
        {
            foreach (Settings setting in settings)
            {
                foreach (CheckBox ckb in setting.checkBoxs)
                {
                    ckb.CheckedChanged -= onCheckedChanged;
                }
            }
        }

        /// <summary>
        /// Packs a group index and a checkbox position into one tag, for example Amplitude (1),
        /// position 3 gives 13. DecodeTag reverses this, which works only while every group has
        /// fewer than ten boxes.
        /// </summary>
        private int EncodeTag(int parameterIndex, int settingIndex)
        {
            return parameterIndex * 10 + settingIndex;
        }

        private void DecodeTag(int tag, out int parameterIndex, out int settingIndex)
        {
            parameterIndex = tag / 10;
            settingIndex = tag % 10;
        }

        private void InitSettings()
        {
            settings = new Settings[(int)Parameters.End];

            // 心率
            int index = (int)Parameters.HR;
            settings[index] = new Settings(HRs.Count);
            settings[index].parametersIndex = index;
            // The order of this array must match the order of the checkbox texts, because
            // reportNames and Values are filled from it by position.
            settings[index].checkBoxs[0] = checkBoxHR30;
            settings[index].checkBoxs[1] = checkBoxHR60;
            settings[index].checkBoxs[2] = checkBoxHR120;
            settings[index].checkBoxs[3] = checkBoxHR180;
            settings[index].checkBoxs[4] = checkBoxHR200;
            settings[index].checkBoxs[5] = checkBoxHR250;

            int iSetting = 0;
            foreach (CheckBox ckb in settings[index].checkBoxs)
            {
                ckb.Tag = EncodeTag(index, iSetting);
                // Gives names like checkboxHR30; these are the keys used when saving and loading
                // settings.
                settings[index].reportNames[iSetting] = "checkboxHR" + ckb.Text;
                settings[index].Values.Add(ckb.Text);
                iSetting++;
            }

            // 心電圖 振幅
            index = (int)Parameters.Amplitude;
            settings[index] = new Settings(amplitudes.Count);
            settings[index].parametersIndex = index;
            settings[index].checkBoxs[0] = checkBoxQRSAmp0_5;
            settings[index].checkBoxs[1] = checkBoxQRSAmp1_0;
            settings[index].checkBoxs[2] = checkBoxQRSAmp2_0;
            settings[index].checkBoxs[3] = checkBoxQRSAmp5_0;

            iSetting = 0;
            foreach (CheckBox ckb in settings[index].checkBoxs)
            {
                ckb.Tag = EncodeTag(index, iSetting);
                // The dot is replaced so that 0.5 becomes checkbox0_5.
                settings[index].reportNames[iSetting] = "checkbox" + ckb.Text.Replace(".", "_");
                settings[index].Values.Add(ckb.Text);
                iSetting++;
            }

            // 心電圖 寬度
            index = (int)Parameters.Duration;
            settings[index] = new Settings(durations.Count);
            settings[index].parametersIndex = index;
            settings[index].checkBoxs[0] = checkBoxQRSDuration40;
            settings[index].checkBoxs[1] = checkBoxQRSDuration70;
            settings[index].checkBoxs[2] = checkBoxQRSDuration80;
            settings[index].checkBoxs[3] = checkBoxQRSDuration100;
            settings[index].checkBoxs[4] = checkBoxQRSDuration120;

            iSetting = 0;
            foreach (CheckBox ckb in settings[index].checkBoxs)
            {
                ckb.Tag = EncodeTag(index, iSetting);
                settings[index].reportNames[iSetting] = "checkboxDuration" + ckb.Text;
                settings[index].Values.Add(ckb.Text);
                iSetting++;
            }
        }

        /// <summary>
        /// Clearing the list first means CreateSampleRows finds no rows to reuse, so select-all or
        /// cancel-all always starts from fresh rows. Each value is added or removed once, and the
        /// rows are rebuilt a single time at the end. With false, all lists end up empty and the
        /// grid has no rows.
        /// </summary>
        private void AllCheckBoxCheckedChanged(bool check)
        {
            _testDataList.Clear();
            int index = 0;
            foreach (Settings setting in settings)
            {
                for (index = 0; index < setting.checkBoxs.Length; index++)
                {
                    setting.checkBoxs[index].Checked = check;
                    int tag = int.Parse(setting.checkBoxs[index].Tag.ToString());
                    int parameterIndex;
                    int settingIndex;
                    DecodeTag(tag, out parameterIndex, out settingIndex);
                    UpdateParametersList<double>(check, (List<double>)defaultSettings[setting.parametersIndex], double.Parse(setting.Values[index]));
                }
            }
            CreateSampleRows();
        }

        /// <summary>
        /// Adds only absent values, so the list never holds duplicates. A value added back goes to
        /// the end: after clearing and re-ticking 60, HRs reads 30, 120, 180, 200, 250, 60, and the
        /// 60 BPM rows then come last.
        /// </summary>
        private void UpdateParametersList<T>(bool check, List<T> list, T changeValue)
        {
            if (check)
            {
                if (!list.Contains(changeValue))
                {
                    list.Add(changeValue);
                }
            }
            else
            {
                list.Remove(changeValue);
            }
        }

        /// <summary>
        /// Returns 1 for a pass and 0 otherwise. It also returns 0 without styling when the cell is
        /// outside the result column, is empty, or holds 0. The cell value is compared with the
        /// pass range of the row's expected heart rate, and the verdict is stored in the cell's
        /// Tag.
        /// </summary>
        private int CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex != COL_RESULT_INDEX || cell.Value == null || cell.Value.ToString() == "")
            {
                return 0;
            }
            double measureQrsAmp = double.Parse(cell.Value.ToString());
            if (measureQrsAmp == 0)
            {
                return 0;
            }
            // The row index is used on _testDataList directly, which assumes grid rows follow list
            // order.
            int expectHeartRate = (int)_testDataList[cell.RowIndex].HeartRate;
            int heartRateLowestPassRange;
            int heartRateMaximumPassRange;
            GetPassRange(expectHeartRate, out heartRateLowestPassRange, out heartRateMaximumPassRange);
            var isPass = heartRateLowestPassRange <= measureQrsAmp && measureQrsAmp <= heartRateMaximumPassRange;
            if (cell != null)
            {
                cell.Style.ForeColor = isPass ? Color.Black : Color.Red;
                cell.Tag = isPass ? 1 : 0;
            }

            return isPass ? 1 : 0;
        }
        #endregion

        #region Event
        /// <summary>
        /// Uses the tag to find which list to change and which value to use, then rebuilds all
        /// rows, keeping existing rows that still match.
        /// </summary>
        private void onCheckedChanged(object sender, EventArgs e)
        {
            bool check = (sender as CheckBox).Checked;
            int tag = int.Parse((sender as CheckBox).Tag.ToString());
            int parameterIndex;
            int settingIndex;
            DecodeTag(tag, out parameterIndex, out settingIndex);
            UpdateParametersList<double>(check, (List<double>)defaultSettings[parameterIndex], double.Parse(settings[parameterIndex].Values[settingIndex]));
            CreateSampleRows();
        }

        /// <summary>
        /// Handlers are detached while every box changes, so the grid is rebuilt once instead of
        /// once for each box.
        /// </summary>
        private void onSelectAllClick(object sender, EventArgs e)
        {
            RemoveCheckBoxEvent();
            AllCheckBoxCheckedChanged(true);
            InitCheckBoxEvent();
        }

        private void onCancelAllClick(object sender, EventArgs e)
        {
            RemoveCheckBoxEvent();
            AllCheckBoxCheckedChanged(false);
            InitCheckBoxEvent();
        }

        private void onIntervalValuehanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Column 0 is the run flag and is not checked. An empty entry is turned into "0" in the
        /// editor, which CalculateVerdict then treats as not measured.
        /// </summary>
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == 0)// Runornot
            {
                return;
            }
            if (e.FormattedValue.ToString() == "")
            {
                TextBox box = ((sender as DataGridView).EditingControl as TextBox);
                if (box != null)
                {
                    box.Text = "0";
                }
                return;
            }
            sender.ValidateDataGridViewCellDouble(e, "0");
        }

        /// <summary>
        /// Re-judges the cell just edited; edits outside the result column return without any
        /// change.
        /// </summary>
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
            {
                return;
            }
            CalculateVerdict(dataGridView.CurrentCell);
        }
        #endregion
    }
}
