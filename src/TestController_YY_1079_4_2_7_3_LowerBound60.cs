/*
 * Builds the procedure for test item yy_1079_4_2_7_3_LowerBound60. It uses the viewer's output
 * lead, initial heart rate and pass limits. PreRun and PostRun are forwarded to the settings
 * viewer through the viewer field.
 */
using System.Collections.Generic;
using System.Xml;
using QuanoRa;

namespace MivoZa {
    class TestController_YY_1079_4_2_7_3_LowerBound60 : TestController_YY_1079 {

        public TestController_YY_1079_4_2_7_3_LowerBound60(XmlDocument xmlDocument) : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_7_3_LowerBound60);
        }

        protected override string Id => "yy_1079_4_2_7_3_LowerBound60";

        public override void PreRun() {
            (viewer as TestSettingViewer_YY_1079_4_2_7_3_LowerBound60).PreRun();
        }

        public override void PostRun() {
            (viewer as TestSettingViewer_YY_1079_4_2_7_3_LowerBound60).PostRun();
        }

        public override ProcedureItem[] ProcedureItem {
            get {
                // The viewer must be a TestSettingViewer_YY_1079_4_2_7_3_LowerBound60; otherwise
                // the as-cast yields null and the dictionary initialiser throws.
                var @this = viewer as TestSettingViewer_YY_1079_4_2_7_3_LowerBound60;
                var parameterKeyValuePairs = new Dictionary<string, string>() {
                    {"outputLead", @this.OutputLead},
                    {"initialBPM", @this.InitialBPM.ToString()},
                    {"pass_min", @this.Pass_Min.ToString()},
                    {"pass_max", @this.Pass_Max.ToString()}
                };
                string xpath = $"/Standards/Standard[@name=\"{StandardName}\"]/TestItems/TestItem[@id=\"{Id}\"]/ProcedureItems/ProcedureItem";
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);
                // Unlike most sibling controllers, this one passes false as the last argument to
                // ParseProcedureItems.
                return ParseProcedureItems(xmlNodeList, parameterKeyValuePairs, false);
            }
        }
    }
}
