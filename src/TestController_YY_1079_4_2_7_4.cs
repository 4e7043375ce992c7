/*
 * Sets up one YY_1079 test item with no work in PreRun or PostRun. Its procedure steps come from
 * the xmlDocument field, together with the viewer's output lead and two fixed pass values.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    class TestController_YY_1079_4_2_7_4 : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_7_4(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_7_4);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_7_4";
            }
        }

        /// <summary>
        /// Empty: nothing is forwarded to the viewer for this item.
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
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_7_4;
                // pass_single and pass_avg are fixed as "13" and "10" and follow no viewer
                // setting; only OutputLead is read from the viewer.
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
