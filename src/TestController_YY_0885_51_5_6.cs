/*
 * Returns the procedure steps of yy_0885_51_5_6 under YY 0885:2013 with a fixed pass band of 0.95
 * to 1.05. No value is read from the settings viewer.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa {
    public class TestController_YY_0885_51_5_6 : TestController_YY_0885 {

        public TestController_YY_0885_51_5_6(XmlDocument xmlDocument)
            : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_0885_51_5_6);
        }//end constructor

        protected override string Id {
            get {
                return "yy_0885_51_5_6";
            }//end get
        }//end Id

        public override void PreRun() {


        }//end PreRun

        public override void PostRun() {

        }//end PostRun

        public override ProcedureItem[] ProcedureItem {

            get {

                // The band is 1 plus or minus 0.05. No viewer cast is done, so this getter does
                // not depend on what viewer holds.
                Dictionary<string, string> dic = new Dictionary<string, string>() {
                    { "pass_min",0.95.ToString()},
                    { "pass_max",1.05.ToString()}
                };

                // All ProcedureItem nodes under this test item are matched, with no testItem
                // filter.
                string xpath_procedure = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList Root = xmlDocument.SelectNodes(xpath_procedure);
                return ParseProcedureItems(Root, dic,true);

            }//end get
        }//end ProcedureItems

    }//end TestController_YY_0885_51_5_6
}//end namespace
