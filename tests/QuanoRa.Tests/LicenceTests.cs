/*
 * Opens the licence activation dialog by a system command and checks that it shows the hardware
 * ID. Two keys are entered; each is refused with a message, and the device log shows whether the
 * key was written. The feature dialog opened from the activation dialog must show a blank
 * check-box image on every panel.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MivoZa;
using Xunit;

namespace QuanoRa.Tests
{
    public class LicenceTests
    {
        /// <summary>
        /// Images have no value equality, so they are compared as the byte arrays ImageConverter
        /// produces.
        /// </summary>
        private static byte[] Bytes(Image image)
        {
            return (byte[])new ImageConverter().ConvertTo(image, typeof(byte[]));
        }

        private static string Activate(ActivateLicenseForm dialog, string key)
        {
            Ui.Run(() => Dialogs.Find(dialog, "textBoxKey").Text = key);
            // The click is posted with BeginInvoke rather than run, so this call returns while the
            // message box is open and CloseMessageBox can read and close it.
            Ui.Form.BeginInvoke(new Action(((Button)Dialogs.Find(dialog, "buttonActivate")).PerformClick));
            return Dialogs.CloseMessageBox();
        }

        [Fact]
        public void LicenseCommandRefusesKeysAndShowsNoFeature()
        {
            string log = Stub.StartLog();
            ActivateLicenseForm dialog = Dialogs.OpenBySysCommand<ActivateLicenseForm>(34);
            Assert.Equal("STUB-HWID-0001", Dialogs.Find(dialog, "textBoxHardwareID").Text);

            // A 10-character key is refused without any device call. A 64-character key is written
            // to the device, and the log records its length, but it is still refused.
            Assert.Contains("not accepted", Activate(dialog, "0123456789"));
            Assert.Empty(Stub.ReadLog(log));
            Assert.Contains("not accepted", Activate(dialog, new string('A', 64)));
            Assert.Equal(new[] { "WriteLicenseKey(64)" }, Stub.ReadLog(log));

            ActivatedFeatureForm features = Dialogs.Open<ActivatedFeatureForm>(((Button)Dialogs.Find(dialog, "buttonFeatures")).PerformClick);
            byte[] blank = Bytes(QuanoRa.Properties.Resources.check_box_blank_24);
            Assert.All(Ui.Run(() => features.Controls.OfType<Panel>().Select(p => Bytes(p.BackgroundImage)).ToArray()), b => Assert.Equal(blank, b));
            Ui.Run(() => features.Close());
            Ui.Run(() => dialog.Close());
        }
    }
}
