/*
 * Supplies the procedure steps for the pacemaker-like-pulse test. The ProcedureItem getter maps
 * the two leads and a fixed pass_error, selects every ProcedureItem under this test's TestItem
 * with no testItem filter, and passes them to ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;



namespace MivoZa
{    ///<summary>
     ///12.4.4.109 Heart rate meter– Response to pacemaker-like pulses
     ///</summary>
    public class TestController_IEC_60601_2_47_201_12_4_4_109_a : TestController_IEC_60601_2_47
    {
        public TestController_IEC_60601_2_47_201_12_4_4_109_a(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_47_201_12_4_4_109_a);
        }
        protected override string Id { get => "iec_60601_2_47_201_12_4_4_109_a"; }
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
                // Only OutputLead and MeasureLead are read from the viewer. A viewer of another
                // type makes this cast null, and those reads then throw.
                TestSettingViewer_IEC_60601_2_47_201_12_4_4_109_a viewer = this.viewer as TestSettingViewer_IEC_60601_2_47_201_12_4_4_109_a;

                Dictionary<string, string> args = new Dictionary<string, string> {
                    { "outputLead", viewer.OutputLead},
                    { "measureLead", viewer.MeasureLead },
                    { "pass_error", 0.2d.ToString() }
                };
                // Because no testItem predicate is applied, all ProcedureItems blocks under the
                // TestItem are merged in document order.
                string xpath = @"/Standards/Standard[@name=""" + StandardName + @"""]/TestItems/TestItem[@id=""" + Id + @"""]"
                            + @"/ProcedureItems/ProcedureItem";
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlNodeList, args, true);
            }
        }
    }
}
