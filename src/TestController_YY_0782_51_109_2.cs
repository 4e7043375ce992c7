/*
 * Supplies the procedure steps for the irregular-heartbeat accuracy test in clause 51.109.2. The
 * ProcedureItem getter selects every ProcedureItem under this test's TestItem and parses them with
 * a null map, taking nothing from the viewer.
 */
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;



namespace MivoZa
{
    ///<summary>
    ///51.109.2 Heart rate meter– Accuracy and response to irregular heart beats-AAMI EC13:2002,4.1.4.4
    ///</summary>
    public class TestController_YY_0782_51_109_2 : TestController_YY_0782
    {
        public TestController_YY_0782_51_109_2(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_0782_51_109_2);
        }
        protected override string Id { get => "yy_0782_51_109_2"; }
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
                // There is no testItem predicate, so all ProcedureItems blocks under the TestItem
                // are included.
                string xpath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem",
                                             StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                // The null map means no parameters or limits are supplied for this test.
                return ParseProcedureItems(xmlNodeList, null, true);
            }
        }
    }
}
