/*
 * Supplies the procedure steps for one premature-ventricular-complex variant. The ProcedureItem
 * getter maps the two leads and fixed drift and slope limits, selects the ProcedureItem nodes in
 * the block whose testItem equals the viewer's TestItem, and passes both to ParseProcedureItems.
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
    public class TestController_IEC_60601_2_47_201_12_4_4_108_a : TestController_IEC_60601_2_47
    {
        public TestController_IEC_60601_2_47_201_12_4_4_108_a(XmlDocument xmlDocument) : base(xmlDocument)
        {
            // Must stay in step with the cast in the getter; a different viewer type makes that
            // cast return null.
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_a);
        }
        protected override string Id { get => "iec_60601_2_47_201_12_4_4_108_a"; }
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
                TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_a viewer = this.viewer as TestSettingViewer_IEC_60601_2_47_201_12_4_4_108_a;

                // Two distinct limit keys, drift_pass_max and slope_pass_max, are supplied, and
                // both are formatted with the current culture.
                Dictionary<string, string> args = new Dictionary<string, string> {
                    { "outputLead", viewer.OutputLead},
                    { "measureLead", viewer.MeasureLead },
                    { "drift_pass_max", 0.1d.ToString() },
                    { "slope_pass_max", 0.3d.ToString() }
                };
                string xpath = @"/Standards/Standard[@name=""" + StandardName + @"""]/TestItems/TestItem[@id=""" + Id + @"""]"
                            + @"/ProcedureItems[@testItem=""" + viewer.TestItem + @"""]/ProcedureItem";
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlNodeList, args, true);
            }
        }
    }
}
