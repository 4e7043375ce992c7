/*
 * Supplies the procedure steps for a second premature-ventricular-complex variant. The
 * ProcedureItem getter adds the viewer's Frequency to the lead names and fixed pass_min and
 * pass_max, filters ProcedureItems by the viewer's TestItem, and hands the nodes and the map to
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
    ///12.4.4.108    Heart rate meter– Response to Simulated premature ventricular complex
    ///</summary>
    public class TestController_IEC_60601_2_47_201_12_4_4_108_b : TestController_IEC_60601_2_47
    {
        public TestController_IEC_60601_2_47_201_12_4_4_108_b(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_b);
        }
        protected override string Id { get => "iec_60601_2_47_201_12_4_4_108_b"; }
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
                TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_b viewer = this.viewer as TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_b;

                // The map is rebuilt on every get, so each read of ProcedureItem reflects the
                // viewer's current Frequency.
                Dictionary<string, string> args = new Dictionary<string, string> {
                    { "outputLead", viewer.OutputLead},
                    { "measureLead", viewer.MeasureLead },
                    { "frequency", viewer.Frequency.ToString() },
                    { "pass_min", 0.7d.ToString() },
                    { "pass_max", 1.4d.ToString() }
                };
                // If no block has a testItem equal to viewer.TestItem, an empty node list is
                // passed on.
                string xpath = @"/Standards/Standard[@name=""" + StandardName + @"""]/TestItems/TestItem[@id=""" + Id + @"""]"
                            + @"/ProcedureItems[@testItem=""" + viewer.TestItem + @"""]/ProcedureItem";
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlNodeList, args, true);
            }
        }
    }
}
