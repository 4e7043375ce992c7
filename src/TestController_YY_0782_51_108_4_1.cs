/*
 * Supplies the procedure steps for YY 0782 item 51.108.4.1. The ProcedureItem getter selects every
 * ProcedureItem under the TestItem with this Id and parses them with a null argument map.
 */
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;


namespace MivoZa
{
    public class TestController_YY_0782_51_108_4_1 : TestController_YY_0782
    {
        public TestController_YY_0782_51_108_4_1(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_0782_51_108_4_1);
        }
        protected override string Id { get => "yy_0782_51_108_4_1"; }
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
                string xpath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem",
                                             StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                // Passing null means this test feeds no viewer values or fixed limits into the
                // parse.
                return ParseProcedureItems(xmlNodeList, null, true);
            }
        }
    }
}
