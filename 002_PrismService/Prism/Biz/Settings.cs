using System;
using System.Collections.Generic;
using System.Globalization;
using Prism.Data;
using Prism.Data.Entities;
using Prism.Util;

namespace Prism.Biz
{
    /// <summary>
    /// The store's settings, one row per setting (cName, cValue) in the SETTINGS table. Values read
    /// with pCached stay in a cache until ClearCache.
    /// </summary>
    public static class Settings
    {
        private static readonly Dictionary<string, string> _Cache = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The setting's value, or "" when it is not set.</summary>
        public static string GetString(string pName, bool pCached)
        {
            string value;
            lock (_Cache)
                if (pCached && _Cache.TryGetValue(pName, out value))
                    return value;
            using (DALConnection conn = PrismApp.Get().db.DAL.ConnectDB())
                value = conn.ExecuteScalar("SELECT cValue FROM SETTINGS WHERE cName=@name", new { name = pName }) as string ?? "";
            lock (_Cache)
                _Cache[pName] = value;
            return value;
        }

        /// <summary>The setting as a whole number, 0 when it is not set.</summary>
        public static int GetInt(string pName, bool pCached)
        {
            return GetString(pName, pCached).GetInt(0);
        }

        /// <summary>Stores the setting's value and keeps it in the cache.</summary>
        internal static void SetString(string pName, string pValue)
        {
            using (DALConnection conn = PrismApp.Get().db.DAL.ConnectDB())
                if (0 == conn.Execute("UPDATE SETTINGS SET cValue=@value WHERE cName=@name", new { name = pName, value = pValue }))
                    conn.Execute("INSERT INTO SETTINGS (cName, cValue) VALUES (@name, @value)", new { name = pName, value = pValue });
            lock (_Cache)
                _Cache[pName] = pValue;
        }

        public static void ClearCache()
        {
            lock (_Cache)
                _Cache.Clear();
        }

        /// <summary>The port setting, or pDefault when it is not set to a port.</summary>
        private static int Port(string pName, int pDefault)
        {
            int port = GetInt(pName, true);
            return port.Between(1, 65535) ? port : pDefault;
        }

        public static int PrismServiceHTTPPort
        {
            get { return Port(categoryXMLAndWebInterface.PRISMSERVICE_HTTP_PORT, 80); }
        }

        public static int PrismServiceHTTPSPort
        {
            get { return Port(categoryXMLAndWebInterface.PRISMSERVICE_HTTPS_PORT, 443); }
        }

        /// <summary>The store's business day (SYSTEM_DATE), today when it is not set.</summary>
        public static DateTime dSystem
        {
            get
            {
                DateTime day;
                return DateTime.TryParse(GetString(categoryGeneralSetup.SYSTEM_DATE, true), CultureInfo.InvariantCulture, DateTimeStyles.None, out day) ? day.Date : DateTime.Today;
            }
        }

        /// <summary>The store's time of day.</summary>
        public static DateTime tSystem
        {
            get { return DateTime.Now; }
        }

        public static class categoryAccounts
        {
            public const string GIFT_PIN_NUMBER = "GIFT_PIN_NUMBER";
        }

        public static class categoryGeneralSetup
        {
            public const string EXPORT_BACKUP_PATH = "EXPORT_BACKUP_PATH";
            public const string SYSTEM_DATE = "SYSTEM_DATE";
        }

        public static class categoryMapping
        {
            public const string MAPPING_ATDOORAPI_PASSWORD = "MAPPING_ATDOORAPI_PASSWORD";
        }

        public static class categoryPrintingOptions
        {
            public const string CANCEL_ORDER_REPRINT = "CANCEL_ORDER_REPRINT";
        }

        public static class categoryStoreNetAndEZSync
        {
            public const string BACKUP_SYNC_ID = "BACKUP_SYNC_ID";
            public const string EZSYNC_SERVER = "EZSYNC_SERVER";
            public const string STORENET_BACKUP_SERVER = "STORENET_BACKUP_SERVER";
            public const string STORENET_ACCESS_PERIOD = "STORENET_ACCESS_PERIOD";
        }

        public static class categoryXMLAndWebInterface
        {
            public const string SECONDARY_PING_IP = "SECONDARY_PING_IP";
            public const string WSAT_PING_FREQUENCY = "WSAT_PING_FREQUENCY";
            public const string PRISMSERVICE_HTTP_PORT = "PRISMSERVICE_HTTP_PORT";
            public const string PRISMSERVICE_HTTPS_PORT = "PRISMSERVICE_HTTPS_PORT";
            public const string AUTO_CLOSE_WEB_ORDERS_MINUTES = "AUTO_CLOSE_WEB_ORDERS_MINUTES";
        }

        /// <summary>The order types of the ORDERTYPES table.</summary>
        public static class OrderTypes
        {
            public static List<ORDERTYPES> AllTypes
            {
                get { return PrismApp.Get().db.Select<ORDERTYPES>("ORDER BY iID"); }
            }
        }
    }
}
