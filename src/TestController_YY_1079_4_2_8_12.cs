/*
 * Supplies the steps for yy_1079_4_2_8_12, passing the viewer's output and measure leads. Only the
 * ProcedureItems group whose testItem equals the viewer's TestItem is read. StandardName comes
 * from the base class.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public class TestController_YY_1079_4_2_8_12 : TestController_YY_1079 {

        public TestController_YY_1079_4_2_8_12(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_8_12);
        }//end constructor

        protected override string Id {
            get {
                return "yy_1079_4_2_8_12";
            }//end get
        }//end Id

        public override void PreRun() {


        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                // Null when viewer is another type; the initializer then throws
                // NullReferenceException.
                TestSettingViewer_YY_1079_4_2_8_12 testSettingViewer = viewer as TestSettingViewer_YY_1079_4_2_8_12;
                Dictionary<string, string> dic = new Dictionary<string, string>() {
                    { "outputLead",testSettingViewer.OutputLead},
                     { "measureLead",testSettingViewer.MeasureLead}
                };

                // TestItem must hold no double quote, because it sits in a quoted XPath literal.
                // An unmatched value gives an empty list.
                string xpath_procedure = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@testItem=\"{2}\"]/ProcedureItem", StandardName, Id, testSettingViewer.TestItem);
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                return ParseProcedureItems(Root, dic,true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_1079_4_2_8_12
}//end namespace
