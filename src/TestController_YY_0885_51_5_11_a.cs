/*
 * Turns the XML procedure of yy_0885_51_5_11_a into ProcedureItem objects, passing the viewer's
 * output and measure leads and a fixed pass_error of 0.2.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public class TestController_YY_0885_51_5_11_a : TestController_YY_0885 {

        public TestController_YY_0885_51_5_11_a(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_0885_51_5_11_a);
        }//end constructor

        protected override string Id {
            get {
                return "yy_0885_51_5_11_a";
            }//end get
        }//end Id

        public override void PreRun() {


        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                TestSettingViewer_YY_0885_51_5_11_a testSettingViewer = viewer as TestSettingViewer_YY_0885_51_5_11_a;
                // Only the two leads depend on the viewer. pass_error is constant and formatted
                // with the current culture, so it may read 0,2 on systems that use a comma as the
                // decimal separator.
                Dictionary<string, string> dic = new Dictionary<string, string>() {
                   { "outputLead",testSettingViewer.OutputLead},
                    { "measureLead",testSettingViewer.MeasureLead},
                     { "pass_error",0.2.ToString()}
                };

                // StandardName resolves to YY 0885:2013 from the base class, so the query starts
                // at the Standard element with that name.
                string xpath_procedure = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                return ParseProcedureItems(Root, dic,true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_0885_51_5_11_a
}//end namespace
