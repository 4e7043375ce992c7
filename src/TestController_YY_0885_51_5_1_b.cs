/*
 * Provides the procedure steps for yy_0885_51_5_1_b of YY 0885:2013. It reads the DC offset and
 * both leads from TestSettingViewer_YY_0885_51_5_1 and adds a constant pass_range of 0.9. Only
 * ProcedureItems elements whose testItem attribute equals the viewer's TestItem are searched.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public class TestController_YY_0885_51_5_1_b : TestController_YY_0885 {

        public TestController_YY_0885_51_5_1_b(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_0885_51_5_1);
        }//end constructor

        protected override string Id {
            get {
                // This Id is what separates this item from yy_0885_51_5_1_a, which uses the same
                // viewer and keys.
                return "yy_0885_51_5_1_b";
            }//end get
        }//end Id

        public override void PreRun() {


        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                TestSettingViewer_YY_0885_51_5_1 testSettingViewer = viewer as TestSettingViewer_YY_0885_51_5_1;
                Dictionary<string, string> dic = new Dictionary<string, string>() {
                    { "dcOffset",testSettingViewer.DC_Offset.ToString()},
                    { "outputLead",testSettingViewer.OutputLead},
                     { "measureLead",testSettingViewer.MeasureLead},
                    { "pass_range",0.9.ToString()}
                };

                // If the viewer's TestItem matches no group, the query yields an empty list and
                // ParseProcedureItems receives no nodes.
                string xpath_procedure = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@testItem=\"{2}\"]/ProcedureItem", StandardName, Id, testSettingViewer.TestItem);
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                return ParseProcedureItems(Root, dic,true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_0885_51_5_1_b
}//end namespace
