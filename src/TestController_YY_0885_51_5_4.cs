/*
 * Supplies the procedure steps of yy_0885_51_5_4 under YY 0885:2013, passing the viewer's output
 * and measure leads and a fixed pass band of 1.8 to 2.2.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    /// <summary>
    /// 51.5.4 呼吸阻抗心率测试
    /// </summary>
    public class TestController_YY_0885_51_5_4 : TestController_YY_0885 {

        public TestController_YY_0885_51_5_4(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_0885_51_5_4);
        }//end constructor

        protected override string Id {
            get {
                return "yy_0885_51_5_4";
            }//end get
        }//end Id

        public override void PreRun() {


        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                // Null if viewer is another type, in which case the initializer below throws
                // NullReferenceException.
                TestSettingViewer_YY_0885_51_5_4 testSettingViewer = viewer as TestSettingViewer_YY_0885_51_5_4;
                // The band is 2 plus or minus 0.2: pass_min is 1.8 and pass_max is 2.2, both
                // formatted with the current culture.
                Dictionary<string, string> dic = new Dictionary<string, string>() {
                    { "outputLead",testSettingViewer.OutputLead},
                    { "measureLead",testSettingViewer.MeasureLead},
                    { "pass_min",1.8.ToString()},
                    { "pass_max",2.2.ToString()}
                };

                // There is no testItem filter, so every ProcedureItem under this test item's
                // ProcedureItems elements is returned.
                string xpath_procedure = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                return ParseProcedureItems(Root, dic,true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_0885_51_5_4
}//end namespace
