/*
 * Supplies the procedure steps for a third premature-ventricular-complex variant, where the pass
 * limits come from the viewer's Pass_Min and Pass_Max rather than constants. The ProcedureItem
 * getter maps those limits with the lead names, filters ProcedureItems by viewer.TestItem, and
 * parses the result.
 */
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;


namespace MivoZa
{
    ///<summary>
    ///12.4.4.108    Heart rate meter– Response to Simulated premature ventricular complex
    ///</summary>
    public class TestController_IEC_60601_2_47_201_12_4_4_108_c : TestController_IEC_60601_2_47
    {
        public TestController_IEC_60601_2_47_201_12_4_4_108_c(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_c);
        }
        protected override string Id { get => "iec_60601_2_47_201_12_4_4_108_c"; }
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
                // The as-cast needs this.viewer to be the 108_c settings viewer. Any other type
                // leaves viewer null and the next line throws.
                TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_c viewer = this.viewer as TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_c;

                // Pass_Min and Pass_Max are read on each get, so edits in the viewer change the
                // limits used by the next parse.
                Dictionary<string, string> args = new Dictionary<string, string> {
                    { "outputLead", viewer.OutputLead},
                    { "measureLead", viewer.MeasureLead },
                    { "pass_min", viewer.Pass_Min.ToString() },
                    { "pass_max", viewer.Pass_Max.ToString() }
                };
                string xpath = @"/Standards/Standard[@name=""" + StandardName + @"""]/TestItems/TestItem[@id=""" + Id + @"""]"
                            + @"/ProcedureItems[@testItem=""" + viewer.TestItem + @"""]/ProcedureItem";
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlNodeList, args, true);
            }
        }
    }
}
