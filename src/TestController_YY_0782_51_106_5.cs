/*
 * Supplies the procedure steps for YY 0782 item 51.106.5. The ProcedureItem getter puts the
 * viewer's Amplitude into the map under amplitude, selects every ProcedureItem under this test's
 * TestItem, and parses them with that map.
 */
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;


namespace MivoZa
{
    public class TestController_YY_0782_51_106_5 : TestController_YY_0782
    {
        public TestController_YY_0782_51_106_5(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_0782_51_106_5);
        }
        protected override string Id { get => "yy_0782_51_106_5"; }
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
                TestSettingViewer_YY_0782_51_106_5 viewer = this.viewer as TestSettingViewer_YY_0782_51_106_5;
                Dictionary<string, string> args = new Dictionary<string, string>();
                // Amplitude is read when ProcedureItem is fetched, so the parse sees the value at
                // that moment; ToString follows the current culture.
                args.Add("amplitude", viewer.Amplitude.ToString());

                string xpath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem",
                                             StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlNodeList, args, true);
            }
        }
    }
}
