/*
 * Returns every procedure step configured for yy_0782_51_104_2 under YY 0782:2010 without reading
 * any settings from a viewer. PreRun and PostRun do nothing.
 */
using System.Windows.Forms;
using System.Xml;
namespace MivoZa {
    public class TestController_YY_0782_51_104_2 : TestController_YY_0782 {

        public TestController_YY_0782_51_104_2(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_0782_51_104_2);
        }//end constructor

        protected override string Id {
            get {
                return "yy_0782_51_104_2";
            }//end get
        }//end Id

        public override void PreRun() {

        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                // StandardName and Id must match the name and id attributes in the XML exactly, or
                // the node list comes back empty.
                string xpath_procedure = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                // Null is passed as the settings dictionary, because this test reads no values
                // from its viewer even though TestViewerType is set.
                return ParseProcedureItems(Root, null,true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_0782_51_104_2
}//end namespace
