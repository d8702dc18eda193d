using System;
using log4net.Appender;
using log4net.Core;
using Prism.Biz;

namespace Prism.Data
{
    /// <summary>
    /// log4net appender that writes Info and above into the LOGENTRIES table of the running
    /// application's database. Before the application has started, or when the insert fails, the
    /// entry is dropped: logging never throws.
    /// </summary>
    public class DALLogAppender : AppenderSkeleton
    {
        [ThreadStatic]
        private static bool _Writing;

        public DALLogAppender()
        {
            Threshold = Level.Info;
        }

        protected override void Append(LoggingEvent loggingEvent)
        {
            // The insert itself may log; that must not come back here.
            if (_Writing || !PrismApp.IsStarted)
                return;
            _Writing = true;
            try
            {
                using (DALConnection conn = PrismApp.Get().db.DAL.ConnectDB())
                    conn.Execute("INSERT INTO LOGENTRIES (tDate, cLevel, cLogger, cMessage) VALUES (@tDate, @cLevel, @cLogger, @cMessage)",
                        new { tDate = loggingEvent.TimeStamp, cLevel = loggingEvent.Level.Name, cLogger = loggingEvent.LoggerName, cMessage = loggingEvent.RenderedMessage });
            }
            catch (Exception)
            {
            }
            finally
            {
                _Writing = false;
            }
        }
    }
}
