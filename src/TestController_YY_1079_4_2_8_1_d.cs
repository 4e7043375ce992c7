/*
 * Sets up one YY_1079 test item whose procedure steps come straight from the xmlDocument field,
 * with no viewer values and nothing done in PreRun or PostRun.
 */
using System.Xml;
using System.Xml.XPath;

namespace MivoZa
{
    class TestController_YY_1079_4_2_8_1_d : TestController_YY_1079
    {
        public TestController_YY_1079_4_2_8_1_d(XmlDocument xmlDocument) : base(xmlDocument)
        {
            this.TestViewerType = typeof(TestSettingViewer_YY_1079_4_2_8_1_d);
        }

        protected override string Id
        {
            get
            {
                return "yy_1079_4_2_8_1_d";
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
                string xpath = @"/Standards/Standard[@name=""" + this.StandardName + @"""]/TestItems/TestItem[@id=""" + this.Id + @"""]/ProcedureItems/ProcedureItem";
                XmlNodeList simpleProcedureItems = xmlDocument.SelectNodes(xpath);
                // null is passed in place of a mapping, since this controller never reads its
                // viewer.
                return this.ParseProcedureItems(simpleProcedureItems, null, true);
            }
        }
    }
}
