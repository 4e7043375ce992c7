/*
 * Builds the steps for yy_0885_51_5_9_a under YY 0885:2013, passing both leads from the viewer
 * plus three fixed upper limits for drift, slope and overshoot. Only the ProcedureItems group
 * named by the viewer's TestItem is read.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public class TestController_YY_0885_51_5_9_a : TestController_YY_0885 {

        public TestController_YY_0885_51_5_9_a(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_0885_51_5_9_a);
        }//end constructor

        protected override string Id {
            get {
                return "yy_0885_51_5_9_a";
            }//end get
        }//end Id

        public override void PreRun() {


        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                // Null if viewer is another type, and the initializer below then throws
                // NullReferenceException.
                TestSettingViewer_YY_0885_51_5_9_a testSettingViewer = viewer as TestSettingViewer_YY_0885_51_5_9_a;
                // drift_pass_max is 0.1, while slope_pass_max and overshoot_pass_max share 0.3.
                // Each key is distinct, as Dictionary requires.
                Dictionary<string, string> dic = new Dictionary<string, string>() {
                    { "outputLead",testSettingViewer.OutputLead},
                    { "measureLead",testSettingViewer.MeasureLead},
                    {"drift_pass_max",0.1.ToString()},
                    {"slope_pass_max",0.3.ToString()},
                    {"overshoot_pass_max",0.3.ToString()}
                };

                // This query is concatenated rather than formatted. TestItem sits inside a
                // double-quoted literal and must hold no double quote. No match gives an empty
                // list.
                string xpath_procedure = "/Standards/Standard[@name=\"" + StandardName + "\"]/TestItems/TestItem[@id=\"" + Id + "\"]/ProcedureItems[@testItem=\"" + testSettingViewer.TestItem + "\"]/ProcedureItem";
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                return ParseProcedureItems(Root, dic,true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_0885_51_5_9_a
}//end namespace
