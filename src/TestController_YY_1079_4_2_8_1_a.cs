/*
 * Sets up one YY_1079 test item with no work in PreRun or PostRun. Its procedure steps are chosen
 * by the viewer's TestItem as well as by this Id. They are given the output lead, measure lead and
 * DC offset from the viewer.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    class TestController_YY_1079_4_2_8_1_a : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_8_1_a(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_8_1_a);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_8_1_a";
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
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_8_1_a;

                Dictionary<string, string> cmdMapping = new Dictionary<string, string>
                {
                        { "outputLead", imp.OutputLead },
                        { "measureLead", imp.MeasureLead },
                        { "dc", imp.DCOffset.ToString() },
                };

                // With StandardName "S" and TestItem "T", this picks the ProcedureItem children of
                // TestItem[@id="yy_1079_4_2_8_1_a"]/ProcedureItems[@testItem="T"]. A TestItem
                // matching no group yields an empty list.
                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems[@testItem=""" + imp.TestItem + @"""]/ProcedureItem";
                XmlNodeList procedureList = xmlDocument.SelectNodes(xpath);
                return this.ParseProcedureItems(procedureList, cmdMapping, true);
            }
        }
    }
}
