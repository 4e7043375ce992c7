/*
 * Builds the steps for yy_0885_51_5_9_c under YY 0885:2013. Unlike its siblings, it takes both
 * bounds of the pass band from the viewer's Pass_Min and Pass_Max, together with the two leads.
 * The query is limited to the ProcedureItems group named by TestItem.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public class TestController_YY_0885_51_5_9_c : TestController_YY_0885 {

        public TestController_YY_0885_51_5_9_c(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_0885_51_5_9_c);
        }//end constructor

        protected override string Id {
            get {
                return "yy_0885_51_5_9_c";
            }//end get
        }//end Id

        public override void PreRun() {


        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                // Null if viewer is another type, and the initializer then throws
                // NullReferenceException.
                TestSettingViewer_YY_0885_51_5_9_c testSettingViewer = viewer as TestSettingViewer_YY_0885_51_5_9_c;

                // The bounds are read from the viewer on each read of ProcedureItem, so a change
                // in the viewer shows up in the next array. Nothing here checks that Pass_Min is
                // below Pass_Max.
                Dictionary<string, string> dic = new Dictionary<string, string>() {
                    { "outputLead",testSettingViewer.OutputLead},
                    { "measureLead",testSettingViewer.MeasureLead},
                    { "pass_min",testSettingViewer.Pass_Min.ToString()},
                    { "pass_max",testSettingViewer.Pass_Max.ToString()}
                };

                // An unmatched TestItem yields an empty node list.
                string xpath_procedure = "/Standards/Standard[@name=\"" + StandardName + "\"]/TestItems/TestItem[@id=\"" + Id + "\"]/ProcedureItems[@testItem=\"" + testSettingViewer.TestItem + "\"]/ProcedureItem";
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                return ParseProcedureItems(Root, dic,true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_0885_51_5_9_c
}//end namespace
