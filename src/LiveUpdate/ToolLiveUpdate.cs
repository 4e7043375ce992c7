using QuanoRa;

namespace LiveUpdate
{
    /// <summary>
    /// Checks this program's version against the update server and opens the newer version's
    /// download address.
    /// </summary>
    public class ToolLiveUpdate : LiveUpdateBase
    {
        public override string LocalVersion
        {
            get { return Program.AssemblyFileVersion; }
        }

        protected override string Folder
        {
            get { return "tool/"; }
        }

        protected override void Install(string version)
        {
            Utils.OpenUrl(ServerUrl + Folder + version + "/");
        }
    }
}
