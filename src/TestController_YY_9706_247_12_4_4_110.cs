/*
 * Drives test item yy_9706_247_201_12_4_4_110. It parses every ProcedureItem under its TestItem
 * with an empty parameter set. Each counter tick advances the settings viewer by the elapsed
 * seconds, and after the run PostRun clears that viewer's table background.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using QuanoRa;

namespace MivoZa
{
    public class TestController_YY_9706_247_12_4_4_110 : TestController_YY_9706_247
    {
        public TestController_YY_9706_247_12_4_4_110(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_YY_9706_247_12_4_4_110);
        }

        protected override String Id
        {
            // The Id carries a 201 segment that the class name lacks, and the XML TestItem must
            // use this exact string to be found.
            get { return "yy_9706_247_201_12_4_4_110"; }
        }

        /// <summary>
        /// TestViewer must be a TestSettingViewer_YY_9706_247_12_4_4_110 here, or the as cast
        /// returns null and ClearTableBG throws.
        /// </summary>
        public override void PostRun()
        {
            (this.TestViewer as TestSettingViewer_YY_9706_247_12_4_4_110).ClearTableBG();
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                QuanoRa.ViewerBase viewer = this.viewer;
                Dictionary<string, string> parameters = new Dictionary<string, string>();

                String xpath = String.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlProcedureItems = xmlDocument.SelectNodes(xpath);

                return ParseProcedureItems(xmlProcedureItems, parameters, true);
            }
        }


        /// <summary>
        /// Each tick passes e.timeInSeconds to the viewer's SetNextItem, and uses the same cast
        /// requirement as PostRun.
        /// </summary>
        public override void onCounterTimeTick(Object sender, AssistantCounterEventArgs e)
        {
            (this.TestViewer as TestSettingViewer_YY_9706_247_12_4_4_110).SetNextItem(e.timeInSeconds);
        }
    }

}
