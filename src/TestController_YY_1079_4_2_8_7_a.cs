/*
 * Builds the procedure for test item yy_1079_4_2_8_7_a from two viewer selections: the lead the
 * signal is output on and the lead being measured. These are passed with this item's procedure
 * nodes to ParseProcedureItems. PreRun and PostRun are empty.
 */
using System.Collections.Generic;
using System.Xml;
using QuanoRa;

namespace MivoZa {
    public class TestController_YY_1079_4_2_8_7_a : TestController_YY_1079 {

        public TestController_YY_1079_4_2_8_7_a(XmlDocument xmlDocument) : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_8_7_a);
        }

        protected override string Id => "yy_1079_4_2_8_7_a";

        public override void PreRun() {
        }

        public override void PostRun() {
        }

        public override ProcedureItem[] ProcedureItem {
            get {
                // The viewer must be a TestSettingViewer_YY_1079_4_2_8_7_a; otherwise the as-cast
                // yields null and reading OutputLead throws.
                var @this = viewer as TestSettingViewer_YY_1079_4_2_8_7_a;
                var parameterKeyValuePairs = new Dictionary<string, string>() {
                    {"outputLead", @this.OutputLead},
                    {"measureLead", @this.MeasureLead }
                };
                string xpath = $"/Standards/Standard[@name=\"{StandardName}\"]/TestItems/TestItem[@id=\"{Id}\"]/ProcedureItems/ProcedureItem";
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);
                return ParseProcedureItems(xmlNodeList, parameterKeyValuePairs, true);
            }
        }
    }
}
