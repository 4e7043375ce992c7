using System;
using System.Net;
using System.Windows.Forms;
using QuanoRa;
using QuanoRa.Properties;

namespace LiveUpdate
{
    /// <summary>
    /// Check against the update server shared by the firmware and the tool. The server is a plain
    /// HTTP folder at Settings.UpdateServerUrl (ending in "/"):
    ///   {url}firmware/latest.txt      latest firmware version, e.g. "2.6" (major.minor, like MainForm.FWVersion)
    ///   {url}firmware/{version}.bin   that firmware image
    ///   {url}tool/latest.txt          latest tool version, e.g. "1.0.0.0" (like Program.AssemblyFileVersion)
    ///   {url}tool/{version}/          download address of that tool version, opened in the browser
    /// </summary>
    public abstract class LiveUpdateBase
    {
        public delegate DialogResult PromptUpdateCallback(string version);

        /// <summary>
        /// Asks the tester whether to install the given version; Yes installs it.
        /// </summary>
        public PromptUpdateCallback PromptUpdate
        {
            get;
            set;
        }

        /// <summary>
        /// The version in use; empty when there is nothing to compare (no device connected).
        /// </summary>
        public abstract string LocalVersion
        {
            get;
        }

        /// <summary>
        /// The server folder of this kind of update: "firmware/" or "tool/".
        /// </summary>
        protected abstract string Folder
        {
            get;
        }

        protected abstract void Install(string version);

        protected static string ServerUrl
        {
            get { return Settings.Default.UpdateServerUrl; }
        }

        /// <summary>
        /// Returns the server's latest version when it is newer than the local one and is not
        /// ignoreVersion, otherwise null. Throws when the server cannot be reached.
        /// </summary>
        public string NewerVersion(string ignoreVersion)
        {
            string local = LocalVersion;
            if (string.IsNullOrEmpty(local))
            {
                return null;
            }
            string version;
            using (WebClient client = new WebClient())
            {
                version = client.DownloadString(ServerUrl + Folder + "latest.txt").Trim();
            }
            if (version == ignoreVersion || Utils.CheckVersion(version, local) <= 0)
            {
                return null;
            }
            return version;
        }

        /// <summary>
        /// Asks through PromptUpdate and installs the version on Yes; a failed install is reported.
        /// </summary>
        public void Offer(string version)
        {
            if (PromptUpdate(version) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                Install(version);
            }
            catch (Exception ex)
            {
                Program.ShowMessageBox(null, "Update to " + version + " failed: " + ex.Message, "Update", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs on a background thread. A server that cannot be reached or gives an unreadable
        /// answer means no update, silently; nothing may leave this thread, because an unhandled
        /// exception ends the process.
        /// </summary>
        public void CheckLatestVersionThread(string ignoreVersion)
        {
            try
            {
                string version = NewerVersion(ignoreVersion);
                if (version != null)
                {
                    Offer(version);
                }
            }
            catch (Exception)
            {
                // No update.
            }
        }
    }
}
