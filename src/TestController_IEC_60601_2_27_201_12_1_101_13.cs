/*
 * Builds the pacing-pulse test sequence from the rows in the viewer's TestDataList. For each row
 * it derives pulse mode, frequency, pacing rate, overshoot amplitude and a QRS/T on-off switch,
 * and composes a progress and pass-criteria message. It then appends the XML ProcedureItem nodes
 * parsed with those values. PreRun and PostRun disable and re-enable the viewer's inputs. While
 * the assistant runs, onRunningItemIndex turns each item index that starts a new row, a multiple
 * of 15, into a row selection in the viewer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using IAssistantDevice = QuanoRa.IAssistantDevice;

namespace MivoZa
{
    /// 227.13
    public class TestController_IEC_60601_2_27_201_12_1_101_13 : TestController_IEC_60601_2_27
    {
        /// <summary>
        /// 每次測試項目數量
        /// </summary>
        private const int EACH_TEST_PROCEDURE_COUNT = 15;

        /// <summary>
        /// 跳錶與儀器交互控制物件
        /// </summary>
        private IAssistantControl assistantControl;

        public TestController_IEC_60601_2_27_201_12_1_101_13(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_IEC_60601_2_27_201_12_1_101_13);
        }

        /// <summary>
        /// 獲取節點編號 (對應標準文件內的id. i.e. /Standards/Standard[@name="xxx"]/TestItems/TestItem)
        /// </summary>
        protected override string Id
        {
            get { return "iec_60601_2_27_201_12_1_101_13"; }
        }

        /// <summary>
        /// 測試之前需執行的方法
        /// </summary>
        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_13).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_13).EnableUI(true);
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
                TestSettingViewer_IEC_60601_2_27_201_12_1_101_13 viewer = this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_13;

                string xPath = string.Format(@"/Standards/Standard[@name=""{0}""]/TestItems/TestItem[@id=""{1}""]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList nodeList = xmlDocument.SelectNodes(xPath);

                ArrayList arrayList = new ArrayList();
                // An empty list skips the loop and yields an empty array. testDataCount is a
                // double, so the percent below uses floating-point division.
                List<TestSettingViewer_IEC_60601_2_27_201_12_1_101_13.TestData227_13> testDataList = viewer.TestDataList;
                int index = 1;
                double testDataCount = testDataList.Count;
                foreach (TestSettingViewer_IEC_60601_2_27_201_12_1_101_13.TestData227_13 testData in testDataList)
                {
                    Dictionary<string, string> variables = new Dictionary<string, string>();
                    variables.Add("pacingDuration", testData.Duration.ToString());
                    variables.Add("pacingAmplitude", testData.Amplitude.ToString());
                    // The viewer works out pulse mode, frequency, pacing rate and overshoot
                    // amplitude from the row's Mode, Sync and Amplitude.
                    variables.Add("pulseMode", viewer.GetPulseMode(testData.Mode));
                    variables.Add("frequency", viewer.GetFrequency(testData.Sync).ToString());
                    variables.Add("pacingRate", viewer.GetPacingRate(testData.Sync).ToString());
                    variables.Add("overshootAmplitude", viewer.GetOvershootAmplitude(testData.Amplitude).ToString());
                    variables.Add("overshootTime", testData.OvershootTime.ToString());
                    // The comparison is exact and case-sensitive: only the text ON switches QRS/T
                    // on, and any other value, including on, counts as off.
                    bool amplitude = testData.QRST == "ON";
                    variables.Add("amplitude", amplitude ? "1" : "0");
                    // The T-wave value is 0.2 or 0 as a double. ToString uses the current culture,
                    // so the decimal separator can be a comma.
                    variables.Add("TWave", (amplitude ? 0.2 : 0).ToString());
                    variables.Add("intervalTime", viewer.IntervalTime.ToString());

                    // Rounds, then scales: row 3 of 4 gives 0.75 and then 75, and the last row
                    // gives 100.
                    double finishPercent = System.Math.Round(index / testDataCount, 2) * 100;
                    // The expected bpm is the viewer frequency times 60, truncated to int, or 0
                    // when QRS/T is off. For example, 1 Hz gives 60, so the message states 55 ~ 65
                    // as passing.
                    int frequency = amplitude ? (int)(viewer.GetFrequency(testData.Sync) * 60) : 0;
                    string hrText = amplitude ? string.Format("Input signal bpm: {0}, the displayed bpm within {1} ~ {2} is pass.", frequency, frequency - 5, frequency + 5) : "No QRS/T, the diaplayed bpm shall be 0";
                    // The message starts with progress such as 3 out of 4 (75%), then the row's
                    // settings, then the bpm criterion, with \n between the lines.
                    string testMsg = string.Format("{0} out of {1} ({2}%)\n", index, testDataCount, finishPercent) +
                    string.Format("Pacing Amplitude: {0} mV. Pacing Duration: {1} ms. Heart Rate and Pacing Rate: {2}. Pacemaker Pulses: {3}. Overshoot Time: {4} ms. QRS/T Signal: {5}\n", new object[] { testData.Amplitude, testData.Duration, testData.Sync, testData.Mode, testData.OvershootTime, amplitude ? "On" : "Off" }) +
                    hrText;
                    variables.Add("testMsg", testMsg);

                    // Passes false as the third argument, where the other controllers pass true.
                    foreach (ProcedureItem procedureItem in ParseProcedureItems(nodeList, variables, false))
                    {
                        arrayList.Add(procedureItem);
                    }

                    index++;
                }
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
            // A new row starts at every multiple of 15: item 30 selects row 2, and item 31 returns
            // early. This holds only while each row adds exactly 15 items.
            if (e.ItemIndex % EACH_TEST_PROCEDURE_COUNT != 0)
            {
                return;
            }
            (this.viewer as TestSettingViewer_IEC_60601_2_27_201_12_1_101_13).SelectRow(e.ItemIndex / EACH_TEST_PROCEDURE_COUNT);
        }
    }
}
