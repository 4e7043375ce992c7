/*
 * Four IEC 60601-2-47 controllers for test items 201.12.4.4.101: a digital and an analogy variant,
 * each with a 4hz form. Both forms of a variant share one viewer type and differ only in Id, which
 * picks a different TestItem in the XML. Every ProcedureItem getter reads the same six viewer
 * settings into a string dictionary. It then selects all ProcedureItem nodes of its TestItem
 * within the Standard named StandardName and passes both to ParseProcedureItems. PreRun and
 * PostRun are empty in all four, so nothing about the viewer changes around a run.
 */
using System.Collections.Generic;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// Uses the digital viewer type, the same as the plain digital controller below.
    /// </summary>
    public class TestController_IEC_60601_2_47_201_12_4_4_101_digital_4hz : TestController_IEC_60601_2_47
    {
        public TestController_IEC_60601_2_47_201_12_4_4_101_digital_4hz(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_47_201_12_4_4_101_digital);
        }

        protected override string Id
        {
            get
            {
                // Matched verbatim against the TestItem id in the XML; this suffix is what
                // separates the 4hz procedure from the plain digital one.
                return "iec_60601_2_47_201_12_4_4_101_digital_4hz";
            }
        }

        /// <summary>
        /// Empty override, so the viewer's controls are left untouched around a run, unlike most
        /// IEC 60601-2-27 controllers.
        /// </summary>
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
                // If the viewer is not of this type, as gives null and the first property read
                // below throws NullReferenceException.
                TestSettingViewer_IEC_60601_2_47_201_12_4_4_101_digital viewer = this.viewer as TestSettingViewer_IEC_60601_2_47_201_12_4_4_101_digital;
                // Six entries: OutputLead and MeasureLead are added without ToString, so they are
                // strings, while the other four are converted. A new dictionary is made on each
                // get.
                Dictionary<string, string> properties = new Dictionary<string, string>
                {
                    {"dcOffset",viewer.DCOffset.ToString()},
                    {"amplitude",viewer.Amplitude.ToString()},
                    {"outputLead",viewer.OutputLead},
                    {"measureLead",viewer.MeasureLead},
                    {"passMin",viewer.PASS_MIN.ToString()},
                    {"passMax",viewer.PASS_MAX.ToString()}
                };
                // Example: with StandardName "IEC 60601-2-47:2012" the path is
                // /Standards/Standard[@name="IEC
                // 60601-2-47:2012"]/TestItems/TestItem[@id="iec_60601_2_47_201_12_4_4_101_digital_4hz"]/ProcedureItems/ProcedureItem,
                // with no ProcedureItems attribute filter.
                string selectEquipmentXq = "/Standards/Standard[@name=\"" + StandardName + "\"]/TestItems/TestItem[@id=\"" + Id + "\"]/ProcedureItems/ProcedureItem";
                // SelectNodes yields an empty list, not null, when Id or StandardName matches
                // nothing in the XML.
                XmlNodeList nodeList = xmlDocument.SelectNodes(selectEquipmentXq);
                ProcedureItem[] items = ParseProcedureItems(nodeList, properties, true);
                return items;
            }
        }
    }
    /// <summary>
    /// Same getter as the 4hz controller; only Id differs, so the two select different TestItem
    /// entries while reading one viewer type.
    /// </summary>
    public class TestController_IEC_60601_2_47_201_12_4_4_101_digital : TestController_IEC_60601_2_47
    {
        public TestController_IEC_60601_2_47_201_12_4_4_101_digital(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_47_201_12_4_4_101_digital);
        }

        protected override string Id
        {
            get
            {
                return "iec_60601_2_47_201_12_4_4_101_digital";
            }
        }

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
                TestSettingViewer_IEC_60601_2_47_201_12_4_4_101_digital viewer = this.viewer as TestSettingViewer_IEC_60601_2_47_201_12_4_4_101_digital;
                Dictionary<string, string> properties = new Dictionary<string, string>
                {
                    {"dcOffset",viewer.DCOffset.ToString()},
                    {"amplitude",viewer.Amplitude.ToString()},
                    {"outputLead",viewer.OutputLead},
                    {"measureLead",viewer.MeasureLead},
                    {"passMin",viewer.PASS_MIN.ToString()},
                    {"passMax",viewer.PASS_MAX.ToString()}
                };
                string selectEquipmentXq = "/Standards/Standard[@name=\"" + StandardName + "\"]/TestItems/TestItem[@id=\"" + Id + "\"]/ProcedureItems/ProcedureItem";
                XmlNodeList nodeList = xmlDocument.SelectNodes(selectEquipmentXq);
                ProcedureItem[] items = ParseProcedureItems(nodeList, properties, true);
                return items;
            }
        }
    }

    /// <summary>
    /// Analogy counterpart of the digital 4hz controller, with the same six keys and query shape
    /// read from the analogy viewer type.
    /// </summary>
    public class TestController_IEC_60601_2_47_201_12_4_4_101_analogy_4hz : TestController_IEC_60601_2_47
    {
        public TestController_IEC_60601_2_47_201_12_4_4_101_analogy_4hz(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            // Shared with the plain analogy controller below, so both read their settings from the
            // same viewer type.
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_47_201_12_4_4_101_analogy);
        }

        protected override string Id
        {
            get
            {
                return "iec_60601_2_47_201_12_4_4_101_analogy_4hz";
            }
        }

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
                TestSettingViewer_IEC_60601_2_47_201_12_4_4_101_analogy viewer = this.viewer as TestSettingViewer_IEC_60601_2_47_201_12_4_4_101_analogy;
                Dictionary<string, string> properties = new Dictionary<string, string>
                {
                    {"dcOffset",viewer.DCOffset.ToString()},
                    {"amplitude",viewer.Amplitude.ToString()},
                    {"outputLead",viewer.OutputLead},
                    {"measureLead",viewer.MeasureLead},
                    {"passMin",viewer.PASS_MIN.ToString()},
                    {"passMax",viewer.PASS_MAX.ToString()}
                };
                string selectEquipmentXq = "/Standards/Standard[@name=\"" + StandardName + "\"]/TestItems/TestItem[@id=\"" + Id + "\"]/ProcedureItems/ProcedureItem";
                XmlNodeList nodeList = xmlDocument.SelectNodes(selectEquipmentXq);
                ProcedureItem[] items = ParseProcedureItems(nodeList, properties, true);
                return items;
            }
        }
    }

    /// <summary>
    /// Same getter as the analogy 4hz controller; its Id selects the TestItem without the 4hz
    /// suffix.
    /// </summary>
    public class TestController_IEC_60601_2_47_201_12_4_4_101_analogy : TestController_IEC_60601_2_47
    {
        public TestController_IEC_60601_2_47_201_12_4_4_101_analogy(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_47_201_12_4_4_101_analogy);
        }

        protected override string Id
        {
            get
            {
                return "iec_60601_2_47_201_12_4_4_101_analogy";
            }
        }

        /// <summary>
        /// Empty, like every PreRun and PostRun in these four controllers.
        /// </summary>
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
                TestSettingViewer_IEC_60601_2_47_201_12_4_4_101_analogy viewer = this.viewer as TestSettingViewer_IEC_60601_2_47_201_12_4_4_101_analogy;
                Dictionary<string, string> properties = new Dictionary<string, string>
                {
                    {"dcOffset",viewer.DCOffset.ToString()},
                    {"amplitude",viewer.Amplitude.ToString()},
                    {"outputLead",viewer.OutputLead},
                    {"measureLead",viewer.MeasureLead},
                    {"passMin",viewer.PASS_MIN.ToString()},
                    {"passMax",viewer.PASS_MAX.ToString()}
                };
                string selectEquipmentXq = "/Standards/Standard[@name=\"" + StandardName + "\"]/TestItems/TestItem[@id=\"" + Id + "\"]/ProcedureItems/ProcedureItem";
                XmlNodeList nodeList = xmlDocument.SelectNodes(selectEquipmentXq);
                ProcedureItem[] items = ParseProcedureItems(nodeList, properties, true);
                return items;
            }
        }
    }
}
