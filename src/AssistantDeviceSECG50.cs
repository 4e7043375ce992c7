/*
 * Turns procedure items from a test script into calls on a signal-generator Device. The SECG50
 * constructor registers each item name in the inherited mapRunItem with a handler. Each handler
 * first checks how many string values the item carries and returns without touching the device if
 * the count differs. It then either strips a unit suffix and parses a number, or maps a keyword to
 * an index, and passes the result to one Device setter. Parse failures are not caught, so they
 * propagate to the caller, and stopping a run also turns all leads off.
 */
using QuanoRa;
using System;

namespace MivoZa
{
    /// <summary>
    /// Registers no run items of its own, so it adds no item handling beyond what the base type
    /// supplies.
    /// </summary>
    public class AssistantDeviceDemo : IAssistantDevice
    {
        public AssistantDeviceDemo()
        {
        }
    }

    public class AssistantDeviceSECG50 : IAssistantDevice
    {
        public AssistantDeviceSECG50()
        {
            // Keys are the item names as written in a procedure and need not match the handler
            // name; for example "SetANE20000Lead" goes to DoSECGSetANE20000Lead, and
            // "SetBaselineTest" ends in Device.SetBaselineResetTest.
            mapRunItem.Add("ResetAll", new RunItemHandler(DoItemResetAll));
            mapRunItem.Add("SetAmplitude", new RunItemHandler(DoSetAmplitude));
            mapRunItem.Add("SetFrequency", new RunItemHandler(DoSetFrequency));
            mapRunItem.Add("SetDCOffsetVariableMode", new RunItemHandler(DoSetDCOffsetVariableMode));
            mapRunItem.Add("SetDCOffset", new RunItemHandler(DoSetDCOffset));
            mapRunItem.Add("SetOutputLead", new RunItemHandler(DoSetOutputLead));
            mapRunItem.Add("SetOutputFunction", new RunItemHandler(DoSetOutputFunction));
            mapRunItem.Add("SetBaselineTest", new RunItemHandler(DoSetBaselineTest));
            mapRunItem.Add("SetSpecialWave251", new RunItemHandler(DoSetSpecialWave251));
            mapRunItem.Add("SetSpecialWave227", new RunItemHandler(DoSetSpecialWave227));
            mapRunItem.Add("SetInputImpedanceMode", new RunItemHandler(DoSetInputImpedanceMode));
            mapRunItem.Add("SetANE20000Lead", new RunItemHandler(DoSECGSetANE20000Lead));
            mapRunItem.Add("SetECG2_27_Noise", new RunItemHandler(DoSECGSetECG2_27_Noise));
            mapRunItem.Add("SetFrequencyScanSine", new RunItemHandler(DoSECGSetFrequencyScanSine));
            mapRunItem.Add("SetPulseWidth", new RunItemHandler(DoSetPulseWidth));
            mapRunItem.Add("SetDCOffsetCommonMode", new RunItemHandler(DoSECGSetDCOffsetCommonMode));
            mapRunItem.Add("SetDynamicRangeTest", new RunItemHandler(DoSECGSetDynamicRangeTest));
            mapRunItem.Add("SetPacingPulseMode", new RunItemHandler(DoSetPacingPulseMode));
            mapRunItem.Add("SetPacingAmplitude", new RunItemHandler(DoSECGSetPacingAmplitude));
            mapRunItem.Add("SetPacingDuration", new RunItemHandler(DoSECGSetPacingDuration));
            mapRunItem.Add("SetPacingRate", new RunItemHandler(DoSECGSetPacingRate));
            mapRunItem.Add("SetQRSDuration", new RunItemHandler(DoSECGSetQRSDuration));
            mapRunItem.Add("SetTWave", new RunItemHandler(DoSECGSetTWave));
            mapRunItem.Add("SetOvershootAmplitude", new RunItemHandler(DoSetOvershootAmplitude));
            mapRunItem.Add("SetOvershootTimeConstant", new RunItemHandler(DoSetOvershootTimeConstant));
            mapRunItem.Add("SetECG2_27_AAMIDriftTestAmp", new RunItemHandler(DoSetECG2_27_AAMIDriftTestAmp));
            mapRunItem.Add("SetECG2_27_AAMIDriftTestFreq", new RunItemHandler(DoSetECG2_27_AAMIDriftTestFreq));
            mapRunItem.Add("SetECG2_27_AAMIDriftTest", new RunItemHandler(DoSetECG2_27_AAMIDriftTest));
            
        }
        /// <summary>
        /// The base stop logic runs first, and only then are all leads switched off, so no output
        /// is left driven once a run stops.
        /// </summary>
        protected override void DoStop()
        {
            base.DoStop();
            Device.ResetAllLeadOff();
        }
        /// <summary>
        /// Test item: Reset all to Turn off to all output and modulation
        /// </summary>
        /// <param name="testItem"></param>
        private void DoItemResetAll(ProcedureItem testItem)
        {
            Device.ResetAllLeadOff();
        }
        /// <summary>
        /// Test item: set the amplitude
        /// </summary>
        /// <param name="testItem"></param>
        private void DoSetAmplitude(ProcedureItem testItem)
        {
            // An item with no value or with more than one value is skipped silently rather than
            // reported.
            if (testItem.Value.Length != 1)
            {
                return;
            }
            // Lower-casing before Replace lets any spelling of the unit be removed, e.g. "1.5 mV"
            // becomes "1.5 mv", then "1.5 ", then "1.5", which parses to 1.5; text that is not a
            // number makes double.Parse throw.
            Device.SetAmplitude(double.Parse(testItem.Value[0].ToLower().Replace("mv", "").Trim()));
        }
        /// <summary>
        /// Test item: set the frequency
        /// </summary>
        /// <param name="testItem"></param>
        private void DoSetFrequency(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }
            // For example "10Hz" becomes "10hz", then "10", which parses to 10.
            Device.SetFrequency(double.Parse(testItem.Value[0].ToLower().Replace("hz", "").Trim()));
        }
        /// <summary>
        /// Test item: setting the pulse width of stimulus signal
        /// </summary>
        /// <param name="testItem"></param>
        private void DoSetPulseWidth(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }
            // The width is given in milliseconds, e.g. "0.1ms" parses to 0.1.
            Device.SetPulseWidth(double.Parse(testItem.Value[0].ToLower().Replace("ms", "").Trim()));
        }
        
        /// <summary>
        /// Test item: setting the DC offset mode to turn on or turn off
        /// </summary>
        /// <param name="testItem"></param>
        private void DoSetDCOffsetVariableMode(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }
            // Only "on" in any letter case enables the mode; every other word, including "yes",
            // disables it.
            Device.SetDCOffsetVariableMode(testItem.Value[0].ToLower() == "on");
        }
        /// <summary>
        /// Test item: Setting the DC offset
        /// </summary>
        /// <param name="testItem"></param>
        private void DoSetDCOffset(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }
            // Uses int.Parse, so the offset must be a whole number of millivolts: "300mV" gives
            // 300, while "0.5mV" throws.
            Device.SetDCOffset(int.Parse(testItem.Value[0].ToLower().Replace("mv", "").Trim()));
        }
        /// <summary>
        /// Test item: Setting the output which leads will output signal
        /// </summary>
        /// <param name="testItem"></param>
        private void DoSetOutputLead(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 2)
            {
                return;
            }
            var leads = new String[]{"ra", "la" , "ll", "v1", "v2", "v3", "v4", "v5", "v6"};
            // Value[0] is the lead name and Value[1] is on/off. The lead's position in the leads
            // array is cast to OutputLead, so the array order must follow the enum order, e.g.
            // "V1" gives index 3.
            Device.SetOutputLead((OutputLead)Array.IndexOf(leads, testItem.Value[0].ToLower()), (testItem.Value[1].ToLower() == "on"));
        }
        /// <summary>
        /// Test item: Setting the output function
        /// </summary>
        /// <param name="testItem"></param>
        private void DoSetOutputFunction(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }

            bool isFind = false; 
            // Compares each OutputFunction member name to the input with both sides lower-cased,
            // so "SINE" would select a member whose name lower-cases to "sine"; the first match
            // wins and the loop stops.
            foreach (var outputFunction in Enum.GetValues(typeof(OutputFunction)))
            {
                if (outputFunction.ToString().ToLower() == testItem.Value[0].ToLower())
                {
                    isFind = true;
                    Device.SetOutputFunction((OutputFunction)outputFunction);
                    break;
                }
            }

            // Unlike most handlers here, an unrecognised name is not ignored but throws, and the
            // message quotes the value as given.
            if (!isFind)
            {
                throw new Exception("SetOutputFunction: " + testItem.Value[0] + " is not in the function list.");
            }
        }

        private void DoSetBaselineTest(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }

            var items = new String[] { "off", "50", "60", "80", "100" };
            // Hz is stripped after lower-casing, so "60HZ" becomes "60", which is index 2 and is
            // cast to BaselineReset; the array order must match the enum order, and "off" is index
            // 0.
            Device.SetBaselineResetTest((BaselineReset)Array.IndexOf(items, testItem.Value[0].ToLower().Replace("hz","").Trim()));
        }

        private void DoSetSpecialWave251(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }

            // Looks the name up in the device's own list of wave names. Array.IndexOf on strings
            // is an exact, case-sensitive match, and unlike the other lookups the input is not
            // lower-cased.
            int idxSpecialWave251 = Array.IndexOf(Device.SpecialWave251, testItem.Value[0]);
            // A name missing from the list is ignored rather than passed on.
            if (idxSpecialWave251 == -1)
            {
                return;
            }
            Device.SetSpecialWave251((SpecialWave251)idxSpecialWave251);
        }


        private void DoSetSpecialWave227(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }

            // Same exact, case-sensitive lookup as above, but against the device's SpecialWave227
            // names.
            int idxSpecialWave227 = Array.IndexOf(Device.SpecialWave227, testItem.Value[0]);
            if (idxSpecialWave227 == -1)
            {
                return;
            }
            Device.SetSpecialWave227((SpecialWave227)idxSpecialWave227);
        }

        private void DoSetInputImpedanceMode(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }

            // The meaning is inverted compared with the other on/off handlers: "on" passes false
            // and any other value passes true.
            if (testItem.Value[0].ToLower() == "on")
            {
                Device.SetInputImpedanceMode(false);
            }
            else
            {
                Device.SetInputImpedanceMode(true);
            }
        }

        private void DoSECGSetANE20000Lead(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }

            var leads = new String[] { "ra", "la", "ll", "v1", "v2", "v3", "v4", "v5", "v6" };
            // Passes the raw index as an int rather than casting it to an enum, e.g. "LA" gives 1.
            Device.SetANE20000Lead(Array.IndexOf(leads, testItem.Value[0].ToLower()));
        }

        private void DoSECGSetECG2_27_Noise(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 2)
            {
                return;
            }

            // Value[0] must be a bare keyword with no unit, e.g. "60" gives index 2 and "white"
            // gives 9, and the index is cast to ECG2_27_NoiseFreq_E in this order.
            var items = new String[] { "off", "50", "60", "100", "120", "150", "180", "200", "240", "white" };
            var freq = Array.IndexOf(items, testItem.Value[0].ToLower());
            // Value[1] is the noise amplitude in millivolts, e.g. "0.2mV" parses to 0.2.
            var amplitude = double.Parse(testItem.Value[1].ToLower().Replace("mv", "").Trim());

            Device.SetECG2_27_Noise((ECG2_27_NoiseFreq_E)freq, amplitude);
        }

        private void DoSECGSetFrequencyScanSine(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 4)
            {
                return;
            }

            // The four values come in this order: on/off, filter frequency in Hz, bandwidth in Hz,
            // and scan period in seconds.
            bool isOn = (testItem.Value[0].ToLower() == "on");
            double filter = double.Parse(testItem.Value[1].ToLower().Replace("hz", "").Trim());
            double bw = double.Parse(testItem.Value[2].ToLower().Replace("hz", "").Trim());
            // Replace removes every "s" in the text, not only a trailing one, so "20s" gives 20;
            // the period must be a whole number.
            int period = int.Parse(testItem.Value[3].ToLower().Replace("s", "").Trim());

            Device.SetFrequencyScanSine(isOn, filter, bw, period);
        }
        
        private void DoSECGSetDCOffsetCommonMode(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }

            Device.SetDCOffsetCommonMode(testItem.Value[0].ToLower() == "on");
        }
        
        private void DoSECGSetDynamicRangeTest(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 4)
            {
                return;
            }

            // The four values come in this order: on/off, polarity on/off, amplitude in mV, and
            // frequency in Hz.
            bool isOn = (testItem.Value[0].ToLower() == "on");
            bool isPolarity = (testItem.Value[1].ToLower() == "on");
            double amplitude = double.Parse(testItem.Value[2].ToLower().Replace("mv", "").Trim());
            double freq = double.Parse(testItem.Value[3].ToLower().Replace("hz", "").Trim());

            Device.SetDynamicRangeTest(isOn, isPolarity, amplitude, freq);
        }

        private void DoSetPacingPulseMode(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }

            var items = new String[] { "singlepulse", "doublepulse-150ms", "doublepulse-250ms" };
            // The position in items is cast to PacingPulseMode, e.g. "DoublePulse-250ms" is
            // lower-cased and gives 2; the array order must follow the enum order.
            Device.SetPacingPulseMode((PacingPulseMode)Array.IndexOf(items, testItem.Value[0].ToLower()));
        }

        private void DoSECGSetPacingAmplitude(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }

            Device.SetPacingAmplitude(double.Parse(testItem.Value[0].ToLower().Replace("mv", "").Trim()));
        }
        
        private void DoSECGSetPacingDuration(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }

            Device.SetPacingDuration(double.Parse(testItem.Value[0].ToLower().Replace("ms", "").Trim()));
        }

        private void DoSECGSetPacingRate(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }

            // uint.Parse rejects negative or fractional rates, so "60bpm" gives 60 but "-60bpm"
            // throws.
            Device.SetPacingRate(uint.Parse(testItem.Value[0].ToLower().Replace("bpm", "").Trim()));
        }

        private void DoSECGSetQRSDuration(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }

            Device.SetQRSDuration(double.Parse(testItem.Value[0].ToLower().Replace("ms", "").Trim()));
        }

        private void DoSECGSetTWave(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }

            Device.SetTWave(double.Parse(testItem.Value[0].ToLower().Replace("mv", "").Trim()));
        }

        private void DoSetOvershootAmplitude(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }

            Device.SetOvershootAmplitude(double.Parse(testItem.Value[0].ToLower().Replace("mv", "").Trim()));
        }

        private void DoSetOvershootTimeConstant(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }

            // Takes whole seconds as an unsigned value, e.g. "5s" gives 5, while "1.5s" throws in
            // uint.Parse.
            Device.SetOvershootTimeConstant(uint.Parse(testItem.Value[0].ToLower().Replace("s", "").Trim()));
        }
        
        private void DoSetECG2_27_AAMIDriftTestAmp(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }

            Device.SetECG2_27_AAMIDriftTestAmplitude(double.Parse(testItem.Value[0].ToLower().Replace("mv", "").Trim()));
        }

        private void DoSetECG2_27_AAMIDriftTestFreq(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }

            Device.SetECG2_27_AAMIDriftTestFreq(double.Parse(testItem.Value[0].ToLower().Replace("hz", "").Trim()));
        }

        private void DoSetECG2_27_AAMIDriftTest(ProcedureItem testItem)
        {
            if (testItem.Value.Length != 1)
            {
                return;
            }

            // bool.Parse accepts only "true" or "false", so unlike the neighbouring on/off
            // handlers, a value of "on" throws a FormatException.
            Device.SetECG2_27_AAMIDriftTest(bool.Parse(testItem.Value[0].ToLower().Trim()));
        }
    }
}
