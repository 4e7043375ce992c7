using System;
using System.Linq;
using System.Reflection;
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
        /// A system menu command as MainForm receives it: WM_SYSCOMMAND with the item's id.
        /// </summary>
        public static Action SysCommand(int id)
        {
            MethodInfo wndProc = typeof(Form).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            return () => wndProc.Invoke(Form, new object[] { Message.Create(Form.Handle, 0x0112, (IntPtr)id, IntPtr.Zero) });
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

    /// <summary>
    /// Opens and closes the program's modal dialogs from a test, on MainForm's thread.
    /// </summary>
    public static class Dialogs
    {
        /// <summary>
        /// Starts open on MainForm's thread without waiting for it (it shows a modal dialog) and
        /// waits for a T to open.
        /// </summary>
        public static T Open<T>(Action open) where T : Form
        {
            Ui.Form.BeginInvoke(open);
            T form = null;
            Ui.WaitFor(() => (form = Ui.Run(() => Application.OpenForms.OfType<T>().FirstOrDefault())) != null);
            return form;
        }

        /// <summary>
        /// Opens a T through MainForm's system menu: WM_SYSCOMMAND with the item's id.
        /// </summary>
        public static T OpenBySysCommand<T>(int id) where T : Form
        {
            return Open<T>(Ui.SysCommand(id));
        }

        public static Control Find(Form form, string name)
        {
            return Ui.Run(() => form.Controls.Find(name, true)[0]);
        }

        /// <summary>
        /// Waits for a message box on MainForm's thread, closes it and returns its text.
        /// </summary>
        public static string CloseMessageBox()
        {
            Form box = null;
            Ui.WaitFor(() => (box = Ui.Run(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"))) != null);
            return Ui.Run(() =>
            {
                box.Close();
                // Mono's MessageBoxForm keeps the text in this field.
                return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            });
        }
    }
}
