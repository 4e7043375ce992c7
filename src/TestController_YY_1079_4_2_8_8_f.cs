/*
 * Sets up one YY_1079 test item whose procedure steps are read from the xmlDocument field by Id
 * alone. It passes no viewer values and does nothing in PreRun or PostRun.
 */
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    public class TestController_YY_1079_4_2_8_8_f : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_8_8_f(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_8_8_f);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_8_8_f";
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
                // Every ProcedureItem under this TestItem is taken; nothing from the viewer
                // narrows the choice.
                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems/ProcedureItem";
                XmlNodeList simpleProcedureItems = xmlDocument.SelectNodes(xpath);
                // null goes in place of a mapping, as this class never reads the viewer.
                return this.ParseProcedureItems(simpleProcedureItems, null, true);
            }
        }
    }
}
