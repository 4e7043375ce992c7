/*
 * Supplies the procedure steps for the yy_0782_51_107_2_f30 case of clause 51.107 under YY
 * 0782:2010. It reads the leads, square and sine amplitudes, DC offset, common mode and a
 * description from TestSettingViewer_YY_0782_51_107_2. It then adds a fixed pass band and passes
 * all of these, with the nodes matched by Id, to ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    /// <summary>
    /// 51.107：对于pMN大于或等于8V的除颤仪，在HR为30 bpm时，监护仪应显示HR为（30 +/- 1.5）bpm
    /// </summary>
    class TestController_YY_0782_51_107_2_F30 : TestController_YY_0782 {

        public TestController_YY_0782_51_107_2_F30(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_0782_51_107_2);
        }//end constructor

        protected override string Id {
            get {
                return "yy_0782_51_107_2_f30";
            }//end get
        }//end Id

        public override void PreRun() {

        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                // If viewer is not this type, the cast gives null and the first Add below throws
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
                // The values pass_max 10.5 and pass_min 9.5 are the same as in the F20 and F40
                // controllers. Each key may be added only once, or Dictionary.Add throws
                // ArgumentException.
                dic.Add("pass_max", 10.5.ToString());
                dic.Add("pass_min", 9.5.ToString());


                string xpath_procedure = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                return ParseProcedureItems(Root, dic, true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_0782_51_107_2_F30
}//end namespace
