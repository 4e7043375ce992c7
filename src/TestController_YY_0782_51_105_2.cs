/*
 * Produces the fixed procedure steps of yy_0782_51_105_2 directly from the XML document, taking no
 * values from the settings viewer.
 */
using System.Windows.Forms;
using System.Xml;
namespace MivoZa {
    public class TestController_YY_0782_51_105_2 : TestController_YY_0782 {

        public TestController_YY_0782_51_105_2(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_0782_51_105_2);
        }//end constructor

        protected override string Id {
            get {
                return "yy_0782_51_105_2";
            }//end get
        }//end Id

        public override void PreRun() {

        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                // The path selects the standard by name, then the test item by Id, then every
                // ProcedureItem under its ProcedureItems elements.
                string xpath_procedure = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                // No settings dictionary is passed, because nothing is read from the viewer.
                return ParseProcedureItems(Root, null,true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_0782_51_105_2
}//end namespace
