/*
 * Sets up one YY_1079 test item with empty PreRun and PostRun. Its procedure steps come from the
 * xmlDocument field, with the viewer's output lead and two fixed pass values for
 * ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    class TestController_YY_1079_4_2_7_5 : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_7_5(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_7_5);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_7_5";
            }
        }

        /// <summary>
        /// Empty: this controller does no viewer work here.
        /// </summary>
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
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_7_5;

                // The values 13 and 10 are written into the code and become "13" and "10";
                // changing them means editing this mapping, since no viewer field feeds them.
                Dictionary<string, string> cmdMapping = new Dictionary<string, string>
                {
                    { "outputLead", imp.OutputLead },
                    { "pass_single", 13.ToString()},
                    { "pass_avg", 10.ToString() },
                };

                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems/ProcedureItem";
                XmlNodeList simpleProcedureItems = xmlDocument.SelectNodes(xpath);
                return this.ParseProcedureItems(simpleProcedureItems, cmdMapping, true);
            }
        }
    }
}
