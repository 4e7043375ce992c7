using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MivoZa
{
    /// <summary>
    /// Base of every clause controller: it owns the clause's settings screen, reads the clause's
    /// steps from its standard document and saves the screen's results.
    /// </summary>
    public abstract class ITestController
    {
        protected XmlDocument xmlDocument;

        /// <summary>
        /// The settings screen; TestViewer returns the same object as a UserControl.
        /// </summary>
        protected QuanoRa.ViewerBase viewer;

        private Type testViewerType;

        public ITestController(XmlDocument xmlDocument)
        {
            this.xmlDocument = xmlDocument;
        }

        public StandardAssistant Standard { get; protected set; }

        public abstract string StandardName { get; }

        protected abstract string Id { get; }

        /// <summary>
        /// Setting the type creates the clause's settings screen and keeps it.
        /// </summary>
        public Type TestViewerType
        {
            get { return testViewerType; }
            set
            {
                testViewerType = value;
                viewer = (QuanoRa.ViewerBase)Activator.CreateInstance(value);
            }
        }

        public UserControl TestViewer
        {
            get { return viewer as UserControl; }
        }

        /// <summary>
        /// Elapsed seconds of the run's counter, kept by onCounterTimeTick.
        /// </summary>
        protected int CounterTime { get; set; }

        /// <summary>
        /// The clause's caption: the name of its TestItem in the standard document, else its id.
        /// </summary>
        public string Caption
        {
            get
            {
                XmlElement testItem = xmlDocument == null ? null : xmlDocument.SelectSingleNode(TestItemXPath) as XmlElement;
                return (testItem != null && testItem.GetAttribute("name") != "") ? testItem.GetAttribute("name") : Id;
            }
        }

        private string TestItemXPath
        {
            get { return string.Format("/Standards/Standard[@name=\"{0}\"]/TestItems/TestItem[@id=\"{1}\"]", StandardName, Id); }
        }

        /// <summary>
        /// Every step of the clause's TestItem, with no substitutions. Rebuilt on every read.
        /// </summary>
        public virtual ProcedureItem[] ProcedureItem
        {
            get { return ParseProcedureItems(xmlDocument.SelectNodes(TestItemXPath + "/ProcedureItems/ProcedureItem"), null, true); }
        }

        /// <summary>
        /// One step per node, in document order. The value attribute is split at commas and each
        /// value trimmed; then every {key} in the values, description and alarm is replaced by its
        /// value (null counts as ""). A key that is absent leaves its placeholder as it is. The
        /// last argument's meaning is stated by no caller; it does not change the steps.
        /// </summary>
        protected ProcedureItem[] ParseProcedureItems(XmlNodeList nodes, Dictionary<string, string> values, bool reserved)
        {
            List<ProcedureItem> items = new List<ProcedureItem>();
            foreach (XmlNode node in nodes)
            {
                XmlElement element = node as XmlElement;
                ProcedureItem item = new ProcedureItem(element.GetAttribute("name"));
                string value = element.GetAttribute("value");
                string[] parts = value.Length == 0 ? new string[0] : value.Split(',');
                for (int i = 0; i < parts.Length; i++)
                {
                    parts[i] = Substitute(parts[i].Trim(), values);
                }
                item.Value = parts;
                item.Description = Substitute(element.GetAttribute("description"), values);
                item.Alarm = Substitute(element.GetAttribute("alarm"), values);
                items.Add(item);
            }
            return items.ToArray();
        }

        private static string Substitute(string text, Dictionary<string, string> values)
        {
            if (values == null || text.IndexOf('{') < 0)
            {
                return text;
            }
            foreach (KeyValuePair<string, string> pair in values)
            {
                text = text.Replace("{" + pair.Key + "}", pair.Value ?? "");
            }
            return text;
        }

        public virtual void PreRun()
        {
        }

        public virtual void PostRun()
        {
        }

        /// <summary>
        /// Called instead of PostRun when a run is stopped; by default it unlocks as PostRun does.
        /// </summary>
        public virtual void PostRunCancel()
        {
            PostRun();
        }

        public virtual void SetAissistantControl(IAssistantControl control)
        {
        }

        public virtual void onRunningItemIndex(object sender, QuanoRa.AssistantRunningEventArgs e)
        {
        }

        public virtual void onCounterTimeTick(object sender, QuanoRa.AssistantCounterEventArgs e)
        {
            CounterTime = e.timeInSeconds;
        }

        /// <summary>
        /// The record of this clause's results: a TestItem element with its id and caption.
        /// </summary>
        public XmlElement CreateTestResultNode(XmlDocument xmlDoc)
        {
            XmlElement testItem = xmlDoc.CreateElement("TestItem");
            testItem.SetAttribute("id", Id);
            testItem.SetAttribute("name", Caption);
            return testItem;
        }

        /// <summary>
        /// The record that CreateTestResultNode made for this clause in a saved document, or null.
        /// </summary>
        public XmlNode FindTestResultNode(XmlDocument xmlDoc)
        {
            return xmlDoc.SelectSingleNode(TestItemXPath);
        }

        public XmlElement CreateSettingsNode(XmlDocument xmlDoc, Dictionary<string, string> settings)
        {
            XmlElement settingsNode = xmlDoc.CreateElement("Settings");
            foreach (KeyValuePair<string, string> pair in settings)
            {
                XmlElement setting = xmlDoc.CreateElement("Setting");
                setting.SetAttribute("name", pair.Key);
                setting.InnerText = pair.Value ?? "";
                settingsNode.AppendChild(setting);
            }
            return settingsNode;
        }

        public void SaveToDocument(XmlDocument xmlDoc, XmlNode testItems)
        {
            ITestSettingViewer settingViewer = viewer as ITestSettingViewer;
            if (settingViewer != null)
            {
                settingViewer.SaveTestResult(this, xmlDoc, testItems);
            }
        }

        public void FreeResource()
        {
            try
            {
                IDisposable disposable = viewer as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            catch (Exception)
            {
                // Releasing a screen never stops the others from being released.
            }
        }
    }
}
