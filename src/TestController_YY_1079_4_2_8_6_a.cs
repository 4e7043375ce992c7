/*
 * Builds the procedure for test item yy_1079_4_2_8_6_a from the XML alone. No settings are read
 * from the viewer, and PreRun and PostRun are empty.
 */
using System.Xml;
using QuanoRa;

namespace MivoZa {
    public class TestController_YY_1079_4_2_8_6_a : TestController_YY_1079 {

        public TestController_YY_1079_4_2_8_6_a(XmlDocument xmlDocument) : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_8_6_a);
        }

        protected override string Id => "yy_1079_4_2_8_6_a";

        public override void PreRun() {
        }

        public override void PostRun() {
        }

        public override ProcedureItem[] ProcedureItem {
            get {
                string xpath = $"/Standards/Standard[@name=\"{StandardName}\"]/TestItems/TestItem[@id=\"{Id}\"]/ProcedureItems/ProcedureItem";
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);
                // The parameter argument is null here, whereas the parameterless 4_2_8_5
                // controllers pass an empty dictionary.
                return ParseProcedureItems(xmlNodeList, null, true);
            }
        }
    }
}
