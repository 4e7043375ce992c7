/*
 * Presents heart-rate accuracy test settings as three groups of check boxes (heart rate, QRS
 * amplitude, QRS duration) and a grid with one row per selected combination, each row holding a
 * run flag and a measured result. Ticking or unticking a box changes its value in a working list,
 * and CreateSampleRows then rebuilds the rows as the cross product of the three lists, keeping the
 * run flag and result of every row whose combination survives. Callers read TestDataList to get
 * the rows to run from the selected row onward, and that read also records their grid indices so
 * SelectRow can later highlight them by position. Results are coloured against a pass band that
 * depends on the heart rate, and settings and results are saved to and loaded from XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using MivoZa;

namespace MivoZa
{
    public partial class TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_HRAccuracy : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Ties one parameter group's check boxes to their XML report names and to their values as
        /// text, with all three collections sharing one index per check box; parametersIndex picks
        /// the matching working list in defaultSettings.
        /// </summary>
        class Settings
        {
            public int parametersIndex; // Parameter(HeartRate, Amplitude,...)
            public CheckBox[] checkBoxs;
            public string[] reportNames;
            public List<string> Values;
            /// <summary>
            /// Sizes both arrays to the group's count; Values starts empty, and InitSettings
            /// appends one entry per check box so its indices line up with the arrays.
            /// </summary>
            public Settings(int checkBoxLen)
            {
                checkBoxs = new CheckBox[checkBoxLen];
                reportNames = new string[checkBoxLen];
                Values = new List<string>();
            }
        }

        /// <summary>
        /// Grid column of the Result property; this relies on the generated columns coming in the
        /// declared property order RunOrNot, HeartRate, Amplitude, Duration, Result.
        /// </summary>
        const int COL_RESULT_INDEX = 4;

        /// <summary>
        /// One grid row: a heart-rate/amplitude/duration combination, whether to run it, and the
        /// measured rate. Setters raise PropertyChanged only on a real change, so the bound list
        /// and grid refresh when code clears or writes a result.
        /// </summary>
        public class TestData227_15: INotifyPropertyChanged
        {
            private bool _runOrNot;

            public double _heartRate;
            double _amplitude;
            public double _duration;
            double _result;

            public TestData227_15(bool run, double heartRate, double amp, double duration, double result)
            {
                RunOrNot = run;
                HeartRate = heartRate;
                Amplitude = amp;
                Duration = duration;
                Result = result;
            }

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(string propertyName)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }

            public bool RunOrNot
            {
                get => _runOrNot;
                set
                {
                    if (_runOrNot != value)
                    {
                        _runOrNot = value;
                        OnPropertyChanged(nameof(RunOrNot));
                    }
                }
            }

            public double HeartRate
            {
                get => _heartRate;
                set
                {
                    if (_heartRate != value)
                    {
                        _heartRate = value;
                        OnPropertyChanged(nameof(HeartRate));
                    }
                }
            }

            public double Amplitude
            {
                get => _amplitude;
                set
                {
                    if (_amplitude != value)
                    {
                        _amplitude = value;
                        OnPropertyChanged(nameof(Amplitude));
                    }
                }
            }
            public double Duration
            {
                get => _duration;
                set
                {
                    if (_duration != value)
                    {
                        _duration = value;
                        OnPropertyChanged(nameof(Duration));
                    }
                }
            }

            public double Result
            {
                get => _result;
                set
                {
                    if (_result != value)
                    {
                        _result = value;
                        OnPropertyChanged(nameof(Result));
                    }
                }
            }

            /// <summary>
            /// Identity is the combination alone and ignores RunOrNot and Result, so
            /// CreateSampleRows can find the old row for a combination and TestDataList can map
            /// items back to indices. The value lists hold no duplicates, so each combination
            /// matches exactly one row.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;

                if (obj is TestData227_15 other)
                    return HeartRate == other.HeartRate &&
                           Amplitude == other.Amplitude &&
                           Duration == other.Duration;

                return false;
            }

            /// <summary>
            /// Combines the same three fields that Equals uses, so equal combinations hash alike;
            /// unchecked lets the multiply-and-add wrap instead of throwing on overflow.
            /// </summary>
            public override int GetHashCode()
            {
                unchecked
                {
                    int hash = 17;
                    hash = hash * 23 + HeartRate.GetHashCode();
                    hash = hash * 23 + Amplitude.GetHashCode();
                    hash = hash * 23 + Duration.GetHashCode();
                    return hash;
                }
            }

            /// <summary>
            /// CalculateVerdict treats zero as no result, so a cleared row gets no verdict.
            /// </summary>
            public void ClearResult()
            {
                Result = 0;
            }
        }
        /// <summary>
        /// Current rows, bound as the grid's DataSource and replaced by a new list on every
        /// rebuild.
        /// </summary>
        BindingList<TestData227_15> _testDataList;
        /// <summary>
        /// Grid indices of the rows last returned by TestDataList, in the same order; SelectRow
        /// indexes into this list, so it stays null until TestDataList has been read.
        /// </summary>
        List<int> checkedRowIndices;

        /// <summary>
        /// Waiting time in whole seconds from the spinner, which the designer limits to 5–999 with
        /// a default of 10.
        /// </summary>
        public int IntervalTime { get { return (int)numIntervalTime.Value; } }
        /// <summary>
        /// Returns the rows marked to run, starting at the selected grid row, and refreshes
        /// checkedRowIndices as a side effect. Example: with row 10 selected and row 12 unticked,
        /// the result holds rows 10, 11, 13, … and checkedRowIndices becomes [10, 11, 13, …].
        /// Contains uses the combination equality, so each item maps back to its single index.
        /// </summary>
        public List<TestData227_15> TestDataList
        {
            get
            {
                // With no selected row, the whole list is considered.
                int startRow = 0;
                if (dataGridView.SelectedRows.Count > 0)
                {
                    startRow = dataGridView.SelectedRows[0].Index;
                }

                var itemsAfterStart = _testDataList
                    .Skip(startRow)
                    .Where(item => item.RunOrNot)
                    .ToList();

                checkedRowIndices = _testDataList
                    .Select((item, index) => new { Item = item, Index = index })
                    .Where(x => itemsAfterStart.Contains(x.Item))
                    .Select(x => x.Index)
                    .ToList();
                return itemsAfterStart;
            }
        }

        /// <summary>
        /// Lets SelectRow re-post itself to the UI thread through BeginInvoke.
        /// </summary>
        delegate void SelectRowHandler(int rowIndex);


        /// <summary>
        /// Group numbers, used as the index into settings and defaultSettings and as the tens digit
        /// of each check box tag.
        /// </summary>
        enum Parameters
        {
            HR,
            Amplitude,          
            Duration,
            End,
        }

        /// <summary>
        /// Working lists, not constants: defaultSettings holds these same list objects, so ticking
        /// or unticking a box adds to or removes from them, and CreateSampleRows builds rows in
        /// their current order. A value added back after removal goes to the end, so its rows move
        /// after the others.
        /// </summary>
        List<double> HRs = new List<double> { 30, 60, 120, 180, 200, 250 };
        List<double> amplitudes = new List<double> { 0.5, 1.0, 2.0, 5.0 };
        List<double> durations = new List<double> { 40, 70, 80, 100, 120 };

        /// <summary>
        /// Indexed by Parameters; the constructor fills it with HRs, amplitudes and durations in
        /// that order.
        /// </summary>
        List<object> defaultSettings = new List<object>();
        const double PASS_RANGE = 3.0;
        /// <summary>
        /// Order matters. The grid rows are first built from the full lists, since every box starts
        /// ticked. InitSettings needs the designer's check boxes, handlers are attached only after
        /// the tags exist so onCheckedChanged can decode them, and EnableUI walks settings, so it
        /// runs last.
        /// </summary>
        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_HRAccuracy()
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

        public void RecalculateLayout()
        {
        }

        /// <summary>
        /// Turns every group check box, both bulk buttons and the interval spinner on or off
        /// together; the grid is left as it is.
        /// </summary>
        public void EnableUI(bool enable)
        {
            foreach (var setting in settings)
            {
                foreach (var cb in setting.checkBoxs)
                {
                    cb.Enabled = enable;
                }
            }

            btnSelectAll.Enabled = btnCancelAll.Enabled = numIntervalTime.Enabled = enable;
        }


        /// <summary>
        /// Highlights the rowIndex-th item of the last TestDataList result by mapping it through
        /// checkedRowIndices, moves the current cell to that row's Result column and zeroes the
        /// result. A call from another thread is queued on the UI thread and returns at once.
        /// </summary>
        public void SelectRow(int rowIndex)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new SelectRowHandler(SelectRow), rowIndex);
                return;
            }
            int row = checkedRowIndices[rowIndex];
            dataGridView.Rows[row].Selected = true;
            dataGridView.CurrentCell = dataGridView.Rows[row].Cells[COL_RESULT_INDEX];
            dataGridView.CurrentRow.Cells["Result"].Value = 0;
        }

        /// <summary>
        /// The band is ±5 BPM at 30 BPM and otherwise ±10 % truncated to whole BPM. Examples: 30
        /// gives 25–35, 60 gives 54–66 and 250 gives 225–275, while 45 would give (int)4.5 = 4, so
        /// 41–49.
        /// </summary>
        public void GetPassRange(int heartRate, out int min, out int max)
        {
            if (heartRate == 30)
            {
                min = heartRate - 5;
                max = heartRate + 5;
            }
            else
            {
                int calRange = (int)(heartRate * 0.1);
                min = heartRate - calRange;
                max = heartRate + calRange;
            }
        }

        /// <summary>
        /// Records each check box's state under its report name as "True" or "False" and returns
        /// the result of SaveTestResultTable1, which gets the grid and these settings. Report names
        /// differ across the groups, so Dictionary.Add never meets a duplicate key.
        /// </summary>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement xmlNodeParent = controller.CreateTestResultNode(xmlDoc);
            XmlElement xmlNodeResult = xmlDoc.CreateElement("TestResult");
            xmlNodeParent.AppendChild(xmlNodeResult);

            Dictionary<string, string> dicSetting = new Dictionary<string, string>();
            foreach (var setting in settings)
            {
                for (int i = 0; i < setting.checkBoxs.Length; i++)
                {
                    dicSetting.Add(setting.reportNames[i], setting.checkBoxs[i].Checked.ToString());
                }
            }

            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, dicSetting);
        }
        /// <summary>
        /// Settings are restored before results because the grid rows exist only once the check
        /// boxes have rebuilt them.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {

            // While the button is enabled, this click unticks every box with handlers detached and
            // empties the three lists. Each box ticked again below then appends its value in check
            // box order and rebuilds the rows through onCheckedChanged.
            btnCancelAll.PerformClick();

            XmlNode xmlNode;
            foreach (var setting in settings)
            {
                for (int i = 0; i < setting.checkBoxs.Length; i++)
                {
                    // Looks the setting up by report name; when no node is found, the box stays
                    // unticked and its value stays out of the rows.
                    xmlNode = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"" + setting.reportNames[i] + "\"]");
                    if (xmlNode != null)
                    {
                        try
                        {
                            // bool.Parse accepts "True" or "False" in any case; other text throws,
                            // the exception is swallowed, and the box stays unticked.
                            setting.checkBoxs[i].Checked = bool.Parse(xmlNode.InnerText);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            dataGridView.EndEdit();

            // Result node i fills grid row i. Each cell from column 4 (the Result column) onward
            // takes the attribute "col" plus its column index, which GetAttribute returns as an
            // empty string when absent, and CalculateVerdict then colours the cell.
            XmlNodeList xmlResultNodes = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (xmlResultNodes == null)
                return true;
            {
                int i = 0;
                foreach (XmlElement xmlResultNode in xmlResultNodes)
                {
                    for (int j = 4; j < (dataGridView.ColumnCount); j++)
                    {
                        DataGridViewCell currentCell = dataGridView.Rows[i].Cells[j];
                        string colName = "col" + j;
                        currentCell.Value = xmlResultNode.GetAttribute(colName);
                        CalculateVerdict(currentCell);
                    }
                    i++;
                }
            }
            return true;
        }

        /// <summary>
        /// Zeroes every row's result; BindingList turns each item's PropertyChanged into a list
        /// change, so the grid shows it.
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


        #region Private Methods

        /// <summary>
        /// The list starts empty, so CreateSampleRows finds no rows to reuse. Column setup follows
        /// binding because the columns are generated from the bound type.
        /// </summary>
        private void InitializeDataGridView()
        {
            _testDataList = new BindingList<TestData227_15>();

            // Populate the BindingList with sample data
            CreateSampleRows();
            SetColumnsBehavior();

        }


        /// <summary>
        /// Applies the settings shared by every column; only readOnly differs between them.
        /// </summary>
        void SetColumnMode(DataGridViewColumn cell,bool readOnly)
        {
            cell.ReadOnly = readOnly;
            cell.Resizable = DataGridViewTriState.False;
            cell.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            cell.SortMode = DataGridViewColumnSortMode.Automatic;
        }

        /// <summary>
        /// Headers reuse the label texts, and only RunOrNot and Result stay editable. EditOnEnter
        /// opens the editor as soon as a cell is entered. A column that is not found by name is
        /// skipped. Both handlers are added here, and this method runs only from the constructor
        /// path.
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
                dataGridView.Columns["HeartRate"].HeaderText = labelHeartRate.Text;
                SetColumnMode(dataGridView.Columns["HeartRate"], true);
            }

            if (dataGridView.Columns.Contains("Amplitude"))
            {
                dataGridView.Columns["Amplitude"].HeaderText = labelQRSAmp.Text;
                SetColumnMode(dataGridView.Columns["Amplitude"], true);
            }

            if (dataGridView.Columns.Contains("Duration"))
            {
                dataGridView.Columns["Duration"].HeaderText = labelQRSDuration.Text;
                SetColumnMode(dataGridView.Columns["Duration"], true);
            }

            if (dataGridView.Columns.Contains("Result"))
            {
                dataGridView.Columns["Result"].HeaderText = "Result";
                SetColumnMode(dataGridView.Columns["Result"], false);
            }

            if (dataGridView.Columns.Contains("Interval"))
            {
                dataGridView.Columns["Interval"].HeaderText = labelWaitTime.Text;
                SetColumnMode(dataGridView.Columns["Interval"], true);
            }

            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.EditMode = DataGridViewEditMode.EditOnEnter;

            dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(onDataGridViewCellValidating);
            dataGridView.CellEndEdit += onDataCellEndEdit;
        }

        /// <summary>
        /// Rebuilds the rows as the cross product HR × amplitude × duration in current list order:
        /// 6 × 4 × 5 = 120 rows with every box ticked, or 6 × 3 × 5 = 90 after unticking 5.0 mV. A
        /// row whose combination already existed is carried over with its run flag and result, and
        /// new combinations start set to run with result 0. An empty list yields no rows.
        /// </summary>
        private void CreateSampleRows()
        {
            BindingList<TestData227_15> newFolderList = new BindingList<TestData227_15>();
            int index = 0;
            foreach (var hrs in HRs)
            {
                foreach (var amps in amplitudes)
                {
                    foreach (var dur in durations)
                    {                   
                        TestData227_15 probeRow = new TestData227_15(true, hrs,amps, dur, 0);
                        TestData227_15 existData = _testDataList.FirstOrDefault(item => item.Equals(probeRow));
                        if (existData != null)
                        {
                            newFolderList.Add(existData);
                        }
                        else
                        {
                            newFolderList.Add(probeRow);
                        }
                        index++;
                    }
                }
            }
            
            // The old list is searched above before it is cleared; the new list then becomes the
            // DataSource.
            _testDataList.Clear();
            _testDataList = newFolderList;
            dataGridView.DataSource = _testDataList;

            // Selects the first row, so TestDataList starts from the top until the user picks
            // another row.
            if (_testDataList.Count > 0)
            {
                dataGridView.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Attaches onCheckedChanged to every group check box; it is paired with
        /// RemoveCheckBoxEvent around bulk changes.
        /// </summary>
        private void InitCheckBoxEvent()
        {
            foreach (var setting in settings)
            {
                foreach (var cb in setting.checkBoxs)
                {
                    cb.CheckedChanged += new EventHandler(onCheckedChanged);
                }
            }
        }

        /// <summary>
        /// Detaching through a new delegate works because delegates compare by target and method.
        /// This keeps a bulk change from rebuilding the rows once per box.
        /// </summary>
        private void RemoveCheckBoxEvent()
        {
            foreach (var setting in settings)
            {
                foreach (var cb in setting.checkBoxs)
                {
                    cb.CheckedChanged -= new EventHandler(onCheckedChanged);
                }
            }
        }

        /// <summary>
        /// Packs group and position into one number, e.g. Duration (2) at position 3 gives 23. This
        /// holds only while a group has fewer than 10 boxes; the largest group has 6.
        /// </summary>
        int EncodeTag(int parameterIndex, int settingIndex)
        {
            return parameterIndex * 10 + settingIndex;
        }
        /// <summary>
        /// Reverses EncodeTag: 23 gives group 2 and position 3.
        /// </summary>
        void DecodeTag(int tag, out int parameterIndex, out int settingIndex)
        {
            parameterIndex = tag / 10;
            settingIndex = tag % 10;
        }

        /// <summary>
        /// Indexed by Parameters and filled by InitSettings.
        /// </summary>
        Settings[] settings;
        /// <summary>
        /// Binds each group's boxes in the same ascending order as its value list and tags each box
        /// with its group and position. Each XML report name comes from the box text, e.g.
        /// "checkboxHR30", "checkbox0_5" (dot replaced) and "checkboxDuration40". Values keeps the
        /// text so the handlers can parse it back into the list value.
        /// </summary>
        private void InitSettings()
        {
            settings = new Settings[3];

            int row = (int)Parameters.HR;
            settings[row] = new Settings(HRs.Count);
            settings[row].parametersIndex = row;
            settings[row].checkBoxs[0] = checkBoxHR30;
            settings[row].checkBoxs[1] = checkBoxHR60;
            settings[row].checkBoxs[2] = checkBoxHR120;
            settings[row].checkBoxs[3] = checkBoxHR180;
            settings[row].checkBoxs[4] = checkBoxHR200;
            settings[row].checkBoxs[5] = checkBoxHR250;
            int i = 0;
            foreach (var cb in settings[row].checkBoxs)
            {
                cb.Tag = EncodeTag(row, i);
                settings[row].reportNames[i] = "checkboxHR" + cb.Text;
                settings[row].Values.Add(cb.Text);
                i++;
            }

            row = (int)Parameters.Amplitude;
            settings[row] = new Settings(amplitudes.Count);
            settings[row].parametersIndex = row;
            settings[row].checkBoxs[0] = checkBoxQRSAmp0_5;
            settings[row].checkBoxs[1] = checkBoxQRSAmp1_0;
            settings[row].checkBoxs[2] = checkBoxQRSAmp2_0;
            settings[row].checkBoxs[3] = checkBoxQRSAmp5_0;
            i = 0;
            foreach (var cb in settings[row].checkBoxs)
            {
                cb.Tag = EncodeTag(row, i);
                settings[row].reportNames[i] = "checkbox" + cb.Text.Replace(".", "_");
                settings[row].Values.Add(cb.Text);
                i++;
            }

            row = (int)Parameters.Duration;
            settings[row] = new Settings(durations.Count);
            settings[row].parametersIndex = row;
            settings[row].checkBoxs[0] = checkBoxQRSDuration40;
            settings[row].checkBoxs[1] = checkBoxQRSDuration70;
            settings[row].checkBoxs[2] = checkBoxQRSDuration80;
            settings[row].checkBoxs[3] = checkBoxQRSDuration100;
            settings[row].checkBoxs[4] = checkBoxQRSDuration120;
            i = 0;
            foreach (var cb in settings[row].checkBoxs)
            {
                cb.Tag = EncodeTag(row, i);
                settings[row].reportNames[i] = "checkboxDuration" + cb.Text;
                settings[row].Values.Add(cb.Text);
                i++;
            }
        }

        /// <summary>
        /// Clears the rows first so CreateSampleRows reuses none: after Select All or Clear All
        /// every row is new, set to run, with result 0. Callers detach the handlers, so the lists
        /// are updated directly here and the rows are rebuilt once at the end. Ticking appends only
        /// missing values, so values already present keep their place.
        /// </summary>
        private void AllCheckBoxCheckedChanged(bool check)
        {
            _testDataList.Clear();
            int i = 0;
            foreach (var setting in settings)
            {
                for (i = 0; i < setting.checkBoxs.Length; i++)
                {
                    setting.checkBoxs[i].Checked = check;
                    int tag = int.Parse(setting.checkBoxs[i].Tag.ToString());
                    int parameterIndex, valueIndex;
                    DecodeTag(tag, out parameterIndex, out valueIndex);
                    UpdateParametersList(check, (List<double>)defaultSettings[setting.parametersIndex], double.Parse(setting.Values[i]));
                }
            }
            CreateSampleRows();
        }

        /// <summary>
        /// When ticked, adds the value at the end if it is absent; when unticked, removes its first
        /// occurrence. Doubles compare exactly, so the parsed box text must equal the list entry.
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
        /// Returns 1 for a pass and 0 otherwise. Only the Result column is judged, and a null,
        /// empty or zero value counts as not measured and is left uncoloured. Otherwise the row's
        /// heart rate sets the band: HR 60 with result 65 passes (54–66) in black with Tag 1, while
        /// 67 turns red with Tag 0. The grid row index is used on _testDataList, so grid rows must
        /// be in list order.
        /// </summary>
        private int CalculateVerdict(DataGridViewCell cell)
        {
            if (cell.ColumnIndex == COL_RESULT_INDEX)
            {
                if (cell.Value == null)
                {
                    return 0;
                }
                else if (cell.Value.ToString() == "")
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
            double result = double.Parse(cell.Value.ToString());
            if (result == 0)
            {
                return 0;
            }

            int hr = (int)_testDataList[cell.RowIndex].HeartRate;
            int pass_min;
            int pass_max;
            GetPassRange(hr, out pass_min, out pass_max);
            bool isPass = (pass_min <= result) && (result <= pass_max);
            if (cell != null)
            {
                cell.Style.ForeColor = isPass ? Color.Black : Color.Red;
                cell.Tag = isPass ? 1 : 0;
            }

            if (isPass == false)
                return 0;
            return 1;
        }
        #endregion


        #region Events


        /// <summary>
        /// Handles a single box: the tag names the group and position, the group's working list
        /// gains or loses the parsed value, and the rows are rebuilt while keeping surviving rows.
        /// For example, unticking 200 BPM (tag 4) removes 200 from HRs and leaves 5 × 4 × 5 = 100
        /// rows.
        /// </summary>
        private void onCheckedChanged(object sender, EventArgs e)
        {
            bool check = (sender as CheckBox).Checked;
            int tag = int.Parse((sender as CheckBox).Tag.ToString());

            int parameterIndex, valueIndex;
            DecodeTag(tag, out parameterIndex, out valueIndex);
            UpdateParametersList(check, (List<double>)defaultSettings[parameterIndex], double.Parse(settings[parameterIndex].Values[valueIndex]));
            CreateSampleRows();
        }

        /// <summary>
        /// Handlers are detached for the bulk change and attached again afterwards, so the rows are
        /// rebuilt once instead of once per box.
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
        /// Column 0 holds the run check box, which needs no numeric check. An emptied cell becomes
        /// "0" in the editor text, which CalculateVerdict treats as no result. Any other text goes
        /// to the ValidateDataGridViewCellDouble extension with "0".
        /// </summary>
        private void onDataGridViewCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex == 0)
                return;

            if (e.FormattedValue.ToString() == "")
            {
                TextBox tb = (sender as DataGridView).EditingControl as TextBox;
                if (tb != null) tb.Text = "0";
                return;
            }

            sender.ValidateDataGridViewCellDouble(e, "0");
        }

        /// <summary>
        /// Judges the edited cell again; CalculateVerdict ignores edits outside the Result column.
        /// </summary>
        private void onDataCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView.CurrentCell == null)
                return;
            CalculateVerdict(dataGridView.CurrentCell);
        }
        #endregion
    }
}
