/*
 * Builds the procedure for test item yy_1079_4_1_4_3 from the viewer's output lead and pulse
 * width. It forwards PreRun and PostRun to the settings viewer through the viewer field.
 */
using System.Collections.Generic;
using System.Xml;
using QuanoRa;

namespace MivoZa {
    class TestController_YY_1079_4_1_4_3 : TestController_YY_1079 {

        public TestController_YY_1079_4_1_4_3(XmlDocument xmlDocument) : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_1079_4_1_4_3);
        }

        protected override string Id => "yy_1079_4_1_4_3";

        public override void PreRun() {
            (viewer as TestSettingViewer_YY_1079_4_1_4_3).PreRun();
        }

        public override void PostRun() {
            (viewer as TestSettingViewer_YY_1079_4_1_4_3).PostRun();
        }

        public override ProcedureItem[] ProcedureItem {
            get {
                // The viewer must be a TestSettingViewer_YY_1079_4_1_4_3, or the as-cast gives
                // null and reading OutputLead throws.
                var @this = viewer as TestSettingViewer_YY_1079_4_1_4_3;
                var parameterKeyValuePairs = new Dictionary<string, string>() {
                    {"outputLead", @this.OutputLead},
                    {"pulseWidth", @this.PulseWidth.ToString() }
                };
                string xpath = $"/Standards/Standard[@name=\"{StandardName}\"]/TestItems/TestItem[@id=\"{Id}\"]/ProcedureItems/ProcedureItem";
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);
                // All ProcedureItem nodes under this item's id are parsed, with the flag argument
                // set to true as in most of the sibling controllers.
                return ParseProcedureItems(xmlNodeList, parameterKeyValuePairs, true);
            }
        }
    }
}
