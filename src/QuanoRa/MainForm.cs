/*
 * Main window for a USB device assistant. It hosts an assistant control, tracks whether the device
 * is connected, and adds language, update, license, help and about entries to the window's system
 * menu. The constructor builds the menu and applies the saved language. On Load the form registers
 * a connection callback with Device and schedules a delayed application update check. Each
 * connection report is marshalled to the UI thread, where it reads hardware info, updates the
 * title and connected flag, starts a firmware update check and raises ConnectChanged. The language
 * is stored per user in the registry and re-read on every access.
 */
using FormControlEx;
using LiveUpdate;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MivoZa;
using Win32Ex;
using QuanoRa.Properties;

namespace QuanoRa
{
    /// <summary>
    /// The constructor stores each new instance in a static field, so Instance returns the most
    /// recently constructed form.
    /// </summary>
    public class MainForm : Form
    {
        #region Const

        /// <summary>
        /// These IDs come back in the WM_SYSCOMMAND WParam. The three language IDs must stay
        /// consecutive and in the same order as langs, because the code computes the language index
        /// as id minus SYSMENU_LANG_ENG_ID.
        /// </summary>
        private const int SYSMENU_LANG_ENG_ID = 17;
        private const int SYSMENU_LANG_ZH_CN_ID = 18;
        private const int SYSMENU_LANG_ZH_TW_ID = 19;
        private const int SYSMENU_CHECK_UPDATE_ID = 33;
        private const int SYSMENU_LICENSE_ID = 34;
        private const int SYSMENU_HELP_FEEDBACK_ID = 49;
        private const int SYSMENU_ABOUT_ID = 50;

        #endregion

        #region Enum

        /// <summary>
        /// These are positions in the system menu where InitSystemMenu inserts entries, in
        /// ascending order so each one lands where listed. UpdateSystemMenu finds the language
        /// submenu again through the Language position, so both methods depend on these values.
        /// </summary>
        private enum SystemMenuPosition
        {
            Separator1 = 5,
            Language = 6,
            Separator2 = 7,
            CheckUpdate = 8,
            License = 9,
            Separator3 = 10,
            HelpAndFeedback = 11,
            About = 12,
        }

        #endregion

        /// <summary>
        /// This is the subkey under the current user's registry hive that holds the Language value.
        /// </summary>
        public static string RegRoot = "Software\\MivoZa\\SECG5.0\\Assistant\\Settings";
        public static string RegKeyLang = "Language";

        #region Members

        /// <summary>
        /// Null until a MainForm is constructed; it backs the static Instance property.
        /// </summary>
        private static MainForm mainForm = null;
        // Device state
        private HW_INFORMATION hwInfo;
        /// <summary>
        /// Kept in a field so the same delegate instance is handed to Device.Init on every
        /// ReconnectUSB call.
        /// </summary>
        private ConnectedCallback connectedCb;
        #endregion

        public static MainForm Instance
        {
            get
            {
                return mainForm;
            }
        }

        /// <summary>
        /// Index i matches menu ID SYSMENU_LANG_ENG_ID + i. It also matches the parameter array in
        /// onSettingMenuHelpFeedbackClick, which is looked up with Array.IndexOf on this array.
        /// </summary>
        private string[] langs = new string[] { "en", "zh-CN", "zh-TW" };

        #region Public Event

        /// <summary>
        /// Raised on the UI thread by DoDeviceConnected, after Connected and the title have been
        /// updated.
        /// </summary>
        public event EventHandler<ConnectEventArgs> ConnectChanged;

        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// InitializeComponent must run before assistantControl is used. The connection callback is
        /// created here so it exists before onFormLoad calls ReconnectUSB.
        /// </summary>
        public MainForm()
        {
            mainForm = this;
            this.Connected = false;

            InitializeComponent();

            ControlEx.UpdateFormIcon(this);
            UpdateFormTitle(false);
            InitSystemMenu();
            assistantControl.UpdateLanguage(Language);

            connectedCb = new ConnectedCallback(DeviceConnectedHandler);
        }

