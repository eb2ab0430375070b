/*
 * Reads child values from XML nodes and converts text to and from its escaped XML form. Every
 * reader selects the first node matching the given XPath relative to the parent and trims its
 * text. When nothing matches it falls back to an empty string or zero, so callers never get null
 * for a missing element.
 */
namespace Renrizo.Catalog.EltaNo.Helpers
{
	using System;
    using System.Globalization;
    using System.Xml;
    using System.Xml.XPath;

	internal static class XmlHelper
	{
        public static string XmlInnerText(XmlNode parentNode, string childElementName)
        {
            string result = String.Empty;
            XmlNode node = parentNode.SelectSingleNode(childElementName);
            if (node != null)
            {
                result = node.InnerText.Trim();
            }
            return result;
        }

        /// <summary>
        /// Resolves any prefixes in childElementName through xmlNamespaceManager, so a path such as
        /// p:Name can be matched.
        /// </summary>
        public static string XmlInnerText(this XmlNode parentNode, string childElementName, XmlNamespaceManager xmlNamespaceManager, string nspace) 
       {
            string result = String.Empty;
            XmlNode node = parentNode.SelectSingleNode(childElementName,xmlNamespaceManager);
            if (node != null)
            {
                result = node.InnerText.Trim();
            }
            return result;
        }

		public static string XmlInnerXml(XmlNode parentNode, string childElementName)
        {
            string result = String.Empty;
            XmlNode node = parentNode.SelectSingleNode(childElementName);
            if (node != null)
            {
                result = node.InnerXml.Trim();
            }
            return result;
        }

        /// <summary>
        /// The text is read with a dot decimal whatever the current culture. A missing node and
        /// text that does not parse both give 0, because TryParse leaves r at zero on failure;
        /// " 12.50 " gives 12.50.
        /// </summary>
        public static decimal XmlInnerDecimal(XmlNode parentNode, string childElementName)
        {
            string result = String.Empty;
            XmlNode node = parentNode.SelectSingleNode(childElementName);
            if (node != null)
            {
                result = node.InnerText.Trim();
            }
            decimal r;
            Decimal.TryParse(result, NumberStyles.Number, CultureInfo.InvariantCulture, out r);
            return r;
        }

        /// <summary>
        /// Uses the same fallback as XmlInnerDecimal: "7" gives 7, while "7.5" or an absent node
        /// gives 0.
        /// </summary>
        public static int XmlInnerInt32(XmlNode parentNode, string childElementName)
        {
            string result = String.Empty;
            XmlNode node = parentNode.SelectSingleNode(childElementName);
            if (node != null)
            {
                result = node.InnerText.Trim();
            }
            int r;
            int.TryParse(result, out r);
            return r;
        }

		/// <summary>
		/// Setting InnerText and reading back InnerXml escapes markup characters, so "a&lt;b&amp;c"
		/// becomes "a&amp;lt;b&amp;amp;c".
		/// </summary>
		public static string XmlEncode(string text)
		{
            XmlDocument xmlDoc = new XmlDocument {PreserveWhitespace = true};
            XmlNode textNode = xmlDoc.CreateNode(XmlNodeType.Element, "xmlhelper", "");
		    textNode.InnerText = text;

		    return textNode.InnerXml;
        }

        /// <summary>
        /// Does the reverse of XmlEncode; because the InnerXml setter parses its input, text that
        /// is not well-formed XML content throws XmlException.
        /// </summary>
        public static string XmlDecode(string text)
        {
            XmlDocument xmlDoc = new XmlDocument() {PreserveWhitespace = true};
            XmlNode node = xmlDoc.CreateNode(XmlNodeType.Element, "xmldhelper", "");
            node.InnerXml = text;

            return node.InnerText;
        }
	}
}
