/*
 * Each call reads a whole table sorted by iID and returns it as XML: a list element with one named
 * child per row.
 */
using System.Xml;
using Prism.Util;

namespace Prism.Biz.Ordering
{
    /// <summary>The delivery area lists remote clients check addresses against, as XML.</summary>
    public static class AreaCheck
    {
        private static string List(string pTable, string pListName, string pRowName)
        {
            var doc = new XmlDocument();
            // The table name is pasted into the SQL as given, so only the fixed names passed by
            // the getters below reach the query.
            TableXML.AddRows(doc.CreateAndAddElement(pListName), "SELECT * FROM " + pTable + " ORDER BY iID", pRowName);
            return doc.OuterXml;
        }

        public static string GetAreaTypes() { return List("AREATYPES", "AreaTypes", "AreaType"); }
        public static string GetPhoneList() { return List("PHONELIST", "PhoneList", "Phone"); }
        public static string GetStreetList() { return List("STREETS", "Streets", "Street"); }
        public static string GetSectors() { return List("SECTORS", "Sectors", "Sector"); }
        public static string GetCityList() { return List("CITIES", "Cities", "City"); }
        public static string GetZipList() { return List("ZIPS", "Zips", "Zip"); }
    }
}