        #endregion

        #region Public Method

        /// <summary>
        /// The device layer reports connection changes by calling connectedCb, possibly from
        /// another thread. DeviceConnectedHandler copes with that.
        /// </summary>
        public void ReconnectUSB()
        {
            Device.Init(connectedCb);
        }

        /// <summary>
        /// Set to false in the constructor and afterwards written by DoDeviceConnected. Every
        /// version getter below returns an empty string while it is false.
        /// </summary>
        public bool Connected
        {
            get;
            set;
        }

        /// <summary>
        /// A missing key or missing value yields "en". The value is read fresh on each get, so a
        /// change made by the setter is seen immediately.
        /// </summary>
        public static string Language
        {
            get
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegRoot);
                if (key == null)
                {
                    return "en";
                }
                return key.GetValue(RegKeyLang, "en").ToString();
            }
            set
            {
                // Opened writable; if the subkey does not exist yet, it is created before the
                // value is written.
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegRoot, true);
                if (key == null)
                {
                    key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegRoot);
                }
                key.SetValue(RegKeyLang, value);
            }
        }

        /// <summary>
        /// Combines major and minor only; for example major 1 and minor 3 give "1.3". The build
        /// number is not included.
        /// </summary>
        public string FWVersion
        {
            get
            {
                if (!Connected)
                {
                    return "";
                }
                return FWMajorVersion + "." + FWMinorVersion;
            }
        }

        public string FWMajorVersion
        {
            get
            {
                if (!Connected)
                {
                    return "";
                }
                return hwInfo.FWMajorVersion.ToString();
            }
        }

        public string FWMinorVersion
        {
            get
            {
                if (!Connected)
                {
                    return "";
                }
                return hwInfo.FWMinorVersion.ToString();
            }
        }

        public string FWBuildVersion
        {
            get
            {
                if (!Connected)
                {
                    return "";
                }
                return hwInfo.FWBuildVersion.ToString();
            }
        }

        /// <summary>
        /// Formats the hardware major and minor fields from the last GetHWInformation call, for
        /// example "2.0".
        /// </summary>
        public string HWVersion
        {
            get
            {
                if (!Connected)
                {
                    return "";
                }
                return string.Format("{0}.{1}", hwInfo.HWMajorVersion, hwInfo.HWMinorVersion);
            }
        }
        /// <summary>
        /// Shared by both prompt methods. ShowDialog keeps pumping messages, so a second prompt
        /// could otherwise open while one is showing; with the flag set, the second returns No
        /// without asking.
        /// </summary>
        private bool IsInConfirmUpdate
        {
            get;
            set;
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Custom menu commands are handled first, and the message is then always passed to the
        /// base so the standard system commands keep working.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // WParam carries the ID of the chosen system menu item.
            if (m.Msg == WindowMessage.WM_SYSCOMMAND)
            {
                switch (m.WParam.ToInt32())
                {
                    case SYSMENU_LANG_ENG_ID:
                    case SYSMENU_LANG_ZH_CN_ID:
                    case SYSMENU_LANG_ZH_TW_ID:
                        {
                            // For example, WParam 18 maps to langs[18 - 17], which is "zh-CN".
                            UpdateLanguage((int)m.WParam);
                            break;
                        }
                    case SYSMENU_CHECK_UPDATE_ID:
                        {
                            CheckUpdateForm checkUpdateForm = new CheckUpdateForm();
                            checkUpdateForm.ShowDialog(this);
                            break;
                        }
                    case SYSMENU_LICENSE_ID:
                        {
                            ActivateLicenseForm activateLicenseForm = new ActivateLicenseForm(AssistantFeatureSECG_E.None, false);
                            activateLicenseForm.ShowDialog(this);
                            break;
                        }
                    case SYSMENU_HELP_FEEDBACK_ID:
                        {
                            // Reuses the feedback handler, which ignores its arguments.
                            onSettingMenuHelpFeedbackClick(null, null);
                            break;
                        }
                    case SYSMENU_ABOUT_ID:
                        {
                            AboutBox aboutBoxForm = new AboutBox();
                            aboutBoxForm.ShowDialog(this);
                            break;
                        }
                    default:
                        break;
                }
            }
            base.WndProc(ref m);
        }

        private void InitSystemMenu()
        {
            // Passing false returns the window's own system menu so entries can be added to it.
            IntPtr hSysMenu = WindowAPI.GetSystemMenu(Handle, false);
            WindowAPI.CreatePopupMenu();
            new MenuItem("Help");
            IntPtr menuLang = WindowAPI.CreatePopupMenu();
            new MenuItem("Language");
            WindowAPI.InsertMenu(hSysMenu, (int)SystemMenuPosition.Separator1, 0x00C00, 0, string.Empty);
            // The Language entry is inserted as a popup that owns menuLang. These English labels
            // are replaced with localized text when UpdateSystemMenu runs on Load.
            WindowAPI.InsertMenu(hSysMenu, (int)SystemMenuPosition.Language, 0x410 | 0x0000, menuLang.ToInt32(), "Language");
            // Each language name is read from resources in that language's own culture, so every
            // entry shows its own name. The entry equal to the saved Language is appended with the
            // check flag.
            for (int i = 0; i < langs.Length; i++)
            {
                System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CreateSpecificCulture(langs[i]);
                WindowAPI.AppendMenu(
                    menuLang, (Language == langs[i] ? 0x8 : 0x0),
                    SYSMENU_LANG_ENG_ID + i, Utils.LangRescManager.GetString("LangName", culture));
            }

            WindowAPI.InsertMenu(hSysMenu, (int)SystemMenuPosition.Separator2, 0x00C00, 0, string.Empty);
            WindowAPI.InsertMenu(hSysMenu, (int)SystemMenuPosition.CheckUpdate, 0x400, SYSMENU_CHECK_UPDATE_ID, "Check for Updates");
            WindowAPI.InsertMenu(hSysMenu, (int)SystemMenuPosition.License, 0x400, SYSMENU_LICENSE_ID, "License…");
            WindowAPI.InsertMenu(hSysMenu, (int)SystemMenuPosition.Separator3, 0x00C00, 0, string.Empty);
            WindowAPI.InsertMenu(hSysMenu, (int)SystemMenuPosition.HelpAndFeedback, 0x00400, SYSMENU_HELP_FEEDBACK_ID, "Help and Feedback");
            WindowAPI.InsertMenu(hSysMenu, (int)SystemMenuPosition.About, 0x00400, SYSMENU_ABOUT_ID, "About…");
        }

        /// <summary>
        /// Refreshes the menu labels from resources under the current UI culture and moves the
        /// check mark to the saved language. It runs on Load and after every language change.
        /// </summary>
        private void UpdateSystemMenu()
        {
            IntPtr hSysMenu = WindowAPI.GetSystemMenu(Handle, false);
            IntPtr menuLang = WindowAPI.GetSubMenu(hSysMenu, (int)SystemMenuPosition.Language);
            // The submenu handle is passed again so the Language entry stays a popup while its
            // text changes.
            WindowAPI.ModifyMenu(hSysMenu, (int)SystemMenuPosition.Language, 0x410, menuLang.ToInt32(), Utils.GetCtrlText("SystemMenuLanguage"));
            for (int i = 0; i < langs.Length; i++)
            {
                WindowAPI.CheckMenuItem(menuLang, SYSMENU_LANG_ENG_ID + i, (Language == langs[i] ? 0x8 : 0x0));
            }

            WindowAPI.ModifyMenu(hSysMenu, SYSMENU_CHECK_UPDATE_ID, 0x0, SYSMENU_CHECK_UPDATE_ID, Utils.GetCtrlText("SystemMenuCheckUpdate"));
            WindowAPI.ModifyMenu(hSysMenu, SYSMENU_LICENSE_ID, 0x0, SYSMENU_LICENSE_ID, Utils.GetCtrlText("SystemMenuLicense"));
            WindowAPI.ModifyMenu(hSysMenu, SYSMENU_HELP_FEEDBACK_ID, 0x00, SYSMENU_HELP_FEEDBACK_ID, Utils.GetCtrlText("SystemMenuHelpAndFeedback"));
            WindowAPI.ModifyMenu(hSysMenu, SYSMENU_ABOUT_ID, 0x00, SYSMENU_ABOUT_ID, Utils.GetCtrlText("SystemMenuAbout"));

        }
        private void UpdateLanguage(int langMenuId)
        {
            // Converts a menu ID into an index into langs; for example 19 - 17 = 2 gives "zh-TW".
            UpdateLanguage(langs[langMenuId - SYSMENU_LANG_ENG_ID]);
        }

        /// <summary>
        /// Persists the choice first. It then switches the current thread's culture and UI culture
        /// so resource lookups use the new language, and only then rebuilds the menu text and the
        /// control.
        /// </summary>
        private void UpdateLanguage(string lang)
        {
            Language = lang;
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CreateSpecificCulture(lang);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;
            UpdateSystemMenu();
            assistantControl.UpdateLanguage(Language);
        }

        private delegate void UpdateFormTitleCallback(string title);
        /// <summary>
        /// Calls from other threads are posted with BeginInvoke and return without waiting for the
        /// title to change.
        /// </summary>
        private void UpdateFormTitle(string title)
        {
            if (InvokeRequired)
            {
                UpdateFormTitleCallback up = new UpdateFormTitleCallback(UpdateFormTitle);
                BeginInvoke(up, new object[] { title });
                return;
            }
            Text = title;
        }


        /// <summary>
        /// The connected title appends the serial number that Device reports at the time of the
        /// call.
        /// </summary>
        private void UpdateFormTitle(bool connected)
        {
            if (connected)
            {
                UpdateFormTitle(Program.AssemblyTitleName + " (Device CONNECTED)    " + Device.GetSerialNumber());
            }
            else
            {
                UpdateFormTitle(Program.AssemblyTitleName + " (Device DISCONNECTED)");
            }
        }

        private delegate void EnableWaitCursorCallback(bool wait);
        /// <summary>
        /// Unlike the title update, this uses Invoke, so the cursor has changed before a call from
        /// another thread returns.
        /// </summary>
        private void EnableWaitCursor(bool wait)
        {
            if (InvokeRequired)
            {
                EnableWaitCursorCallback ec = new EnableWaitCursorCallback(EnableWaitCursor);
                Invoke(ec, new object[] { wait });
                return;
            }
            Cursor = (wait ? Cursors.WaitCursor : Cursors.Default);
        }

        /// <summary>
        /// Runs on every connection report. PromptUpdate is assigned before Start, so the checker
        /// thread already has the callback when it runs. The saved ignored firmware version is
        /// passed to the checker.
        /// </summary>
        private void UpdateFirmwareCheck()
        {
            FirmwareLiveUpdate liveUpdate = new FirmwareLiveUpdate();
            Thread updateCheckThread = new Thread(() => liveUpdate.CheckLatestVersionThread(Settings.Default.IgnoreVersionFW))
            {
                IsBackground = true,
            };
            liveUpdate.PromptUpdate = new FirmwareLiveUpdate.PromptUpdateCallback(PromptFirmwareUpdate);
            updateCheckThread.Start();
        }

        /// <summary>
        /// Same pattern for the application itself, using the ignored application version.
        /// onFormLoad starts it after its delay.
        /// </summary>
        private void UpdateToolCheck()
        {
            ToolLiveUpdate liveUpdate = new ToolLiveUpdate();
            Thread updateCheckThread = new Thread(() => liveUpdate.CheckLatestVersionThread(Settings.Default.IgnoreVersionAP))
            {
                IsBackground = true,
            };
            liveUpdate.PromptUpdate = new ToolLiveUpdate.PromptUpdateCallback(PromptToolUpdate);
            updateCheckThread.Start();
        }

        /// <summary>
        /// Called from the checker thread. Invoke blocks until the user answers, so the checker
        /// receives the real result. Only a No answer touches settings: the version is stored as
        /// ignored if the dialog's ignore option was chosen, and the stored value is cleared
        /// otherwise.
        /// </summary>
        private DialogResult PromptFirmwareUpdate(string version)
        {
            if (InvokeRequired)
            {
                FirmwareLiveUpdate.PromptUpdateCallback ec = new FirmwareLiveUpdate.PromptUpdateCallback(PromptFirmwareUpdate);
                return (DialogResult)Invoke(ec, new object[] { version });
            }
            if (IsInConfirmUpdate)
            {
                return DialogResult.No;
            }
            IsInConfirmUpdate = true;
            string msgStr = "";
            // The message language follows the current thread's UI culture, which UpdateLanguage
            // sets.
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-CN")
            {
                msgStr = "新的固件镜像文件 " + version + " 可用。立即更新吗？" + "\n\n" + "注意：在更新到最新的固件版本时，请同时更新软件（AP/ SDK）到最新版本。";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-TW")
            {
                msgStr = "新的韌體映像檔 " + version + " 可用。立即更新嗎？" + "\n\n" + "注意：在更新到最新的韌體版本時，請同時更新軟體（AP/ SDK）到最新版本。";
            }
            else
            {
                msgStr = "A new firmware image (ver." + version + ") is available. Update now?" + "\n\n" + "Note: When updating to the latest firmware version, please also update the software (AP/ SDK) to the latest version.";
            }
            LiveUpdateConfirmForm confirmForm = new LiveUpdateConfirmForm(msgStr, "Update", MessageBoxIcon.Question);
            DialogResult result = confirmForm.ShowDialog();
            if (result == DialogResult.No)
            {
                if (confirmForm.IgnoreUpdate)
                {
                    Settings.Default.IgnoreVersionFW = version;
                }
                else
                {
                    Settings.Default.IgnoreVersionFW = "";
                }
                Settings.Default.Save();
            }
            IsInConfirmUpdate = false;
            return result;
        }

        /// <summary>
        /// Mirrors PromptFirmwareUpdate but records IgnoreVersionAP and omits the firmware note. It
        /// shares the IsInConfirmUpdate guard.
        /// </summary>
        private DialogResult PromptToolUpdate(string version)
        {
            if (InvokeRequired)
            {
                FirmwareLiveUpdate.PromptUpdateCallback ec = new FirmwareLiveUpdate.PromptUpdateCallback(PromptToolUpdate);
                return (DialogResult)Invoke(ec, new object[] { version });
            }
            if (IsInConfirmUpdate)
            {
                return DialogResult.No;
            }
            IsInConfirmUpdate = true;
            string msgStr = "";
            if (Thread.CurrentThread.CurrentUICulture.Name == "zh-CN")
            {
                msgStr = "新版本 " + version + " 现已推出。立即更新吗？";
            }
            else if (Thread.CurrentThread.CurrentUICulture.Name == "zh-TW")
            {
                msgStr = "新版本 " + version + " 現已推出。立即更新嗎？";
            }
            else
            {
                msgStr = "A new version (" + version + ") is available. Update now?";
            }
            LiveUpdateConfirmForm confirmForm = new LiveUpdateConfirmForm(msgStr, "Update", MessageBoxIcon.Question);
            DialogResult result = confirmForm.ShowDialog();
            if (result == DialogResult.No)
            {
                if (confirmForm.IgnoreUpdate)
                {
                    Settings.Default.IgnoreVersionAP = version;
                }
                else
                {
                    Settings.Default.IgnoreVersionAP = "";
                }
                Settings.Default.Save();
            }
            IsInConfirmUpdate = false;
            return result;
        }

        #endregion

        #region Call Back

        private delegate void DeviceConnectedHandlerCallback(bool connected);
        /// <summary>
        /// Re-posts itself to the UI thread if needed and reads the hardware info there. It then
        /// queues DoDeviceConnected as a separate message, so the title and event updates run after
        /// this call returns.
        /// </summary>
        private void DeviceConnectedHandler(bool connected)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DeviceConnectedHandlerCallback(DeviceConnectedHandler), new object[] { connected });
                return;
            }

            Device.GetHWInformation(out hwInfo);

            this.BeginInvoke(new DeviceConnectedHandlerCallback(DoDeviceConnected), new object[] { connected });
        }

        /// <summary>
        /// The wait cursor covers the title update and the start of the firmware check. Subscribers
        /// are notified last, after Connected already holds the new state.
        /// </summary>
        private void DoDeviceConnected(bool connected)
        {
            EnableWaitCursor(true);
            this.Connected = connected;

            UpdateFormTitle(connected);
            UpdateFirmwareCheck();

            EnableWaitCursor(false);

            // raise device event
            ConnectEventArgs eventArgs = new ConnectEventArgs(connected);
            if (ConnectChanged != null)
                ConnectChanged(this, eventArgs);
        }

        /// <summary>
        /// The device is registered before the menu is localized. The application update check
        /// waits 5000 ms on a background thread so that startup is not delayed.
        /// </summary>
        private void onFormLoad(object sender, EventArgs e)
        {
            ReconnectUSB();
            UpdateSystemMenu();

            new Thread(() =>
            {
                Thread.Sleep(5000);
                UpdateToolCheck();
            })
            { IsBackground = true }.Start();
        }

        /// <summary>
        /// Releases the device layer when the window closes.
        /// </summary>
        private void onFormClosed(object sender, FormClosedEventArgs e)
        {
            Device.Free();
        }

        /// <summary>
        /// The language segment comes from the index of Language in langs; for example "zh-TW" is
        /// index 2, giving "zh-tw". When disconnected, only the software version is sent.
        /// </summary>
        private void onSettingMenuHelpFeedbackClick(object sender, EventArgs e)
        {
            string[] feedbackLangParam = { "en", "zh-cn", "zh-tw" };
            string url = @"https://www.support.example/" + feedbackLangParam[Array.IndexOf(langs, Language)] + "/request/3/list?cat=7&content=";
            if (!Connected)
            {
                string param = "SoftwareVersion:" + Program.AssemblyFileVersion;
                Utils.OpenUrl(url + param);
                return;
            }

            // "%0a" is a percent-encoded line feed, which puts each version on its own line in the
            // content parameter. The device serial number is added to the query.
            string content = "HardwareVersion:" + HWVersion + "%0aFirmwareVersion:" + FWVersion + "%0aSoftwareVersion:" + Program.AssemblyFileVersion;
            url = url + content + "&pt[1]=SECG 5.0 AIO&pn[1]=" + Device.GetSerialNumber() + "&num[1]=1";
            Utils.OpenUrl(url);
        }


        #endregion


        #region Windows Form Designer generated code

        private IContainer components;
        private AssistantControl assistantControl;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.assistantControl = new MivoZa.AssistantControl();
            this.SuspendLayout();
            // 
            // assistantControl
            // 
            this.assistantControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assistantControl.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.assistantControl.Location = new System.Drawing.Point(0, 0);
            this.assistantControl.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.assistantControl.MinimumSize = new System.Drawing.Size(620, 368);
            this.assistantControl.Name = "assistantControl";
            this.assistantControl.Size = new System.Drawing.Size(873, 536);
            this.assistantControl.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(873, 536);
            this.Controls.Add(this.assistantControl);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MivoZa Standard Assistant";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.onFormClosed);
            this.Load += new System.EventHandler(this.onFormLoad);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
