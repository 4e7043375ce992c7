/*
 * Drives the irregular-heartbeat rate-meter test. PreRun and PostRun call SetRunningGain and
 * ClearTableBG on the settings viewer, and each counter tick forwards the elapsed seconds to the
 * viewer's SetNextItem. The ProcedureItem getter selects the ProcedureItem nodes for the viewer's
 * chosen TestItem and parses them with the two lead names.
 */
using System.Collections.Generic;
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Xml;

using QuanoRa;



namespace MivoZa
{
    ///<summary>
    ///12.4.4.105	Heart rate meter– Accuracy and response to irregular heart beats
    ///</summary>
    public class TestController_IEC_60601_2_47_201_12_4_4_105 : TestController_IEC_60601_2_47
    {
        public TestController_IEC_60601_2_47_201_12_4_4_105(XmlDocument xmlDocument) : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_47_201_12_4_4_105);
        }
        protected override string Id { get => "iec_60601_2_47_201_12_4_4_105"; }
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_47_201_12_4_4_105).SetRunningGain();
        }
        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_47_201_12_4_4_105).ClearTableBG();
        }
        /// <summary>
        /// Forwards only e.timeInSeconds; sender and the rest of the event args are ignored.
        /// </summary>
        public override void onCounterTimeTick(object sender, AssistantCounterEventArgs e)
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_47_201_12_4_4_105).SetNextItem(e.timeInSeconds);
        }
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_47_201_12_4_4_105 viewer = this.viewer as TestSettingViewer_IEC_60601_2_47_201_12_4_4_105;

                Dictionary<string, string> args = new Dictionary<string, string> {
                    { "outputLead", viewer.OutputLead},
                    { "measureLead", viewer.MeasureLead }
                };
                // Filters ProcedureItems by viewer.TestItem; a value that matches no block yields
                // an empty node list.
                string xpath = @"/Standards/Standard[@name=""" + StandardName + @"""]/TestItems/TestItem[@id=""" + Id + @"""]"
                            + @"/ProcedureItems[@testItem=""" + viewer.TestItem + @"""]/ProcedureItem";
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlNodeList, args, true);
            }
        }
    }
}
