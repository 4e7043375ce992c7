/*
 * A Windows Forms control that lets a user tick values for six pacing-pulse parameters and lists
 * every combination of the ticked values as a row in a grid bound to a BindingList of
 * TestData227_13. Each check-box change edits that parameter's value list in defaultSettings, and
 * CreateSampleRows then rebuilds the rows in the order of the full option lists. A rebuilt row
 * reuses the existing row object whose six parameters match, so its tick, result and verdict
 * survive. A run reads TestDataList to get the ticked rows from the selected row onward, which
 * also records checkedRowIndices; SelectRow later maps a position in that run list back to a grid
 * row. SaveTestResult passes the check-box states, keyed by report name, and the grid to
 * SaveTestResultTable1, while LoadTestResult restores the boxes from XML, which rebuilds the rows,
 * and then copies result columns back by row position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using QuanoRa;

namespace MivoZa
{
    public class TestSettingViewer_IEC_60601_2_27_201_12_1_101_13 : UserControl, ITestSettingViewer
    {
        /// <summary>
        /// Columns are generated from TestData227_13's properties in the order RunOrNot, Amplitude,
        /// Duration, Sync, Mode, OvershootTime, QRST, Result, with the rebuilt TestVerdict column
        /// after them, so this index is the Result column; LoadTestResult writes from here to the
        /// last column and SelectRow makes this the current cell.
        /// </summary>
        const int COL_RESULT_INDEX = 7;

        /// <summary>
        /// Rows shown in the grid; CreateSampleRows replaces this list with a new one and rebinds
        /// it, so any reference to an older list goes stale.
        /// </summary>
        private BindingList<TestData227_13> _testDataList;
        /// <summary>
        /// Grid row index of each entry in the list last returned by TestDataList, in the same
        /// order; null until that getter runs, so SelectRow needs it read first.
        /// </summary>
        private List<int> checkedRowIndices;

        /// <summary>
        /// Parameters whose values are strings (Sync, Mode, QRST); the check-box handlers use it to
        /// choose string or double handling, and every other parameter is parsed as a double.
        /// </summary>
        private int[] stringParameterIndex;

        /// <summary>
        /// Indexes both settings and defaultSettings; End equals the parameter count, six, and
        /// sizes the settings array.
        /// </summary>
        enum Parameters
        {
            Amplitude = 0,
            Duration = 1,
            Sync = 2,
            Mode = 3,
            OvershootTime = 4,
            QRST = 5,
            End,
        }

        /// <summary>
        /// Per-parameter bundle of parallel arrays indexed by setting index: the check box, its XML
        /// report name and its text as a value string.
        /// </summary>
        class Settings
        {
            /// <summary>
            /// Slot of this parameter in defaultSettings, equal to its Parameters value.
            /// </summary>
            public int parametersIndex;
            public CheckBox[] checkBoxs;
            public string[] reportNames;
            public List<string> Values;
            
            public Settings(int checkBoxLen)
            {
                checkBoxs = new CheckBox[checkBoxLen];
                reportNames = new string[checkBoxLen];
                Values = new List<string>();
            }
        }
        private Settings[] settings;

        /// <summary>
        /// Full option lists in display order; CreateSampleRows sorts ticked values by their index
        /// here, so rows keep this order whatever order values were re-ticked in. InitSettings
        /// assigns check box i of each parameter to match entry i.
        /// </summary>
        readonly List<double> amplitudes = new List<double>() { 2, -2, 100, -100, 300, -300, 500, -500, 700, -700, };
        readonly List<double> durations = new List<double>() { 0.1, 0.5, 1, 2 };
        readonly List<string> syncs = new List<string>() { "Synchronised", "Asynchronised, Set to 80bpm" };
        readonly List<string> modes = new List<string>() { "Single Pulse", "Double Pulse - Leading by 150 ms", "Double Pulse - Leading by 250 ms" };
        readonly List<double> overshoots = new List<double>() { 0, 4, 10, 20, 50, 100 };
        readonly List<string> qrsts = new List<string>() { "ON", "OFF" };

        /// <summary>
        /// Currently ticked values per parameter, indexed by Parameters: List&lt;double&gt; for
        /// Amplitude, Duration and OvershootTime, List&lt;string&gt; for the rest. It starts as
        /// copies of the full lists, matching the check boxes that start ticked, so edits never
        /// touch the master lists.
        /// </summary>
        List<object> defaultSettings = new List<object>();
        /// <summary>
        /// Order matters: defaultSettings must be filled before InitializeDataGridView because
        /// CreateSampleRows reads it, and InitSettings must build settings before handlers are
        /// attached and EnableUI walks it. With everything ticked the first build gives 10 × 4 × 2
        /// × 3 × 6 × 2 = 2880 rows.
        /// </summary>
        public TestSettingViewer_IEC_60601_2_27_201_12_1_101_13()
        {
            InitializeComponent();
            defaultSettings.Add(new List<double>(amplitudes));
            defaultSettings.Add(new List<double>(durations));
            defaultSettings.Add(new List<string>(syncs));
            defaultSettings.Add(new List<string>(modes));
            defaultSettings.Add(new List<double>(overshoots));
            defaultSettings.Add(new List<string>(qrsts));

            stringParameterIndex = new int[] { (int)Parameters.Sync, (int)Parameters.Mode, (int)Parameters.QRST };

            InitializeDataGridView();
            InitSettings();
            InitCheckBoxEvent();
            EnableUI(true);
        }

        public void RecalculateLayout()
        {
        }

        /// <summary>
        /// Turns every parameter check box, both bulk buttons and the interval box on or off
        /// together; the grid is left as it is.
        /// </summary>
        public void EnableUI(bool enable)
        {
            foreach (var setting in settings)
            {
                foreach (var item in setting.checkBoxs)
                {
                    item.Enabled = enable;
                }
            }
            btnSelectAll.Enabled = btnCancelAll.Enabled = numIntervalTime.Enabled = enable;
        }

        /// <summary>
        /// Compares the Mode text with the check-box texts; any string matching neither the single
        /// nor the 150 ms text yields the 250 ms key.
        /// </summary>
        public string GetPulseMode(string mode)
        {
            if (mode.Equals(checkBoxSingle.Text))
                return "SinglePulse";
            else if (mode.Equals(checkBoxDouble150.Text))
                return "DoublePulse-150ms";
            else
                return "DoublePulse-250ms";
        }

        /// <summary>
        /// Exact, case-sensitive match on the synchronised text gives 1.0; the asynchronous text or
        /// any other string gives 0.5.
        /// </summary>
        public double GetFrequency(string sync)
        {
            if (sync.Equals("Synchronised"))
                return 1.0;
            else
                return 0.5;
        }

        /// <summary>
        /// Same test as GetFrequency: 60 for the synchronised text, 80 for anything else.
        /// </summary>
        public int GetPacingRate(string sync)
        {
            if (sync.Equals("Synchronised"))
                return 60;
            else
                return 80;
        }

        /// <summary>
        /// Returns a value of opposite sign to the pulse: 2 gives -0.5, -2 gives 0.5, 100 or more
        /// gives -2.0, and everything else, such as -300 or 50, gives 2.0. Comparisons with 2 and
        /// -2 are exact.
        /// </summary>
        public double GetOvershootAmplitude(double amplitude)
        {
            if (amplitude == 2)
                return -0.5;
            else if (amplitude == -2)
                return 0.5;
            else if (amplitude >= 100)
                return -2.0;
            else
                return 2.0;
        }

        /// <summary>
        /// Makes the rowIndex-th entry of the last TestDataList result the current row and clears
        /// its verdict and result. Example: with run rows at grid indices [2, 4], SelectRow(1)
        /// selects grid row 4.
        /// </summary>
        public void SelectRow(int rowIndex)
        {
            // From another thread it re-posts itself to the UI thread with BeginInvoke and returns
            // at once, so the row change happens later.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new SelectRowHandler(SelectRow), new object[] { rowIndex });
                return;
            }

            // Throws when rowIndex lies outside the list TestDataList last built.
            int checkedIndex = checkedRowIndices[rowIndex];

            dataGridView.Rows[checkedIndex].Selected = true;
            // Setting CurrentCell also makes this row CurrentRow, which the next two lines rely
            // on.
            dataGridView.CurrentCell = dataGridView.Rows[checkedIndex].Cells[COL_RESULT_INDEX];

            dataGridView.CurrentRow.Cells["TestVerdict"].Value = "";
            dataGridView.CurrentRow.Cells["Result"].Value = 0;
        }

        /// <summary>
        /// Collects each check box's state as "True" or "False" under its report name and passes
        /// that map with the grid to SaveTestResultTable1.
        /// </summary>
        public bool SaveTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            XmlElement xmlTR = controller.CreateTestResultNode(xmlDoc);

            // An empty TestResult element goes under the node the controller creates; nothing is
            // written into it here.
            XmlElement xmlSettings = xmlDoc.CreateElement("TestResult");
            xmlTR.AppendChild(xmlSettings);

            // Report names must be unique across all parameters because Dictionary.Add throws on a
            // repeat; amplitude "100" gives checkbox100 while overshoot "100.0" gives
            // checkbox100_0, so they differ.
            Dictionary<string, string> settingResults = new Dictionary<string, string>();
            foreach (var setting in settings)
            {
                for (int i = 0; i < setting.checkBoxs.Length; i++)
                {
                    settingResults.Add(setting.reportNames[i], setting.checkBoxs[i].Checked.ToString());
                }
            }
            return this.SaveTestResultTable1(dataGridView, controller, xmlDoc, xmlRoot, settingResults);
        }
        /// <summary>
        /// Restores in two stages: check boxes first, which rebuilds the rows, then result columns
        /// by row position. It returns true even when nothing matched.
        /// </summary>
        public bool LoadTestResult(ITestController controller, XmlDocument xmlDoc, XmlNode xmlRoot)
        {
            // Clear All unticks every box and empties every value list and the rows, so only
            // settings found true in the XML end up ticked; a missing Setting node leaves its box
            // unticked.
            btnCancelAll.PerformClick();
            foreach (var setting in settings)
            {
                // Handlers stay attached here, so each box set to true fires onCheckedChanged and
                // rebuilds the rows, and the rows match the restored ticks before results are
                // copied.
                for (int i = 0; i < setting.checkBoxs.Length; i++)
                {
                    // Looks for a Setting element under ./TestResult/Settings whose name attribute
                    // equals the report name built in InitSettings.
                    XmlNode xn = xmlRoot.SelectSingleNode("./TestResult/Settings/Setting[@name=\"" + setting.reportNames[i] + "\"]");
                    if (xn != null)
                    {
                        try
                        {
                            // Text that bool.Parse rejects is dropped by the empty catch and
                            // leaves the box unticked.
                            setting.checkBoxs[i].Checked = bool.Parse(xn.InnerText);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            // Commits any open cell edit before cells are overwritten below.
            dataGridView.EndEdit();
            XmlNodeList xnlRows = xmlRoot.SelectNodes("./TestResult/Results/Result");
            if (xnlRows == null)
                return true;
            int rowIndex = 0;
            // Saved rows are matched to grid rows by position only. The report must list its rows
            // in the order CreateSampleRows builds for the same ticks; rows beyond the grid are
            // ignored.
            foreach (XmlElement xnRow in xnlRows)
            {
                if (rowIndex >= dataGridView.RowCount)
                {
                    break;
                }
                // Only columns from Result onward are written; for example the first row's Result
                // cell takes attribute col7 of the first Result element, and an absent attribute
                // reads as an empty string.
                for (int colIndex = COL_RESULT_INDEX; colIndex < dataGridView.ColumnCount; colIndex++)
                {
                    DataGridViewCell cell = dataGridView.Rows[rowIndex].Cells[colIndex];
                    string strValue = xnRow.GetAttribute("col"+colIndex);
                    cell.Value = strValue;
                }
                rowIndex++;
            }

            return true;
        }
        /// <summary>
        /// Resets Result to 0.0 and TestVerdict to empty on every row, keeping ticks and
        /// parameters; PropertyChanged lets the bound grid redraw those cells.
        /// </summary>
        public void ClearAll()
        {
            foreach (var item in _testDataList)
            {
                item.ClearResult();
            }
        }

        public void CheckLicense()
        {
        }

        /// <summary>
        /// The BindingList must exist before CreateSampleRows, which looks up earlier rows in it;
        /// columns are styled after binding so the generated columns exist.
        /// </summary>
        private void InitializeDataGridView()
        {
            _testDataList = new BindingList<TestData227_13>();
            CreateSampleRows();
            SetColumnsBehavior();
        }

        /// <summary>
        /// Applies the shared column settings: the given read-only flag, fixed width, fill sizing
        /// and automatic sort on header click.
        /// </summary>
        private void SetColumnMode(DataGridViewColumn cell, bool readOnly)
        {
            cell.ReadOnly = readOnly;
            cell.Resizable = DataGridViewTriState.False;
            cell.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            cell.SortMode = DataGridViewColumnSortMode.Automatic;
        }

        /// <summary>
        /// Runs once, after the first binding. Parameter columns become read-only with headers
        /// taken from the matching labels; RunOrNot, Result and the verdict stay editable.
        /// </summary>
        private void SetColumnsBehavior()
        {
            if (dataGridView.Columns.Contains("TestVerdict"))
            {
                // The generated text column is swapped for a combo box limited to empty, Pass and
                // Fail; DataPropertyName keeps it bound to TestVerdict, and it is inserted as the
                // last column.
                dataGridView.Columns.Remove("TestVerdict");

                var col = new DataGridViewComboBoxColumn();
                col.HeaderText = "Verdict";
                col.Name = "TestVerdict";
                col.DataPropertyName = "TestVerdict";
                col.Items.Add("");
                col.Items.Add("Pass");
                col.Items.Add("Fail");
                col.DefaultCellStyle.NullValue = "";  // The Combobox will show this string when the cell's value is null
                dataGridView.Columns.Insert(dataGridView.Columns.Count, col);
            }
            if (dataGridView.Columns.Contains("RunOrNot"))
            {
                dataGridView.Columns["RunOrNot"].HeaderText = "";
                SetColumnMode(dataGridView.Columns["RunOrNot"], false);
            }
            if (dataGridView.Columns.Contains("Amplitude"))
            {
                dataGridView.Columns["Amplitude"].HeaderText = labelPulseAmp.Text;
                SetColumnMode(dataGridView.Columns["Amplitude"], true);
            }
            if (dataGridView.Columns.Contains("Duration"))
            {
                dataGridView.Columns["Duration"].HeaderText = labelPulseDuration.Text;
                SetColumnMode(dataGridView.Columns["Duration"], true);
            }
            if (dataGridView.Columns.Contains("Sync"))
            {
                // Fill weight 200 against the default of 100 gives Sync, and Mode below, about
                // twice the width of other fill columns.
                dataGridView.Columns["Sync"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridView.Columns["Sync"].FillWeight = 200;
                dataGridView.Columns["Sync"].HeaderText = labelBPMSync.Text;
                SetColumnMode(dataGridView.Columns["Sync"], true);
            }
            if (dataGridView.Columns.Contains("Mode"))
            {
                dataGridView.Columns["Mode"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataGridView.Columns["Mode"].FillWeight = 200;
                dataGridView.Columns["Mode"].HeaderText = labelPulseNumber.Text;
                SetColumnMode(dataGridView.Columns["Mode"], true);
            }
            if (dataGridView.Columns.Contains("OvershootTime"))
            {
                dataGridView.Columns["OvershootTime"].HeaderText = labelOverShootTime.Text;
                SetColumnMode(dataGridView.Columns["OvershootTime"], true);
            }
            if (dataGridView.Columns.Contains("QRST"))
            {
                dataGridView.Columns["QRST"].HeaderText = labelQRST.Text;
                SetColumnMode(dataGridView.Columns["QRST"], true);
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

            // Rows come only from CreateSampleRows, so users cannot add, delete or resize them;
            // EditOnEnter starts editing as soon as an editable cell is entered.
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
        }

        /// <summary>
        /// Waiting time from the numeric box, held between 5 and 999 by its limits; the decimal is
        /// cast to int.
        /// </summary>
        public int IntervalTime
        {
            get { return (int)numIntervalTime.Value; }
        }

        /// <summary>
        /// Reading this property has side effects: it may ask a question, may move the selection to
        /// row 0, and rebuilds checkedRowIndices. Rows before the start row are skipped and
        /// unticked rows are left out.
        /// </summary>
        public List<TestData227_13> TestDataList
        {
            get
            {
                int rowIndex = 0;
                if (dataGridView.SelectedRows.Count > 0)
                {
                    rowIndex = dataGridView.SelectedRows[0].Index;
                }

                // The question is asked through Program.ShowMessageBox only when a row other than
                // the first is selected; No restarts from row 0 and moves the selection there.
                if (rowIndex != 0 && Program.ShowMessageBox(null, "Start from the currently selected item？" + 
                        "\n\nYes: From currently selected item.\nNo: From the first item.",
                    null, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    rowIndex = 0;
                    dataGridView.Rows[0].Selected = true;
                    dataGridView.CurrentCell = dataGridView.Rows[0].Cells[COL_RESULT_INDEX];
                }

                // Example: ticks on grid rows 0, 2 and 4 with row 2 selected and Yes chosen gives
                // the rows at 2 and 4.
                List<TestData227_13> runningList = _testDataList.Skip(rowIndex).Where(item => item.RunOrNot).ToList();
                // Grid positions of those rows, found through the overridden Equals; each
                // parameter combination appears once, so each match is the same row object. For
                // the example this is [2, 4].
                checkedRowIndices = _testDataList
                    .Select((item, index) => new { Item = item, Index = index })
                    .Where(x => runningList.Contains(x.Item))
                    .Select(x => x.Index).ToList();

                return runningList;
            }
        }

        //創建範本行
        private void CreateSampleRows()
        {
            // Builds the Cartesian product of the ticked values, nested Amplitude, Duration, Sync,
            // Mode, OvershootTime, QRST, so QRST varies fastest. Each combination reuses the
            // existing row that Equals it; otherwise it is a fresh ticked row with result 0 and
            // empty verdict. If any value list is empty, no rows are produced.
            BindingList<TestData227_13> otherTestDataList = new BindingList<TestData227_13>();
            int count = 0;
            // Ordering by index in the master list restores display order; with -2 and 2 ticked, 2
            // (index 0) comes before -2 (index 1).
            foreach (var amp in ((List<double>)defaultSettings[(int)Parameters.Amplitude]).OrderBy(x => amplitudes.IndexOf(x)))
            {
                foreach (var durtion in ((List<double>)defaultSettings[(int)Parameters.Duration]).OrderBy(x => durations.IndexOf(x)))
                {
                    foreach (var sync in ((List<string>)defaultSettings[(int)Parameters.Sync]).OrderBy(x => syncs.IndexOf(x)))
                    {
                        foreach (var mode in ((List<string>)defaultSettings[(int)Parameters.Mode]).OrderBy(x => modes.IndexOf(x)))
                        {
                            foreach (var over in ((List<double>)defaultSettings[(int)Parameters.OvershootTime]).OrderBy(x => overshoots.IndexOf(x)))
                            {
                                foreach (var qrst in ((List<string>)defaultSettings[(int)Parameters.QRST]).OrderBy(x => qrsts.IndexOf(x)))
                                {
                                    var probeRow = new TestData227_13(true, amp, durtion, sync, mode, over, qrst, 0.0, "");

                                    // Searches the current list, which AllCheckBoxCheckedChanged
                                    // empties first, so Select All and Clear All never carry
                                    // results over.
                                    TestData227_13 newItem = _testDataList.FirstOrDefault(item => item.Equals(probeRow));
                                    if (newItem != null)
                                    {
                                        otherTestDataList.Add(newItem);
                                    }
                                    else
                                    {
                                        otherTestDataList.Add(probeRow);
                                    }
                                    count++;
                                }
                            }
                        }

                    }
                }
            }

            // The old list, still bound to the grid, is emptied before the new one is bound;
            // reused row objects live on in the new list.
            _testDataList.Clear();
            _testDataList = otherTestDataList;

            dataGridView.DataSource = _testDataList;

            // The first row is selected only when at least one combination exists.
            if (_testDataList.Count > 0)
                dataGridView.Rows[0].Selected = true;
        }

        /// <summary>
        /// One grid row: six parameters plus run tick, measured result and verdict. Each property
        /// raises PropertyChanged only when its value actually changes, keeping the bound grid in
        /// step.
        /// </summary>
        public class TestData227_13 : INotifyPropertyChanged
        {
            private bool _runOrNot;
            private double _amplitude;
            public double _duration;
            public string _sync;
            public string _mode;
            public double _overshootTime;
            public string _qrst;
            private double _result;
            private string _testVerdict;

            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

            public bool RunOrNot
            {
                get { return _runOrNot; }
                set
                {
                    if (_runOrNot != value)
                    {
                        _runOrNot = value;
                        OnPropertyChanged("RunOrNot");
                    }
                }
            }

            public double Amplitude
            {
                get { return _amplitude; }
                set
                {
                    if (_amplitude != value)
                    {
                        _amplitude = value;
                        OnPropertyChanged("Amplitude");
                    }
                }
            }

            public double Duration
            {
                get { return _duration; }
                set
                {
                    if (_duration != value)
                    {
                        _duration = value;
                        OnPropertyChanged("Duration");
                    }
                }
            }

            public string Sync
            {
                get { return _sync; }
                set
                {
                    if (_sync != value)
                    {
                        _sync = value;
                        OnPropertyChanged("Sync");
                    }
                }
            }

            public string Mode
            {
                get { return _mode; }
                set
                {
                    if (_mode != value)
                    {
                        _mode = value;
                        OnPropertyChanged("Mode");
                    }
                }
            }

            public double OvershootTime
            {
                get { return _overshootTime; }
                set
                {
                    if (_overshootTime != value)
                    {
                        _overshootTime = value;
                        OnPropertyChanged("OvershootTime");
                    }
                }
            }

            public string QRST
            {
                get { return _qrst; }
                set
                {
                    if (_qrst != value)
                    {
                        _qrst = value;
                        OnPropertyChanged("QRST");
                    }
                }
            }

            public double Result
            {
                get { return _result; }
                set
                {
                    if (_result != value)
                    {
                        _result = value;
                        OnPropertyChanged("Result");
                    }
                }
            }

            public string TestVerdict
            {
                get { return _testVerdict; }
                set
                {
                    if (_testVerdict != value)
                    {
                        _testVerdict = value;
                        OnPropertyChanged("TestVerdict");
                    }
                }
            }

            /// <summary>
            /// Rows are equal when their six parameter values match; RunOrNot, Result and
            /// TestVerdict are ignored, so CreateSampleRows and TestDataList can find a row by its
            /// combination alone. Doubles are compared exactly.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (obj == null)
                {
                    return false;
                }

                TestData227_13 p = obj as TestData227_13;
                if ((System.Object)p == null)
                {
                    return false;
                }

                return (Amplitude == p.Amplitude) && (Duration == p.Duration) && (Sync == p.Sync) && (Mode == p.Mode) &&  (OvershootTime == p.OvershootTime) && (QRST == p.QRST);
            }

            /// <summary>
            /// Hashes the same six fields as Equals, so equal rows hash alike; unchecked lets the
            /// 17/23 multiply-add wrap on overflow instead of throwing.
            /// </summary>
            public override int GetHashCode()
            {
                unchecked
                {
                    int hash = 17;
                    hash = hash * 23 + Amplitude.GetHashCode();
                    hash = hash * 23 + Duration.GetHashCode();
                    hash = hash * 23 + (Sync != null ? Sync.GetHashCode() : 0);
                    hash = hash * 23 + (Mode != null ? Mode.GetHashCode() : 0);
                    hash = hash * 23 + OvershootTime.GetHashCode();
                    hash = hash * 23 + (QRST != null ? QRST.GetHashCode() : 0);
                    return hash;
                }
            }

            public void ClearResult()
            {
                Result = 0.0;
                TestVerdict = "";
            }

            /// <summary>
            /// Assigns through the properties; PropertyChanged has no subscribers yet, so no events
            /// fire during construction.
            /// </summary>
            public TestData227_13(bool run, double amp, double duration, string sync, string mode, double overshootTime, string qrst, double result, string verdict)
            {
                RunOrNot = run;
                Amplitude = amp;
                Duration = duration;
                Sync = sync;
                Mode = mode;
                OvershootTime = overshootTime;
                QRST = qrst;
                Result = result;
                TestVerdict = verdict;
            }
        }

        /// <summary>
        /// Signature BeginInvoke uses to re-call SelectRow on the UI thread.
        /// </summary>
        private delegate void SelectRowHandler(int rowIndex);

        /// <summary>
        /// Subscribes onCheckedChanged to every parameter check box; calls must alternate with
        /// RemoveCheckBoxEvent, since subscribing twice would run the handler twice per toggle.
        /// </summary>
        private void InitCheckBoxEvent()
        {
            foreach (var setting in settings)
            {
                foreach (var item in setting.checkBoxs)
                {
                    item.CheckedChanged += onCheckedChanged;
                }
            }
        }

        private void RemoveCheckBoxEvent()
        {
            foreach (var setting in settings)
            {
                foreach (var item in setting.checkBoxs)
                {
                    item.CheckedChanged -= onCheckedChanged;
                }
            }
        }

        /// <summary>
        /// Packs parameter and setting index into one Tag number; settingIndex must stay below 10,
        /// which holds because the most options any parameter has is amplitude's 10, indices 0 to
        /// 9. Example: OvershootTime (4) with setting 5 gives 45.
        /// </summary>
        private int EncodeTag(int parameterIndex, int settingIndex)
        {
            return parameterIndex * 10 + settingIndex;
        }

        /// <summary>
        /// Inverse of EncodeTag: 45 gives parameter 45 / 10 = 4 and setting 45 % 10 = 5.
        /// </summary>
        private void DecodeTag(int tag, out int parameterIndex, out int settingIndex)
        {
            parameterIndex = tag / 10;
            settingIndex = tag % 10;
        }

        /// <summary>
        /// Puts each parameter's check boxes into a Settings entry in the order of its master list,
        /// stores an int Tag on each, keeps its text as a value and gives it a report name for the
        /// XML.
        /// </summary>
        private void InitSettings()
        {
            settings = new Settings[(int)Parameters.End];

            int index = 0;
            {
                int settingIndex;

                index = (int)Parameters.Amplitude;
                settings[index] = new Settings(amplitudes.Count);
                settings[index].parametersIndex = index;
                settings[index].checkBoxs[0] = checkBoxAmp2;
                settings[index].checkBoxs[1] = checkBoxAmp_neg2;
                settings[index].checkBoxs[2] = checkBoxAmp100;
                settings[index].checkBoxs[3] = checkBoxAmp_neg100;
                settings[index].checkBoxs[4] = checkBoxAmp300;
                settings[index].checkBoxs[5] = checkBoxAmp_neg300;
                settings[index].checkBoxs[6] = checkBoxAmp500;
                settings[index].checkBoxs[7] = checkBoxAmp_neg500;
                settings[index].checkBoxs[8] = checkBoxAmp700;
                settings[index].checkBoxs[9] = checkBoxAmp_neg700;

                settingIndex = 0;
                foreach (var item in settings[index].checkBoxs)
                {
                    item.Tag = EncodeTag(index, settingIndex);
                    // "-" becomes "_neg": "-500" gives checkbox_neg500 and "2" gives checkbox2.
                    settings[index].reportNames[settingIndex] = "checkbox" + item.Text.Replace("-", "_neg");
                    settings[index].Values.Add(item.Text);
                    settingIndex++;
                }

                index = (int)Parameters.Duration;
                settings[index] = new Settings(durations.Count);
                settings[index].parametersIndex = index;
                settings[index].checkBoxs[0] = checkBoxDuration0_1;
                settings[index].checkBoxs[1] = checkBoxDuration0_5;
                settings[index].checkBoxs[2] = checkBoxDuration1_0;
                settings[index].checkBoxs[3] = checkBoxDuration2_0;

                settingIndex = 0;
                foreach (var item in settings[index].checkBoxs)
                {
                    item.Tag = EncodeTag(index, settingIndex);
                    // "." becomes "_": "0.1" gives checkbox0_1.
                    settings[index].reportNames[settingIndex] = "checkbox" + item.Text.Replace(".", "_");
                    settings[index].Values.Add(item.Text);
                    settingIndex++;
                }

                index = (int)Parameters.Sync;
                settings[index] = new Settings(syncs.Count);
                settings[index].parametersIndex = index;
                settings[index].checkBoxs[0] = checkBoxSync;
                settings[index].checkBoxs[1] = checkBoxAsync;

                settingIndex = 0;
                foreach (var item in settings[index].checkBoxs)
                {
                    item.Tag = EncodeTag(index, settingIndex);
                    settings[index].Values.Add(item.Text);
                    settingIndex++;
                }
                // String options get fixed report names instead of names built from their long
                // texts.
                settings[index].reportNames[0] = "checkboxSync";
                settings[index].reportNames[1] = "checkboxAsync";

                index = (int)Parameters.Mode;
                settings[index] = new Settings(modes.Count);
                settings[index].parametersIndex = index;
                settings[index].checkBoxs[0] = checkBoxSingle;
                settings[index].checkBoxs[1] = checkBoxDouble150;
                settings[index].checkBoxs[2] = checkBoxDouble250;
                settingIndex = 0;
                foreach (var item in settings[index].checkBoxs)
                {
                    item.Tag = EncodeTag(index, settingIndex);
                    settings[index].Values.Add(item.Text);
                    settingIndex++;
                }
                settings[index].reportNames[0] = "checkboxSingle";
                settings[index].reportNames[1] = "checkboxDouble150";
                settings[index].reportNames[2] = "checkboxDouble250";

                index = (int)Parameters.OvershootTime;
                settings[index] = new Settings(overshoots.Count);
                settings[index].parametersIndex = index;
                settings[index].checkBoxs[0] = checkBoxOvershoot0;
                settings[index].checkBoxs[1] = checkBoxOvershoot4;
                settings[index].checkBoxs[2] = checkBoxOvershoot10;
                settings[index].checkBoxs[3] = checkBoxOvershoot20;
                settings[index].checkBoxs[4] = checkBoxOvershoot50;
                settings[index].checkBoxs[5] = checkBoxOvershoot100;

                settingIndex = 0;
                foreach (var item in settings[index].checkBoxs)
                {
                    item.Tag = EncodeTag(index, settingIndex);
                    // "50.0" gives checkbox50_0; the text later parses as 50, equal to the entry
                    // in overshoots.
                    settings[index].reportNames[settingIndex] = "checkbox" + item.Text.Replace(".", "_");
                    settings[index].Values.Add(item.Text);
                    settingIndex++;
                }

                index = (int)Parameters.QRST;
                settings[index] = new Settings(qrsts.Count);
                settings[index].parametersIndex = index;
                settings[index].checkBoxs[0] = checkBoxQRSTOn;
                settings[index].checkBoxs[1] = checkBoxQRSTOff;

                settingIndex = 0;
                foreach (var item in settings[index].checkBoxs)
                {
                    item.Tag = EncodeTag(index, settingIndex);
                    settings[index].Values.Add(item.Text);
                    settingIndex++;
                }
                settings[index].reportNames[0] = "checkboxOn";
                settings[index].reportNames[1] = "checkboxOff";
            }
        }

        /// <summary>
        /// Sets every check box to one state, makes the value lists match, then rebuilds once. The
        /// rows are emptied first, so every row comes back fresh: ticked, result 0, empty verdict.
        /// Callers detach the handlers so setting Checked does not rebuild per box.
        /// </summary>
        private void AllCheckBoxCheckedChanged(bool check)
        {
            _testDataList.Clear();
            int tmp = 0;

            foreach (var setting in settings)
            {
                tmp = 0;
                for (; tmp < setting.checkBoxs.Length; tmp++)
                {
                    setting.checkBoxs[tmp].Checked = check;

                    // The Tag holds the boxed int from EncodeTag; its string form is parsed back.
                    int tag = int.Parse(setting.checkBoxs[tmp].Tag.ToString());
                    int parameterIndex, settingIndex;
                    DecodeTag(tag, out parameterIndex, out settingIndex);

                    bool found = false;
                    foreach (var i in stringParameterIndex)
                    {
                        if (parameterIndex == i)
                        {
                            UpdateParametersList<string>(check, (List<string>)defaultSettings[setting.parametersIndex], setting.Values[tmp]);
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        // Numeric texts parse with InvariantCulture, so "0.5" reads as 0.5
                        // whatever the system decimal separator, and the result equals the
                        // master-list entry, letting Contains and Remove find it.
                        UpdateParametersList<double>(check, (List<double>)defaultSettings[setting.parametersIndex], double.Parse(setting.Values[tmp], CultureInfo.InvariantCulture));
                    }
                }
            }
            CreateSampleRows();
        }

        /// <summary>
        /// Adding skips a value already present, so each value appears at most once; Remove drops
        /// the first match and does nothing when the value is absent.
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
        /// Handles one checkbox toggle: the value is added to or removed from its list in
        /// defaultSettings, then all rows are regenerated. A re-ticked value is appended at the end
        /// of its list; CreateSampleRows still builds the rows in the order of the full option
        /// lists.
        /// </summary>
        private void onCheckedChanged(Object sender, EventArgs e)
        {
            bool check = (sender as CheckBox).Checked;

            // Relies on the int Tag stored by InitSettings.
            int tag = int.Parse((sender as CheckBox).Tag.ToString());
            int parameterIndex, settingIndex;
            DecodeTag(tag, out parameterIndex, out settingIndex);

            bool found = false;
            foreach (var i in stringParameterIndex)
            {
                if (parameterIndex == i)
                {
                    // Sync, Mode and QRST lists hold strings and are edited by text; the cast must
                    // match the list type stored in defaultSettings.
                    UpdateParametersList<string>(check, (List<string>)defaultSettings[parameterIndex], settings[parameterIndex].Values[settingIndex]);
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                UpdateParametersList<double>(check, (List<double>)defaultSettings[parameterIndex], double.Parse(settings[parameterIndex].Values[settingIndex], CultureInfo.InvariantCulture));
            }

            // Every single toggle rebuilds all rows, up to 2880 combinations.
            CreateSampleRows();
        }

        /// <summary>
        /// Handlers are detached while all boxes change so the rows are rebuilt once, not once per
        /// box, and are reattached afterwards.
        /// </summary>
        private void onSelectAllClick(Object sender, EventArgs e)
        {
            RemoveCheckBoxEvent();
            AllCheckBoxCheckedChanged(true);
            InitCheckBoxEvent();
        }

        /// <summary>
        /// Same pattern for Clear All; afterwards every value list is empty and the grid has no
        /// rows, which LoadTestResult relies on.
        /// </summary>
        private void onCancelAllClick(Object sender, EventArgs e)
        {
            RemoveCheckBoxEvent();
            AllCheckBoxCheckedChanged(false);
            InitCheckBoxEvent();
        }


        private void onIntervalValuehanged(Object sender, EventArgs e)
        {
        }

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container when disposing; child controls are disposed by the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel of labels and check boxes docked above the fill-docked grid; every
        /// check box starts ticked, matching the full lists copied into defaultSettings, and the
        /// interval box allows 5 to 999 seconds, starting at 10.
        /// </summary>
        private void InitializeComponent()
        {
            panelSignal = new Panel();
            btnCancelAll = new Button();
            btnSelectAll = new Button();
            checkBoxOvershoot50 = new CheckBox();
            checkBoxOvershoot100 = new CheckBox();
            checkBoxQRSTOn = new CheckBox();
            checkBoxQRSTOff = new CheckBox();
            checkBoxOvershoot0 = new CheckBox();
            checkBoxOvershoot20 = new CheckBox();
            checkBoxDouble250 = new CheckBox();
            checkBoxOvershoot4 = new CheckBox();
            checkBoxOvershoot10 = new CheckBox();
            checkBoxAmp_neg500 = new CheckBox();
            checkBoxAmp_neg700 = new CheckBox();
            checkBoxAmp700 = new CheckBox();
            checkBoxDuration0_1 = new CheckBox();
            checkBoxDuration0_5 = new CheckBox();
            checkBoxDuration1_0 = new CheckBox();
            checkBoxDuration2_0 = new CheckBox();
            checkBoxSync = new CheckBox();
            checkBoxAsync = new CheckBox();
            checkBoxSingle = new CheckBox();
            checkBoxDouble150 = new CheckBox();
            checkBoxAmp100 = new CheckBox();
            checkBoxAmp_neg300 = new CheckBox();
            checkBoxAmp_neg100 = new CheckBox();
            checkBoxAmp_neg2 = new CheckBox();
            labelQRST = new Label();
            labelOverShootTime = new Label();
            labelPulseNumber = new Label();
            labelBPMSync = new Label();
            labelPulseDuration = new Label();
            labelPulseAmp = new Label();
            checkBoxAmp500 = new CheckBox();
            checkBoxAmp300 = new CheckBox();
            checkBoxAmp2 = new CheckBox();
            numIntervalTime = new NumericUpDown();
            labelIntervalUnit = new Label();
            labelWaitTime = new Label();
            dataGridView = new DataGridView();
            panelSignal.SuspendLayout();
            ((ISupportInitialize)numIntervalTime).BeginInit();
            ((ISupportInitialize)dataGridView).BeginInit();
            SuspendLayout();

            // panelSignal
            panelSignal.Controls.Add(btnCancelAll);
            panelSignal.Controls.Add(btnSelectAll);
            panelSignal.Controls.Add(checkBoxOvershoot50);
            panelSignal.Controls.Add(checkBoxOvershoot100);
            panelSignal.Controls.Add(checkBoxQRSTOn);
            panelSignal.Controls.Add(checkBoxQRSTOff);
            panelSignal.Controls.Add(checkBoxOvershoot0);
            panelSignal.Controls.Add(checkBoxOvershoot20);
            panelSignal.Controls.Add(checkBoxDouble250);
            panelSignal.Controls.Add(checkBoxOvershoot4);
            panelSignal.Controls.Add(checkBoxOvershoot10);
            panelSignal.Controls.Add(checkBoxAmp_neg500);
            panelSignal.Controls.Add(checkBoxAmp_neg700);
            panelSignal.Controls.Add(checkBoxAmp700);
            panelSignal.Controls.Add(checkBoxDuration0_1);
            panelSignal.Controls.Add(checkBoxDuration0_5);
            panelSignal.Controls.Add(checkBoxDuration1_0);
            panelSignal.Controls.Add(checkBoxDuration2_0);
            panelSignal.Controls.Add(checkBoxSync);
            panelSignal.Controls.Add(checkBoxAsync);
            panelSignal.Controls.Add(checkBoxSingle);
            panelSignal.Controls.Add(checkBoxDouble150);
            panelSignal.Controls.Add(checkBoxAmp100);
            panelSignal.Controls.Add(checkBoxAmp_neg300);
            panelSignal.Controls.Add(checkBoxAmp_neg100);
            panelSignal.Controls.Add(checkBoxAmp_neg2);
            panelSignal.Controls.Add(labelQRST);
            panelSignal.Controls.Add(labelOverShootTime);
            panelSignal.Controls.Add(labelPulseNumber);
            panelSignal.Controls.Add(labelBPMSync);
            panelSignal.Controls.Add(labelPulseDuration);
            panelSignal.Controls.Add(labelPulseAmp);
            panelSignal.Controls.Add(checkBoxAmp500);
            panelSignal.Controls.Add(checkBoxAmp300);
            panelSignal.Controls.Add(checkBoxAmp2);
            panelSignal.Controls.Add(numIntervalTime);
            panelSignal.Controls.Add(labelIntervalUnit);
            panelSignal.Controls.Add(labelWaitTime);
            panelSignal.Dock = DockStyle.Top;
            panelSignal.Location = new Point(3, 0);
            panelSignal.Name = "panelSignal";
            panelSignal.Size = new Size(948, 254);
            panelSignal.TabIndex = 7;

            // btnCancelAll
            btnCancelAll.Location = new Point(112, 0);
            btnCancelAll.Name = "btnCancelAll";
            btnCancelAll.Size = new Size(78, 24);
            btnCancelAll.TabIndex = 47;
            btnCancelAll.Text = "Clear All";
            btnCancelAll.UseVisualStyleBackColor = true;
            btnCancelAll.Click += onCancelAllClick;

            // btnSelectAll
            btnSelectAll.Location = new Point(0, 0);
            btnSelectAll.Name = "btnSelectAll";
            btnSelectAll.Size = new Size(77, 24);
            btnSelectAll.TabIndex = 46;
            btnSelectAll.Text = "Select All";
            btnSelectAll.UseVisualStyleBackColor = true;
            btnSelectAll.Click += onSelectAllClick;

            SetupCheckBox(checkBoxOvershoot50, "checkBoxOvershoot50", "50.0", new Point(417, 160), new Size(47, 19), 45);
            SetupCheckBox(checkBoxOvershoot100, "checkBoxOvershoot100", "100.0", new Point(473, 160), new Size(53, 19), 44);
            SetupCheckBox(checkBoxQRSTOn, "checkBoxQRSTOn", "ON", new Point(199, 192), new Size(44, 19), 43);
            SetupCheckBox(checkBoxQRSTOff, "checkBoxQRSTOff", "OFF", new Point(247, 192), new Size(47, 19), 42);
            SetupCheckBox(checkBoxOvershoot0, "checkBoxOvershoot0", "0.0", new Point(197, 160), new Size(41, 19), 41);
            SetupCheckBox(checkBoxOvershoot20, "checkBoxOvershoot20", "20.0", new Point(353, 160), new Size(47, 19), 40);
            SetupCheckBox(checkBoxDouble250, "checkBoxDouble250", "Double Pulse - Leading by 250 ms", new Point(535, 128), new Size(204, 19), 39);
            SetupCheckBox(checkBoxOvershoot4, "checkBoxOvershoot4", "4.0", new Point(247, 160), new Size(41, 19), 38);
            SetupCheckBox(checkBoxOvershoot10, "checkBoxOvershoot10", "10.0", new Point(297, 160), new Size(47, 19), 37);
            SetupCheckBox(checkBoxAmp_neg500, "checkBoxAmp_neg500", "-500", new Point(592, 34), new Size(49, 19), 36);
            SetupCheckBox(checkBoxAmp_neg700, "checkBoxAmp_neg700", "-700", new Point(709, 34), new Size(49, 19), 35);
            SetupCheckBox(checkBoxAmp700, "checkBoxAmp700", "700", new Point(654, 34), new Size(44, 19), 34);
            SetupCheckBox(checkBoxDuration0_1, "checkBoxDuration0_1", "0.1", new Point(197, 66), new Size(41, 19), 33);
            SetupCheckBox(checkBoxDuration0_5, "checkBoxDuration0_5", "0.5", new Point(247, 66), new Size(41, 19), 32);
            SetupCheckBox(checkBoxDuration1_0, "checkBoxDuration1_0", "1.0", new Point(297, 66), new Size(41, 19), 31);
            SetupCheckBox(checkBoxDuration2_0, "checkBoxDuration2_0", "2.0", new Point(353, 66), new Size(41, 19), 30);
            SetupCheckBox(checkBoxSync, "checkBoxSync", "Synchronised", new Point(197, 96), new Size(97, 19), 29);
            SetupCheckBox(checkBoxAsync, "checkBoxAsync", "Asynchronised, Set to 80bpm", new Point(297, 96), new Size(180, 19), 28);
            SetupCheckBox(checkBoxSingle, "checkBoxSingle", "Single Pulse", new Point(197, 128), new Size(89, 19), 27);
            SetupCheckBox(checkBoxDouble150, "checkBoxDouble150", "Double Pulse - Leading by 150 ms", new Point(297, 128), new Size(204, 19), 26);
            SetupCheckBox(checkBoxAmp100, "checkBoxAmp100", "100", new Point(297, 34), new Size(44, 19), 25);
            SetupCheckBox(checkBoxAmp_neg300, "checkBoxAmp_neg300", "-300", new Point(473, 34), new Size(49, 19), 24);
            SetupCheckBox(checkBoxAmp_neg100, "checkBoxAmp_neg100", "-100", new Point(353, 34), new Size(49, 19), 23);
            SetupCheckBox(checkBoxAmp_neg2, "checkBoxAmp_neg2", "-2", new Point(247, 34), new Size(37, 19), 22);

            SetupLabel(labelQRST, "labelQRST", "QRS/T Signal", new Point(0, 196), new Size(76, 15), 21);
            SetupLabel(labelOverShootTime, "labelOverShootTime", "Overshoot Time (ms)", new Point(0, 164), new Size(119, 15), 20);
            SetupLabel(labelPulseNumber, "labelPulseNumber", "Pacemaker Pulses", new Point(0, 132), new Size(101, 15), 19);
            SetupLabel(labelBPMSync, "labelBPMSync", "Heart Rate and Pacing Rate", new Point(0, 100), new Size(150, 15), 18);
            SetupLabel(labelPulseDuration, "labelPulseDuration", "Pacing Duration (ms)", new Point(0, 68), new Size(119, 15), 17);
            SetupLabel(labelPulseAmp, "labelPulseAmp", "Pacing Amplitude (mV)", new Point(0, 36), new Size(131, 15), 16);

            SetupCheckBox(checkBoxAmp500, "checkBoxAmp500", "500", new Point(535, 34), new Size(44, 19), 15);
            SetupCheckBox(checkBoxAmp300, "checkBoxAmp300", "300", new Point(417, 34), new Size(44, 19), 14);
            SetupCheckBox(checkBoxAmp2, "checkBoxAmp2", "2", new Point(197, 34), new Size(32, 19), 13);

            // numIntervalTime
            numIntervalTime.Location = new Point(199, 220);
            numIntervalTime.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            numIntervalTime.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            numIntervalTime.Name = "numIntervalTime";
            numIntervalTime.Size = new Size(54, 23);
            numIntervalTime.TabIndex = 12;
            numIntervalTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
            numIntervalTime.ValueChanged += onIntervalValuehanged;

            SetupLabel(labelIntervalUnit, "labelIntervalUnit", "s", new Point(255, 223), new Size(12, 15), 9);
            SetupLabel(labelWaitTime, "labelWaitTime", "Waiting Time", new Point(0, 228), new Size(78, 15), 8);

            // dataGridView
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.AllowUserToResizeRows = false;
            dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.Location = new Point(3, 254);
            dataGridView.MultiSelect = false;
            dataGridView.Name = "dataGridView";
            dataGridView.RowHeadersVisible = false;
            dataGridView.RowTemplate.Height = 24;
            dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView.Size = new Size(948, 255);
            dataGridView.TabIndex = 8;

            // TestSettingViewer_IEC_60601_2_27_201_12_1_101_13
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(dataGridView);
            Controls.Add(panelSignal);
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Margin = new Padding(3, 4, 3, 4);
            Name = "TestSettingViewer_IEC_60601_2_27_201_12_1_101_13";
            Padding = new Padding(3, 0, 10, 0);
            Size = new Size(961, 509);
            panelSignal.ResumeLayout(false);
            panelSignal.PerformLayout();
            ((ISupportInitialize)numIntervalTime).EndInit();
            ((ISupportInitialize)dataGridView).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Shared check-box setup: auto-sized, ticked, and given an empty Tag that InitSettings
        /// later replaces with the encoded parameter and setting index.
        /// </summary>
        private static void SetupCheckBox(CheckBox checkBox, string name, string text, Point location, Size size, int tabIndex)
        {
            checkBox.AutoSize = true;
            checkBox.Checked = true;
            checkBox.CheckState = CheckState.Checked;
            checkBox.Location = location;
            checkBox.Name = name;
            checkBox.Size = size;
            checkBox.TabIndex = tabIndex;
            checkBox.Tag = "";
            checkBox.Text = text;
            checkBox.UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// Shared label setup; several label texts also become grid column headers in
        /// SetColumnsBehavior.
        /// </summary>
        private static void SetupLabel(Label label, string name, string text, Point location, Size size, int tabIndex)
        {
            label.AutoSize = true;
            label.Location = location;
            label.Name = name;
            label.Size = size;
            label.TabIndex = tabIndex;
            label.Text = text;
        }

        private Panel panelSignal;
        private Label labelIntervalUnit;
        private Label labelWaitTime;
        /// <summary>
        /// Bound to _testDataList; its data source is replaced on every rebuild.
        /// </summary>
        private DataGridView dataGridView;
        private NumericUpDown numIntervalTime;
        private CheckBox checkBoxOvershoot50;
        private CheckBox checkBoxOvershoot100;
        private CheckBox checkBoxQRSTOn;
        private CheckBox checkBoxQRSTOff;
        private CheckBox checkBoxOvershoot0;
        private CheckBox checkBoxOvershoot20;
        private CheckBox checkBoxDouble250;
        private CheckBox checkBoxOvershoot4;
        private CheckBox checkBoxOvershoot10;
        private CheckBox checkBoxAmp_neg500;
        private CheckBox checkBoxAmp_neg700;
        private CheckBox checkBoxAmp700;
        private CheckBox checkBoxDuration0_1;
        private CheckBox checkBoxDuration0_5;
        private CheckBox checkBoxDuration1_0;
        private CheckBox checkBoxDuration2_0;
        private CheckBox checkBoxSync;
        private CheckBox checkBoxAsync;
        private CheckBox checkBoxSingle;
        private CheckBox checkBoxDouble150;
        private CheckBox checkBoxAmp100;
        private CheckBox checkBoxAmp_neg300;
        private CheckBox checkBoxAmp_neg100;
        private CheckBox checkBoxAmp_neg2;
        private Label labelQRST;
        private Label labelOverShootTime;
        private Label labelPulseNumber;
        private Label labelBPMSync;
        private Label labelPulseDuration;
        private Label labelPulseAmp;
        private CheckBox checkBoxAmp500;
        private CheckBox checkBoxAmp300;
        private CheckBox checkBoxAmp2;
        private Button btnCancelAll;
        private Button btnSelectAll;
    }
}
