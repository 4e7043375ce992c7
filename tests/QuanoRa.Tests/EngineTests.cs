/*
 * Each test builds one clause's controller from a steps document, takes its filled-in
 * ProcedureItem steps and runs them on a device with a RecordingControl. The test then waits for
 * the control's Finished signal and compares the device-call log and the recorded calls with what
 * the steps should produce. Between them the tests cover an ordinary run, a Stop during WaitNext,
 * a step the device cannot carry out, and the demo device.
 */
using System.Linq;
using System.Windows.Forms;
using MivoZa;
using Xunit;

namespace QuanoRa.Tests
{
    public class EngineTests
    {
        /// <summary>
        /// Wraps the steps in a ProcedureItems root, so placeholders such as {dcOffset} are filled
        /// from the screen's settings. device.Run must return true. Callers wait on
        /// control.Finished themselves.
        /// </summary>
        private static RecordingControl RunSteps(IAssistantDevice device, string steps)
        {
            var controller = Ui.Run(() => new TestController_GB_9706_225_201_12_4_102_4(Stub.Document("GB 9706.225:2021", "gb_9706_225_201_12_4_102_4", "<ProcedureItems>" + steps + "</ProcedureItems>")));
            ProcedureItem[] items = Ui.Run(() => controller.ProcedureItem);
            var control = new RecordingControl();
            Assert.True(device.Run(items, control, null, null));
            return control;
        }

        [Fact]
        public void RunTellsTheDeviceTheScreensSettingsThenResetsIt()
        {
            string log = Stub.StartLog();
            // Read from a fresh settings screen, so the expected SECGSetDCOffset argument is the
            // value the {dcOffset} placeholder receives.
            int dcOffset = Ui.Run(() => new TestSettingViewer_GB_9706_225_201_12_4_102_4().DCOffset);
            var control = RunSteps(new AssistantDeviceSECG50(),
                "<ProcedureItem name=\"ResetAll\" description=\"start\"/>" +
                "<ProcedureItem name=\"SetDCOffset\" value=\"{dcOffset}mV\"/>" +
                "<ProcedureItem name=\"SetOutputLead\" value=\"LA, on\"/>" +
                "<ProcedureItem name=\"Unknown\"/>" +
                "<ProcedureItem name=\"Wait\" value=\"1s\"/>");

            Assert.True(control.Finished.WaitOne(10000));
            Assert.False(IAssistantDevice.Stopped);
            // The Unknown and Wait steps add no device call, and "LA, on" is expected as
            // SECGSetOutputLead(1,1). The second SECGResetAllLeadOff comes after the last step.
            Assert.Equal(new[] { "SECGResetAllLeadOff()", "SECGSetDCOffset(" + dcOffset + ")", "SECGSetOutputLead(1,1)", "SECGResetAllLeadOff()" }, Stub.ReadLog(log));
            Assert.Contains("Description start", control.Calls);
            Assert.Contains("Wait 1", control.Calls);
        }

        [Fact]
        public void StopDuringWaitNextEndsTheRunAsStoppedWithLeadsOff()
        {
            string log = Stub.StartLog();
            var control = RunSteps(new AssistantDeviceSECG50(),
                "<ProcedureItem name=\"SetAmplitude\" value=\"1mV\"/><ProcedureItem name=\"WaitNext\"/><ProcedureItem name=\"SetAmplitude\" value=\"2mV\"/>");
            // Stop is called only once WaitNext has been recorded, so it arrives during the wait.
            // The second SetAmplitude then never reaches the log.
            Ui.WaitFor(() => { lock (control.Calls) return control.Calls.Contains("WaitNext"); });
            IAssistantDevice.Stop();

            Assert.True(control.Finished.WaitOne(10000));
            Assert.True(IAssistantDevice.Stopped);
            Assert.Equal(new[] { "SECGSetAmplitude(1)", "SECGResetAllLeadOff()" }, Stub.ReadLog(log));
        }

        [Fact]
        public void UnknownOutputFunctionEndsTheRunWithAMessage()
        {
            string log = Stub.StartLog();
            var control = RunSteps(new AssistantDeviceSECG50(), "<ProcedureItem name=\"SetOutputFunction\" value=\"NoSuchFunction\"/>");
            // The message box naming the unknown function is read and closed before Finished is
            // awaited. After that the log holds only the closing reset.
            Assert.Contains("NoSuchFunction", Dialogs.CloseMessageBox());

            Assert.True(control.Finished.WaitOne(10000));
            Assert.True(IAssistantDevice.Stopped);
            Assert.Equal(new[] { "SECGResetAllLeadOff()" }, Stub.ReadLog(log));
        }

        [Fact]
        public void DemoDeviceRunsWithoutDeviceCalls()
        {
            string log = Stub.StartLog();
            var control = RunSteps(new AssistantDeviceDemo(), "<ProcedureItem name=\"SetAmplitude\" value=\"1mV\"/>");

            Assert.True(control.Finished.WaitOne(10000));
            Assert.False(IAssistantDevice.Stopped);
            // The demo device runs the same steps and leaves the call log empty.
            Assert.Empty(Stub.ReadLog(log));
        }
    }
}
