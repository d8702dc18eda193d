using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml;
using log4net.Appender;
using PrismService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Prism.Tests
{
    /// <summary>Direct access to the prism database the SQL Server stand-in serves, for arranging and checking.</summary>
    static class Db
    {
        public static string ConnectionString = "Data Source=127.0.0.1,14330;Initial Catalog=prism;User ID=sa;Password=prism";

        static SqlCommand Command(SqlConnection conn, string sql, object[] args)
        {
            var cmd = new SqlCommand(sql, conn);
            // Arguments bind by position, so Exec("UPDATE T SET a=@p0 WHERE id=@p1", "x", 5) binds
            // @p0="x" and @p1=5, and a null argument becomes DBNull.Value so SQL sees NULL.
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        public static object Scalar(string sql, params object[] args)
        {
            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                // Each call opens its own connection and disposes it before returning;
                // ExecuteScalar gives the first column of the first row, or null when there are no
                // rows.
                return Command(conn, sql, args).ExecuteScalar();
            }
        }

        public static int Exec(string sql, params object[] args)
        {
            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                // The result is ExecuteNonQuery's count of affected rows.
                return Command(conn, sql, args).ExecuteNonQuery();
            }
        }
    }

    /// <summary>Requests through the service's own request handlers, as the endpoints hand them on.</summary>
    static class Requests
    {
        /// <summary>
        /// One host of each kind serves every test for the life of the process.
        /// </summary>
        static readonly StationServicesHost Station = new StationServicesHost();
        static readonly RemoteServicesHost Remote = new RemoteServicesHost();

        static XmlElement Parse(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }

        public static XmlElement St(string station, string xml)
        {
            // The reply is parsed to its root element, so a reply that is not well-formed XML
            // throws from LoadXml.
            return Parse(Station.StationRequest(station, xml));
        }

        public static XmlElement Rr(string xml)
        {
            return Parse(Remote.RemoteRequest(xml));
        }

        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            // The condition is polled every 200 ms until the deadline, then checked once more, so
            // a condition that turns true just at the deadline still counts; seconds=5 gives about
            // 25 checks plus the last one.
            for (var until = DateTime.Now.AddSeconds(seconds); DateTime.Now < until; Thread.Sleep(200))
                if (condition())
                    return true;
            return condition();
        }
    }

    /// <summary>The StationServices endpoint running in this process, for requests that call it over HTTP.</summary>
    public class StationEndpoint : IDisposable
    {
        readonly StationServicesHost _host = new StationServicesHost();

        public StationEndpoint()
        {
            // Mono's ServiceHost.Open leaves an ambient transaction on the thread that opens it.
            var opener = new Thread(_host.StartHost);
            // Opening on a throwaway thread confines that transaction to a thread that then ends,
            // and Join makes the constructor return only after StartHost has finished.
            opener.Start();
            opener.Join();
        }

        public void Dispose()
        {
            _host.StopHost();
        }
    }

    /// <summary>What the application logs while a test runs.</summary>
    class LogCapture : IDisposable
    {
        static readonly MemoryAppender Appender = new MemoryAppender();
        static bool _Initialized;

        public LogCapture()
        {
            // Logging is set up with the shared appender once per process, and each capture clears
            // earlier events so Text holds only what was logged since it began.
            if (!_Initialized)
                Prism.Biz.Logging.Init(Appender);
            _Initialized = true;
            Appender.Clear();
        }

        public string Text
        {
            get { return string.Join("\n", Appender.GetEvents().Select(e => e.RenderedMessage)); }
        }

        /// <summary>
        /// Nothing to release; events stay in the appender until the next capture clears them.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>PrismService started by mono-service in a working folder of its own, as the start command runs it.</summary>
    class ServiceRun : IDisposable
    {
        /// <summary>
        /// Without PRISM_ROOT, the root is taken as five levels above the current directory.
        /// </summary>
        public static readonly string Root = Environment.GetEnvironmentVariable("PRISM_ROOT") ?? Path.GetFullPath("../../../../..");
        readonly Process _process;
        readonly string _dir;

        /// <summary>pNetshBindings: the HTTPS bindings an earlier start left, if any.</summary>
        public ServiceRun(string name, string pNetshBindings = null)
        {
            _dir = Path.Combine(Root, "run", "test-" + name);
            // The folder is wiped and recreated so nothing from an earlier run is left behind.
            if (Directory.Exists(_dir))
                Directory.Delete(_dir, true);
            Directory.CreateDirectory(_dir);
            File.Copy(Path.Combine(Root, "stubs/netsh/bin/Debug/net48/netsh.exe"), Path.Combine(_dir, "netsh.exe"));
            if (null != pNetshBindings)
                File.WriteAllText(Path.Combine(_dir, "netsh-sslcert.txt"), pNetshBindings);
            // --no-daemon keeps mono-service in the foreground so _process is the service itself;
            // -l names the lock file and -d the working directory.
            _process = Process.Start(new ProcessStartInfo("mono-service",
                string.Format("--no-daemon -l:{0}/service.lock -d:{0} {1}/002_PrismService/bin/Debug/net48/PrismService.exe", _dir, Root))
            { UseShellExecute = false });
        }

        public string Folder { get { return _dir; } }

        public string Log
        {
            get
            {
                string file = Path.Combine(_dir, "PrismService.log");
                if (!File.Exists(file))
                    return "";
                // FileShare.ReadWrite allows reading while the running service still has the log
                // open for writing.
                using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    return new StreamReader(stream).ReadToEnd();
            }
        }

        /// <summary>True when the station endpoint's WSDL can be fetched.</summary>
        public static bool Answers()
        {
            try
            {
                // Only a WebException, such as a refused connection, counts as not answering;
                // other exceptions pass to the caller.
                using (var client = new WebClient())
                    return client.DownloadString("http://localhost:8780/PrismService/StationServices.wsdl?wsdl").Contains("StationRequest");
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>Sends SIGTERM, as mono-service's users stop a service, and waits for the process to end.</summary>
        public bool Terminate()
        {
            if (_process.HasExited)
                return true;
            Process.Start("kill", "-TERM " + _process.Id).WaitForExit();
            // The process gets 15 seconds to exit after SIGTERM.
            return _process.WaitForExit(15000);
        }

        public void Dispose()
        {
            // When SIGTERM does not end the process in time, it is killed outright.
            if (!Terminate())
                _process.Kill();
        }
    }
}
