/*
 * Builds the steps for the yy_0885_51_5_11_b test item of YY 0885:2013 from the XML document. The
 * viewer supplies the leads, pacing amplitude and pacing duration. Fixed pass_bpm and pass_height
 * values are added before the nodes and dictionary go to ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
namespace MivoZa {
    /// <summary>
    /// 51.5.11 随心率起搏测试
    /// </summary>
    class TestController_YY_0885_51_5_11_b : TestController_YY_0885 {

        public TestController_YY_0885_51_5_11_b(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_0885_51_5_11_b);
        }//end constructor

        protected override string Id {
            get {
                return "yy_0885_51_5_11_b";
            }//end get
        }//end Id

        public override void PreRun() {

        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                // A viewer of another type makes this null, and reading OutputLead below then
                // throws.
                TestSettingViewer_YY_0885_51_5_11_b testSettingViewer = viewer as TestSettingViewer_YY_0885_51_5_11_b;

                Dictionary<string, string> dic = new Dictionary<string, string>();

                dic.Add("outputLead", testSettingViewer.OutputLead);
                dic.Add("measureLead", testSettingViewer.MeasureLead);
                dic.Add("pacingAmplitude", testSettingViewer.PacingAmplitude.ToString());
                dic.Add("pacingDuration", testSettingViewer.PacingDuration.ToString());
                // pass_bpm is the integer 100 and pass_height is the double 2; the double formats
                // as "2", not "2.0".
                dic.Add("pass_bpm", 100.ToString());
                dic.Add("pass_height", 2d.ToString());

                // Unlike some sibling controllers, this query applies no testItem filter.
                string xpath_procedure = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                return ParseProcedureItems(Root, dic,true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_0885_51_5_11_b
}//end namespace
