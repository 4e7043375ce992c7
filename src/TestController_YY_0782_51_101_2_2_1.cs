/*
 * Builds the procedure steps for one YY 0782:2010 test item from the shared XML document. It reads
 * the amplitude, output lead and GWLead choices from the settings viewer and picks the
 * ProcedureItems group whose testItem attribute equals the viewer's SelectedTest.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public class TestController_YY_0782_51_101_2_2_1 : TestController_YY_0782 {

        public TestController_YY_0782_51_101_2_2_1(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_0782_51_101_2_2_1);
        }//end constructor

        protected override string Id {
            get {
                return "yy_0782_51_101_2_2_1";
            }//end get
        }//end Id

        public override void PreRun() {

        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                // The cast yields null if viewer is another type, and the first Add below then
                // throws NullReferenceException.
                TestSettingViewer_YY_0782_51_101_2_2_1 settingViewer = viewer as TestSettingViewer_YY_0782_51_101_2_2_1;
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("amplitude", settingViewer.TestAmplitude.ToString());
                dic.Add("outputLead", settingViewer.TestLead.ToString());
                dic.Add("GWLead", settingViewer.SelectedGWLEAD.ToString());

                // Only ProcedureItems elements whose testItem attribute equals SelectedTest are
                // matched. If none match, SelectNodes returns an empty list rather than null.
                string xpath_procedure = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@testItem=\"{2}\"]/ProcedureItem", StandardName, Id, settingViewer.SelectedTest);
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                return ParseProcedureItems(Root, dic,true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_0782_51_101_2_2_1
}//end namespace
