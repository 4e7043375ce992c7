/*
 * Sets up one YY_1079 test item with empty PreRun and PostRun. The viewer's TestItem chooses the
 * ProcedureItems group, and the viewer supplies the leads, Freq, DC offset and ImpedanceMode for
 * ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    class TestController_YY_1079_4_2_8_2 : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_8_2(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_8_2);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_8_2";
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
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_8_2;

                // Freq and DCOffset are converted with ToString, while ImpedanceMode is added as
                // it is, like the leads.
                Dictionary<string, string> cmdMapping = new Dictionary<string, string>
                {
                        { "outputLead", imp.OutputLead },
                        { "measureLead", imp.MeasureLead },
                        { "freq", imp.Freq.ToString() },
                        { "dc", imp.DCOffset.ToString() },
                        { "impedanceMode", imp.ImpedanceMode },
                };

                // The group is matched on the testItem attribute against imp.TestItem. A value
                // absent from the XML gives an empty list.
                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems[@testItem=""" + imp.TestItem + @"""]/ProcedureItem";
                XmlNodeList procedureList = xmlDocument.SelectNodes(xpath);
                return this.ParseProcedureItems(procedureList, cmdMapping, true);
            }
        }
    }
}
