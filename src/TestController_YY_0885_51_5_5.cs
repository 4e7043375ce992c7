/*
 * Provides the steps for yy_0885_51_5_5 of YY 0885:2013, with the two leads from the viewer and a
 * fixed band of 0.97 to 1.03. The query is restricted to the ProcedureItems group named by the
 * viewer's TestItem.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public class TestController_YY_0885_51_5_5 : TestController_YY_0885 {

        public TestController_YY_0885_51_5_5(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_0885_51_5_5);
        }//end constructor

        protected override string Id {
            get {
                return "yy_0885_51_5_5";
            }//end get
        }//end Id

        public override void PreRun() {


        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                // This is read each time ProcedureItem is read, so the viewer's current values are
                // used.
                TestSettingViewer_YY_0885_51_5_5 testSettingViewer = viewer as TestSettingViewer_YY_0885_51_5_5;
                // The band is 1 plus or minus 0.03, that is, 0.97 to 1.03.
                Dictionary<string, string> dic = new Dictionary<string, string>() {
                    { "outputLead",testSettingViewer.OutputLead},
                     { "measureLead",testSettingViewer.MeasureLead},
                    { "pass_min",0.97.ToString()},
                    { "pass_max",1.03.ToString()}
                };

                // TestItem selects which ProcedureItems group is read; an unmatched value gives an
                // empty node list.
                string xpath_procedure = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@testItem=\"{2}\"]/ProcedureItem", StandardName, Id, testSettingViewer.TestItem);
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                return ParseProcedureItems(Root, dic,true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_0885_51_5_5
}//end namespace
