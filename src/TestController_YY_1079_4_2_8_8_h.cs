/*
 * Sets up one YY_1079 test item with empty PreRun and PostRun. Its steps come from the xmlDocument
 * field, with the viewer's leads and Amplitude supplied to ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    public class TestController_YY_1079_4_2_8_8_h : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_8_8_h(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_8_8_h);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_8_8_h";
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
                // imp must be this viewer type; otherwise it is null and reading OutputLead
                // throws.
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_8_8_h;
                // Amplitude is added without ToString, so it goes in exactly as the viewer holds
                // it.
                Dictionary<string, string> cmdMapping = new Dictionary<string, string> {
                    { "outputLead", imp.OutputLead },
                    { "measureLead", imp.MeasureLead },
                    { "amplitude", imp.Amplitude },
                };
                // No testItem filter is used, so all ProcedureItem nodes under this Id are parsed.
                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems/ProcedureItem";
                XmlNodeList simpleProcedureItems = xmlDocument.SelectNodes(xpath);
                return this.ParseProcedureItems(simpleProcedureItems, cmdMapping, true);
            }
        }
    }
}
