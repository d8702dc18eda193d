/*
 * Every formatter uses the invariant culture or fixed words, so the text never depends on regional
 * settings; the element helpers append into an existing document, and the serializer pair turns
 * objects into XML strings and back.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Prism.Util
{
    /// <summary>
    /// Formats values for XML attributes and builds and (de)serializes XML.
    /// </summary>
    public static class XMLExtensions
    {
        public static string ForXML(this DateTime pValue)
        {
            // Second precision with no offset, so milliseconds and the DateTime's Kind are lost.
            return pValue.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static string ForXML(this int pValue)
        {
            return pValue.ToString(CultureInfo.InvariantCulture);
        }

        public static string ForXML(this bool pValue)
        {
            return pValue ? "true" : "false";
        }

        /// <summary>The decimal with pDigits digits after the point.</summary>
        public static string ForXML(this decimal pValue, int pDigits)
        {
            // Rounds to pDigits places: 1.239m with 2 gives 1.24, and 5m with 2 gives 5.00.
            return pValue.ToString("F" + pDigits, CultureInfo.InvariantCulture);
        }

        /// <summary>Appends a child element holding pValue as its text and returns it.</summary>
        public static XmlElement AddStringAsChildElement(this XmlElement pParent, string pName, string pValue)
        {
            XmlElement child = pParent.CreateAndAddElement(pName);
            // A null value gives an empty element, not a missing one.
            child.InnerText = pValue ?? "";
            return child;
        }

        public static XmlElement CreateAndAddElement(this XmlElement pParent, string pName)
        {
            // The element is created from the parent's own document, since AppendChild rejects a
            // node made by another XmlDocument.
            return (XmlElement)pParent.AppendChild(pParent.OwnerDocument.CreateElement(pName));
        }

        public static XmlElement CreateAndAddElement(this XmlDocument pDoc, string pName)
        {
            return (XmlElement)pDoc.AppendChild(pDoc.CreateElement(pName));
        }

        public static T DeserializeFromXML<T>(this string pXML)
        {
            using (var reader = new StringReader(pXML))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        public static string SerializeToXML<T>(this T pObject)
        {
            var settings = new XmlWriterSettings { OmitXmlDeclaration = true };
            // With the declaration omitted and an empty namespace set, the output has no XML
            // declaration and no xsi or xsd attributes.
            var ns = new XmlSerializerNamespaces(new[] { XmlQualifiedName.Empty });
            using (var text = new StringWriter())
            {
                using (XmlWriter writer = XmlWriter.Create(text, settings))
                    new XmlSerializer(typeof(T)).Serialize(writer, pObject, ns);
                return text.ToString();
            }
        }
    }
}
