/*
 * Builds procedure items for yy_1139_4_2_7_4_b straight from the XML, with no viewer values. It
 * reads every ProcedureItem under this item's TestItem.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using QuanoRa;

namespace MivoZa
{
    public class TestController_YY_1139_4_2_7_4_b : TestController_YY_1139
    {
        public TestController_YY_1139_4_2_7_4_b(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_1139_4_2_7_4_b);
        }

        protected override String Id
        {
            get { return "yy_1139_4_2_7_4_b"; }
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
                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                // Null is passed for the parameter dictionary here, where other items pass an
                // empty or filled dictionary, so ParseProcedureItems must accept no parameters.
                return ParseProcedureItems(xmlProcedureItems, null, true);
            }
        }
    }
}
