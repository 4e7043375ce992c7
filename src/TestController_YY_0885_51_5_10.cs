/*
 * Provides the procedure steps of yy_0885_51_5_10 under YY 0885:2013, passing only the output and
 * measure leads chosen in the settings viewer. Each read of ProcedureItem runs the XPath query
 * again and builds a fresh array.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public class TestController_YY_0885_51_5_10 : TestController_YY_0885 {

        public TestController_YY_0885_51_5_10(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_0885_51_5_10);
        }//end constructor

        protected override string Id {
            get {
                return "yy_0885_51_5_10";
            }//end get
        }//end Id

        public override void PreRun() {


        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                TestSettingViewer_YY_0885_51_5_10 testSettingViewer = viewer as TestSettingViewer_YY_0885_51_5_10;
                // The collection initializer calls Add for each entry, so a null viewer throws
                // here and a repeated key would throw ArgumentException.
                Dictionary<string, string> dic = new Dictionary<string, string>() {
                   { "outputLead",testSettingViewer.OutputLead},
                    { "measureLead",testSettingViewer.MeasureLead}
                };

                // All ProcedureItem nodes of this test item are taken, with no testItem filter.
                string xpath_procedure = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                return ParseProcedureItems(Root, dic,true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_0885_51_5_10
}//end namespace
