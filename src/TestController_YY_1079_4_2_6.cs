/*
 * Builds the procedure for test item yy_1079_4_2_6 from the viewer's lead, frequency, heart rate
 * and pass message. It forwards PreRun and PostRun to the settings viewer through the viewer
 * field.
 */
using System.Collections.Generic;
using System.Xml;
using QuanoRa;

namespace MivoZa {
    class TestController_YY_1079_4_2_6 : TestController_YY_1079 {

        public TestController_YY_1079_4_2_6(XmlDocument xmlDocument) : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_6);
        }

        protected override string Id => "yy_1079_4_2_6";

        public override void PreRun() {
            (viewer as TestSettingViewer_YY_1079_4_2_6).PreRun();
        }

        public override void PostRun() {
            (viewer as TestSettingViewer_YY_1079_4_2_6).PostRun();
        }

        public override ProcedureItem[] ProcedureItem {
            get {
                // The viewer must be a TestSettingViewer_YY_1079_4_2_6, or the as-cast yields null
                // and the initialiser throws.
                var @this = viewer as TestSettingViewer_YY_1079_4_2_6;
                var parameterKeyValuePairs = new Dictionary<string, string>() {
                    {"outputLead", @this.OutputLead},
                    {"freq", @this.Frequency.ToString("F5")},
                    {"bpm", @this.BPM.ToString()},
                    {"passMessage", @this.PassMessage}
                };
                string xpath = $"/Standards/Standard[@name=\"{StandardName}\"]/TestItems/TestItem[@id=\"{Id}\"]/ProcedureItems/ProcedureItem";
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);
                return ParseProcedureItems(xmlNodeList, parameterKeyValuePairs, true);
            }
        }
    }
}
