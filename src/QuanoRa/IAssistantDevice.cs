using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using MivoZa;

namespace QuanoRa
{
    /// <summary>
    /// Runs a clause's procedure steps in order on a worker thread. Subclasses register the device
    /// steps in mapRunItem; the control steps below are built in:
    /// Wait (value: seconds), WaitNext (until the tester's Next) and Counter (ticks once a second
    /// until Next).
    /// </summary>
    public abstract class IAssistantDevice
    {
        public const string StepWait = "Wait";
        public const string StepWaitNext = "WaitNext";
        public const string StepCounter = "Counter";

        public delegate void RunItemHandler(ProcedureItem item);

        protected Dictionary<string, RunItemHandler> mapRunItem = new Dictionary<string, RunItemHandler>();

        private static IAssistantDevice demo;
        private static IAssistantDevice secg50;
        private static IAssistantDevice running;

        private readonly ManualResetEvent stopEvent = new ManualResetEvent(false);
        private readonly AutoResetEvent nextEvent = new AutoResetEvent(false);

        /// <summary>
        /// The simulator while MainForm reports it connected, else the demo device.
        /// </summary>
        public static IAssistantDevice Instance
        {
            get
            {
                if (MainForm.Instance != null && MainForm.Instance.Connected)
                {
                    return secg50 ?? (secg50 = new AssistantDeviceSECG50());
                }
                return demo ?? (demo = new AssistantDeviceDemo());
            }
        }

        public static bool IsRunning
        {
            get { return running != null; }
        }

        /// <summary>
        /// True when the last run that ended was stopped or failed rather than finished.
        /// </summary>
        public static bool Stopped { get; private set; }

        /// <summary>
        /// A screen's own Test button: the control starts the run of its current clause.
        /// </summary>
        public void InvokeRun(IAssistantControl control)
        {
            if (control == null || IsRunning)
            {
                return;
            }
            control.InvokeRun();
        }

        /// <summary>
        /// Starts the steps on a worker thread. At the end, whatever ended it, DoStop runs and then
        /// control.InvokeFinish.
        /// </summary>
        public bool Run(ProcedureItem[] items, IAssistantControl control,
            EventHandler<AssistantRunningEventArgs> runningItem, EventHandler<AssistantCounterEventArgs> counterTick)
        {
            if (IsRunning)
            {
                return false;
            }
            running = this;
            stopEvent.Reset();
            nextEvent.Reset();
            Thread thread = new Thread(() => RunSteps(items, control, runningItem, counterTick));
            thread.IsBackground = true;
            thread.Start();
            return true;
        }

        /// <summary>
        /// Stops the run that is under way, on the device that started it.
        /// </summary>
        public static void Stop()
        {
            IAssistantDevice device = running;
            if (device != null)
            {
                device.stopEvent.Set();
            }
        }

        /// <summary>
        /// Answers a WaitNext or Counter step of the run that is under way.
        /// </summary>
        public static void Next()
        {
            IAssistantDevice device = running;
            if (device != null)
            {
                device.nextEvent.Set();
            }
        }

        protected virtual void DoStop()
        {
            stopEvent.Set();
        }

        private void RunSteps(ProcedureItem[] items, IAssistantControl control,
            EventHandler<AssistantRunningEventArgs> runningItem, EventHandler<AssistantCounterEventArgs> counterTick)
        {
            bool stopped = false;
            try
            {
                for (int i = 0; i < items.Length && !stopped; i++)
                {
                    ProcedureItem item = items[i];
                    if (runningItem != null)
                    {
                        runningItem(this, new AssistantRunningEventArgs(i));
                    }
                    string description = item.Description ?? "";
                    if (!string.IsNullOrEmpty(item.Alarm))
                    {
                        description += Environment.NewLine + item.Alarm;
                    }
                    control.SetTestDescription(description);
                    stopped = !RunStep(item, control, counterTick) || stopEvent.WaitOne(0);
                }
            }
            catch (Exception ex)
            {
                stopped = true;
                Program.ShowMessageBox(control as Control, ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                try
                {
                    DoStop();
                }
                catch (Exception)
                {
                    // The device may be gone; the run ends all the same.
                }
                Stopped = stopped;
                running = null;
                control.InvokeFinish();
            }
        }

        /// <summary>
        /// Runs one step; false when a stop came while it waited.
        /// </summary>
        private bool RunStep(ProcedureItem item, IAssistantControl control, EventHandler<AssistantCounterEventArgs> counterTick)
        {
            WaitHandle[] nextOrStop = new WaitHandle[] { stopEvent, nextEvent };
            switch (item.Name)
            {
                case StepWait:
                    int seconds = (int)double.Parse(item.Value[0].ToLower().Replace("s", "").Trim());
                    for (int left = seconds; left > 0; left--)
                    {
                        control.SetWaitStatus(left);
                        if (stopEvent.WaitOne(1000))
                        {
                            return false;
                        }
                    }
                    control.SetWaitStatus(0);
                    return true;
                case StepWaitNext:
                    control.SetWaitNextStatus();
                    return WaitHandle.WaitAny(nextOrStop) == 1;
                case StepCounter:
                    int elapsed = 0;
                    control.SetCounterStatus(elapsed);
                    while (true)
                    {
                        int signal = WaitHandle.WaitAny(nextOrStop, 1000);
                        if (signal != WaitHandle.WaitTimeout)
                        {
                            return signal == 1;
                        }
                        elapsed++;
                        control.SetCounterStatus(elapsed);
                        if (counterTick != null)
                        {
                            counterTick(this, new AssistantCounterEventArgs(elapsed));
                        }
                    }
                default:
                    RunItemHandler handler;
                    if (mapRunItem.TryGetValue(item.Name, out handler))
                    {
                        handler(item);
                    }
                    return true;
            }
        }
    }
}
