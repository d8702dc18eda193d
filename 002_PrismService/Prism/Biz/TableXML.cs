/*
 * Renders the rows of any SQL query on the application's database as XML. Under pParent it adds
 * one pRowName child per row, and on that child one attribute per non-null column, named after the
 * column.
 */
using System;
using System.Data;
using System.Globalization;
using System.Xml;
using Prism.Data;
using Prism.Util;

namespace Prism.Biz
{
    /// <summary>Rows of the prism database as XML elements, one attribute per column.</summary>
    internal static class TableXML
    {
        public static void AddRows(XmlElement pParent, string pSql, string pRowName)
        {
            using (DALConnection conn = PrismApp.Get().db.DAL.ConnectDB())
            using (IDbCommand cmd = conn.CreateCommand(pSql, null))
            using (IDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    XmlElement row = pParent.CreateAndAddElement(pRowName);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // A NULL column adds no attribute at all, so readers of the XML see the
                        // attribute missing rather than empty.
                        if (reader.IsDBNull(i))
                            continue;
                        object value = reader.GetValue(i);
                        // Bools, decimals (two places) and dates use the ForXML formats. Any other
                        // value goes through the invariant culture, so numbers never follow the
                        // machine's locale.
                        row.SetAttribute(reader.GetName(i),
                            value is bool ? ((bool)value).ForXML()
                            : value is decimal ? ((decimal)value).ForXML(2)
                            : value is DateTime ? ((DateTime)value).ForXML()
                            : Convert.ToString(value, CultureInfo.InvariantCulture));
                    }
                }
            }
        }
    }
}
