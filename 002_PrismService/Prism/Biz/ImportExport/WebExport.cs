/*
 * Builds WebMenu.xml from the live tables: the menu groups in iSort order, the sizes, and the
 * active prices (lInactive=0), each sorted by iID.
 */
using System.IO;
using System.Xml;
using Prism.Util;

namespace Prism.Biz.ImportExport
{
    /// <summary>Writes the web menu file the web ordering site shows: WebMenu.xml in the given folder.</summary>
    public class WebExport
    {
        public void Export(string pFolder)
        {
            var doc = new XmlDocument();
            XmlElement menu = doc.CreateAndAddElement("WebMenu");
            // The Date attribute is the store's business day, so it stays on the SYSTEM_DATE
            // setting even after midnight.
            menu.SetAttribute("Date", Settings.dSystem.ForXML());
            TableXML.AddRows(menu.CreateAndAddElement("Groups"), "SELECT * FROM MENUGRPS ORDER BY iSort", "Group");
            TableXML.AddRows(menu.CreateAndAddElement("Sizes"), "SELECT * FROM PRICESIZE ORDER BY iID", "Size");
            TableXML.AddRows(menu.CreateAndAddElement("Prices"), "SELECT * FROM PRICING WHERE lInactive=0 ORDER BY iID", "Price");
            doc.Save(Path.Combine(pFolder, "WebMenu.xml"));
        }
    }
}
