/*
 * Supplies the procedure steps for the yy_0782_51_101_2_3 test item under YY 0782:2010, passing
 * the viewer's DC offset as the only setting. It also locks the settings viewer while a run is in
 * progress.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
namespace MivoZa {
    public class TestController_YY_0782_51_101_2_3 : TestController_YY_0782 {

        public TestController_YY_0782_51_101_2_3(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_0782_51_101_2_3);
        }//end constructor

        protected override string Id {
            get {
                return "yy_0782_51_101_2_3";
            }//end get
        }//end Id

        /// <summary>
        /// Disables the viewer's inputs. Only PostRun turns them back on, so a run that never
        /// reaches PostRun leaves them disabled.
        /// </summary>
        public override void PreRun() {
            (TestViewer as TestSettingViewer_YY_0782_51_101_2_3).EnableUI(false);

        }//end PreRun

        public override void PostRun() {
            (TestViewer as TestSettingViewer_YY_0782_51_101_2_3).EnableUI(true);
        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                // Null if viewer is another type, in which case reading DCOffset below throws
                // NullReferenceException.
                TestSettingViewer_YY_0782_51_101_2_3 testSettingViewer = viewer as TestSettingViewer_YY_0782_51_101_2_3;
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("dcOffset", testSettingViewer.DCOffset.ToString());

                // There is no testItem filter here, so every ProcedureItem under any
                // ProcedureItems element of this test item is returned.
                string xpath_procedure = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                return ParseProcedureItems(Root, dic, true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_0782_51_101_2_3
}//end namespace
