/*
 * Supplies the procedure steps for the ST steady-state response test. The ProcedureItem getter
 * reads SelectedTest from the TestViewer property, selects the matching ProcedureItems block under
 * this test's TestItem, and parses its ProcedureItem nodes with a null map.
 */
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;



namespace MivoZa
{
    ///<summary>
    ///51.109.1 ST segment monitoring-Response to steady state signals-AAMI EC13：2002,4.1.1.4
    ///</summary>
    public class TestController_YY_0782_51_109_1 : TestController_YY_0782
    {
        public TestController_YY_0782_51_109_1(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_0782_51_109_1);
        }
        protected override string Id { get => "yy_0782_51_109_1"; }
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
                // This reads the TestViewer property rather than the viewer field. If it is not
                // the 51.109.1 settings viewer, the cast gives null and reading SelectedTest
                // throws.
                TestSettingViewer_YY_0782_51_109_1 viewer = this.TestViewer as TestSettingViewer_YY_0782_51_109_1;

                string xpath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems[@testItem=""{2}""]/ProcedureItem",
                                             StandardName, Id, viewer.SelectedTest);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlNodeList, null, true);
            }
        }
    }
}
