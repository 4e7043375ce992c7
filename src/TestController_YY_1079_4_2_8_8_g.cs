/*
 * Sets up one YY_1079 test item with empty PreRun and PostRun. The viewer's TestItem picks the
 * ProcedureItems group, and its leads and Amplitude are handed to ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    public class TestController_YY_1079_4_2_8_8_g : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_8_8_g(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_8_8_g);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_8_8_g";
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
                // A viewer of another type makes imp null, so the mapping line throws.
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_8_8_g;
                // Amplitude is converted with ToString here; the leads go in as they are.
                Dictionary<string, string> cmdMapping = new Dictionary<string, string> {
                    { "outputLead", imp.OutputLead },
                    { "measureLead", imp.MeasureLead },
                    { "amplitude", imp.Amplitude.ToString() },
                };
                // With TestItem "T", only ProcedureItems[@testItem="T"] under this Id is read. A
                // missing group gives an empty list.
                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems[@testItem=""" + imp.TestItem + @"""]/ProcedureItem";
                XmlNodeList simpleProcedureItems = xmlDocument.SelectNodes(xpath);
                return this.ParseProcedureItems(simpleProcedureItems, cmdMapping, true);
            }
        }
    }
}
