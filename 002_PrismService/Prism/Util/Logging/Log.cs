/*
 * Static wrappers that forward each message to the log4net logger named Prism, so callers hold no
 * logger of their own.
 */
using System;
using log4net;

namespace Prism.Util.Logging
{
    /// <summary>
    /// Static shortcuts to the application's log (the same logger as Prism.Biz.Logging.Log).
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// Changing this name sends every message to a different logger and whatever appenders that
        /// logger has.
        /// </summary>
        internal const string LoggerName = "Prism";

        static ILog Logger
        {
            // Fetched by name on each call; log4net hands back the same logger for the same name.
            get { return LogManager.GetLogger(LoggerName); }
        }

        public static void Debug(object pMessage) { Logger.Debug(pMessage); }
        public static void DebugFormat(string pFormat, params object[] pArgs) { Logger.DebugFormat(pFormat, pArgs); }
        public static void Info(object pMessage) { Logger.Info(pMessage); }
        public static void InfoFormat(string pFormat, params object[] pArgs) { Logger.InfoFormat(pFormat, pArgs); }
        public static void Warn(object pMessage) { Logger.Warn(pMessage); }
        public static void WarnFormat(string pFormat, params object[] pArgs) { Logger.WarnFormat(pFormat, pArgs); }
        public static void ErrorFormat(string pFormat, params object[] pArgs) { Logger.ErrorFormat(pFormat, pArgs); }
    }
}
