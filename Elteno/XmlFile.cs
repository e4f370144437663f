using System;
using System.Xml;

namespace Elteno {
    /// <summary>
    /// Reads the UI strings of each language from an XML file such as consolesid.dat.
    /// </summary>
    public class XmlFile
    {
        XmlDocument doc = new XmlDocument();
        public XmlFile(String fileName)
        {
            doc.Load(fileName);
        }

        public String GetUIStrByBotLan(String lan, int id)
        {
            XmlNode node = doc.SelectSingleNode(String.Format("/UIStrings/Language[@Name='{0}']/Str[@Id='{1}']", lan, id));
            return node == null ? "" : node.InnerText;
        }
    }
}
