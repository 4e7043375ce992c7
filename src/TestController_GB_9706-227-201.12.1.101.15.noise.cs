/*
 * Prepares the noise test item. PreRun disables the setting viewer's controls and PostRun enables
 * them again, so a run is bracketed by the pair, and skipping PostRun leaves the controls
 * disabled. The ProcedureItem getter gathers amplitude, frequency and noise frequency and asks the
 * viewer for a pass range. It then passes those five parameters, with the item's ProcedureItem
 * nodes, to ParseProcedureItems.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_15_noise : TestController_GB_9706_227
    {
        public TestController_GB_9706_227_201_12_1_101_15_noise(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_15_noise);
        }

        protected override string Id
        {
            get { return "gb_9706_227_201_12_1_101_15_noise"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_15_noise).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_15_noise).EnableUI(true);
        }

        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_227_201_12_1_101_15_noise setting = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_15_noise;
                Dictionary<string, string> parameters = new Dictionary<string, string>();
                parameters.Add("amplitude", setting.Amplitude.ToString());
                parameters.Add("frequency", setting.Frequency.ToString());
                parameters.Add("noiseFrequency", setting.NoiseFrequency.ToString());
                int minValue, maxValue;
                // Frequency is multiplied by 60 and truncated toward zero before the range lookup;
                // for example, 1.24 gives 74.4, which is passed as 74. The range comes back
                // through the two out values and is stored as "passMin" and "passMax".
                setting.GetPassRange((int)(setting.Frequency * 60d), out minValue, out maxValue);
                parameters.Add("passMin", minValue.ToString());
                parameters.Add("passMax", maxValue.ToString());

                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = this.xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(xmlNodeList, parameters, true);
            }
        }
    }
}
