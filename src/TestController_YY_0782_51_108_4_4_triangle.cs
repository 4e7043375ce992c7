/*
 * Supplies the procedure steps for the triangle-wave variant of the temporary-asystole test. The
 * ProcedureItem getter selects every ProcedureItem under the TestItem with this Id and parses them
 * with no argument map.
 */
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;



namespace MivoZa
{
    ///<summary>
    ///51.108.4.4.triangle  Heart rate meter- Temporary asystole-AAMI EC13-2002,4.1.3.5
    ///</summary>
    public class TestController_YY_0782_51_108_4_4_triangle : TestController_YY_0782
    {
        public TestController_YY_0782_51_108_4_4_triangle(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_0782_51_108_4_4_triangle);
        }
        /// <summary>
        /// This id must match the TestItem id attribute letter for letter, because XPath comparison
        /// is case-sensitive.
        /// </summary>
        protected override string Id { get => "yy_0782_51_108_4_4_triangle"; }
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
                // If StandardName or Id has no match in the document, the parse receives an empty
                // node list.
                string xpath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem",
                                             StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlNodeList, null, true);
            }
        }
    }
}
