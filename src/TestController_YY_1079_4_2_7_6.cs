/*
 * Sets up one YY_1079 test item that does nothing in PreRun or PostRun. It builds its procedure
 * steps from the xmlDocument field with the viewer's output lead and fixed pass values.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    class TestController_YY_1079_4_2_7_6 : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_7_6(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_7_6);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_7_6";
            }
        }

        /// <summary>
        /// Empty: no viewer call is made for this item.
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
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_7_6;

                // Only OutputLead comes from the viewer; pass_single and pass_avg are the
                // constants 13 and 10 as strings.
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
