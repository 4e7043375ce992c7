/*
 * Sets up one YY_1079 test item with empty PreRun and PostRun. Its steps are read from the
 * xmlDocument field with the viewer's leads, BPM, Amplitude and QRSDuration.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    class TestController_YY_1079_4_2_8_8_c : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_8_8_c(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_8_8_c);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_8_8_c";
            }
        }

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
                // imp must be this viewer type; a null from the cast makes building the mapping
                // throw.
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_8_8_c;

                Dictionary<string, string> cmdMapping = new Dictionary<string, string>
                {
                        { "outputLead", imp.OutputLead },
                        { "measureLead", imp.MeasureLead },
                        { "bpm", imp.BPM.ToString() },
                        { "amplitude", imp.Amplitude.ToString() },
                        { "qrsDuration", imp.QRSDuration.ToString() },
                };

                // No testItem filter is applied here, so every ProcedureItem under this Id is
                // selected, whatever the viewer's other settings.
                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems/ProcedureItem";
                XmlNodeList simpleProcedureItems = xmlDocument.SelectNodes(xpath);
                return this.ParseProcedureItems(simpleProcedureItems, cmdMapping, true);
            }
        }
    }
}
