/*
 * Supplies the procedure steps for test item 110. The ProcedureItem getter selects every
 * ProcedureItem under the TestItem with this Id and parses them with a null argument map, so
 * nothing from the viewer feeds in.
 */
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;



namespace MivoZa
{
    class TestController_IEC_60601_2_47_201_12_4_4_110 : TestController_IEC_60601_2_47
    {
        public TestController_IEC_60601_2_47_201_12_4_4_110(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_47_201_12_4_4_110);
        }
        protected override string Id { get => "iec_60601_2_47_201_12_4_4_110"; }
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
                string xpath = @"/Standards/Standard[@name=""" + StandardName + @"""]/TestItems/TestItem[@id=""" + Id + @"""]"
                            + @"/ProcedureItems/ProcedureItem";
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                // A null map is passed because this test takes no viewer settings or fixed limits.
                return ParseProcedureItems(xmlNodeList, null, true);
            }
        }
    }
}
