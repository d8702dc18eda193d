using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Prism.Util.Logging;

namespace Prism.Data
{
    /// <summary>
    /// Reads and writes entities through the DAL, using the LINQ to SQL mapping attributes the
    /// entity classes carry. Every value travels as a parameter.
    /// </summary>
    public class DBContext
    {
        public DBContext(DBSettings pSettings)
        {
            Settings = pSettings;
            DAL = new DAL(pSettings);
        }

        public DBSettings Settings { get; private set; }
        public DAL DAL { get; private set; }

        /// <summary>
        /// Rows as entities. pSql is a whole SELECT, or what follows "SELECT * FROM table": a
        /// WHERE or ORDER BY clause, or a condition without its WHERE.
        /// </summary>
        public List<T> Select<T>(string pSql, object pParams = null) where T : new()
        {
            string sql = pSql.Trim();
            if (!Regex.IsMatch(sql, @"^SELECT\b", RegexOptions.IgnoreCase))
            {
                if (!Regex.IsMatch(sql, @"^(WHERE|ORDER\s+BY)\b", RegexOptions.IgnoreCase))
                    sql = "WHERE " + sql;
                sql = string.Format("SELECT * FROM {0} {1}", EntityFieldInfo.TableName(typeof(T)), sql);
            }
            var fields = EntityFieldInfo.For(typeof(T)).ToDictionary(f => f.FieldName, StringComparer.OrdinalIgnoreCase);
            var result = new List<T>();
            using (DALConnection conn = DAL.ConnectDB())
            using (IDbCommand cmd = conn.CreateCommand(sql, pParams))
            using (IDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read())
                {
                    var entity = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        EntityFieldInfo field;
                        if (fields.TryGetValue(reader.GetName(i), out field))
                            field.SetValue(entity, reader.GetValue(i));
                    }
                    result.Add(entity);
                }
            }
            return result;
        }

        /// <summary>
        /// Inserts the entity when its identity key is 0 (and takes the new key), else updates its
        /// row. pLog writes the save to the debug log.
        /// </summary>
        public void Save(object pEntity, bool pLog)
        {
            string table = EntityFieldInfo.TableName(pEntity.GetType());
            List<EntityFieldInfo> fields = EntityFieldInfo.For(pEntity.GetType());
            EntityFieldInfo key = fields.Single(f => f.IsKey);
            var values = fields.Where(f => !f.IsDbGenerated).ToDictionary(f => f.FieldName, f => f.GetValue(pEntity));
            bool insert = 0 == Convert.ToInt32(key.GetValue(pEntity));
            using (DALConnection conn = DAL.ConnectDB())
            {
                if (insert)
                {
                    string sql = string.Format("INSERT INTO {0} ({1}) VALUES ({2}); SELECT SCOPE_IDENTITY()", table,
                        string.Join(", ", values.Keys), string.Join(", ", values.Keys.Select(k => "@" + k)));
                    key.SetValue(pEntity, conn.ExecuteScalar(sql, values));
                }
                else
                {
                    values[key.FieldName] = key.GetValue(pEntity);
                    string sql = string.Format("UPDATE {0} SET {1} WHERE {2}=@{2}", table,
                        string.Join(", ", values.Keys.Where(k => k != key.FieldName).Select(k => k + "=@" + k)), key.FieldName);
                    conn.Execute(sql, values);
                }
            }
            if (pLog)
                Log.DebugFormat("{0} {1} {2}={3}", insert ? "Inserted" : "Updated", table, key.FieldName, key.GetValue(pEntity));
        }

        /// <summary>
        /// Deletes the entity's row for good, or with pSoftDelete marks it deleted (its lDeleted
        /// column) and keeps it.
        /// </summary>
        public void Delete(object pEntity, bool pSoftDelete)
        {
            List<EntityFieldInfo> fields = EntityFieldInfo.For(pEntity.GetType());
            if (pSoftDelete)
            {
                fields.Single(f => f.FieldName == "lDeleted").SetValue(pEntity, true);
                Save(pEntity, false);
                return;
            }
            EntityFieldInfo key = fields.Single(f => f.IsKey);
            using (DALConnection conn = DAL.ConnectDB())
                conn.Execute(string.Format("DELETE FROM {0} WHERE {1}=@key", EntityFieldInfo.TableName(pEntity.GetType()), key.FieldName),
                    new { key = key.GetValue(pEntity) });
        }
    }
}
