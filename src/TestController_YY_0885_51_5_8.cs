/*
 * Supplies the steps of yy_0885_51_5_8 under YY 0885:2013, passing the viewer's output and measure
 * leads and a single upper bound, pass_max, of 0.2. No lower-bound key is added.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public class TestController_YY_0885_51_5_8 : TestController_YY_0885 {

        public TestController_YY_0885_51_5_8(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_0885_51_5_8);
        }//end constructor

        protected override string Id {
            get {
                return "yy_0885_51_5_8";
            }//end get
        }//end Id

        public override void PreRun() {


        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                // A viewer of another type gives null here, and the initializer throws when it
                // reads OutputLead.
                TestSettingViewer_YY_0885_51_5_8 testSettingViewer = viewer as TestSettingViewer_YY_0885_51_5_8;

                // 0.2.ToString() follows the current culture, for example 0,2 where a comma is the
                // decimal separator.
                Dictionary<string, string> dic = new Dictionary<string, string>() {
                    { "outputLead",testSettingViewer.OutputLead},
                    { "measureLead",testSettingViewer.MeasureLead},
                    {"pass_max",0.2.ToString()}
                };

                // Every ProcedureItem under this test item's ProcedureItems elements is taken;
                // StandardName supplies YY 0885:2013.
                string xpath_procedure = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                return ParseProcedureItems(Root, dic,true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_0885_51_5_8
}//end namespace
