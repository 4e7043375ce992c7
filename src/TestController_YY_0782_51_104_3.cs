/*
 * Supplies the procedure steps for the DC-offset response test under the YY 0782 base. The
 * ProcedureItem getter maps the viewer's DCOffset and CommonMode settings, selects every
 * ProcedureItem under this test's TestItem, and passes the nodes and the map to
 * ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;


namespace MivoZa
{
    ///<summary>
    ///51.104.3 Heart rate meter-DC Offset response and signal restoration
    ///</summary>
    public class TestController_YY_0782_51_104_3 : TestController_YY_0782
    {
        public TestController_YY_0782_51_104_3(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_0782_51_104_3);
        }
        protected override string Id { get => "yy_0782_51_104_3"; }
        public override void PreRun()
        {
        }
        public override void PostRun()
        {
        }
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_YY_0782_51_104_3 viewer = this.viewer as TestSettingViewer_YY_0782_51_104_3;
                // The map is filled with Add, which throws ArgumentException on a duplicate key,
                // so each key may appear only once.
                Dictionary<string, string> args = new Dictionary<string, string>();
                args.Add("dcOffset", viewer.DCOffset.ToString());
                // CommonMode is stored as it is, without ToString, so it must already be a string.
                args.Add("commonMode", viewer.CommonMode);

                string xpath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem",
                                             StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlNodeList, args, true);
            }
        }
    }
}
