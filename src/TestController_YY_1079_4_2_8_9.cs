/*
 * Sets up one YY_1079 test item with empty PreRun and PostRun. It reads its steps from the
 * xmlDocument field and supplies only the viewer's output and measure leads.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    public class TestController_YY_1079_4_2_8_9 : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_8_9(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_8_9);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_8_9";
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
                // A viewer of any other type makes imp null and the mapping line throws.
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_8_9;
                // Only the two lead keys are supplied; the initializer's Add throws if a key is
                // repeated.
                Dictionary<string, string> cmdMapping = new Dictionary<string, string> {
                    { "outputLead", imp.OutputLead },
                    { "measureLead", imp.MeasureLead },
                };
                // Steps are selected by StandardName and Id alone; the viewer does not narrow
                // them.
                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems/ProcedureItem";
                XmlNodeList simpleProcedureItems = xmlDocument.SelectNodes(xpath);
                return this.ParseProcedureItems(simpleProcedureItems, cmdMapping, true);
            }
        }
    }
}
