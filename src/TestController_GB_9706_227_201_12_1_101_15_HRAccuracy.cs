/*
 * Expands a table of heart-rate accuracy rows into one flat list of test steps. The ProcedureItem
 * getter reads this test item's ProcedureItem nodes once. For each row in the viewer's
 * TestDataList, it maps the row's rate, amplitude and duration, the progress figures and the
 * viewer's pass range, then appends the parsed steps. onRunningItemIndex maps the running step
 * index back to a row and selects it, counting EACH_TEST_PROCEDURE_COUNT steps per row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

using QuanoRa;

namespace MivoZa
{
    public class TestController_GB_9706_227_201_12_1_101_15_HRAccuracy : TestController_GB_9706_227
    {
        /// <summary>
        /// The number of steps per data row. It must equal the count ParseProcedureItems returns
        /// for one row, or onRunningItemIndex selects the wrong row.
        /// </summary>
        private const int EACH_TEST_PROCEDURE_COUNT = 10;
        private IAssistantControl assistantControl;//辅机控制接口

        public TestController_GB_9706_227_201_12_1_101_15_HRAccuracy(XmlDocument xmlDocument)
            : base(xmlDocument)
        {
            TestViewerType = typeof(TestSettingViewer_GB_9706_227_201_12_1_101_15_HRAccuracy);
        }

        protected override String Id
        {
            get { return "gb_9706_227_201_12_1_101_15_HRAccuracy"; }
        }

        public override void PreRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_15_HRAccuracy).EnableUI(false);
        }

        public override void PostRun()
        {
            (TestViewer as TestSettingViewer_GB_9706_227_201_12_1_101_15_HRAccuracy).EnableUI(true);
        }


        public override void SetAissistantControl(IAssistantControl control)
        {
            this.assistantControl = control;
        }
        public override ProcedureItem[] ProcedureItem
        {
            get
            {
                TestSettingViewer_GB_9706_227_201_12_1_101_15_HRAccuracy view = viewer as TestSettingViewer_GB_9706_227_201_12_1_101_15_HRAccuracy;
                //根据使用的标准获取对应的测试项目
                string xpath = string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]/ProcedureItems/ProcedureItem", StandardName, Id);
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);//获取测试步骤

                ArrayList procedureList = new ArrayList();
                List<TestData227_15> dataList = view.TestDataList;

                int i = 1; double totalCount = dataList.Count;
                foreach (TestData227_15 testData in dataList)
                {
                    Dictionary<String, String> parameter = new Dictionary<String, String>();
                    parameter.Add("heartRate", testData.HeartRate.ToString());
                    // The heart rate is divided by 60.0, so the result stays fractional: 120 gives
                    // 2 and 75 gives 1.25.
                    parameter.Add("frequency", (testData.HeartRate / 60.0).ToString());
                    parameter.Add("qrsAmplitude", testData.Amplitude.ToString());
                    parameter.Add("qrsDuration", testData.Duration.ToString());
                    parameter.Add("intervalTime", view.IntervalTime.ToString());

                    // percent is rounded to two places before scaling, so row 3 of 12 gives 0.25
                    // and a finishPercent of 25. totalCount is a double, so this is not integer
                    // division.
                    double percent = Math.Round(i / totalCount, 2);
                    parameter.Add("index", i.ToString());
                    parameter.Add("totalCount", totalCount.ToString());
                    parameter.Add("finishPercent", (percent * 100).ToString());

                    int heartRateMin, heartRateMax;
                    // The rate is cast to int, which drops any fraction, before the viewer works
                    // out the lower and upper passing rates.
                    view.GetPassRange((int)testData.HeartRate, out heartRateMin, out heartRateMax);
                    parameter.Add("heartRateMin", heartRateMin.ToString());
                    parameter.Add("heartRateMax", heartRateMax.ToString());

                    foreach (ProcedureItem item in ParseProcedureItems(xmlNodeList, parameter, true))
                    {
                        procedureList.Add(item);
                    }
                    i++;
                }
                return (ProcedureItem[])procedureList.ToArray(typeof(ProcedureItem));
            }
        }

        /// <summary>
        /// Acts only on the first step of each row. With 10 steps per row, index 0 selects row 0
        /// and index 20 selects row 2.
        /// </summary>
        public override void onRunningItemIndex(object sender, AssistantRunningEventArgs e)
        {
            if (e.ItemIndex % EACH_TEST_PROCEDURE_COUNT == 0)
            {
                (viewer as TestSettingViewer_GB_9706_227_201_12_1_101_15_HRAccuracy).SelectRow(e.ItemIndex / EACH_TEST_PROCEDURE_COUNT);
            }
        }
    }
}
