/*
 * Supplies the procedure steps of yy_0885_51_5_15 under YY 0885:2013, passing a fixed passDiff of
 * 20 and the viewer's measure lead to ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public class TestController_YY_0885_51_5_15 : TestController_YY_0885 {

        public TestController_YY_0885_51_5_15(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_0885_51_5_15);
        }//end constructor

        protected override string Id {
            get {
                return "yy_0885_51_5_15";
            }//end get
        }//end Id

        public override void PreRun() {


        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                // Null if viewer is another type, and reading MeasureLead in the initializer then
                // throws NullReferenceException.
                TestSettingViewer_YY_0885_51_5_15 testSettingViewer = viewer as TestSettingViewer_YY_0885_51_5_15;
                // Only the measure lead is read from the viewer; no output lead is passed for this
                // item. The value 20d formats as "20".
                Dictionary<string, string> dic = new Dictionary<string, string>() {
                   { "passDiff",20d.ToString()},
                    { "measureLead",testSettingViewer.MeasureLead}
                };

                // Every ProcedureItem under this test item's ProcedureItems elements is matched.
                // If the test item is absent, the result is an empty list.
                string xpath_procedure = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                return ParseProcedureItems(Root, dic,true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_0885_51_5_15
}//end namespace
