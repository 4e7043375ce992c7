/*
 * Returns the procedure steps of yy_1079_4_2_8_11 from the XML document under this controller's
 * StandardName, without passing any viewer settings.
 */
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public class TestController_YY_1079_4_2_8_11 : TestController_YY_1079 {

        public TestController_YY_1079_4_2_8_11(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_8_11);
        }//end constructor

        protected override string Id {
            get {
                return "yy_1079_4_2_8_11";
            }//end get
        }//end Id

        public override void PreRun() {


        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {


                // Built by concatenation, this query matches every ProcedureItem under the test
                // item whose id equals Id.
                string xpath_procedure = "/Standards/Standard[@name=\"" + StandardName + "\"]/TestItems/TestItem[@id=\"" + Id + "\"]/ProcedureItems/ProcedureItem";
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                // Null is passed for the settings, because nothing is read from the viewer.
                return ParseProcedureItems(Root, null,true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_1079_4_2_8_11
}//end namespace
