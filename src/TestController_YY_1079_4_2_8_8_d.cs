/*
 * Sets up one YY_1079 test item with no PreRun or PostRun work. It reads the ProcedureItems group
 * named by the viewer's TestItem and supplies only ScanDuration to ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    public class TestController_YY_1079_4_2_8_8_d : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_8_8_d(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_8_8_d);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_8_8_d";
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
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_8_8_d;
                // Only scanDuration is supplied; unlike most controllers here, no lead value is
                // added.
                Dictionary<string, string> cmdMapping = new Dictionary<string, string> {
                    { "scanDuration", imp.ScanDuration.ToString() },
                };
                // The viewer's TestItem picks the ProcedureItems group, so a cast giving null
                // throws here too.
                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems[@testItem=""" + imp.TestItem + @"""]/ProcedureItem";
                XmlNodeList simpleProcedureItems = xmlDocument.SelectNodes(xpath);
                return this.ParseProcedureItems(simpleProcedureItems, cmdMapping, true);
            }
        }
    }
}
