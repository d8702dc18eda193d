using System.Collections.Generic;
using System.Data;
using Prism.Data;

namespace Prism.Biz
{
    /// <summary>One row of the STATIONSTATUS table: a station program that is running.</summary>
    public class StationStatusEntry
    {
        public string Station { get; set; }
        public string Application { get; set; }
        public string CurrentActivity { get; set; }
        public bool LockedOut { get; set; }
    }

    /// <summary>
    /// The signals the stations and the service exchange through the SIGNALS table (a row per
    /// signal that is raised: SHUTDOWN, LOCKOUT with its reason, LOCKOUT_CONFIRMED,
    /// INTERNET_STATUS with its XML) and the stations' state in the STATIONSTATUS table.
    /// </summary>
    public class StationController
    {
        private readonly DBContext _db;

        public StationController(DBContext pDB)
        {
            _db = pDB;
        }

        /// <summary>The signal's value ("" when it has none), or null when it is not raised.</summary>
        private string GetSignal(string pSignal)
        {
            using (DALConnection conn = _db.DAL.ConnectDB())
            {
                object value = conn.ExecuteScalar("SELECT cValue FROM SIGNALS WHERE cSignal=@signal", new { signal = pSignal });
                return null == value ? null : value as string ?? "";
            }
        }

        /// <summary>Raises the signal with pValue, or clears it when pValue is null.</summary>
        private void SetSignal(string pSignal, string pValue)
        {
            using (DALConnection conn = _db.DAL.ConnectDB())
            {
                conn.Execute("DELETE FROM SIGNALS WHERE cSignal=@signal", new { signal = pSignal });
                if (null != pValue)
                    conn.Execute("INSERT INTO SIGNALS (cSignal, cValue) VALUES (@signal, @value)", new { signal = pSignal, value = pValue });
            }
        }

        public bool ShutdownSignalled
        {
            get { return null != GetSignal("SHUTDOWN"); }
        }

        public bool LockoutSignalled
        {
            get { return null != GetSignal("LOCKOUT"); }
        }

        public string LockoutReason
        {
            get { return GetSignal("LOCKOUT") ?? ""; }
        }

        public bool LockoutConfirmed
        {
            get { return null != GetSignal("LOCKOUT_CONFIRMED"); }
            set { SetSignal("LOCKOUT_CONFIRMED", value ? "" : null); }
        }

        public string GetInternetStatus()
        {
            return GetSignal("INTERNET_STATUS");
        }

        public void SetInternetStatus(string pStatusXML)
        {
            SetSignal("INTERNET_STATUS", pStatusXML);
        }

        /// <summary>The running station programs, other than services.</summary>
        public List<StationStatusEntry> GetNonServiceStationStatuses()
        {
            var result = new List<StationStatusEntry>();
            using (DALConnection conn = _db.DAL.ConnectDB())
            using (IDbCommand cmd = conn.CreateCommand("SELECT cStation, cApplication, cActivity, lLockedOut FROM STATIONSTATUS WHERE lService=0", null))
            using (IDataReader reader = cmd.ExecuteReader())
                while (reader.Read())
                    result.Add(new StationStatusEntry
                    {
                        Station = reader.GetString(0),
                        Application = reader.GetString(1),
                        CurrentActivity = reader.IsDBNull(2) ? "" : reader.GetString(2),
                        LockedOut = reader.GetBoolean(3)
                    });
            return result;
        }
    }
}
