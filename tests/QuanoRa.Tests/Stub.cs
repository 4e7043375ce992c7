using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using MivoZa;

namespace QuanoRa.Tests
{
    /// <summary>
    /// Reads what the device stand-in was told (SECG_STUB_LOG), and builds small standard
    /// documents for one clause.
    /// </summary>
    public static class Stub
    {
        public static string StartLog()
        {
            // GetTempFileName also creates the file, empty, so a log that nothing wrote to reads
            // back as zero lines.
            string path = Path.GetTempFileName();
            // The variable is process-wide, so each StartLog call moves all later logging to the
            // new file.
            Environment.SetEnvironmentVariable("SECG_STUB_LOG", path);
            return path;
        }

        public static string[] ReadLog(string path)
        {
            // A missing file yields an empty array instead of throwing.
            return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        public static XmlDocument Document(string standard, string id, string procedureItems)
        {
            XmlDocument doc = new XmlDocument();
            // Values are inserted unescaped: procedureItems must be a well-formed XML fragment,
            // and quotes in standard or id break the attribute; id "5.1" gives name "5.1 caption".
            doc.LoadXml(string.Format("<Standards><Standard name=\"{0}\"><TestItems><TestItem id=\"{1}\" name=\"{1} caption\">{2}</TestItem></TestItems></Standard></Standards>", standard, id, procedureItems));
            return doc;
        }
    }

    /// <summary>
    /// Records what the engine shows the tester.
    /// </summary>
    public class RecordingControl : IAssistantControl
    {
        /// <summary>
        /// Every writer locks Calls, so readers should lock it too.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        public readonly System.Threading.ManualResetEvent Finished = new System.Threading.ManualResetEvent(false);

        public void SetTestDescription(string description) { lock (Calls) Calls.Add("Description " + description); }
        public void SetWaitStatus(int wait) { lock (Calls) Calls.Add("Wait " + wait); }
        public void SetWaitNextStatus() { lock (Calls) Calls.Add("WaitNext"); }
        public void SetCounterStatus(int time) { lock (Calls) Calls.Add("Counter " + time); }
        /// <summary>
        /// Adds nothing to Calls; it only sets Finished for a waiting test.
        /// </summary>
        public void InvokeFinish() { Finished.Set(); }
        public void InvokeRun() { lock (Calls) Calls.Add("InvokeRun"); }
    }
}
