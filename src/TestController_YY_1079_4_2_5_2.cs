/*
 * Builds the procedure for test item yy_1079_4_2_5_2 from the viewer's output lead and noise
 * amplitude plus a fixed pair of pass bounds. The values go to ParseProcedureItems with the
 * procedure nodes for this item id. No pre-run or post-run work is done.
 */
using System.Collections.Generic;
using System.Xml;
using QuanoRa;

namespace MivoZa {
    class TestController_YY_1079_4_2_5_2 : TestController_YY_1079 {

        public TestController_YY_1079_4_2_5_2(XmlDocument xmlDocument) : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_5_2);
        }

        protected override string Id => "yy_1079_4_2_5_2";

        public override void PreRun() {
        }

        public override void PostRun() {
        }

        public override ProcedureItem[] ProcedureItem {
            get {
                // The viewer must be a TestSettingViewer_YY_1079_4_2_5_2, or the cast gives null
                // and OutputLead throws.
                var @this = viewer as TestSettingViewer_YY_1079_4_2_5_2;
                var parameterKeyValuePairs = new Dictionary<string, string>() {
                    {"outputLead", @this.OutputLead},
                    {"noiseAmp", @this.NoiseAmp.ToString()},
                    {"pass_min", 72.ToString()},
                    {"pass_max", 88.ToString()}
                };
                string xpath = $"/Standards/Standard[@name=\"{StandardName}\"]/TestItems/TestItem[@id=\"{Id}\"]/ProcedureItems/ProcedureItem";
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);
                return ParseProcedureItems(xmlNodeList, parameterKeyValuePairs, true);
            }
        }
    }
}
