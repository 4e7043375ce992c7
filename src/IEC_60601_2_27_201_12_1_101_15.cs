/*
 * Holds five controllers for heart-rate sub-tests: HRAccuracy, lowLimit, noise, notCountHR and
 * upperLimit. Each registers its own settings viewer, disables that viewer's inputs in PreRun and
 * re-enables them in PostRun. On each read of ProcedureItem, each packs viewer values into a
 * string dictionary and passes it, with the matching XML ProcedureItem nodes, to
 * ParseProcedureItems. HRAccuracy differs: it expands the same node list once per row of the
 * viewer's test data, adding progress and pass-range values per row. Its onRunningItemIndex maps
 * the running item index back to a viewer row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using IAssistantDevice = QuanoRa.IAssistantDevice;

namespace MivoZa
{
    /// 測試心律精準度
    public class TestController_IEC_60601_2_27_201_12_1_101_15_HRAccuracy : TestController_IEC_60601_2_27
    {
        /// <summary>
        /// 每次測試項目數量
        /// </summary>
        private const int EACH_TEST_PROCEDURE_COUNT = 10;

        /// <summary>
        /// 跳錶與儀器交互控制物件
        /// </summary>
        private IAssistantControl assistantControl;

        /// <summary>
        /// Registers the viewer whose TestDataList, IntervalTime, GetPassRange and SelectRow this
        /// class relies on. The casts in ProcedureItem and onRunningItemIndex assume this exact
        /// type.
        /// </summary>
        public TestController_IEC_60601_2_27_201_12_1_101_15_HRAccuracy(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_HRAccuracy);
        }

        /// <summary>
        /// 獲取節點編號 (對應標準文件內的id. i.e. /Standards/Standard[@name="xxx"]/TestItems/TestItem)
        /// </summary>
        protected override string Id
        {
            get { return "iec_60601_2_27_201_12_1_101_15_HRAccuracy"; }
        }

        /// <summary>
        /// 測試之前需執行的方法
        /// </summary>
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_HRAccuracy).EnableUI(false);
        }

        /// <summary>
        /// Re-enables the viewer's inputs. If a run ends without PostRun being called, they stay
        /// disabled.
        /// </summary>
        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_HRAccuracy).EnableUI(true);
        }

        /// <summary>
        /// 設定跳錶與儀器交互控制物件
        /// </summary>
        /// <param name="control"></param>
        public override void SetAissistantControl(IAssistantControl control)
        {
            assistantControl = control;
        }

        /// <summary>
        /// 獲取程序項目
        /// </summary>
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                // Casts to the registered viewer type. With any other viewer, as yields null and
                // the first member access below throws.
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_HRAccuracy viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_HRAccuracy;

                // Selects every ProcedureItem child of the TestItem whose id is Id, inside the
                // Standard named StandardName. The same node list is reused for every data row
                // below.
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);

                // Collects the items of all rows in order, so the items of row N form the Nth
                // block of the final array.
                ArrayList arrayList = new ArrayList();
                List<TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_HRAccuracy.TestData227_15> testDataList = viewer.TestDataList;
                // One-based row counter that feeds the index variable and finishPercent.
                int index = 1;
                // Stored as a double so that index / testDataCount below is floating-point
                // division rather than integer division. With an empty list the loop never runs
                // and an empty array is returned.
                double testDataCount = testDataList.Count;
                foreach (TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_HRAccuracy.TestData227_15 testData in testDataList)
                {
                    Dictionary<string, string> variables = new Dictionary<string, string>();
                    variables.Add("heartRate", testData.HeartRate.ToString());
                    // Converts beats per minute to beats per second; for example, a heart rate of
                    // 120 gives frequency 2.
                    variables.Add("frequency", (testData.HeartRate / 60).ToString());
                    variables.Add("qrsAmplitude", testData.Amplitude.ToString());
                    variables.Add("qrsDuration", testData.Duration.ToString());
                    // IntervalTime is read from the viewer, not from the row, so every row gets
                    // the same value.
                    variables.Add("intervalTime", viewer.IntervalTime.ToString());

                    // Takes the fraction done, rounds it to two decimals, then scales it to a
                    // percent. Row 1 of 4 gives 0.25 and finishPercent 25; the last row always
                    // gives 100.
                    double finishPercent = Math.Round(index / testDataCount, 2);
                    variables.Add("index", index.ToString());
                    // Count is formatted from a double, so a list of 4 yields the text 4 with no
                    // decimal part.
                    variables.Add("totalCount", testDataCount.ToString());
                    variables.Add("finishPercent", (finishPercent * 100).ToString());

                    int heartRateMin, heartRateMax;
                    // The int cast drops any fractional part of the heart rate before the viewer
                    // computes its pass window, so 72.9 would be looked up as 72.
                    viewer.GetPassRange((int)testData.HeartRate, out heartRateMin, out heartRateMax);
                    variables.Add("heartRateMin", heartRateMin.ToString());
                    variables.Add("heartRateMax", heartRateMax.ToString());

                    // Each row parses the whole node list again with its own variables, so the
                    // array holds one copy of the procedure per row.
                    foreach (ProcedureItem procedureItem in ParseProcedureItems(nodeList, variables, true))
                    {
                        arrayList.Add(procedureItem);
                    }

                    index++;
                }
                // ToArray with the element type builds a typed array that can be cast to
                // ProcedureItem[].
                return (ProcedureItem[])arrayList.ToArray(typeof(ProcedureItem));
            }
        }

        /// <summary>
        /// 跳錶執行結果事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void onRunningItemIndex(object sender, QuanoRa.AssistantRunningEventArgs e)
        {
            // Only indexes that are multiples of EACH_TEST_PROCEDURE_COUNT start a new row: index
            // 20 selects row 2, and index 25 returns early. The mapping holds only while each data
            // row contributes exactly 10 items to the array.
            if (e.ItemIndex % EACH_TEST_PROCEDURE_COUNT != 0)
            {
                return;
            }
            (this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_HRAccuracy).SelectRow(e.ItemIndex / EACH_TEST_PROCEDURE_COUNT);
        }
    }


    /// 低頻率濾波
    public class TestController_IEC_60601_2_27_201_12_1_101_15_lowLimit : TestController_IEC_60601_2_27
    {
        /// <summary>
        /// 跳錶與儀器交互控制物件
        /// </summary>
        private IAssistantControl assistantControl;

        public TestController_IEC_60601_2_27_201_12_1_101_15_lowLimit(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            // Registers the lowLimit viewer, whose Amplitude, QRSDuration and Frequency feed the
            // procedure variables.
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_lowLimit);
        }

        /// <summary>
        /// 獲取節點編號 (對應標準文件內的id. i.e. /Standards/Standard[@name="xxx"]/TestItems/TestItem)
        /// </summary>
        protected override string Id
        {
            get { return "iec_60601_2_27_201_12_1_101_15_lowLimit"; }
        }

        /// <summary>
        /// 測試之前需執行的方法
        /// </summary>
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_lowLimit).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_lowLimit).EnableUI(true);
        }

        /// <summary>
        /// 設定跳錶與儀器交互控制物件
        /// </summary>
        /// <param name="control"></param>
        public override void SetAissistantControl(IAssistantControl control)
        {
            assistantControl = control;
        }

        /// <summary>
        /// 獲取程序項目
        /// </summary>
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_lowLimit viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_lowLimit;
                // Built fresh on each read, so the procedure reflects the viewer's values at that
                // moment. These three keys are the only viewer values passed along with the node
                // list.
                Dictionary<string, string> variables = new Dictionary<string, string>();
                variables.Add("amplitude", viewer.Amplitude.ToString());
                variables.Add("qrsDuration", viewer.QRSDuration.ToString());
                variables.Add("frequency", viewer.Frequency.ToString());

                // Same selection as the other controllers, keyed by this class's Id.
                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodeList, variables, true);
            }
        }
    }


    /// 抗干擾
    public class TestController_IEC_60601_2_27_201_12_1_101_15_noise : TestController_IEC_60601_2_27
    {
        public TestController_IEC_60601_2_27_201_12_1_101_15_noise(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_noise);
        }

        /// <summary>
        /// 獲取節點編號 (對應標準文件內的id. i.e. /Standards/Standard[@name="xxx"]/TestItems/TestItem)
        /// </summary>
        protected override string Id
        {
            get { return "iec_60601_2_27_201_12_1_101_15_noise"; }
        }

        /// <summary>
        /// 測試之前需執行的方法
        /// </summary>
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_noise).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_noise).EnableUI(true);
        }

        /// <summary>
        /// 獲取程序項目
        /// </summary>
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_noise viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_noise;
                Dictionary<string, string> variables = new Dictionary<string, string>();
                variables.Add("amplitude", viewer.Amplitude.ToString());
                variables.Add("frequency", viewer.Frequency.ToString());
                variables.Add("noiseFrequency", viewer.NoiseFrequency.ToString());
                int passMin, passMax;
                // Derives the pass window from the signal frequency in beats per minute. Frequency
                // 1.5 gives 90, and the int cast truncates, so 1.99 gives 119 rather than 119.4.
                viewer.GetPassRange((int)(viewer.Frequency * 60), out passMin, out passMax);

                // passMin and passMax come from GetPassRange, not directly from viewer fields, so
                // they follow the range the viewer computes for the derived rate.
                variables.Add("passMin", passMin.ToString());
                variables.Add("passMax", passMax.ToString());

                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodeList, variables, true);
            }
        }
    }


    /// 心跳未達開始記數
    public class TestController_IEC_60601_2_27_201_12_1_101_15_notCountHR : TestController_IEC_60601_2_27
    {
        /// <summary>
        /// 跳錶與儀器交互控制物件
        /// </summary>
        private IAssistantControl assistantControl;

        /// <summary>
        /// Registers the notCountHR viewer. This class uses the key qrsAmplitude where the filter
        /// controllers use amplitude.
        /// </summary>
        public TestController_IEC_60601_2_27_201_12_1_101_15_notCountHR(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_notCountHR);
        }

        /// <summary>
        /// 獲取節點編號 (對應標準文件內的id. i.e. /Standards/Standard[@name="xxx"]/TestItems/TestItem)
        /// </summary>
        protected override string Id
        {
            get { return "iec_60601_2_27_201_12_1_101_15_notCountHR"; }
        }

        /// <summary>
        /// 測試之前需執行的方法
        /// </summary>
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_notCountHR).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_notCountHR).EnableUI(true);
        }

        /// <summary>
        /// 設定跳錶與儀器交互控制物件
        /// </summary>
        /// <param name="control"></param>
        public override void SetAissistantControl(IAssistantControl control)
        {
            assistantControl = control;
        }

        /// <summary>
        /// 獲取程序項目
        /// </summary>
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_notCountHR viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_notCountHR;
                // Passes three keys only; no pass range is computed here, unlike noise and
                // HRAccuracy.
                Dictionary<string, string> variables = new Dictionary<string, string>();
                variables.Add("qrsAmplitude", viewer.QRSAmplitude.ToString());
                variables.Add("qrsDuration", viewer.QRSDuration.ToString());
                variables.Add("frequency", viewer.Frequency.ToString());

                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodeList, variables, true);
            }
        }
    }


    /// 高頻率濾波
    public class TestController_IEC_60601_2_27_201_12_1_101_15_upperLimit : TestController_IEC_60601_2_27
    {
        /// <summary>
        /// 跳錶與儀器交互控制物件
        /// </summary>
        private IAssistantControl assistantControl;

        /// <summary>
        /// Registers the upperLimit viewer, which supplies BPM and Frequency as separate values.
        /// </summary>
        public TestController_IEC_60601_2_27_201_12_1_101_15_upperLimit(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_upperLimit);
        }

        /// <summary>
        /// 獲取節點編號 (對應標準文件內的id. i.e. /Standards/Standard[@name="xxx"]/TestItems/TestItem)
        /// </summary>
        protected override string Id
        {
            get { return "iec_60601_2_27_201_12_1_101_15_upperLimit"; }
        }

        /// <summary>
        /// 測試之前需執行的方法
        /// </summary>
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_upperLimit).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_upperLimit).EnableUI(true);
        }

        /// <summary>
        /// 設定跳錶與儀器交互控制物件
        /// </summary>
        /// <param name="control"></param>
        public override void SetAissistantControl(IAssistantControl control)
        {
            assistantControl = control;
        }

        /// <summary>
        /// 獲取程序項目
        /// </summary>
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_upperLimit viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_15_upperLimit;
                Dictionary<string, string> variables = new Dictionary<string, string>();
                variables.Add("amplitude", viewer.Amplitude.ToString());
                variables.Add("qrsDuration", viewer.QRSDuration.ToString());
                variables.Add("frequency", viewer.Frequency.ToString());
                // BPM is read directly from the viewer, not derived from Frequency as in the noise
                // controller.
                variables.Add("bpm", viewer.BPM.ToString());

                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);
                return ParseProcedureItems(nodeList, variables, true);
            }
        }
    }
}
