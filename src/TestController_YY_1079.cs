/*
 * Shared base for the YY 1079:2008 test controllers: it sets Standard and supplies the
 * StandardName that every subclass's XPath uses to select its standard.
 */
using System.Xml;
using QuanoRa;

namespace MivoZa {
    public abstract class TestController_YY_1079 : ITestController {

        public TestController_YY_1079(XmlDocument xmlDocument) : base(xmlDocument) {
            Standard = StandardAssistant.YY_1079_2008;
        }

        public override string StandardName => "YY 1079:2008";
    }
}
