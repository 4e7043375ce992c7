/*
 * Supplies the procedure steps for the temporary-asystole rate-meter test. The ProcedureItem
 * getter maps the viewer's output and measure leads plus fixed pass_min and pass_max values,
 * selects every ProcedureItem under this test's TestItem, and hands them to ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;



namespace MivoZa
{
    ///<summary>
    ///12.4.4.104    Heart rate meter - Temporary asystole
    ///</summary>
    public class TestController_IEC_60601_2_47_201_12_4_4_104 : TestController_IEC_60601_2_47
    {
        public TestController_IEC_60601_2_47_201_12_4_4_104(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_47_201_12_4_4_104);
        }
        /// <summary>
        /// Must equal the TestItem id attribute exactly, because the XPath comparison is
        /// case-sensitive.
        /// </summary>
        protected override string Id { get => "iec_60601_2_47_201_12_4_4_104"; }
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
                // Requires viewer to be the 104 settings viewer. Otherwise the as-cast gives null
                // and reading OutputLead throws.
                TestSettingViewer_IEC_60601_2_47_201_12_4_4_104 viewer = this.viewer as TestSettingViewer_IEC_60601_2_47_201_12_4_4_104;

                Dictionary<string, string> args = new Dictionary<string, string> {
                    { "outputLead", viewer.OutputLead},
                    { "measureLead", viewer.MeasureLead },
                    { "pass_min", 1.8d.ToString() },
                    { "pass_max", 2.2d.ToString() }
                };
                // There is no testItem predicate, so every ProcedureItems block under this
                // TestItem contributes its ProcedureItem nodes, in document order.
                string xpath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem",
                                             StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlNodeList, args, true);
            }
        }
    }
}
