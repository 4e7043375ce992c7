/*
 * Supplies the procedure steps for test item 15.4.3.101.1 under the same standard base. The
 * ProcedureItem getter selects every ProcedureItem under this test's TestItem and parses them with
 * no argument map.
 */
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;



namespace MivoZa
{
    class TestController_IEC_60601_2_47_201_15_4_3_101_1 : TestController_IEC_60601_2_47
    {
        public TestController_IEC_60601_2_47_201_15_4_3_101_1(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_47_201_15_4_3_101_1);
        }
        protected override string Id { get => "iec_60601_2_47_201_15_4_3_101_1"; }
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
                // If the XML has no TestItem with this id under the current StandardName,
                // SelectNodes returns an empty list.
                string xpath = @"/Standards/Standard[@name=""" + StandardName + @"""]/TestItems/TestItem[@id=""" + Id + @"""]"
                            + @"/ProcedureItems/ProcedureItem";
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlNodeList, null, true);
            }
        }
    }
}
