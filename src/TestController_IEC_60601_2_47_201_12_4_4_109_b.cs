/*
 * Supplies the procedure steps for the second pacemaker-like-pulse test. The ProcedureItem getter
 * maps the two leads, the viewer's pacing amplitude and duration, and fixed pass_bpm and
 * pass_height values. It then selects every ProcedureItem under this test's TestItem and parses
 * them together.
 */
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;



namespace MivoZa
{
    ///<summary>
    ///12.4.4.109 Heart rate meter– Response to pacemaker-like pulses
    ///</summary>
    class TestController_IEC_60601_2_47_201_12_4_4_109_b : TestController_IEC_60601_2_47
    {
        public TestController_IEC_60601_2_47_201_12_4_4_109_b(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_47_201_12_4_4_109_b);
        }
        protected override string Id { get => "iec_60601_2_47_201_12_4_4_109_b"; }
        public override void PreRun()
        {
        }
        public override void PostRun()
        {
        }
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_47_201_12_4_4_109_b viewer = this.viewer as TestSettingViewer_IEC_60601_2_47_201_12_4_4_109_b;

                // pass_bpm comes from an int, so its text has no decimal part. pass_height comes
                // from a double, but 2d.ToString() also gives "2", with no trailing ".0".
                Dictionary<string, string> args = new Dictionary<string, string> {
                    { "outputLead", viewer.OutputLead},
                    { "measureLead", viewer.MeasureLead },
                    { "pacingAmplitude", viewer.PacingAmplitude.ToString() },
                    { "pacingDuration", viewer.PacingDuration.ToString() },
                    { "pass_bpm", 100.ToString() },
                    { "pass_height", 2d.ToString() }
                };
                // Node selection does not depend on the viewer; only the values in the map change
                // between reads.
                string xpath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem",
                                                StandardName, Id);

                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlNodeList, args, true);
            }
        }
    }
}
