/*
 * Builds the procedure for test item yy_1079_4_1_2_1_e. It passes the viewer's output lead and
 * special-wave choice, both already strings, to ParseProcedureItems along with the procedure nodes
 * selected from the standards XML by standard name and item id. No work is done before or after a
 * run.
 */
using System.Collections.Generic;
using System.Xml;
using QuanoRa;

namespace MivoZa {
    class TestController_YY_1079_4_1_2_1_e : TestController_YY_1079 {

        public TestController_YY_1079_4_1_2_1_e(XmlDocument xmlDocument) : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_1079_4_1_2_1_e);
        }

        protected override string Id => "yy_1079_4_1_2_1_e";

        public override void PreRun() {
        }

        public override void PostRun() {
        }

        public override ProcedureItem[] ProcedureItem {
            get {
                // The viewer must be a TestSettingViewer_YY_1079_4_1_2_1_e; if it is not, the
                // as-cast gives null and the next line throws.
                var @this = viewer as TestSettingViewer_YY_1079_4_1_2_1_e;
                var parameterKeyValuePairs = new Dictionary<string, string>() {
                    {"outputLead", @this.OutputLead},
                    {"specialWave", @this.SpecialWave }
                };
                string xpath = $"/Standards/Standard[@name=\"{StandardName}\"]/TestItems/TestItem[@id=\"{Id}\"]/ProcedureItems/ProcedureItem";
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);
                return ParseProcedureItems(xmlNodeList, parameterKeyValuePairs, true);
            }
        }
    }
}
