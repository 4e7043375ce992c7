using System.Windows.Forms;
using System.Xml;
namespace MivoZa
{
    public abstract class TestController_YY_0885 : ITestController {

        public TestController_YY_0885(XmlDocument xmlDocument)
            : base(xmlDocument) {
            // Every subclass is tied to YY 0885-2013, and StandardName must match the Standard
            // name attribute in the XML.
            Standard = StandardAssistant.YY_0885_2013;
        }//end constructor

        public override string StandardName {
            get {
                // This text is matched exactly by the XPath, including its space and colon.
                return "YY 0885:2013";
            }//end get
        }//end StandardName

    }//end TestController_YY_0885
}//end namespace
