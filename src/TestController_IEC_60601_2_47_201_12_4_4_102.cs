/*
 * Supplies the procedure steps for the pacemaker-pulse rate-meter test. The ProcedureItem getter
 * packs viewer settings and a fixed pass range into a string map, selects this test's
 * ProcedureItem nodes from the standards XML, and passes both to the inherited
 * ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;



namespace MivoZa
{
    ///<summary>
    ///12.4.4.102 Effect of artificial pacemaker pulses on the accuracy of rate meters
    ///</summary>
    public class TestController_IEC_60601_2_47_201_12_4_4_102 : TestController_IEC_60601_2_47
    {
        public TestController_IEC_60601_2_47_201_12_4_4_102(XmlDocument xmlDocument) : base(xmlDocument)
        {
            // The getter casts viewer to this same type with as. If the two differ, viewer is null
            // and the first property read throws NullReferenceException.
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_47_201_12_4_4_102);
        }
        protected override string Id { get => "iec_60601_2_47_201_12_4_4_102"; }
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
                TestSettingViewer_IEC_60601_2_47_201_12_4_4_102 viewer = this.viewer as TestSettingViewer_IEC_60601_2_47_201_12_4_4_102;

                // 0.94.ToString() uses the current culture, so under a comma-decimal culture the
                // map holds "0,94".
                Dictionary<string, string> args = new Dictionary<string, string>() {
                    { "dcOffset", viewer.DC_Offset.ToString() },
                    { "impedance", viewer.Impedance.ToString() },
                    { "outputLead", viewer.OutputLead},
                    { "measureLead", viewer.MeasureLead },
                    { "pass_range", 0.94.ToString() }
                };
                // The [@testItem=...] predicate keeps only the block that matches viewer.TestItem.
                // If no block matches, SelectNodes returns an empty list.
                string xpath = @"/Standards/Standard[@name=""" + StandardName + @"""]/TestItems/TestItem[@id=""" + Id + @"""]"
                            + @"/ProcedureItems[@testItem=""" + viewer.TestItem + @"""]/ProcedureItem";
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlNodeList, args, true);
            }
        }
    }
}
