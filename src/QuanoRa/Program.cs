using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Net.NetworkInformation;
using System.Reflection;
using QuanoRa.Properties;
using System.Security.Policy;

namespace QuanoRa
{
    public class ConnectEventArgs : EventArgs
    {
        private bool connected;
        public ConnectEventArgs(bool connected)
        {
            this.connected = connected;
        }

        public bool Connected
        {
            get { return this.connected; }
        }
    }

    // EventArgs of running the stress ECG assistant
    public class AssistantRunningEventArgs : EventArgs
    {
        // Item index
        public int ItemIndex { get; set; }

        public AssistantRunningEventArgs(int itemIndex)
        {
            this.ItemIndex = itemIndex;
        }
    }

    public class AssistantCounterEventArgs : EventArgs
    {
        public int timeInSeconds { get; set; }

        public AssistantCounterEventArgs(int time)
        {
            this.timeInSeconds = time;
        }
    }

    static class Program
    {
  
        /// <summary>
        /// The main entry of the app.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Ensure the data directory exists.
            if (!Directory.Exists(Utils.AssistantDataFolder()))
            {
                // Created before the stylesheet copy below, because the copy's target path lies
                // inside this folder.
                Directory.CreateDirectory(Utils.AssistantDataFolder());
            }
            // Deploy the assistant xslt file.
            string assistantFileSrc = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Assistant.xslt");
            // Copies only when the target is missing, so an existing stylesheet in the data folder
            // is never replaced on later starts.
            if (File.Exists(assistantFileSrc) && !File.Exists(UtilConfig.AssistantXsltFilePath))
            {
                try
                {
                    // A failed copy is swallowed, so startup continues without the stylesheet.
                    File.Copy(assistantFileSrc, UtilConfig.AssistantXsltFilePath, true);
                }
                catch (Exception)
                {
                    // Ignore this.
                }
            }

            // Set the culture.
            var culture = new CultureInfo(MainForm.Language);
            // Both cultures are set before MainForm is constructed. The UI culture picks the
            // resource language and the other one drives number and date formatting.
            Thread.CurrentThread.CurrentUICulture = culture;
            Thread.CurrentThread.CurrentCulture = culture;

            // SetCompatibleTextRenderingDefault must run before the first window is created, so
            // both calls stay ahead of Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        /// <summary>
        /// This method is used globally by the app to show a message box.
        /// We can check the synchronized winform control to decide if the invocation is delegated.
        /// </summary>
        /// <param name="syncCtrl">The control for synchronized invocation.</param>
        /// <param name="text">Text of the messgage box.</param>
        /// <param name="caption">Caption of the messgage box.</param>
        /// <param name="buttons">Buttons of the messgage box.</param>
        /// <param name="icon">The icon of the message box.</param>
        /// <returns></returns>
        public static DialogResult ShowMessageBox(Control syncCtrl, string text, 
            string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (syncCtrl == null)
            {
                // A null control means the dialog is marshalled through MainForm.Instance.
                syncCtrl = MainForm.Instance;
            }
            // If this method is invoked by non-ui thread, delegate it to the ui thread.
            if (syncCtrl.InvokeRequired)
            {
                var cb = new ShowMessageBoxCallback(ShowMessageBox);
                // Re-enters this method on the UI thread with the same arguments, so the else
                // branch runs there. Invoke blocks the calling thread until the box closes and
                // returns the boxed result.
                return (DialogResult)syncCtrl.Invoke(cb, new object[] { syncCtrl, text, caption, buttons, icon });
            }
            else
            {
                if (string.IsNullOrEmpty(caption))
                {
                    // The default caption is applied only on the UI-thread path, which every call
                    // eventually reaches.
                    caption = "MivoZa SECG5.0";
                }
                return MessageBox.Show(text, caption, buttons, icon);
            }
        }

        /// <summary>
        /// Signature must match ShowMessageBox exactly for the delegate used by Invoke.
        /// </summary>
        private delegate DialogResult ShowMessageBoxCallback(Control syncCtrl, string text, 
            string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        #region Assembly Attribute Accessors

        public static string AssemblyTitleName
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    // An empty title yields "", the same as a missing attribute.
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                return "";
            }
        }

        public static string AssemblyProductName
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public static string AssemblyFileVersion
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyFileVersionAttribute)attributes[0]).Version;
            }
        }
        #endregion
    }
}
