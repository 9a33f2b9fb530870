using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace SyreRen.Xml
{
    public static class XmlHelper
    {
        /// <summary>
        /// InnerText of the node at path, or "" when there is no such node.
        /// </summary>
        public static string GetXmlNodeText(string xml, string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNode node = doc.SelectSingleNode(path);
            return node == null ? "" : node.InnerText;
        }

        public static T DESerializer<T>(string xml)
        {
            using (StringReader reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
