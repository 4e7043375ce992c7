/*
 * Supplies the procedure steps for the ST response to ectopic beats test. The ProcedureItem getter
 * selects every ProcedureItem under this test's TestItem and passes them to ParseProcedureItems
 * without arguments. PreRun and PostRun are empty.
 */
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;


namespace MivoZa
{
    ///<summary>
    ///51.107.3 ST segment monitoring-Response to ectopic beats and rhythm event-AAMI EC13:2002,4.1.4.2.2
    ///</summary>
    public class TestController_YY_0782_51_107_3 : TestController_YY_0782
    {
        public TestController_YY_0782_51_107_3(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_0782_51_107_3);
        }
        protected override string Id { get => "yy_0782_51_107_3"; }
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
                // No viewer setting enters the path, so the same nodes are selected on every read
                // unless the document changes.
                string xpath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem",
                                             StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlNodeList, null, true);
            }
        }
    }
}
