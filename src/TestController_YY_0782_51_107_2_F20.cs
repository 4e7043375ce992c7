/*
 * Builds the procedure steps for the yy_0782_51_107_2_f20 case of clause 51.107 of YY 0782:2010
 * from the shared XML document. Seven settings from TestSettingViewer_YY_0782_51_107_2 are
 * combined with fixed pass_min and pass_max values. These are handed to ParseProcedureItems
 * together with the matched nodes. The F30 and F40 controllers fill the same keys and differ only
 * in Id.
 */
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml;
namespace MivoZa {
    /// <summary>
    /// 51.107：对于pMN大于或等于8V的除颤仪，在8Hz正弦信号幅值为2mV且pMN小于10mV时（见6.20.3），心率报警阈值可以低至30bpm，应显示HR为（20 ± 1.6）bpm。
    /// </summary>
    class TestController_YY_0782_51_107_2_F20 : TestController_YY_0782 {

        public TestController_YY_0782_51_107_2_F20(XmlDocument xmlDocument)
            : base(xmlDocument) {
            // The same viewer type serves F20, F30 and F40, so each controller reads the same kind
            // of inputs.
            TestViewerType = typeof(TestSettingViewer_YY_0782_51_107_2);
        }//end constructor

        protected override string Id {
            get {
                return "yy_0782_51_107_2_f20";
            }//end get
        }//end Id

        public override void PreRun() {

        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                // Null if viewer is another type, and the first Add below then throws
                // NullReferenceException.
                TestSettingViewer_YY_0782_51_107_2 settingViewer = viewer as TestSettingViewer_YY_0782_51_107_2;
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("outputLead", settingViewer.OutputLead);
                dic.Add("squareAmplitude", settingViewer.SquareAmplitude.ToString());
                dic.Add("dcOffset", settingViewer.DCOffset.ToString());
                dic.Add("commonMode", settingViewer.CommonMode);
                dic.Add("sineAmplitude", settingViewer.SineAmplitude.ToString());
                dic.Add("measureLead", settingViewer.MeasureLead);
                dic.Add("testDesc", settingViewer.TestDescription);
                // The pass band runs from 9.5 to 10.5, one unit wide around 10. Both values are
                // formatted with the current culture.
                dic.Add("pass_max", 10.5.ToString());
                dic.Add("pass_min", 9.5.ToString());


                string xpath_procedure = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                return ParseProcedureItems(Root, dic, true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_0782_51_107_2_F20
}//end namespace
