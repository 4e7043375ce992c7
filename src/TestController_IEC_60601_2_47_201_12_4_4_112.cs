/*
 * Supplies the procedure steps for test item 112. The ProcedureItem getter passes a single fixed
 * passDiff value in the map, selects every ProcedureItem under this test's TestItem, and hands
 * both to ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;



namespace MivoZa
{
    public class TestController_IEC_60601_2_47_201_12_4_4_112 : TestController_IEC_60601_2_47
    {
        public TestController_IEC_60601_2_47_201_12_4_4_112(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_47_201_12_4_4_112);
        }
        protected override string Id { get => "iec_60601_2_47_201_12_4_4_112"; }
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
                TestSettingViewer_IEC_60601_2_47_201_12_4_4_112 viewer = this.viewer as TestSettingViewer_IEC_60601_2_47_201_12_4_4_112;
                // 20d.ToString() yields "20". The key is passDiff, not the pass_ prefix used by
                // the other controllers, so anything reading the map must use that exact name.
                Dictionary<string, string> args = new Dictionary<string, string> {
                    { "passDiff", 20d.ToString() }
                };
                string xpath = @"/Standards/Standard[@name=""" + StandardName + @"""]/TestItems/TestItem[@id=""" + Id + @"""]"
                            + @"/ProcedureItems/ProcedureItem";

                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlNodeList, args, true);
            }
        }
    }
}
