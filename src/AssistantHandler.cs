/*
 * Loads ten XML standard documents that are embedded in the assembly, then builds one flat array
 * of test controllers, handing each controller the document of its standard. Construction has to
 * run these steps in that order: InitAssistantDocument first, because InitTestController picks
 * documents out of xmlDocuments by position. After that, the array drives everything else.
 * FreeResource and SaveToDocument walk it in array order. StandardName reduces it to distinct
 * names. SetAissistantControl reaches only the controllers whose positions were recorded in
 * testControlersIndex while the array was being built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using System.IO;

namespace MivoZa
{
    /// <summary>
    /// Holds the controllers and their documents for as long as the instance lives. Nothing in this
    /// class replaces either array after the constructor returns.
    /// </summary>
    class AssistantHandler
    {
        /// <summary>
        /// Filled once by InitTestController in registration order, which is also the order used
        /// for saving and releasing. The TestController property returns this same array object, so
        /// a caller that writes an element changes what this class iterates.
        /// </summary>
        private ITestController[] testControllers;

        /// <summary>
        /// Each entry is arr.Count - 1, read right after a controller was added, so it points at
        /// that controller's slot in testControllers. Ten entries are recorded in all: five in the
        /// GB 9706.227 section and five in the IEC 60601-2-27 section.
        /// </summary>
        private List<int> testControlersIndex = new List<int>();//符合IEC标准的index
        
        /// <summary>
        /// One parsed document per name in InitAssistantDocument's resource list, kept in that
        /// list's order. InitTestController depends on that order through its indices 0 to 9.
        /// </summary>
        private XmlDocument[] xmlDocuments;

        /// <summary>
        /// Loading the documents must come before creating the controllers. Swapping the two calls
        /// would make InitTestController index a null xmlDocuments array.
        /// </summary>
        public AssistantHandler()
        {
            InitAssistantDocument();
            InitTestController();
        }

        /// <summary>
        /// 释放存储的资源
        /// </summary>
        public void FreeResource()
        {
            // Guards against the array being unset. Once the constructor has finished, it holds
            // every registered controller.
            if (TestController == null)
            {
                return;
            }

            // Releases controllers in registration order. If one of them throws, the exception
            // leaves the loop and the controllers after it are not released.
            for (int i = 0; i < TestController.Length; i++)
            {
                TestController[i].FreeResource();
            }
        }

        /// <summary>
        /// Writes the XML report and then produces an HTML view of it.
        /// </summary>
        public void SaveToDocument()
        {
            // This is a relative name, so the file lands in the process's current working
            // directory. The same relative name is handed to XmlUtils.ToHtmlFile next, so both
            // calls must see the same working directory.
            string fileName = "test.xml";
            SaveToDocument(fileName);
            // Runs after the save, so XmlUtils.ToHtmlFile receives the file that was just written,
            // along with the stylesheet name and the output name.
            XmlUtils.ToHtmlFile(fileName, "AssistantSpec.xslt", "AssistantSpec.html");
        }

        /// <summary>
        /// Writes every clause's results into one file.
        /// </summary>
        public void SaveToDocument(string fileName)
        {
            // The report is a new document built on every call. Nothing is reused from earlier
            // saves or from the embedded standard documents.
            XmlDocument xmlDoc = new XmlDocument();
            // AppendChild keeps insertion order. Adding the processing instruction before the
            // Standards element, which is attached at the end, places it ahead of the root element
            // in the saved file.
            xmlDoc.AppendChild(xmlDoc.CreateProcessingInstruction("xml-stylesheet", "type='text/xsl'"));
            // The root is built detached and appended only after the loop, at the point where it
            // becomes the document element.
            XmlElement standards = xmlDoc.CreateElement("Standards");
            // Controllers are visited in array order, so items appear under their standard in the
            // order InitTestController registered them.
            for (int i = 0; i < this.TestController.Length; i++)
            {
                // Builds an XPath query that matches a Standard element by its name attribute,
                // with the controller's StandardName placed inside double quotes.
                string xPath = string.Format("/Standard[@name=\"{0}\"]", TestController[i].StandardName);
                XmlElement standardNode = standards.SelectSingleNode(xPath) as XmlElement;
                // When no matching element is found, a new Standard is created. It carries the
                // name attribute and an empty TestItems child and is appended to the root. Later
                // controllers with that name are meant to write into this same element.
                if (standardNode == null)
                {
                    standardNode = xmlDoc.CreateElement("Standard");
                    standardNode.SetAttribute("name", TestController[i].StandardName);
                    standardNode.AppendChild(xmlDoc.CreateElement("TestItems"));
                    standards.AppendChild(standardNode);
                }
                // The relative path "TestItems" finds the child created alongside the Standard
                // element. Each controller gets the report document, for creating its own nodes,
                // and that TestItems node as the parent to write under.
                TestController[i].SaveToDocument(xmlDoc, standardNode.SelectSingleNode("TestItems"));
            }
            xmlDoc.AppendChild(standards);
            // XmlDocument.Save overwrites any existing file with this name.
            xmlDoc.Save(fileName);
        }

        #region props

        /// <summary>
        /// Returns the field itself rather than a copy. The value is null only before
        /// InitTestController has assigned it.
        /// </summary>
        public ITestController[] TestController
        {
            get { return testControllers; }
        }

        /// <summary>
        /// Returns each StandardName once, in first-seen order. The result is null when the
        /// controller array is unset and empty when the array has no elements. A new array is built
        /// on every read. Example: names A, B, A, C give [A, B, C].
        /// </summary>
        public string[] StandardName
        {
            get
            {
                if (testControllers == null)
                {
                    return null;
                }

                // ArrayList collects the names already seen. Ordinal string equality, through
                // Array.IndexOf, decides what counts as a duplicate.
                ArrayList ar = new ArrayList();
                foreach (ITestController tc in testControllers)
                {
                    // The collected list is converted to a fresh string array on every iteration,
                    // only to search it. A result of -1 means this name has not been added yet.
                    if (Array.IndexOf(ar.ToArray(typeof(string)) as string[], tc.StandardName) == -1)
                    {
                        ar.Add(tc.StandardName);
                    }
                }

                return ar.ToArray(typeof(string)) as string[];
            }
        }
        #endregion

        #region other methods

        /// <summary>
        /// test方案监视器，对于不直接输出的数据通过此监视器输出
        /// </summary>
        public void SetAissistantControl(IAssistantControl control)
        {
            // Only the positions recorded during InitTestController receive the control. Every
            // other controller is left untouched.
            foreach (int index in testControlersIndex)
            {
                // The index values come from arr.Count - 1 at registration time, so they stay
                // valid only while testControllers keeps the order it was built in.
                testControllers[index].SetAissistantControl(control);
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// The names are read in list order, and their position in this list becomes their index in
        /// xmlDocuments. Inserting, removing or reordering a name shifts which document every later
        /// section of InitTestController receives.
        /// </summary>
        private void InitAssistantDocument()
        {
            // An untyped ArrayList gathers the parsed documents and is converted to XmlDocument[]
            // at the end.
            ArrayList arr = new ArrayList();
            List<string> estr = new List<string>() {
                 "QuanoRa.Resources.StandardGB_9706_225_2021.xml",
                 "QuanoRa.Resources.StandardGB_9706_227_2021.xml",
                 "QuanoRa.Resources.StandardIEC_60601_2_25_2011.xml",
                 "QuanoRa.Resources.StandardIEC_60601_2_27_2011.xml",
                 "QuanoRa.Resources.StandardIEC_60601_2_47_2012.xml",
                 "QuanoRa.Resources.StandardYY_0782_2010.xml",
                 "QuanoRa.Resources.StandardYY_0885_2013.xml",
                 "QuanoRa.Resources.StandardYY_1079_2008.xml",
                 "QuanoRa.Resources.StandardYY_1139_2013.xml",
                 "QuanoRa.Resources.StandardYY_9706_247_2021.xml"
            };
            // Every name is loaded. A missing resource or malformed XML throws, and that exception
            // leaves the constructor without any controllers being built.
            foreach (var name in estr)
            {
                // GetManifestResourceStream returns null for a name that is not embedded, and the
                // StreamReader constructor then throws ArgumentNullException. The using blocks
                // dispose the reader and the stream once each document is loaded.
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
                {
                    using (StreamReader sr = new StreamReader(stream))
                    {
                        XmlDocument doc = new XmlDocument();
                        // Parses the whole resource into memory, so the stream is no longer needed
                        // after this line.
                        doc.Load(sr);
                        arr.Add(doc);
                    }
                }
            }

            // The documents are stored only after all ten have loaded successfully. A failure
            // part-way leaves xmlDocuments null.
            this.xmlDocuments = arr.ToArray(typeof(XmlDocument)) as XmlDocument[];
        }

        #endregion

        /// <summary>
        /// Registers the controllers standard by standard. Each one receives the shared XmlDocument
        /// instance of its section, so every controller in a section holds the same object. The Add
        /// order fixes each controller's position in testControllers.
        /// </summary>
        private void InitTestController()
        {
            ArrayList arr = new ArrayList();
            // Index 0 is the first name in the resource list. Every controller in this section
            // receives the same document instance.
            XmlDocument doc0 = this.xmlDocuments[0];
            #region GB_9706
            // This section adds 21 controllers, which occupy positions 0 to 20.
            arr.Add(new TestController_GB_9706_225_201_12_4_101(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_102_3_2(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_102_4(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_103_sine(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_103_cal(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_105_2(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_105_3(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_106_2(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_107_1_1_1_A(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_107_1_1_1_B(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_107_1_1_1_C(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_107_1_1_1_D(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_107_1_1_1_E(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_107_1_1_2(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_107_1_2(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_107_2_square(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_107_2_cal(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_108_3_2_A(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_108_3_2_B(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_109_A(doc0));
            arr.Add(new TestController_GB_9706_225_201_12_4_109_B(doc0));
            #endregion

            #region GB_9706_227
            // Index 1 is the second name in the resource list. This section's controllers start at
            // position 21.
            XmlDocument doc1 = this.xmlDocuments[1];
            arr.Add(new TestController_GB_9706_227_201_7_9_2_9_101_b_4(doc1));
            arr.Add(new TestController_GB_9706_227_201_7_9_2_9_101_b_5(doc1));
            arr.Add(new TestController_GB_9706_227_201_7_9_2_9_101_b_6(doc1));
            arr.Add(new TestController_GB_9706_227_201_12_1_101_1_tri2(doc1));
            // Records the position of the controller added just before it. Here tri2 is the 25th
            // entry, so Count is 25 and index 24 is stored. Any Add placed between a controller
            // and its record would make the record point at the wrong controller.
            this.testControlersIndex.Add(arr.Count - 1);
            arr.Add(new TestController_GB_9706_227_201_12_1_101_1_sine(doc1));
            arr.Add(new TestController_GB_9706_227_201_12_1_101_2_tri(doc1));
            // Recorded together with the neighbouring sine and 101_3 entries. Their positions are
            // 26, 27 and 28, because the tri2 sine entry at 25 sits between them and is not
            // recorded.
            this.testControlersIndex.Add(arr.Count - 1);
            arr.Add(new TestController_GB_9706_227_201_12_1_101_2_sine(doc1));
            this.testControlersIndex.Add(arr.Count - 1);
            arr.Add(new TestController_GB_9706_227_201_12_1_101_3(doc1));
            this.testControlersIndex.Add(arr.Count - 1);
            arr.Add(new TestController_GB_9706_227_201_12_1_101_5(doc1));
            // The unrecorded controllers from 101_5 through 101_15_noise fill positions 29 to 50.
            arr.Add(new TestController_GB_9706_227_201_12_1_101_6_permanent(doc1));            
            arr.Add(new TestController_GB_9706_227_201_12_1_101_6_nonpermanent(doc1));
            arr.Add(new TestController_GB_9706_227_201_12_1_101_6_stability_per(doc1));            
            arr.Add(new TestController_GB_9706_227_201_12_1_101_6_statbility_non(doc1));
            arr.Add(new TestController_GB_9706_227_201_12_1_101_7_permanent(doc1));            
            arr.Add(new TestController_GB_9706_227_201_12_1_101_7_nonpermanent(doc1));
            arr.Add(new TestController_GB_9706_227_201_12_1_101_8_a(doc1));            
            arr.Add(new TestController_GB_9706_227_201_12_1_101_8_b(doc1));
            arr.Add(new TestController_GB_9706_227_201_12_1_101_8_c(doc1));            
            arr.Add(new TestController_GB_9706_227_201_12_1_101_9_permanent2(doc1));
            arr.Add(new TestController_GB_9706_227_201_12_1_101_9_nonpermanent2(doc1));            
            arr.Add(new TestController_GB_9706_227_201_12_1_101_11(doc1));
            arr.Add(new TestController_GB_9706_227_201_12_1_101_12(doc1));            
            arr.Add(new TestController_GB_9706_227_201_12_1_101_13(doc1));
            arr.Add(new TestController_GB_9706_227_201_12_1_101_14_adult(doc1));            
            arr.Add(new TestController_GB_9706_227_201_12_1_101_14_paediatric(doc1));
            arr.Add(new TestController_GB_9706_227_201_12_1_101_15_lowLimit(doc1));
            arr.Add(new TestController_GB_9706_227_201_12_1_101_15_upperLimit(doc1));
            arr.Add(new TestController_GB_9706_227_201_12_1_101_15_HRAccuracy(doc1));
            arr.Add(new TestController_GB_9706_227_201_12_1_101_15_notCountHR(doc1));
            arr.Add(new TestController_GB_9706_227_201_12_1_101_15_noise(doc1));
            arr.Add(new TestController_GB_9706_227_201_12_1_101_16_height(doc1));
            // Records 16_height at position 51. The three controllers after it take positions 52
            // to 54, which ends this section with 34 controllers.
            this.testControlersIndex.Add(arr.Count - 1);
            arr.Add(new TestController_GB_9706_227_201_12_1_101_16_aspect(doc1));
            arr.Add(new TestController_GB_9706_227_201_12_1_101_17(doc1));
            arr.Add(new TestController_GB_9706_227_201_11_8(doc1));
            #endregion

            #region IEC60601_2_25
            // Index 2 is the third name in the resource list. These 21 controllers take positions
            // 55 to 75.
            XmlDocument doc2 = this.xmlDocuments[2];
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_101(doc2));
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_102_3_2(doc2));
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_102_4(doc2));
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_103_sine(doc2));
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_103_cal(doc2));
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_105_2(doc2));
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_105_3(doc2));
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_106_2(doc2));
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_107_1_1_1_A(doc2));
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_107_1_1_1_B(doc2));
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_107_1_1_1_C(doc2));
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_107_1_1_1_D(doc2));
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_107_1_1_1_E(doc2));
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_107_1_1_2(doc2));
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_107_1_2(doc2));
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_107_2_cal(doc2));
            // Within this section, cal is registered before square, and that order carries into
            // the saved report.
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_107_2_square(doc2));
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_108_3_2_A(doc2));
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_108_3_2_B(doc2));
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_109_A(doc2));
            arr.Add(new TestController_IEC_60601_2_25_201_12_4_109_B(doc2));
            #endregion

            #region IEC60601_2_27
            // Index 3 is the fourth name in the resource list. The section starts at position 76
            // and repeats the GB 9706.227 layout, including its five recorded positions.
            XmlDocument doc3 = this.xmlDocuments[3];
            arr.Add(new TestController_IEC_60601_2_27_201_7_9_2_9_101_b_4(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_7_9_2_9_101_b_5(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_7_9_2_9_101_b_6(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_1_tri2(doc3));
            // Following the same offsets as the GB 9706.227 section, tri2 lands at position 79.
            // The records after it hold 81, 82 and 83.
            this.testControlersIndex.Add(arr.Count - 1);
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_1_sine(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_2_tri(doc3));
            this.testControlersIndex.Add(arr.Count - 1);
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_2_sine(doc3));
            this.testControlersIndex.Add(arr.Count - 1);
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_3(doc3));
            this.testControlersIndex.Add(arr.Count - 1);
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_5(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_6_permanent(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_6_nonpermanent(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_6_stability_per(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_6_statbility_non(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_7_permanent(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_7_nonpermanent(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_8_a(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_8_b(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_8_c(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_9_permanent2(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_9_nonpermanent2(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_11(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_12(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_13(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_14_adult(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_14_paediatric(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_15_lowLimit(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_15_upperLimit(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_15_HRAccuracy(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_15_notCountHR(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_15_noise(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_16_height(doc3));
            // Records 16_height at position 106. The last controller in this section sits at
            // position 109.
            this.testControlersIndex.Add(arr.Count - 1);
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_16_aspect(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_12_1_101_17(doc3));
            arr.Add(new TestController_IEC_60601_2_27_201_11_8(doc3));
            #endregion

            #region IEC_60601_2_47
            // Index 4 is the fifth name in the resource list. None of this section's 16
            // controllers are recorded, so none of them receive the control from
            // SetAissistantControl.
            XmlDocument doc4 = this.xmlDocuments[4];
            arr.Add(new TestController_IEC_60601_2_47_201_12_4_4_101_analogy(doc4));
            arr.Add(new TestController_IEC_60601_2_47_201_12_4_4_101_analogy_4hz(doc4));
            arr.Add(new TestController_IEC_60601_2_47_201_12_4_4_101_digital(doc4));
            arr.Add(new TestController_IEC_60601_2_47_201_12_4_4_101_digital_4hz(doc4));
            arr.Add(new TestController_IEC_60601_2_47_201_12_4_4_102(doc4));
            arr.Add(new TestController_IEC_60601_2_47_201_12_4_4_104(doc4));
            arr.Add(new TestController_IEC_60601_2_47_201_12_4_4_105(doc4));
            arr.Add(new TestController_IEC_60601_2_47_201_12_4_4_107(doc4));
            arr.Add(new TestController_IEC_60601_2_47_201_12_4_4_108_a(doc4));
            arr.Add(new TestController_IEC_60601_2_47_201_12_4_4_108_b(doc4));
            arr.Add(new TestController_IEC_60601_2_47_201_12_4_4_108_c(doc4));
            arr.Add(new TestController_IEC_60601_2_47_201_12_4_4_109_a(doc4));
            arr.Add(new TestController_IEC_60601_2_47_201_12_4_4_109_b(doc4));
            arr.Add(new TestController_IEC_60601_2_47_201_12_4_4_110(doc4));
            arr.Add(new TestController_IEC_60601_2_47_201_12_4_4_112(doc4));
            arr.Add(new TestController_IEC_60601_2_47_201_15_4_3_101_1(doc4));
            #endregion

            #region YY_0782
            // Index 5 is the sixth name in the resource list.
            XmlDocument doc5 = this.xmlDocuments[5];
            // This section adds 23 controllers, all sharing doc5, and none of them are recorded in
            // testControlersIndex.
            arr.Add(new TestController_YY_0782_51_101_2_2_1(doc5));
            arr.Add(new TestController_YY_0782_51_101_2_3(doc5));
            arr.Add(new TestController_YY_0782_51_102_1(doc5));
            arr.Add(new TestController_YY_0782_51_104_2(doc5));
            arr.Add(new TestController_YY_0782_51_104_3(doc5));
            arr.Add(new TestController_YY_0782_51_105_2(doc5));
            arr.Add(new TestController_YY_0782_51_106_5(doc5));
            arr.Add(new TestController_YY_0782_51_106_6(doc5));
            arr.Add(new TestController_YY_0782_51_107_1_1_1_A(doc5));
            arr.Add(new TestController_YY_0782_51_107_1_1_1_B(doc5));
            arr.Add(new TestController_YY_0782_51_107_1_1_1_C(doc5));
            arr.Add(new TestController_YY_0782_51_107_1_1_1_D(doc5));
            arr.Add(new TestController_YY_0782_51_107_1_1_1_E(doc5));
            arr.Add(new TestController_YY_0782_51_107_1_1_2(doc5));
            arr.Add(new TestController_YY_0782_51_107_2_F20(doc5));
            arr.Add(new TestController_YY_0782_51_107_2_F30(doc5));
            arr.Add(new TestController_YY_0782_51_107_2_F40(doc5));
            arr.Add(new TestController_YY_0782_51_107_3(doc5));
            arr.Add(new TestController_YY_0782_51_108_4_1(doc5));
            arr.Add(new TestController_YY_0782_51_108_4_4_sine(doc5));
            arr.Add(new TestController_YY_0782_51_108_4_4_triangle(doc5));
            arr.Add(new TestController_YY_0782_51_109_1(doc5));
            arr.Add(new TestController_YY_0782_51_109_2(doc5));
            #endregion

            #region YY_0885
            // Index 6 is the seventh name in the resource list.
            XmlDocument doc6 = this.xmlDocuments[6];
            // This section adds 14 controllers on doc6, and none of them are recorded in
            // testControlersIndex.
            arr.Add(new TestController_YY_0885_51_5_1_a(doc6));
            arr.Add(new TestController_YY_0885_51_5_1_b(doc6));
            arr.Add(new TestController_YY_0885_51_5_2(doc6));
            arr.Add(new TestController_YY_0885_51_5_4(doc6));
            arr.Add(new TestController_YY_0885_51_5_5(doc6));
            arr.Add(new TestController_YY_0885_51_5_6(doc6));
            arr.Add(new TestController_YY_0885_51_5_8(doc6));
            arr.Add(new TestController_YY_0885_51_5_9_a(doc6));
            arr.Add(new TestController_YY_0885_51_5_9_b(doc6));
            arr.Add(new TestController_YY_0885_51_5_9_c(doc6));
            arr.Add(new TestController_YY_0885_51_5_10(doc6));
            arr.Add(new TestController_YY_0885_51_5_11_a(doc6));
            arr.Add(new TestController_YY_0885_51_5_11_b(doc6));
            arr.Add(new TestController_YY_0885_51_5_15(doc6));
            #endregion

            #region YY_1079
            // Index 7 is the eighth name in the resource list.
            XmlDocument doc7 = this.xmlDocuments[7];
            // Every controller in this section receives doc7, and none of them are recorded in
            // testControlersIndex.
            arr.Add(new TestController_YY_1079_4_1_2_1_c(doc7));
            arr.Add(new TestController_YY_1079_4_1_2_1_e(doc7));
            arr.Add(new TestController_YY_1079_4_1_2_1_f(doc7));
            arr.Add(new TestController_YY_1079_4_1_2_1_g(doc7));
            arr.Add(new TestController_YY_1079_4_1_4(doc7));
            arr.Add(new TestController_YY_1079_4_1_4_3(doc7));
            arr.Add(new TestController_YY_1079_4_2_2(doc7));
            arr.Add(new TestController_YY_1079_4_2_5_1_a(doc7));
            arr.Add(new TestController_YY_1079_4_2_5_1_b(doc7));
            arr.Add(new TestController_YY_1079_4_2_5_2(doc7));
            arr.Add(new TestController_YY_1079_4_2_5_3(doc7));
            arr.Add(new TestController_YY_1079_4_2_6(doc7));
            arr.Add(new TestController_YY_1079_4_2_7_3_LowerBound(doc7));
            arr.Add(new TestController_YY_1079_4_2_7_3_LowerBound30(doc7));
            arr.Add(new TestController_YY_1079_4_2_7_3_LowerBound60(doc7));
            arr.Add(new TestController_YY_1079_4_2_7_3_UpperBound120(doc7));
            arr.Add(new TestController_YY_1079_4_2_7_3_UpperBound200(doc7));
            arr.Add(new TestController_YY_1079_4_2_7_3_UpperBoundAdult(doc7));
            arr.Add(new TestController_YY_1079_4_2_7_3_UpperBoundBaby(doc7));
            arr.Add(new TestController_YY_1079_4_2_7_4(doc7));
            arr.Add(new TestController_YY_1079_4_2_7_5(doc7));
            arr.Add(new TestController_YY_1079_4_2_7_6(doc7));
            arr.Add(new TestController_YY_1079_4_2_7_7_latched(doc7));
            arr.Add(new TestController_YY_1079_4_2_7_7_nonlatched(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_1_a(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_1_b(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_1_c(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_1_d(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_2(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_4(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_5_a(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_5_b(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_5_c(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_6_a(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_6_b(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_7_a(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_7_b(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_8_a(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_8_b(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_8_c(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_8_d(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_8_e(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_8_f(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_8_g(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_8_h(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_9(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_11(doc7));
            arr.Add(new TestController_YY_1079_4_2_8_12(doc7));
            #endregion

            #region YY_1139
            // Index 8 is the ninth name in the resource list.
            XmlDocument doc8 = this.xmlDocuments[8];
            // Every controller in this section receives doc8, and none of them are recorded in
            // testControlersIndex.
            arr.Add(new TestController_YY_1139_4_2_3(doc8));
            arr.Add(new TestController_YY_1139_4_2_4_1(doc8));
            arr.Add(new TestController_YY_1139_4_2_4_4(doc8));
            arr.Add(new TestController_YY_1139_4_2_5_a(doc8));
            arr.Add(new TestController_YY_1139_4_2_5_b(doc8));
            arr.Add(new TestController_YY_1139_4_2_5_c(doc8));
            arr.Add(new TestController_YY_1139_4_2_6_3(doc8));
            arr.Add(new TestController_YY_1139_4_2_6_4(doc8));
            arr.Add(new TestController_YY_1139_4_2_7_1(doc8));
            arr.Add(new TestController_YY_1139_4_2_7_2_a(doc8));
            arr.Add(new TestController_YY_1139_4_2_7_2_b1(doc8));
            arr.Add(new TestController_YY_1139_4_2_7_2_b2(doc8));
            arr.Add(new TestController_YY_1139_4_2_7_2_c(doc8));
            arr.Add(new TestController_YY_1139_4_2_7_2_d(doc8));
            arr.Add(new TestController_YY_1139_4_2_7_2_e(doc8));
            arr.Add(new TestController_YY_1139_4_2_7_3(doc8));
            arr.Add(new TestController_YY_1139_4_2_7_4_a(doc8));
            arr.Add(new TestController_YY_1139_4_2_7_4_b(doc8));
            arr.Add(new TestController_YY_1139_4_2_8_rectangle(doc8));
            arr.Add(new TestController_YY_1139_4_2_8_triangle(doc8));
            arr.Add(new TestController_YY_1139_4_2_9(doc8));
            arr.Add(new TestController_YY_1139_4_2_12_2(doc8));
            arr.Add(new TestController_YY_1139_4_2_13_1(doc8));
            arr.Add(new TestController_YY_1139_4_2_14_1(doc8));
            arr.Add(new TestController_YY_1139_4_2_14_3_a(doc8));
            arr.Add(new TestController_YY_1139_4_2_14_3_b(doc8));
            #endregion
            #region YY_9706_247
            // This section reads xmlDocuments[9], the tenth name in the list built by
            // InitAssistantDocument, so reordering that list changes which document these
            // procedures get.
            XmlDocument doc9 = this.xmlDocuments[9];
            // These 16 controllers share doc9, and none of them are recorded in
            // testControlersIndex.
            arr.Add(new TestController_YY_9706_247_12_4_4_101_analogy(doc9));
            arr.Add(new TestController_YY_9706_247_12_4_4_101_analogy_4hz(doc9));
            arr.Add(new TestController_YY_9706_247_12_4_4_101_digital(doc9));
            arr.Add(new TestController_YY_9706_247_12_4_4_101_digital_4hz(doc9));
            arr.Add(new TestController_YY_9706_247_12_4_4_102(doc9));
            arr.Add(new TestController_YY_9706_247_12_4_4_104(doc9));
            arr.Add(new TestController_YY_9706_247_12_4_4_105(doc9));
            arr.Add(new TestController_YY_9706_247_12_4_4_107(doc9));
            arr.Add(new TestController_YY_9706_247_12_4_4_108_a(doc9));
            arr.Add(new TestController_YY_9706_247_12_4_4_108_b(doc9));
            arr.Add(new TestController_YY_9706_247_12_4_4_108_c(doc9));
            arr.Add(new TestController_YY_9706_247_12_4_4_109_affected(doc9));
            arr.Add(new TestController_YY_9706_247_12_4_4_109_visible(doc9));
            arr.Add(new TestController_YY_9706_247_12_4_4_110(doc9));
            arr.Add(new TestController_YY_9706_247_12_4_4_112(doc9));
            arr.Add(new TestController_YY_9706_247_15_4_3_101_1(doc9));
            #endregion

            // ArrayList.ToArray(Type) throws InvalidCastException if any added object does not
            // implement ITestController. The array is assigned only after every section has been
            // built.
            this.testControllers = arr.ToArray(typeof(ITestController)) as ITestController[];
        }
    }
}
