using System;
using Microsoft.Win32;
using Prism.Data;

namespace Prism.Biz.Utility
{
    /// <summary>
    /// The database settings kept in the registry under Software\Galvano\&lt;key&gt;, in
    /// CurrentUser or LocalMachine: string values Server, Database, User and Password.
    /// </summary>
    public static class DBSettingsUtil
    {
        private static RegistryKey OpenKey(string pRegistryKey, bool pCurrentUser)
        {
            return (pCurrentUser ? Registry.CurrentUser : Registry.LocalMachine).OpenSubKey(@"Software\Galvano\" + pRegistryKey);
        }

        /// <summary>True when the key names a server and a database.</summary>
        public static bool RegistryInformationExists(string pRegistryKey, bool pCurrentUser)
        {
            using (RegistryKey key = OpenKey(pRegistryKey, pCurrentUser))
                return null != key && !string.IsNullOrEmpty(key.GetValue("Server") as string) && !string.IsNullOrEmpty(key.GetValue("Database") as string);
        }

        public static DBSettings ReadFromRegistry(string pRegistryKey, bool pCurrentUser)
        {
            if (!RegistryInformationExists(pRegistryKey, pCurrentUser))
                throw new Exception(string.Format("Registry information does not exist for {0}", pRegistryKey));
            using (RegistryKey key = OpenKey(pRegistryKey, pCurrentUser))
                return new DBSettings
                {
                    Server = (string)key.GetValue("Server"),
                    Database = (string)key.GetValue("Database"),
                    User = key.GetValue("User") as string,
                    Password = key.GetValue("Password") as string
                };
        }
    }
}
