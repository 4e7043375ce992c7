/*
 * Builds the procedure for test item yy_1079_4_2_5_1_a from the viewer's lead, QRS amplitude and
 * duration, frequency and heart rate. Unlike the sibling items with hard-coded bounds, it also
 * takes its pass limits from the viewer. No work is done before or after a run.
 */
using System.Collections.Generic;
using System.Xml;
using QuanoRa;

namespace MivoZa {
    class TestController_YY_1079_4_2_5_1_a : TestController_YY_1079 {

        public TestController_YY_1079_4_2_5_1_a(XmlDocument xmlDocument) : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_5_1_a);
        }

        protected override string Id => "yy_1079_4_2_5_1_a";

        public override void PreRun() {
        }

        public override void PostRun() {
        }

        public override ProcedureItem[] ProcedureItem {
            get {
                // The viewer must be a TestSettingViewer_YY_1079_4_2_5_1_a; otherwise every
                // property read below fails on null.
                var @this = viewer as TestSettingViewer_YY_1079_4_2_5_1_a;
                var parameterKeyValuePairs = new Dictionary<string, string>() {
                    {"outputLead", @this.OutputLead},
                    {"amplitude", @this.Amplitude.ToString()},
                    {"qrsDuration", @this.QRSDuration.ToString() },
                    {"frequency", @this.Frequency},
                    {"bpm", @this.BPM.ToString() },
                    {"pass_max", @this.PASS_MAX.ToString()},
                    {"pass_min", @this.PASS_MIN.ToString()}
                };
                string xpath = $"/Standards/Standard[@name=\"{StandardName}\"]/TestItems/TestItem[@id=\"{Id}\"]/ProcedureItems/ProcedureItem";
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);
                return ParseProcedureItems(xmlNodeList, parameterKeyValuePairs, true);
            }
        }
    }
}
