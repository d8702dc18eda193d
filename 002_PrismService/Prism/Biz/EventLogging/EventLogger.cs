using System;
using Prism.Data;

namespace Prism.Biz.EventLogging
{
    /// <summary>Writes the store's events (declines, remote log lines) into the EVENTLOG table.</summary>
    public static class EventLogger
    {
        public static void XMLLogEvent(string pEvent, string pDetails)
        {
            using (DALConnection conn = PrismApp.Get().db.DAL.ConnectDB())
                conn.Execute("INSERT INTO EVENTLOG (tDate, cStation, cEvent, cDetails) VALUES (@tDate, @cStation, @cEvent, @cDetails)",
                    new { tDate = DateTime.Now, cStation = Environment.MachineName, cEvent = pEvent, cDetails = pDetails });
        }
    }
}
