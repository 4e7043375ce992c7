/*
 * Sets up one YY_1079 test item with no PreRun or PostRun work. It reads only the viewer's
 * TestItem to choose a ProcedureItems group and passes no mapping.
 */
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    public class TestController_YY_1079_4_2_8_8_e : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_8_8_e(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_8_8_e);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_8_8_e";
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
                // The viewer is needed only for TestItem in the query below; a viewer of another
                // type makes imp null and that access throws.
                var imp = this.viewer as TestSettingViewer_YY_1079_4_2_8_8_e;
                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems[@testItem=""" + imp.TestItem + @"""]/ProcedureItem";
                XmlNodeList simpleProcedureItems = xmlDocument.SelectNodes(xpath);
                // No value mapping is passed; the selected nodes are parsed with null.
                return this.ParseProcedureItems(simpleProcedureItems, null, true);
            }
        }
    }
}
