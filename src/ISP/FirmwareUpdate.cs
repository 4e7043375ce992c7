using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using MivoZa;
using QuanoRa;

namespace ISP
{
    /// <summary>
    /// Burns a firmware image file into the connected simulator.
    /// </summary>
    public static class FirmwareUpdate
    {
        /// <summary>
        /// Loads the image, burns it while a small window shows the stages, reports the outcome
        /// and reconnects so the new version shows. Refusals are reported, not thrown. May be
        /// called from any thread; it runs on MainForm's.
        /// </summary>
        public static void Update(string fwpath)
        {
            MainForm mainForm = MainForm.Instance;
            if (mainForm.InvokeRequired)
            {
                mainForm.Invoke(new Action<string>(Update), new object[] { fwpath });
                return;
            }
            const string caption = "Update F/W";
            int major = 0, minor = 0, build = 0, date = 0;
            if (Device.LoadFirmwareFile(fwpath, ref major, ref minor, ref build, ref date) != 0)
            {
                Program.ShowMessageBox(mainForm, "The firmware image cannot be loaded:\n" + fwpath, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string version = major + "." + minor + "." + build;

            Form progressForm = new Form();
            progressForm.Text = caption + " " + version;
            progressForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            progressForm.ControlBox = false;
            progressForm.ShowInTaskbar = false;
            progressForm.StartPosition = FormStartPosition.CenterScreen;
            progressForm.ClientSize = new Size(300, 60);
            Label labelStage = new Label();
            labelStage.Dock = DockStyle.Fill;
            labelStage.TextAlign = ContentAlignment.MiddleCenter;
            progressForm.Controls.Add(labelStage);

            // Kept referenced until the burn has returned, because the native side calls it.
            BurnFirmwareCallback cb = (state, percent) =>
                labelStage.BeginInvoke(new Action(() => labelStage.Text = state + " " + percent + "%"));
            int result = -1;
            bool done = false;
            // The window stays until the burn has returned.
            progressForm.FormClosing += (sender, e) => e.Cancel = !done;
            progressForm.Shown += (sender, e) => new Thread(() =>
            {
                result = Device.BurnFirmware(Marshal.GetFunctionPointerForDelegate(cb));
                progressForm.BeginInvoke(new Action(() =>
                {
                    done = true;
                    progressForm.Close();
                }));
            })
            { IsBackground = true }.Start();
            progressForm.ShowDialog(mainForm);
            GC.KeepAlive(cb);
            progressForm.Dispose();

            if (result != 0)
            {
                Program.ShowMessageBox(mainForm, "The firmware update to " + version + " failed (error " + result + ").", caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Program.ShowMessageBox(mainForm, "The firmware was updated to " + version + ".", caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            mainForm.ReconnectUSB();
        }
    }
}
