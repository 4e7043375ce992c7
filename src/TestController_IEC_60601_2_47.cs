/*
 * Abstract base for IEC 60601-2-47:2012 test controllers: it sets Standard and supplies the
 * StandardName each subclass places in its XPath name predicate.
 */
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;


namespace MivoZa
{
    public abstract class TestController_IEC_60601_2_47 : ITestController
    {
        public TestController_IEC_60601_2_47(XmlDocument xmlDocument) : base(xmlDocument)
        {
            Standard = StandardAssistant.IEC_60601_2_47_2012;
        }
        public override string StandardName { get => "IEC 60601-2-47:2012"; }
    }
}
