/*
 * Supplies the procedure steps for the VT-amplitude detection test. The ProcedureItem getter picks
 * the ProcedureItems block whose testItem equals the viewer's SelectedTest and parses its
 * ProcedureItem nodes with no argument map.
 */
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;


namespace MivoZa
{
    ///<summary>
    ///51.107.1.1.1.C Heart rate meter– Detection of VT amplitude-AAMI EC13:2002,4.1.4.2.1
    ///</summary>
    public class TestController_YY_0782_51_107_1_1_1_C : TestController_YY_0782
    {
        public TestController_YY_0782_51_107_1_1_1_C(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_0782_51_107_1_1_1_C);
        }
        protected override string Id { get => "yy_0782_51_107_1_1_1_C"; }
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
                TestSettingViewer_YY_0782_51_107_1_1_1_C viewer = this.viewer as TestSettingViewer_YY_0782_51_107_1_1_1_C;

                // Each get rebuilds the path, so changing SelectedTest in the viewer switches
                // blocks on the next read.
                string xpath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems[@testItem=""{2}""]/ProcedureItem",
                                             StandardName, Id, viewer.SelectedTest);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                // No argument map is given, so the chosen block's nodes alone define the steps.
                return ParseProcedureItems(xmlNodeList, null, true);
            }
        }
    }
}
