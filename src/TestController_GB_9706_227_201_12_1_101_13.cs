/*
 * Expands a table of pacing test rows into one flat list of test steps. The ProcedureItem getter
 * reads this test item's ProcedureItem nodes once. For each row of the viewer's TestDataList, it
 * builds a parameter map that includes a progress and pass-criterion message, then appends that
 * row's parsed steps. During a run, onRunningItemIndex turns the running step index back into a
 * row number and selects that row in the viewer, which relies on every row producing
 * EACH_TEST_PROCEDURE_COUNT steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

using QuanoRa;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_13 : TestController_GB_9706_227
    {
        /// <summary>
        /// The number of steps per data row. It must equal the count ParseProcedureItems returns
        /// for one row, or onRunningItemIndex highlights the wrong row.
        /// </summary>
        private const int EACH_TEST_PROCEDURE_COUNT = 15;
        private IAssistantControl assistantControl;//辅机控制接口

        public TestController_GB_9706_227_201_12_1_101_13(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_13);
        }

        protected override String Id
        {
            get { return "gb_9706_227_201_12_1_101_13"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_13).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_13).EnableUI(true);
        }


        public override void SetAissistantControl(IAssistantControl control)
        {
            this.assistantControl = control;
        }
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_227_201_12_1_101_13 view = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_13;
                //根据使用的标准获取对应的测试项目
                string xpath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);//获取测试步骤

                ArrayList procedureList = new ArrayList();
                List<TestData227_13> dataList = view.TestDataList;

                // totalCount is a double so that i / totalCount divides in floating point; with
                // two ints, 1 / 17 would give 0.
                int i = 1; double totalCount = dataList.Count;
                foreach (TestData227_13 testData in dataList)
                {
                    Dictionary<String, String> parameter = new Dictionary<String, String>();

                    parameter.Add("pacingDuration", testData.Duration.ToString());//起搏脉冲宽度
                    parameter.Add("pacingAmplitude", testData.Amplitude.ToString());//起搏脉冲振幅
                    parameter.Add("pulseMode", view.GetPulseMode(testData.Mode));//脉冲数
                    parameter.Add("frequency", view.GetFrequency(testData.Sync).ToString());//心率值
                    parameter.Add("pacingRate", view.GetPacingRate(testData.Sync).ToString());//起搏率
                    parameter.Add("overshootAmplitude", view.GetOvershootAmplitude(testData.Amplitude).ToString());//过冲的最大振幅
                    parameter.Add("overshootTime", testData.OvershootTime.ToString());//过冲时间
                    // The QRS/T column counts as on only when it holds 开, and anything else counts
                    // as off. When on, the map gets amplitude 1 and TWave 0.2; when off, both are
                    // 0.
                    bool isQRST = testData.QRST == "开" ? true : false;
                    parameter.Add("amplitude", isQRST ? "1" : "0");
                    parameter.Add("TWave", isQRST ? "0.2" : "0");
                    parameter.Add("intervalTime", view.IntervalTime.ToString());//间隔时间

                    // The ratio is rounded to two places before scaling, so the shown percent
                    // moves in whole steps. For 1 out of 17, 1/17 ≈ 0.0588 rounds to 0.06 and
                    // gives 6.
                    double finishPercent = Math.Round(i / totalCount, 2) * 100;

                    // Multiplies the row's frequency by 60 and truncates to an int. A frequency of
                    // 1 gives 60, and the message then names 55 to 65 as the passing range.
                    int heartRate = isQRST ? (int)(view.GetFrequency(testData.Sync) * 60) : 0;
                    string heartRateMsg = isQRST ? string.Format("输入信号心率值: {0}, 显示的心率在 {1} ~ {2} 之间为通过", heartRate, heartRate - 5, heartRate + 5) : "无 QRS/T, 心率值应显示为 0";
                    //E.g: 1 out of 17 (5.88%)
                    //起搏脉冲振幅: 700 mV，起搏脉冲宽度: 2 ms，心率值与起搏率: 48，脉冲数: 6，过冲时间: 2 ms，QRS/T信号: Off
                    //无 QRS/T, 心率值应显示为 0
                    string testMsg = string.Format("{0} out of {1} ({2}%)\n", i, totalCount, finishPercent) +
                        string.Format("起搏脉冲振幅: {0} mV，起搏脉冲宽度: {1} ms，心率值与起搏率: {2}，脉冲数: {3}，过冲时间: {4} ms，QRS/T信号: {5}\n", testData.Amplitude, testData.Duration, testData.Sync, testData.Mode, testData.OvershootTime, isQRST ? "On" : "Off") +
                        heartRateMsg;
                    parameter.Add("testMsg", testMsg);

                    // Every row reuses the same XML nodes with its own map, so the steps come out
                    // grouped row by row in table order. This controller passes false as the last
                    // argument, where the other controllers here pass true.
                    foreach (ProcedureItem item in ParseProcedureItems(xmlNodeList, parameter, false))
                    {
                        procedureList.Add(item);
                    }
                    i++;
                }
                // An empty TestDataList gives an empty array.
                return (ProcedureItem[])procedureList.ToArray(typeof(ProcedureItem));
            }
        }

        public override void onRunningItemIndex(object sender, AssistantRunningEventArgs e)
        {
            // Acts only on the first step of a row. With 15 steps per row, index 0 selects row 0
            // and index 30 selects row 2, while indexes in between leave the selection alone.
            if (e.ItemIndex % EACH_TEST_PROCEDURE_COUNT == 0)
            {
                (viewer as TestSettingViewer_GB_9706_227_201_12_1_101_13).SelectRow(e.ItemIndex / EACH_TEST_PROCEDURE_COUNT);
            }
        }
    }
}
