/*
 * Gathers eight settings from the viewer and hands them, with a fixed passRange value and all
 * procedure nodes of yy_0782_51_102_1, to ParseProcedureItems. The settings are the two leads,
 * impedance, signal amplitude, frequency, DC offset, common mode and a message. The list is
 * rebuilt on every read of ProcedureItem, so it reflects the viewer as it is at that moment.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public class TestController_YY_0782_51_102_1 : TestController_YY_0782 {

        public TestController_YY_0782_51_102_1(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_0782_51_102_1);
        }//end constructor

        protected override string Id {
            get {
                return "yy_0782_51_102_1";
            }//end get
        }//end Id

        public override void PreRun() {

        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                TestSettingViewer_YY_0782_51_102_1 testSettingViewer = viewer as TestSettingViewer_YY_0782_51_102_1;
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("outputLead", testSettingViewer.OutputLead.ToString());
                dic.Add("measureLead", testSettingViewer.MeasureLead.ToString());
                dic.Add("impedance", testSettingViewer.Impedance.ToString());

                dic.Add("amp", testSettingViewer.Amplitude.ToString());
                dic.Add("freq", testSettingViewer.Frequency.ToString());
                dic.Add("dcOffset", testSettingViewer.DCOffset.ToString());
                // CommonMode and TestItemMsg are already strings and are added as they are;
                // Dictionary accepts a null value.
                dic.Add("commonMode", testSettingViewer.CommonMode);
                dic.Add("testItemMsg", testSettingViewer.TestItemMsg);

                // The constant is formatted with the current culture, so its decimal separator
                // follows the machine's regional settings.
                dic.Add("passRange", 0.8200000000000001.ToString());

                string xpath_procedure = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                return ParseProcedureItems(Root, dic,true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_0782_51_102_1
}//end namespace
