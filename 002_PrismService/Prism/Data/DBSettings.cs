using System.Data.SqlClient;

namespace Prism.Data
{
    /// <summary>
    /// Where a Prism database lives: a SQL Server database (server, database, user, password), or
    /// a SQLite file such as an export.
    /// </summary>
    public class DBSettings
    {
        public string Server { get; set; }
        public string Database { get; set; }
        public string User { get; set; }
        public string Password { get; set; }

        /// <summary>Set for a SQLite database file; null for SQL Server.</summary>
        public string SQLiteFile { get; private set; }

        public static DBSettings SQLite(string pPath)
        {
            return new DBSettings { SQLiteFile = pPath };
        }

        public string ConnectionString
        {
            get
            {
                if (null != SQLiteFile)
                    return "Data Source=" + SQLiteFile;
                // The DAL takes no part in ambient transactions: Mono's ServiceHost.Open leaves one
                // on the thread that opens it.
                var builder = new SqlConnectionStringBuilder { DataSource = Server, InitialCatalog = Database, Enlist = false };
                if (string.IsNullOrEmpty(User))
                    builder.IntegratedSecurity = true;
                else
                {
                    builder.UserID = User;
                    builder.Password = Password ?? "";
                    // Others open their own connections from the string of an open one.
                    builder.PersistSecurityInfo = true;
                }
                return builder.ConnectionString;
            }
        }
    }
}
