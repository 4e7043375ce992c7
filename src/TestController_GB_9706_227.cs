/*
 * An abstract base pins the standard to GB 9706.227:2021 for its subclasses. One subclass picks
 * its procedure items from the shared XML document by the heart-rate type chosen in its settings
 * viewer. That subclass passes no substitution parameters.
 */
namespace MivoZa
{
    public abstract class TestController_GB_9706_227 : ITestController
    {
        public TestController_GB_9706_227(System.Xml.XmlDocument xmlDocument) : base(xmlDocument)
        {
            Standard = StandardAssistant.GB_9706_227_2021;
        }

        public override string StandardName
        {
            get
            {
                // Used as the Standard name attribute in the XPath queries, so it must match the
                // XML text exactly.
                return "GB 9706.227:2021";
            }
        }
    }

    public class TestController_GB_9706_227_201_7_9_2_9_101_b_4 : TestController_GB_9706_227
    {
        public TestController_GB_9706_227_201_7_9_2_9_101_b_4(System.Xml.XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_4);
        }

        protected override string Id
        {
            get
            {
                return "gb_9706_227_201_7_9_2_9_101_b_4";
            }
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                // Is null if the viewer is not this settings type, and then reading HRType below
                // throws.
                var hrType = viewer as TestSettingViewer_GB_9706_227_201_7_9_2_9_101_b_4;
                // Left empty: this item sends no values into ParseProcedureItems.
                var para = new System.Collections.Generic.Dictionary<string, string>();
                // HRType is inserted through its ToString, so the XML type attribute must match
                // that text.
                string cmd = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems[@type=\"{2}\"]/ProcedureItem", this.StandardName, this.Id, hrType.HRType);
                var result = this.xmlDocument.SelectNodes(cmd);                
                return this.ParseProcedureItems(result, para, true);
            }
        }
    }   
}
