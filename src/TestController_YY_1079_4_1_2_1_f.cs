/*
 * Builds the procedure for test item yy_1079_4_1_2_1_f from three heart rates and a target chosen
 * in the settings viewer. It selects only the ProcedureItems group whose testItem attribute equals
 * the viewer's current TestItem. PreRun and PostRun are forwarded to the viewer, and PostRun also
 * passes CounterTime.
 */
using System.Collections.Generic;
using System.Xml;
using QuanoRa;

namespace MivoZa {
    public class TestController_YY_1079_4_1_2_1_f : TestController_YY_1079 {

        public TestController_YY_1079_4_1_2_1_f(XmlDocument xmlDocument) : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_1079_4_1_2_1_f);
        }

        protected override string Id => "yy_1079_4_1_2_1_f";

        public override void PreRun() {
            (TestViewer as TestSettingViewer_YY_1079_4_1_2_1_f).PreRun();
        }

        public override void PostRun() {
            (TestViewer as TestSettingViewer_YY_1079_4_1_2_1_f).PostRun(CounterTime);
        }

        public override ProcedureItem[] ProcedureItem {
            get {
                var @this = viewer as TestSettingViewer_YY_1079_4_1_2_1_f;
                // Each rate is sent both as beats per minute and as a frequency in hertz (bpm /
                // 60, five decimals). For example, a BPM of 120 gives "2.00000" and 72 gives
                // "1.20000", with the decimal separator taken from the current culture.
                var parameterKeyValuePairs = new Dictionary<string, string>() {
                    {"bpm", @this.BPM.ToString()},
                    {"bpm1", @this.BPM1.ToString()},
                    {"bpm2", @this.BPM2.ToString()},
                    {"frequency", (@this.BPM / 60.0).ToString("F5")},
                    {"frequency1", (@this.BPM1 / 60.0).ToString("F5")},
                    {"frequency2",  (@this.BPM2 / 60.0).ToString("F5") },
                    {"bpmTarget", @this.BPMTarget }
                };
                // The extra [@testItem=...] filter picks one of several procedure groups; a
                // TestItem value matching no attribute yields an empty node list.
                string xpath = $"/Standards/Standard[@name=\"{StandardName}\"]/TestItems/TestItem[@id=\"{Id}\"]/ProcedureItems[@testItem=\"{@this.TestItem}\"]/ProcedureItem";
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);
                return ParseProcedureItems(xmlNodeList, parameterKeyValuePairs, true);
            }
        }
    }
}
