/*
 * Opens database connections and runs parameterized commands on them. DAL picks SQLite when the
 * settings name a SQLite file and SQL Server otherwise. It opens the connection and wraps it in a
 * DALConnection. Callers dispose that wrapper, which disposes the connection inside it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Mono.Data.Sqlite;

namespace Prism.Data
{
    /// <summary>Opens connections to the database a DBSettings names.</summary>
    public class DAL
    {
        private readonly DBSettings _Settings;

        public DAL(DBSettings pSettings)
        {
            _Settings = pSettings;
        }

        public DALConnection ConnectDB()
        {
            IDbConnection conn;
            // A SQLite file takes precedence: any Server and Database values are ignored once
            // SQLiteFile is set.
            if (null != _Settings.SQLiteFile)
                conn = new SqliteConnection(_Settings.ConnectionString);
            else
                conn = new SqlConnection(_Settings.ConnectionString);
            // The connection is opened here, so a failure to connect throws before any wrapper
            // exists.
            conn.Open();
            return new DALConnection(conn);
        }
    }

    /// <summary>An open connection; commands take their values as parameters.</summary>
    public class DALConnection : IDisposable
    {
        public DALConnection(IDbConnection pConn)
        {
            RawConn = pConn;
        }

        public IDbConnection RawConn { get; private set; }

        /// <summary>
        /// A command whose @parameters come from the properties of pParams (an anonymous object) or
        /// from its entries when it is a dictionary.
        /// </summary>
        internal IDbCommand CreateCommand(string pSql, object pParams)
        {
            IDbCommand cmd = RawConn.CreateCommand();
            cmd.CommandText = pSql;
            if (null == pParams)
                return cmd;
            // A dictionary supplies the names directly. Any other object is read property by
            // property, so new { signal = "SHUTDOWN" } gives @signal = "SHUTDOWN".
            var values = pParams as IDictionary<string, object>;
            if (null == values)
            {
                values = new Dictionary<string, object>();
                foreach (var prop in pParams.GetType().GetProperties())
                    values[prop.Name] = prop.GetValue(pParams, null);
            }
            foreach (var pair in values)
            {
                IDbDataParameter p = cmd.CreateParameter();
                p.ParameterName = "@" + pair.Key;
                // A null value is sent as DBNull.Value, the form ADO.NET parameters use for SQL
                // NULL.
                p.Value = pair.Value ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        internal int Execute(string pSql, object pParams = null)
        {
            // Only the command is disposed here; the connection stays open for further calls until
            // the wrapper is disposed.
            using (IDbCommand cmd = CreateCommand(pSql, pParams))
                return cmd.ExecuteNonQuery();
        }

        internal object ExecuteScalar(string pSql, object pParams = null)
        {
            using (IDbCommand cmd = CreateCommand(pSql, pParams))
                return cmd.ExecuteScalar();
        }

        public void Dispose()
        {
            RawConn.Dispose();
        }
    }
}
