using System.IO;
using System.Net;
using QuanoRa;

namespace LiveUpdate
{
    /// <summary>
    /// Checks the connected device's firmware against the update server and installs a newer image
    /// through ISP.FirmwareUpdate.
    /// </summary>
    public class FirmwareLiveUpdate : LiveUpdateBase
    {
        public override string LocalVersion
        {
            // Empty while disconnected, so no check is made.
            get { return MainForm.Instance.FWVersion; }
        }

        protected override string Folder
        {
            get { return "firmware/"; }
        }

        protected override void Install(string version)
        {
            string path = Path.Combine(Path.GetTempPath(), "SECG_FW_" + version + ".bin");
            using (WebClient client = new WebClient())
            {
                client.DownloadFile(ServerUrl + Folder + version + ".bin", path);
            }
            ISP.FirmwareUpdate.Update(path);
        }
    }
}
