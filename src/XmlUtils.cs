/*
 * Wraps reads of XmlNode attributes so that a missing attribute, or an unparsable number or
 * boolean, returns the caller's default instead of throwing. Adds element creation and appending
 * that tolerate null. Renders an XML file to HTML through an XSLT stylesheet.
 */
using System;
using System.Xml;

namespace MivoZa
{
    public class XmlUtils
    {
        public static string GetXmlNodeAttributeValueString(XmlNode node, string attribute, string defaultValue = "")
        {
            // Precondition: node must be a non-null element, because Attributes is null for other
            // node kinds and this lookup would throw.
            if (node.Attributes[attribute] == null)
                return defaultValue;

            return node.Attributes[attribute].Value;
        }

        public static int GetXmlNodeAttributeValueInt(XmlNode node, string attribute, int defaultValue = 0)
        {
            if (node.Attributes[attribute] == null)
                return defaultValue;

            try
            {
                // Rejects text such as "1.5", "abc" or values beyond the int range, and the catch
                // turns each of these into defaultValue.
                return int.Parse(node.Attributes[attribute].Value);
            }
            catch
            {
                return defaultValue;
            }
        }

        public static double GetXmlNodeAttributeValueDouble(XmlNode node, string attribute, double defaultValue = 0.0)
        {
            if (node.Attributes[attribute] == null)
                return defaultValue;

            try
            {
                // Parsing follows the current culture's number format, and any format failure
                // returns defaultValue.
                return double.Parse(node.Attributes[attribute].Value);
            }
            catch
            {
                return defaultValue;
            }
        }

        public static bool GetXmlNodeAttributeValueBool(XmlNode node, string attribute, bool defaultValue = false)
        {
            if (node.Attributes[attribute] == null)
                return defaultValue;

            try
            {
                // Accepts only "true" or "false", ignoring case and surrounding whitespace; "1" or
                // "yes" falls back to defaultValue.
                return bool.Parse(node.Attributes[attribute].Value);
            }
            catch
            {
                return defaultValue;
            }
        }

        public static XmlElement CreateElement(XmlDocument doc, string name)
        {
            // A null document gives null, which AppendChild then ignores, so the two can be
            // chained without checks.
            if (doc == null)
                return null;

            return doc.CreateElement(name);
        }

        public static void AppendChild(XmlNode node, XmlNode newChild)
        {
            if (newChild == null)
                return;

            node.AppendChild(newChild);
        }
        
        /// <summary>
        /// The stylesheet loads before the output file opens, so a bad stylesheet throws without
        /// creating htmlFilePath; FileMode.Create truncates any existing output.
        /// </summary>
        public static void ToHtmlFile(string xmlFilePath, string xsltFilePath, string htmlFilePath)
        {
            // Load the XSLT stylesheet.
            System.Xml.Xsl.XslCompiledTransform xslTransformer = new System.Xml.Xsl.XslCompiledTransform();
            xslTransformer.Load(xsltFilePath);

            // Convert the XML file to an XmlReader.
            XmlReader xmlReader = XmlReader.Create(xmlFilePath);

            // Write the new content to the output file.
            using (System.IO.FileStream fileStream = new System.IO.FileStream(htmlFilePath, System.IO.FileMode.Create))
            {
                // The null argument list means the stylesheet receives no XSLT parameters.
                xslTransformer.Transform(xmlReader, null, fileStream);
            }

            xmlReader.Close();
        }

    }
}
