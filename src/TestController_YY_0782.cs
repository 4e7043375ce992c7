using System.Windows.Forms;
using System.Xml;
namespace MivoZa {
    public abstract class TestController_YY_0782 : ITestController {

        public TestController_YY_0782(XmlDocument xmlDocument)
            : base(xmlDocument) {
            // Every subclass is tied to YY 0782-2010, and StandardName must match the Standard
            // name attribute in the XML.
            Standard = StandardAssistant.YY_0782_2010;
        }//end constructor

        public override string StandardName {
            get {
                // This text is matched exactly by the XPath, including its space and colon.
                return "YY 0782:2010";
            }//end get
        }//end StandardName

    }//end TestController_YY_0782
}//end namespace
