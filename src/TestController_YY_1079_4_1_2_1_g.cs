/*
 * Builds the procedure for test item yy_1079_4_1_2_1_g from the viewer's output lead and
 * special-wave selection. It forwards PreRun to the viewer as it stands, and forwards PostRun
 * together with CounterTime.
 */
using System.Collections.Generic;
using System.Xml;
using QuanoRa;

namespace MivoZa {
    class TestController_YY_1079_4_1_2_1_g : TestController_YY_1079 {

        public TestController_YY_1079_4_1_2_1_g(XmlDocument xmlDocument) : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_1079_4_1_2_1_g);
        }

        protected override string Id => "yy_1079_4_1_2_1_g";

        /// <summary>
        /// PreRun reaches the viewer through the viewer field, while PostRun goes through
        /// TestViewer; both are cast to the same settings viewer type.
        /// </summary>
        public override void PreRun() {
            (viewer as TestSettingViewer_YY_1079_4_1_2_1_g).PreRun();
        }

        public override void PostRun() {
            (TestViewer as TestSettingViewer_YY_1079_4_1_2_1_g).PostRun(CounterTime);
        }

        public override ProcedureItem[] ProcedureItem {
            get {
                // The as-cast yields null for any other viewer type, and the dictionary
                // initialiser then throws on OutputLead.
                var @this = viewer as TestSettingViewer_YY_1079_4_1_2_1_g;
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
