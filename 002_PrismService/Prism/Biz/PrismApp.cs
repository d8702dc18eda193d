using System;
using Prism.Biz.Utility;
using Prism.Data;
using Prism.Util;

namespace Prism.Biz
{
    /// <summary>
    /// The running Prism application: its database settings (read from the registry key
    /// Software\Galvano\&lt;PrismRegistryKey&gt;), database, station controller and station
    /// services. The static flags are set before the first Get.
    /// </summary>
    public class PrismApp
    {
        private static readonly object _Lock = new object();
        private static PrismApp _Instance;

        public static bool UseLocalMachineRegistry { get; set; }
        public static bool IsPrismService { get; set; }
        public static string PrismRegistryKey { get; set; } = "Galvano PrISM 8.0";
        public static bool IsStarted { get; private set; }

        public static PrismApp Get()
        {
            lock (_Lock)
            {
                if (null == _Instance)
                    _Instance = new PrismApp();
                return _Instance;
            }
        }

        private PrismApp()
        {
            dbSettings = DBSettingsUtil.ReadFromRegistry(PrismRegistryKey, !UseLocalMachineRegistry);
            db = new DBContext(dbSettings);
            StationController = new StationController(db);
            StationServices = new StationServices();
        }

        public DBSettings dbSettings { get; private set; }
        public DBContext db { get; private set; }
        public StationController StationController { get; private set; }
        public StationServices StationServices { get; private set; }

        /// <summary>The folder of the program that runs.</summary>
        public string AppDirectory
        {
            get { return Misc.AppDirectory; }
        }

        /// <summary>Checks that the database answers, reporting each step through pProgress.</summary>
        public void Start(Action<string> pProgress)
        {
            pProgress("Connecting to the database");
            using (db.DAL.ConnectDB())
            {
            }
            IsStarted = true;
            pProgress("Started");
        }

        public void Stop()
        {
            IsStarted = false;
        }
    }
}
