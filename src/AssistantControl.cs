/*
 * Lists the standards and their clauses taken from an AssistantHandler, shows the chosen clause's
 * settings viewer, and drives runs through IAssistantDevice. Run takes the clause's steps, calls
 * PreRun, remembers that clause as runningController, locks the selection commands and hands the
 * engine this control as its monitor together with two callbacks. The engine reports back through
 * the Set… methods and InvokeFinish, which re-post themselves onto the UI thread when needed.
 * InvokeFinish then calls PostRun or PostRunCancel and unlocks the commands. Results go to and
 * from XML through the handler and each clause's viewer, and a connection change re-checks every
 * viewer's licence and stops the engine on disconnect.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using QuanoRa;

namespace MivoZa
{
    /// <summary>
    /// The main screen: the standards and their clauses, the chosen clause's settings screen, and
    /// the run, result and report commands. It is the monitor through which the engine shows the
    /// steps of a run.
    /// </summary>
    public partial class AssistantControl : UserControl, IAssistantControl
    {
        /// <summary>
        /// Stays null when no main window exists; Dispose checks it before freeing it.
        /// </summary>
        private AssistantHandler handler;

        /// <summary>
        /// The clause whose screen is shown, and the clause of the run under way.
        /// </summary>
        private ITestController current;
        /// <summary>
        /// Kept apart from current so that the engine's callbacks and InvokeFinish reach the clause
        /// that was started; null when no run is under way.
        /// </summary>
        private ITestController runningController;

        public AssistantControl()
        {
            InitializeComponent();
            // The designer has no main window, and so no device or clauses.
            if (MainForm.Instance == null)
            {
                return;
            }
            handler = new AssistantHandler();
            handler.SetAissistantControl(this);
            comboStandard.Items.AddRange(handler.StandardName);
            // Dispose removes this handler again, so the main window keeps no reference to a
            // disposed control.
            MainForm.Instance.ConnectChanged += onConnectChanged;
            if (comboStandard.Items.Count > 0)
            {
                // Setting the index raises onStandardSelected, which fills the clause list and
                // selects its first entry, so the first clause's screen shows at start.
                comboStandard.SelectedIndex = 0;
            }
        }

        public ITestController CurrentController
        {
            get { return current; }
        }

        public void UpdateLanguage(string lang)
        {
            labelStandard.Text = Caption("AssistantStandard", "Standard");
            labelClause.Text = Caption("AssistantClause", "Clause");
            btnRun.Text = Caption("AssistantRun", "Run");
            btnNext.Text = Caption("AssistantNext", "Next");
            btnStop.Text = Caption("AssistantStop", "Stop");
            btnClear.Text = Caption("AssistantClear", "Clear");
            btnSave.Text = Caption("AssistantSave", "Save...");
            btnLoad.Text = Caption("AssistantLoad", "Load...");
            btnReport.Text = Caption("AssistantReport", "Report...");
            btnSpec.Text = Caption("AssistantExportSpec", "Export Spec");
        }

        /// <summary>
        /// Falls back to the English text only when GetCtrlText returns null; an empty string from
        /// it is shown as it is.
        /// </summary>
        private static string Caption(string key, string english)
        {
            return Utils.GetCtrlText(key) ?? english;
        }

        /// <summary>
        /// Shows the clause's settings screen.
        /// </summary>
        public void SelectClause(ITestController controller)
        {
            // Choosing the clause already shown does nothing, so its viewer is not removed and
            // added again.
            if (controller == null || controller == current)
            {
                return;
            }
            current = controller;
            panelViewer.Controls.Clear();
            UserControl viewer = controller.TestViewer;
            // Docked to the top so that the panel's auto-scroll follows the height that the
            // viewer's RecalculateLayout sets.
            viewer.Dock = DockStyle.Top;
            panelViewer.Controls.Add(viewer);
            (viewer as ITestSettingViewer).RecalculateLayout();
        }

        #region run

        /// <summary>
        /// Runs the shown clause: its steps are read once, then PreRun, then the engine runs them.
        /// </summary>
        public void Run()
        {
            // Does nothing without a shown clause or while the engine reports a run under way.
            if (current == null || IAssistantDevice.IsRunning)
            {
                return;
            }
            // The steps are taken before PreRun, and runningController is set before the engine
            // starts, so its callbacks have a clause to reach.
            ProcedureItem[] items = current.ProcedureItem;
            current.PreRun();
            runningController = current;
            EnableRunCommands(false);
            IAssistantDevice.Instance.Run(items, this, onRunningItemIndex, onCounterTimeTick);
        }

        public void Next()
        {
            // Disabled at once so that a second click sends no second Next; SetWaitNextStatus or
            // SetCounterStatus enables it again.
            btnNext.Enabled = false;
            IAssistantDevice.Next();
        }

        public void Stop()
        {
            IAssistantDevice.Stop();
        }

        /// <summary>
        /// With false: Run off, Stop on, and the standard, clause list, Clear and Load locked, so
        /// the shown clause cannot change during a run. With true the reverse holds. Next is off in
        /// both cases.
        /// </summary>
        private void EnableRunCommands(bool enable)
        {
            btnRun.Enabled = enable;
            btnStop.Enabled = !enable;
            btnNext.Enabled = false;
            comboStandard.Enabled = enable;
            listClauses.Enabled = enable;
            btnClear.Enabled = enable;
            btnLoad.Enabled = enable;
        }

        private void onRunningItemIndex(object sender, AssistantRunningEventArgs e)
        {
            // The controller is copied before queuing, so the queued call reaches the clause of
            // this run even if InvokeFinish clears the field first.
            ITestController controller = runningController;
            BeginInvoke(new Action(() => controller.onRunningItemIndex(sender, e)));
        }

        private void onCounterTimeTick(object sender, AssistantCounterEventArgs e)
        {
            ITestController controller = runningController;
            BeginInvoke(new Action(() => controller.onCounterTimeTick(sender, e)));
        }

        public void InvokeRun()
        {
            // Unlike the other monitor methods it does not re-post itself, so it runs on the
            // calling thread.
            Run();
        }

        public void InvokeFinish()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(InvokeFinish));
                return;
            }
            // A run stopped by Stop or by a disconnect gets PostRunCancel; a run that ends on its
            // own gets PostRun.
            if (IAssistantDevice.Stopped)
            {
                runningController.PostRunCancel();
            }
            else
            {
                runningController.PostRun();
            }
            runningController = null;
            labelStatus.Text = "";
            EnableRunCommands(true);
        }

        public void SetTestDescription(string description)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(SetTestDescription), description);
                return;
            }
            // Each new step clears the status and turns off Next until the engine asks for it
            // again.
            textDescription.Text = description;
            labelStatus.Text = "";
            btnNext.Enabled = false;
        }

        public void SetWaitStatus(int wait)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<int>(SetWaitStatus), wait);
                return;
            }
            // For example, 5 shows "5 s"; 0 or a negative wait clears the label.
            labelStatus.Text = wait > 0 ? string.Format("{0} s", wait) : "";
        }

        public void SetWaitNextStatus()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(SetWaitNextStatus));
                return;
            }
            labelStatus.Text = Caption("AssistantPressNext", "Press Next to go on.");
            btnNext.Enabled = true;
        }

        public void SetCounterStatus(int time)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<int>(SetCounterStatus), time);
                return;
            }
            // The count shows even at 0, and Next stays available while it runs.
            labelStatus.Text = string.Format("{0} s", time);
            btnNext.Enabled = true;
        }

        #endregion

        #region results

        /// <summary>
        /// Writes every clause's results into one file.
        /// </summary>
        public void SaveResults(string fileName)
        {
            handler.SaveToDocument(fileName);
        }

        /// <summary>
        /// Clears every clause's screen, then loads each clause's own record from the file. A
        /// screen that fails does not stop the others; the captions of those that failed are
        /// returned.
        /// </summary>
        public string[] LoadResults(string fileName)
        {
            // An unreadable file throws out of this method before any screen is cleared.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(fileName);
            List<string> failed = new List<string>();
            foreach (ITestController controller in handler.TestController)
            {
                ITestSettingViewer viewer = controller.TestViewer as ITestSettingViewer;
                try
                {
                    // Cleared before the lookup, so a clause without a record in the file ends
                    // empty rather than keeping old values.
                    viewer.ClearAll();
                    XmlNode record = controller.FindTestResultNode(xmlDoc);
                    if (record != null)
                    {
                        viewer.LoadTestResult(controller, xmlDoc, record);
                    }
                }
                catch (Exception ex)
                {
                    // For example, a clause "A" of standard "S" that throws "bad value" is
                    // reported as "S A: bad value".
                    failed.Add(controller.StandardName + " " + controller.Caption + ": " + ex.Message);
                }
            }
            return failed.ToArray();
        }

        /// <summary>
        /// Turns a results file into HTML with the deployed Assistant stylesheet.
        /// </summary>
        public void MakeReport(string resultsFile, string htmlFile)
        {
            XmlUtils.ToHtmlFile(resultsFile, UtilConfig.AssistantXsltFilePath, htmlFile);
        }

        public void ExportSpec()
        {
            handler.SaveToDocument();
        }

        #endregion

        #region events

        private void onStandardSelected(object sender, EventArgs e)
        {
            // Only the clauses of the chosen standard are listed; the list shows each one's
            // Caption through DisplayMember.
            string standardName = comboStandard.SelectedItem as string;
            listClauses.Items.Clear();
            foreach (ITestController controller in handler.TestController)
            {
                if (controller.StandardName == standardName)
                {
                    listClauses.Items.Add(controller);
                }
            }
            if (listClauses.Items.Count > 0)
            {
                listClauses.SelectedIndex = 0;
            }
        }

        private void onClauseSelected(object sender, EventArgs e)
        {
            // With nothing selected the cast gives null, which SelectClause ignores, so the
            // previous screen stays.
            SelectClause(listClauses.SelectedItem as ITestController);
        }

        private void onConnectChanged(object sender, ConnectEventArgs e)
        {
            // The premium parameters follow the licence of the device now connected.
            foreach (ITestController controller in handler.TestController)
            {
                (controller.TestViewer as ITestSettingViewer).CheckLicense();
            }
            // Only a disconnect stops the engine; a new connection leaves any run as it is.
            if (!e.Connected)
            {
                IAssistantDevice.Stop();
            }
        }

        private void onRunClick(object sender, EventArgs e)
        {
            Run();
        }

        private void onNextClick(object sender, EventArgs e)
        {
            Next();
        }

        private void onStopClick(object sender, EventArgs e)
        {
            Stop();
        }

        private void onClearClick(object sender, EventArgs e)
        {
            // Clears only the shown clause, whereas LoadResults clears every clause.
            if (current != null)
            {
                (current.TestViewer as ITestSettingViewer).ClearAll();
            }
        }

        private void onSaveClick(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "XML|*.xml" })
            {
                // A cancelled dialog writes nothing.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    SaveResults(dialog.FileName);
                }
            }
        }

        private void onLoadClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "XML|*.xml" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    string[] failed = LoadResults(dialog.FileName);
                    if (failed.Length > 0)
                    {
                        // A null caption is passed, so the box has no title text of its own.
                        Program.ShowMessageBox(this, string.Join(Environment.NewLine, failed), null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        private void onReportClick(object sender, EventArgs e)
        {
            using (OpenFileDialog open = new OpenFileDialog { Filter = "XML|*.xml" })
            using (SaveFileDialog save = new SaveFileDialog { Filter = "HTML|*.html" })
            {
                // The save dialog opens only after a results file was chosen, and the report is
                // made only when both dialogs are confirmed.
                if (open.ShowDialog(this) == DialogResult.OK && save.ShowDialog(this) == DialogResult.OK)
                {
                    MakeReport(open.FileName, save.FileName);
                }
            }
        }

        private void onSpecClick(object sender, EventArgs e)
        {
            ExportSpec();
        }

        #endregion
    }
}
