using System.IO;
using System.Xml;

namespace Prism.Util
{
    /// <summary>
    /// Reads Prism.config in the application's directory: one element per setting under the root,
    /// e.g. &lt;PrismConfig&gt;&lt;WSAT_Server&gt;http://…/&lt;/WSAT_Server&gt;&lt;/PrismConfig&gt;.
    /// </summary>
    public static class XMLConfig
    {
        public static string ConfigFile
        {
            get { return Path.Combine(Misc.AppDirectory, "Prism.config"); }
        }

        /// <summary>The setting's text, or pDefault when the file or the setting is missing.</summary>
        public static string GetSettingString(string pName, string pDefault)
        {
            if (!File.Exists(ConfigFile))
                return pDefault;
            var doc = new XmlDocument();
            doc.Load(ConfigFile);
            XmlNode node = doc.DocumentElement.SelectSingleNode(pName);
            return null == node ? pDefault : node.InnerText;
        }
    }
}
