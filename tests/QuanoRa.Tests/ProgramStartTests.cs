using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using MivoZa;
using Win32Ex;
using Xunit;

namespace QuanoRa.Tests
{
    /// <summary>
    /// The system-menu commands, sent to the real MainForm as WM_SYSCOMMAND; the menu table is read
    /// back from the Win32 stand-in (stubs/win32/win32.c), the device is the device stand-in.
    /// </summary>
    public class ProgramStartTests
    {
        [DllImport("libwin32stub.so")]
        private static extern int StubMenuLabel(IntPtr menu, int id, byte[] buf, int len);

        [DllImport("libwin32stub.so")]
        private static extern int StubMenuChecked(IntPtr menu, int id);

        [DllImport("device.wtq")]
        private static extern void StubSetConnected(int connected);

        private static string Label(IntPtr menu, int id)
        {
            byte[] buf = new byte[256];
            int length = StubMenuLabel(menu, id, buf, buf.Length);
            return Encoding.UTF8.GetString(buf, 0, Math.Max(length, 0));
        }

        /// <summary>
        /// MainForm's handling of WM_SYSCOMMAND with the item's id, as the system menu sends it; run
        /// on MainForm's thread with Ui.Run, or posted with BeginInvoke when it opens a modal dialog.
        /// </summary>
        [Fact]
        public void LanguageCommandsRelabelTheMenuAndStoreTheLanguage()
        {
            IntPtr menu = Ui.Run(() => WindowAPI.GetSystemMenu(Ui.Form.Handle, false));
            IntPtr langMenu = WindowAPI.GetSubMenu(menu, 6);
            string[][] cases = { new[] { "18", "zh-CN", "语言", "关于…" }, new[] { "19", "zh-TW", "語言", "關於…" }, new[] { "17", "en", "Language", "About…" } };
            foreach (string[] c in cases)
            {
                Ui.Run(Ui.SysCommand(int.Parse(c[0])));
                Assert.Equal(c[1], MainForm.Language);
                Assert.Equal(c[3], Label(menu, 50));
                Assert.Equal(c[2], Label(menu, langMenu.ToInt32()));
                Assert.Equal(new[] { c[0] == "17", c[0] == "18", c[0] == "19" }, new[] { 17, 18, 19 }.Select(id => StubMenuChecked(langMenu, id) == 1));
            }
        }

        [Fact]
        public void AboutShowsTheDeviceVersions()
        {
            AboutBox about = Dialogs.OpenBySysCommand<AboutBox>(50);
            string[] shown = Ui.Run(() => new[] { "label_HWVer", "label_FWVer", "buttonUpdateFW" }
                .Select(name => about.Controls[name]).Select(c => c.Visible + " " + c.Text).ToArray());
            Ui.Run(() => about.Close());
            Assert.Equal(new[] { "True H/W Version: 1.3", "True F/W Version: 2.5.0", "True Update F/W" }, shown);
        }

        /// <summary>
        /// Puts the xdg-open stand-in (stubs/) first on PATH and returns the file it records the
        /// URLs in.
        /// </summary>
        private static string BrowserLog()
        {
            string log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));
            Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            return log;
        }

        [Fact]
        public void HelpAndFeedbackOpensTheUrlWithTheVersions()
        {
            string log = BrowserLog();
            Ui.Run(Ui.SysCommand(49));
            Ui.WaitFor(() => File.ReadAllText(log) != "");
            Assert.Equal("https://www.support.example/en/request/3/list?cat=7&content=HardwareVersion:1.3%0aFirmwareVersion:2.5%0aSoftwareVersion:1.0.0.0&pt[1]=SECG 5.0 AIO&pn[1]=SECG50-STUB-0001&num[1]=1\n", File.ReadAllText(log));
        }

        [Fact]
        public void AboutWebButtonOpensTheVendorsPage()
        {
            string log = BrowserLog();
            AboutBox about = Dialogs.OpenBySysCommand<AboutBox>(50);
            // A click on the image button, as the mouse gives it.
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            Ui.Run(() => onClick.Invoke(about.Controls["btnWeb"], new object[] { EventArgs.Empty }));
            Ui.WaitFor(() => File.ReadAllText(log) != "");
            Ui.Run(() => about.Close());
            Assert.Equal("https://www.vendor.example/en\n", File.ReadAllText(log));
        }

        [Fact]
        public void TitleShowsADisconnect()
        {
            Assert.Equal("MivoZa Standard Assistant (Device CONNECTED)    SECG50-STUB-0001", Ui.Run(() => Ui.Form.Text));
            StubSetConnected(0);
            Ui.WaitFor(() => Ui.Run(() => Ui.Form.Text) == "MivoZa Standard Assistant (Device DISCONNECTED)");
            StubSetConnected(1);
            Ui.WaitFor(() => Ui.Run(() => Ui.Form.Connected));
        }
    }
}
