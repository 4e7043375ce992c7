using System;
using System.Threading;
using System.Windows.Forms;
using QuanoRa;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuanoRa.Tests
{
    /// <summary>
    /// The program's main window, started once on its own UI thread as Program.Main starts it, and
    /// a way for tests to run code on that thread.
    /// </summary>
    public static class Ui
    {
        private static MainForm form;

        public static MainForm Form
        {
            get
            {
                if (form == null)
                {
                    ManualResetEvent shown = new ManualResetEvent(false);
                    Thread thread = new Thread(() =>
                    {
                        form = new MainForm();
                        form.Shown += (s, e) => shown.Set();
                        Application.Run(form);
                    });
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.IsBackground = true;
                    thread.Start();
                    shown.WaitOne();
                    WaitFor(() => Run(() => form.Connected));
                }
                return form;
            }
        }

        public static T Run<T>(Func<T> func)
        {
            return (T)Form.Invoke(func);
        }

        public static void Run(Action action)
        {
            Form.Invoke(action);
        }

        /// <summary>
        /// Waits up to 20 s for a condition, letting the UI thread work meanwhile.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(50);
            }
        }
    }
}
