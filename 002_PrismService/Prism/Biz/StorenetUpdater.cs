/*
 * Fetches this store's access period from the server named in the EZSYNC_SERVER setting and saves
 * it in the STORENET_ACCESS_PERIOD setting; a missing server or a zero serial number throws before
 * any request is sent.
 */
using System;
using Newtonsoft.Json;
using Prism.Util;

namespace Prism.Biz
{
    /// <summary>Keeps this store's Storenet access period, as the Storenet server (EZSYNC_SERVER) gives it.</summary>
    public class StorenetUpdater
    {
        public void UpdateAccessPeriod()
        {
            string server = Settings.GetString(Settings.categoryStoreNetAndEZSync.EZSYNC_SERVER, true);
            if (server.IsNullOrEmpty())
                throw new Exception("Storenet server not configured(EZSYNC_SERVER setting)");
            int serialNo = Keylok.Get().iSerialNo;
            if (0 == serialNo)
                throw new Exception("Keylok is not connected or is malfunctioning(SerialNo==0)");
            string url = string.Format("http://{0}/api/Storenet/AccessPeriod?SerialNo={1}", server, serialNo);
            // The reply body must be a JSON string, which is unquoted before it is saved.
            Settings.SetString(Settings.categoryStoreNetAndEZSync.STORENET_ACCESS_PERIOD, JsonConvert.DeserializeObject<string>(url.GetStringFromURL()));
        }
    }
}
