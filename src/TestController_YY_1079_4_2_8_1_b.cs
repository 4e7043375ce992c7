/*
 * Sets up one YY_1079 test item whose settings viewer receives PreRun and PostRun. The viewer's
 * TestItem selects which ProcedureItems group is read from the xmlDocument field. Its leads and
 * its InitDC, EndDC, DCStep and TimeStep values are handed to ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    class TestController_YY_1079_4_2_8_1_b : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_8_1_b(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_8_1_b);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_8_1_b";
            }
        }

        public override void PreRun()
        {
            var viewer = this.viewer as TestSettingViewer_YY_1079_4_2_8_1_b;
            viewer.PreRun();
        }

        public override void PostRun()
        {
            var viewer = this.viewer as TestSettingViewer_YY_1079_4_2_8_1_b;
            viewer.PostRun();
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                // imp is used both for the mapping and for the query's testItem filter, so it must
                // be this viewer type; otherwise it is null and the next access throws.
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_8_1_b;

                Dictionary<string, string> cmdMapping = new Dictionary<string, string>
                {
                        { "outputLead", imp.OutputLead },
                        { "measureLead", imp.MeasureLead },
                        { "initDC", imp.InitDC.ToString() },
                        { "endDC", imp.EndDC.ToString() },
                        { "dcStep", imp.DCStep.ToString() },
                        { "timeStep", imp.TimeStep.ToString() },
                };

                // imp.TestItem is placed between double quotes, so it must not contain one. A
                // value that matches no ProcedureItems group yields an empty list.
                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems[@testItem=""" + imp.TestItem + @"""]/ProcedureItem";
                XmlNodeList procedureList = xmlDocument.SelectNodes(xpath);
                return this.ParseProcedureItems(procedureList, cmdMapping, true);
            }
        }
    }
}
