/*
 * UpdateServer starts a python3 http.server on a free loopback port, serving a temporary folder.
 * While it runs, it points the UpdateServerUrl setting at that server and restores the setting on
 * Dispose. The tests write latest.txt files and firmware images into the folder and drive
 * FirmwareLiveUpdate against the server: the prompt only for a newer version that is not ignored,
 * installing an image on Yes, storing an ignored version on No, and the check-update dialog.
 * Firmware that the tests change on the device is burned back before the server is disposed.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ISP;
using LiveUpdate;
using MivoZa;
using Xunit;

namespace QuanoRa.Tests
{
    /// <summary>
    /// The update server stand-in (python3 -m http.server, as stubs/update-server/serve.sh runs
    /// it) on a free loopback port, serving a temporary folder; Settings.UpdateServerUrl points
    /// at it while it lives.
    /// </summary>
    public sealed class UpdateServer : IDisposable
    {
        /// <summary>
        /// A fresh random folder under the temp path, created with the object and deleted
        /// recursively by Dispose.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        private readonly Process process;
        private readonly string oldUrl;

        public UpdateServer()
        {
            // Binding to port 0 lets the system choose a free port. The listener is stopped at
            // once so python3 can bind the same port.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            process = Process.Start(new ProcessStartInfo("python3", "-m http.server --bind 127.0.0.1 --directory " + folder + " " + port) { UseShellExecute = false });
            string url = "http://127.0.0.1:" + port + "/";
            // Kept so that Dispose can put the previous URL back.
            oldUrl = (string)Settings["UpdateServerUrl"];
            Settings["UpdateServerUrl"] = url;
            // Polls until the server answers a request for its root; a WebException means it is
            // not listening yet.
            Ui.WaitFor(() => { try { new WebClient().DownloadString(url); return true; } catch (WebException) { return false; } });
        }

        public static ApplicationSettingsBase Settings
        {
            // Found by reflection as QuanoRa.Properties.Settings.Default in MainForm's assembly,
            // and looked up afresh on each get.
            get { return (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("QuanoRa.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        public void Write(string file, string text)
        {
            string path = Path.Combine(folder, file);
            // Creates subfolders such as firmware/ so nested paths can be written.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        public void Stop()
        {
            // Tests may call Stop before Dispose calls it again; the HasExited check makes the
            // second call do nothing.
            if (!process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
        }

        public void Dispose()
        {
            Stop();
            Settings["UpdateServerUrl"] = oldUrl;
            Directory.Delete(folder, true);
        }
    }

    public class LiveUpdateTests
    {
        /// <summary>
        /// Keeps the first two dot-separated parts and raises the second. For example, "2.5.0"
        /// becomes "2.6". A version without a dot throws.
        /// </summary>
        private static string NextMinor(string version)
        {
            string[] parts = version.Split('.');
            return parts[0] + "." + (int.Parse(parts[1]) + 1);
        }

        /// <summary>
        /// Writes latest.txt unless latest is null, then runs the check on the calling thread.
        /// PromptUpdate records the offered version and answers No. The method returns null when no
        /// prompt came.
        /// </summary>
        private static string Prompted(UpdateServer server, string latest, string ignoreVersion)
        {
            if (latest != null)
            {
                server.Write("firmware/latest.txt", latest + "\n");
            }
            string asked = null;
            new FirmwareLiveUpdate { PromptUpdate = v => { asked = v; return DialogResult.No; } }.CheckLatestVersionThread(ignoreVersion);
            return asked;
        }

        [Fact]
        public void FirmwareCheckPromptsOnlyForANewerVersionNotIgnored()
        {
            string local = Ui.Run(() => Ui.Form.FWVersion);
            string newer = NextMinor(local);
            // The major part minus one with the same minor part; for example, "2.5.0" gives "1.5".
            string older = (int.Parse(local.Split('.')[0]) - 1) + "." + local.Split('.')[1];
            using (UpdateServer server = new UpdateServer())
            {
                // Only the first case prompts. An equal version, a newer one that is ignored and
                // an older one all give no prompt.
                Assert.Equal(newer, Prompted(server, newer, ""));
                Assert.Null(Prompted(server, local, ""));
                Assert.Null(Prompted(server, newer, newer));
                Assert.Null(Prompted(server, older, ""));
                server.Stop();
                // With the server stopped, the check fails quietly and gives no prompt.
                Assert.Null(Prompted(server, null, ""));
            }
        }

        [Fact]
        public void YesInstallsTheServersFirmwareImage()
        {
            string log = Stub.StartLog();
            string local = Ui.Run(() => Ui.Form.FWVersion);
            string newer = NextMinor(local);
            HW_INFORMATION before;
            // The device's current firmware, kept so it can be burned back after the update.
            Device.GetHWInformation(out before);
            string[] lines;
            using (UpdateServer server = new UpdateServer())
            {
                server.Write("firmware/latest.txt", newer);
                server.Write("firmware/" + newer + ".bin", newer + "\nimage\n");
                FirmwareLiveUpdate liveUpdate = new FirmwareLiveUpdate { PromptUpdate = v => DialogResult.Yes };
                // The check runs on its own thread because it shows a message box that this thread
                // has to close. Join waits at most 20 seconds.
                Thread check = new Thread(() => liveUpdate.CheckLatestVersionThread(""));
                check.Start();
                // The message gives the installed version in three parts; for example, "2.6" is
                // shown as "2.6.0".
                Assert.Contains("updated to " + newer + ".0", Dialogs.CloseMessageBox());
                Assert.True(check.Join(20000));
                // The update is complete only once the main form reports the new version.
                Ui.WaitFor(() => Ui.Run(() => Ui.Form.FWVersion) == newer);
                lines = Stub.ReadLog(log);

                // Put the stand-in's firmware back for the other tests.
                server.Write("firmware/latest.txt", local);
                // The restore image holds the four saved parts joined by dots. Both device calls
                // must return 0, and the reconnect makes the form read the version again.
                string image = Path.GetTempFileName();
                File.WriteAllText(image, string.Join(".", before.FWMajorVersion, before.FWMinorVersion, before.FWBuildVersion, before.FWBuildDate));
                int major = 0, minor = 0, build = 0, date = 0;
                Assert.Equal(0, Device.LoadFirmwareFile(image, ref major, ref minor, ref build, ref date));
                Assert.Equal(0, Device.BurnFirmware(IntPtr.Zero));
                Ui.Run(() => Ui.Form.ReconnectUSB());
                Ui.WaitFor(() => Ui.Run(() => Ui.Form.FWVersion) == local);
            }
            // The image was loaded from the server's <newer>.bin. Burning reported these six
            // stages in this order, each with 100.
            Assert.Contains(lines, l => l.StartsWith("LoadFirmwareFile(") && l.EndsWith(newer + ".bin)"));
            Assert.Equal(new[] { "Erase", "WriteWord", "ReadWord", "Update", "WaitReconnect", "BurnCompleted" }.Select(s => "BurnFirmware(" + s + ",100)"), lines.Where(l => l.StartsWith("BurnFirmware(")));
        }

        [Fact]
        public void ConnectPromptsAndNoWithIgnoreStoresTheVersion()
        {
            string newer = NextMinor(Ui.Run(() => Ui.Form.FWVersion));
            using (UpdateServer server = new UpdateServer())
            {
                server.Write("firmware/latest.txt", newer);
                // The reconnect starts a version check that opens the confirm form.
                LiveUpdateConfirmForm confirm = Dialogs.Open<LiveUpdateConfirmForm>(() => Ui.Form.ReconnectUSB());
                Assert.Contains("(ver." + newer + ")", Dialogs.Find(confirm, "labelMessage").Text);
                Ui.Run(() =>
                {
                    ((CheckBox)Dialogs.Find(confirm, "checkBoxIgnore")).Checked = true;
                    ((Button)Dialogs.Find(confirm, "buttonNo")).PerformClick();
                });
                // The ignored version is stored after the click, not during it, so the test polls
                // for it.
                Ui.WaitFor(() => (string)UpdateServer.Settings["IgnoreVersionFW"] == newer);
                // As the next start reads them: the saved file keeps the other settings too. Mono's
                // Reload is not synchronized; the lock keeps the check threads' reads out of it.
                Ui.Run(() => { lock (UpdateServer.Settings) UpdateServer.Settings.Reload(); });
                Assert.Equal(newer, UpdateServer.Settings["IgnoreVersionFW"]);
                Assert.Equal("Assistant_version_1.1.xslt", UpdateServer.Settings["AssistantFileName"]);
            }
            // Cleared and saved after the server is gone, so later tests are not kept from
            // prompting for this version.
            UpdateServer.Settings["IgnoreVersionFW"] = "";
            UpdateServer.Settings.Save();
        }

        [Fact]
        public void CheckUpdateCommandShowsBothVersionsUpToDate()
        {
            string local = Ui.Run(() => Ui.Form.FWVersion);
            using (UpdateServer server = new UpdateServer())
            {
                server.Write("firmware/latest.txt", local);
                server.Write("tool/latest.txt", "1.0.0.0");
                CheckUpdateForm form = Dialogs.OpenBySysCommand<CheckUpdateForm>(33);
                // The labels are set once both versions have been fetched; until then the status
                // reads "Checking...".
                Ui.WaitFor(() => Dialogs.Find(form, "labelFWStatus").Text != "Checking...");
                Assert.Equal("Tool version: 1.0.0.0", Dialogs.Find(form, "labelToolVersion").Text);
                Assert.Equal("Firmware version: " + local, Dialogs.Find(form, "labelFWVersion").Text);
                Assert.Equal("Up to date.", Dialogs.Find(form, "labelToolStatus").Text);
                Assert.Equal("Up to date.", Dialogs.Find(form, "labelFWStatus").Text);
                Ui.Run(() => form.Close());
            }
        }

        [Fact]
        public void MissingFirmwareImageIsReportedNotThrown()
        {
            Ui.Run(() => { });
            // Update runs on its own thread so this thread can close the message box reporting the
            // missing image. The thread must end within 20 seconds.
            Thread update = new Thread(() => FirmwareUpdate.Update("/nonexistent/fw.bin"));
            update.Start();
            Assert.Contains("cannot be loaded", Dialogs.CloseMessageBox());
            Assert.True(update.Join(20000));
        }
    }
}
