/*
 * Builds the procedure for test item yy_1079_4_2_2. Only the viewer's output lead is passed as a
 * parameter, together with the procedure nodes selected by standard name and item id. PreRun and
 * PostRun are empty.
 */
using System.Collections.Generic;
using System.Xml;
using QuanoRa;

namespace MivoZa {
    class TestController_YY_1079_4_2_2 : TestController_YY_1079 {

        public TestController_YY_1079_4_2_2(XmlDocument xmlDocument) : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_2);
        }

        protected override string Id => "yy_1079_4_2_2";

        public override void PreRun() {
        }

        public override void PostRun() {
        }

        public override ProcedureItem[] ProcedureItem {
            get {
                // A viewer of any other type makes the as-cast null, and the dictionary
                // initialiser then throws.
                var @this = viewer as TestSettingViewer_YY_1079_4_2_2;
                var parameterKeyValuePairs = new Dictionary<string, string>() {
                    {"outputLead", @this.OutputLead}
                };
                // The path uses StandardName from the base class and this class's Id, so renaming
                // either breaks the lookup.
                string xpath = $"/Standards/Standard[@name=\"{StandardName}\"]/TestItems/TestItem[@id=\"{Id}\"]/ProcedureItems/ProcedureItem";
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);
                return ParseProcedureItems(xmlNodeList, parameterKeyValuePairs, true);
            }
        }
    }
}
