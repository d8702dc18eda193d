using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Repository.Hierarchy;

namespace Prism.Biz
{
    /// <summary>
    /// Sets up the application's log: the log4net section of the program's config file, plus the
    /// appender handed in.
    /// </summary>
    public static class Logging
    {
        public static ILog Log
        {
            get { return LogManager.GetLogger(Prism.Util.Logging.Log.LoggerName); }
        }

        public static void Init(IAppender pAppender)
        {
            XmlConfigurator.Configure();
            var hierarchy = (Hierarchy)LogManager.GetRepository();
            hierarchy.Root.AddAppender(pAppender);
            hierarchy.Configured = true;
        }
    }
}
