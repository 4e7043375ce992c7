/*
 * Supplies the procedure steps for the ST sensitivity test. The ProcedureItem getter stores the
 * viewer's outputLead under the key lead, selects every ProcedureItem under this test's TestItem,
 * and parses them with that one-entry map.
 */
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;


namespace MivoZa
{
    ///<summary>
    ///51.106.6 Heart rate meter– ST Sensitivity
    ///</summary>
    public class TestController_YY_0782_51_106_6 : TestController_YY_0782
    {
        public TestController_YY_0782_51_106_6(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_0782_51_106_6);
        }
        protected override string Id { get => "yy_0782_51_106_6"; }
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
                // this.viewer must be the 51.106.6 settings viewer; otherwise viewer is null and
                // the next read throws.
                TestSettingViewer_YY_0782_51_106_6 viewer = this.viewer as TestSettingViewer_YY_0782_51_106_6;
                Dictionary<string, string> args = new Dictionary<string, string>();
                // The key here is lead rather than outputLead, so anything reading the map must
                // ask for lead.
                args.Add("lead", viewer.outputLead.ToString());
                string xpath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem",
                                             StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlNodeList, args, true);
            }
        }
    }
}
