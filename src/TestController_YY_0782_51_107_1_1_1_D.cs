/*
 * Supplies the procedure steps for the VT detection-threshold test. The ProcedureItem getter uses
 * the viewer's SelectedTest as the testItem filter under this test's TestItem and parses the
 * matching ProcedureItem nodes with a null map.
 */
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;


namespace MivoZa
{
    ///<summary>
    ///51.107.1.1.1.D Heart rate meter– Threshold of detecting VT-AAMI EC13:2002,4.1.4.2.1
    ///</summary>
    public class TestController_YY_0782_51_107_1_1_1_D : TestController_YY_0782
    {
        public TestController_YY_0782_51_107_1_1_1_D(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_0782_51_107_1_1_1_D);
        }
        protected override string Id { get => "yy_0782_51_107_1_1_1_D"; }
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
                TestSettingViewer_YY_0782_51_107_1_1_1_D viewer = this.viewer as TestSettingViewer_YY_0782_51_107_1_1_1_D;

                // The path has three slots: {0} is the standard name, {1} this Id and {2} the
                // selected test. All three must match their attributes exactly for any nodes to be
                // found.
                string xpath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems[@testItem=""{2}""]/ProcedureItem",
                                             StandardName, Id, viewer.SelectedTest);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlNodeList, null, true);
            }
        }
    }
}
