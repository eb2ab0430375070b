/*
 * Stand-in for the host's API assembly (Renrizo.Catalog.Framework), which is not to be had here:
 * the exception a catalog reports its errors with, and the XML serialization helpers the host
 * offers for qualifier texts.
 */
namespace Renrizo.Catalog.Framework.Common
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// An error a catalog reports to the host.
    /// </summary>
    public class CatalogException : Exception
    {
        public CatalogException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// XML serialization of settings objects to and from text.
    /// </summary>
    public static class Utilities
    {
        public static string Serialize(object value)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Null or empty text gives a new T.
        /// </summary>
        public static T DeserializeHandlingNull<T>(string text) where T : new()
        {
            return string.IsNullOrEmpty(text) ? new T() : text.Deserialize<T>();
        }

        public static T Deserialize<T>(this string text)
        {
            using (var reader = new StringReader(text))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
