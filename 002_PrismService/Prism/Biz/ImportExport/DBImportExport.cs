using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Prism.Data;

namespace Prism.Biz.ImportExport
{
    /// <summary>A named set of tables that an export copies.</summary>
    public class TableExportSet
    {
        public TableExportSet(params string[] pTables)
        {
            Tables = pTables.ToList();
        }

        public List<string> Tables { get; private set; }

        /// <summary>The tables the web ordering site reads: the menu, its prices and the order types.</summary>
        public static TableExportSet GetWebExport()
        {
            return new TableExportSet("MENUGRPS", "MENUITEM", "PRICESIZE", "PRICEGPS", "PRICING", "PRICERULES", "PRODCODE", "SPECIALTY", "ORDERTYPES");
        }
    }

    /// <summary>Copies tables from one Prism database into another, such as a SQLite export file.</summary>
    public class DBImportExport
    {
        public class ImportExportResult
        {
            public bool Success { get; set; }
            public Exception CoreException { get; set; }
        }

        /// <summary>
        /// Creates each table of pSet in pDestination with the source's columns and copies its
        /// rows; pProgress, when given, hears the percentage and the table.
        /// </summary>
        public ImportExportResult Execute(DBSettings pSource, DBSettings pDestination, TableExportSet pSet, Action<int, string> pProgress)
        {
            try
            {
                using (DALConnection source = new DAL(pSource).ConnectDB())
                using (DALConnection destination = new DAL(pDestination).ConnectDB())
                {
                    int done = 0;
                    foreach (string table in pSet.Tables)
                    {
                        if (null != pProgress)
                            pProgress(100 * done++ / pSet.Tables.Count, table);
                        using (IDbCommand cmd = source.CreateCommand("SELECT * FROM " + table, null))
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            var columns = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToList();
                            destination.Execute(string.Format("DROP TABLE IF EXISTS {0}", table));
                            destination.Execute(string.Format("CREATE TABLE {0} ({1})", table,
                                string.Join(", ", columns.Select((c, i) => c + " " + reader.GetDataTypeName(i)))));
                            string insert = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", table,
                                string.Join(", ", columns), string.Join(", ", columns.Select(c => "@" + c)));
                            while (reader.Read())
                                destination.Execute(insert, columns.ToDictionary(c => c, c => reader[c]));
                        }
                    }
                }
                return new ImportExportResult { Success = true };
            }
            catch (Exception ex)
            {
                return new ImportExportResult { Success = false, CoreException = ex };
            }
        }
    }
}
