/*
 * Expands every row of the viewer's test data table into its own copy of the yy_1079_4_1_4
 * procedure. Each row's pacing, sync, overshoot and QRS/T settings are put into a fresh parameter
 * dictionary and parsed against the same XML node list. The results are concatenated in row order.
 * While the assistant runs, onRunningItemIndex maps the running item index back to a table row so
 * the viewer can highlight it. PreRun and PostRun are forwarded to the viewer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using QuanoRa;

namespace MivoZa {
    public class TestController_YY_1079_4_1_4 : TestController_YY_1079 {

        /// <summary>
        /// Number of procedure items assumed per data row; the row highlighting in
        /// onRunningItemIndex lines up only if each row's parse yields exactly this many items.
        /// </summary>
        private const int EACH_TEST_PROCEDURE_COUNT = 15;

        /// <summary>
        /// Holds the control handed in through SetAissistantControl.
        /// </summary>
        private IAssistantControl assistantControl;

        public TestController_YY_1079_4_1_4(XmlDocument xmlDocument) : base(xmlDocument) {
            TestViewerType = typeof(TestSettingViewer_YY_1079_4_1_4);
        }

        protected override string Id => "yy_1079_4_1_4";

        public override void PreRun() {
            (TestViewer as TestSettingViewer_YY_1079_4_1_4).PreRun();
        }

        public override void PostRun() {
            (TestViewer as TestSettingViewer_YY_1079_4_1_4).PostRun();
        }

        public override void SetAissistantControl(IAssistantControl control) {
            assistantControl = control;
        }

        public override ProcedureItem[] ProcedureItem {
            get {
                var @this = viewer as TestSettingViewer_YY_1079_4_1_4;
                string xpath = $"/Standards/Standard[@name=\"{StandardName}\"]/TestItems/TestItem[@id=\"{Id}\"]/ProcedureItems/ProcedureItem";
                XmlNodeList xmlNodeList = xmlDocument.SelectNodes(xpath);
                ArrayList arrayList = new ArrayList();

                var dataList = @this.TestDataList;
                int testIndex = 1;
                // The count is held as a double so that testIndex / total below divides in
                // floating point rather than truncating to 0.
                double total = dataList.Count;
                foreach (var testdata in dataList) {

                    var parameterKeyValuePairs = new Dictionary<string, string>();
                    parameterKeyValuePairs.Add("pacingDuration", testdata.Duration.ToString());
                    parameterKeyValuePairs.Add("pacingAmplitude", testdata.Amplitude.ToString());
                    parameterKeyValuePairs.Add("pulseMode", @this.GetPulseMode(testdata.Mode));
                    parameterKeyValuePairs.Add("frequency", @this.GetFrequency(testdata.Sync).ToString());
                    parameterKeyValuePairs.Add("pacingRate", @this.GetPacingRate(testdata.Sync).ToString());
                    parameterKeyValuePairs.Add("overshootAmplitude", @this.GetOvershootAmplitude(testdata.Amplitude).ToString());
                    parameterKeyValuePairs.Add("overshootTime", testdata.OvershootTime.ToString());
                    // A row counts as QRS-on when its QRST value equals the viewer's first qrsts
                    // entry. That choice sends amplitude "1" and TWave "0.2", or "0" for both.
                    bool isQRS = testdata.QRST == @this.qrsts[0];
                    parameterKeyValuePairs.Add("amplitude", (isQRS ? 1 : 0).ToString());
                    parameterKeyValuePairs.Add("TWave", (isQRS ? 0.2 : 0).ToString());
                    parameterKeyValuePairs.Add("intervalTime", @this.IntervalTime.ToString());
                    // The progress percentage is rounded to two decimals; for example, row 1 of 3
                    // gives 1 / 3 * 100 = 33.33.
                    double percent = Math.Round(testIndex / total * 100, 2);
                    // The message has three lines: a progress line, a Chinese-language summary of
                    // the row's settings, and a prompt to check the displayed heart rate against
                    // the manufacturer's stated value.
                    string testMsg =
                        $"{testIndex} out of {total} ({percent}%)\n" +
                        $"起搏脉冲振幅: {testdata.Amplitude} mV，起搏脉冲宽度: {testdata.Duration} ms，心率值与起搏率: {testdata.Sync}，脉冲数: {testdata.Mode}，过冲时间: {testdata.OvershootTime} ms，QRS/T信号: {(isQRS ? "On" : "Off")}\n" +
                        "验证显示的心率值是否与制造商的公布值相符。";
                    parameterKeyValuePairs.Add("testMsg", testMsg);

                    // The same node list is parsed once per row with that row's dictionary, and
                    // the items are appended in order. An empty data table therefore returns an
                    // empty array.
                    foreach (var p in ParseProcedureItems(xmlNodeList, parameterKeyValuePairs, false)) {
                        arrayList.Add(p);
                    }
                    testIndex++;
                }
                return (ProcedureItem[])arrayList.ToArray(typeof(ProcedureItem));
            }
        }

        /// <summary>
        /// For example, with 15 items per row, item index 0 selects row 0 and index 30 selects row
        /// 2. Indices 1 to 14 leave the selection unchanged.
        /// </summary>
        public override void onRunningItemIndex(object sender, AssistantRunningEventArgs e) {
            // 根据当前程序计数，显示在表格内哪一行
            if (e.ItemIndex % EACH_TEST_PROCEDURE_COUNT == 0) {
                (viewer as TestSettingViewer_YY_1079_4_1_4).SelectRow(e.ItemIndex / EACH_TEST_PROCEDURE_COUNT);
            }
        }
    }
}
