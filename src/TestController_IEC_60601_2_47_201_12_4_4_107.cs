/*
 * Supplies the procedure steps for the ST-segment steady-state test. The ProcedureItem getter maps
 * the viewer's two leads and a fixed pass_max, selects every ProcedureItem under this test's
 * TestItem, and passes both to ParseProcedureItems. PreRun and PostRun do nothing.
 */
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;



namespace MivoZa
{
    ///<summary>
    ///12.4.4.107    Heart rate meter– ST segment response to steady state signals
    ///</summary>
    public class TestController_IEC_60601_2_47_201_12_4_4_107 : TestController_IEC_60601_2_47
    {
        public TestController_IEC_60601_2_47_201_12_4_4_107(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_47_201_12_4_4_107);
        }
        protected override string Id { get => "iec_60601_2_47_201_12_4_4_107"; }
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
                TestSettingViewer_IEC_60601_2_47_201_12_4_4_107 viewer = this.viewer as TestSettingViewer_IEC_60601_2_47_201_12_4_4_107;

                // 0.2d.ToString() follows the current culture, so the map may hold "0,2" rather
                // than "0.2".
                Dictionary<string, string> args = new Dictionary<string, string> {
                    { "outputLead", viewer.OutputLead},
                    { "measureLead", viewer.MeasureLead },
                    { "pass_max", 0.2d.ToString() }
                };
                // StandardName and Id must match the name and id attributes exactly; otherwise
                // SelectNodes returns an empty list.
                string xpath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem",
                                             StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlNodeList, args, true);
            }
        }
    }
}
