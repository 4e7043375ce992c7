/*
 * Builds the procedure for test item yy_1079_4_2_8_5_b without reading any viewer settings. It
 * passes an empty parameter dictionary to ParseProcedureItems along with this item's procedure
 * nodes. PreRun and PostRun are empty.
 */
using System.Collections.Generic;
using System.Xml;
using QuanoRa;

namespace MivoZa {
    public class TestController_YY_1079_4_2_8_5_b : TestController_YY_1079 {

        public TestController_YY_1079_4_2_8_5_b(XmlDocument xmlDocument) : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_8_5_b);
        }

        protected override string Id => "yy_1079_4_2_8_5_b";

        public override void PreRun() {
        }

        public override void PostRun() {
        }

        public override ProcedureItem[] ProcedureItem {
            get {
                // The dictionary is empty rather than null; the 4_2_8_6 controllers pass null
                // instead.
                var parameterKeyValuePairs = new Dictionary<string, string>();
                string xpath = $"/Standards/Standard[@name=\"{StandardName}\"]/TestItems/TestItem[@id=\"{Id}\"]/ProcedureItems/ProcedureItem";
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);
                return ParseProcedureItems(xmlNodeList, parameterKeyValuePairs, true);
            }
        }
    }
}
