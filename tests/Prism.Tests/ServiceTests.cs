/*
 * Runs the service as its own process through ServiceRun and drives it from outside. Requests go
 * through its two SOAP endpoints, and control reaches it through the SIGNALS and STATIONSTATUS
 * tables and the registry key holding its Server value. Tests wait with Requests.WaitFor for log
 * text or database rows rather than fixed sleeps, passing service.Log as the failure message so a
 * timeout shows what the service did. ServiceRun.Answers is used both to wait for startup and to
 * confirm that the endpoints closed. The service and later tests share the database and the key,
 * so each test puts back in finally the registry value, signals and station rows it changed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using Microsoft.Win32;
using Prism.Biz;
using PrismService;
using Xunit;

namespace Prism.Tests
{
    /// <summary>PrismService as mono-service runs it: start, stop, signals and background jobs.</summary>
    public class ServiceTests
    {
        /// <summary>
        /// Registry key whose Server value the service reads at start; tests delete or repoint that
        /// value and put the saved one back.
        /// </summary>
        const string Key = @"Software\Galvano\Galvano PrISM Service 8.0";

        /// <summary>
        /// Returns a signal's value, or null when there is no row or the value is not a string,
        /// because of the as-cast.
        /// </summary>
        static string Signal(string name)
        {
            return Db.Scalar("SELECT cValue FROM SIGNALS WHERE cSignal=@p0", name) as string;
        }

        [Fact]
        public void StartBindsTheCertificateOpensBothEndpointsStopsWeborderRequestsAtTheKeylokCheckAndSigtermClosesThem()
        {
            // Handed to the run together with its name. After start, netsh-sslcert.txt in the
            // run's folder must show the same ip:port bound to the embedded certificate's
            // thumbprint instead of this hash.
            string stale = "ipport=0.0.0.0:8743 certhash=00112233 appid={C8D5E523-B3C5-4DCE-88CB-A3F92DFD7A98} \n";
            string thumbprint;
            // Reads the certificate from the resource embedded in the service assembly, which is
            // the one start is expected to bind, and keeps its thumbprint for the check below.
            using (Stream pfx = typeof(PrismSvc).Assembly.GetManifestResourceStream("PrismService.cert.PrismService.pfx"))
                thumbprint = new System.Security.Cryptography.X509Certificates.X509Certificate2(new BinaryReader(pfx).ReadBytes((int)pfx.Length), "").Thumbprint;
            using (var service = new ServiceRun("start", stale))
            {
                Assert.True(Requests.WaitFor(ServiceRun.Answers, 30), service.Log);
                var station = new ChannelFactory<IStationServices>(new BasicHttpBinding(), "http://localhost:8780/PrismService/StationServices.wsdl");
                Assert.StartsWith("<Status ServerTime=", station.CreateChannel().StationRequest("POS1", "<GetStatus/>"));
                // Status requests still work, but a weborder request stops at the dongle check and
                // returns an error, because no cached store data exists in this run.
                Assert.Contains("Message=\"Keylok not found, no cached WSATInfo data available\"", station.CreateChannel().StationRequest("POS1", "<WeborderStoreServices><GetStoreInfo/></WeborderStoreServices>"));
                var remote = new ChannelFactory<IRemoteServices>(new BasicHttpBinding(), "http://localhost:8780/PrismService/RemoteServices.wsdl");
                Assert.StartsWith("<GetOrderNo OrderNo=", remote.CreateChannel().RemoteRequest("<GetOrderNo/>"));
                Assert.StartsWith("ipport=0.0.0.0:8743 certhash=" + thumbprint + " ", File.ReadAllText(Path.Combine(service.Folder, "netsh-sslcert.txt")));
                // The startup thread finishes on its own after the endpoints open, so the test
                // waits for its closing entry to reach LOGENTRIES.
                Assert.True(Requests.WaitFor(() => 0 < Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM LOGENTRIES WHERE cMessage='</StartupThread>'")), 5));

                // After termination the log must show that OnStop completed, and the endpoints
                // must no longer answer.
                Assert.True(service.Terminate());
                Assert.Contains("</OnStop>", service.Log);
                Assert.False(ServiceRun.Answers());
            }
        }

        [Fact]
        public void WithoutItsRegistryValuesTheServiceLogsTheErrorAndStops()
        {
            string server;
            // Removes Server before the run so the service finds no registry information; the
            // saved value is written back in finally.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Key, true))
            {
                server = (string)key.GetValue("Server");
                key.DeleteValue("Server");
            }
            try
            {
                using (var service = new ServiceRun("noregistry"))
                {
                    // The service must log the missing-registry error and stop on its own, before
                    // certificate setup and without ever answering.
                    Assert.True(Requests.WaitFor(() => service.Log.Contains("</OnStop>"), 30), service.Log);
                    Assert.Contains("Registry information does not exist for PrismService", service.Log);
                    Assert.DoesNotContain("<SetupCertificate>", service.Log);
                    Assert.False(ServiceRun.Answers());
                }
            }
            finally
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Key, true))
                    key.SetValue("Server", server);
            }
        }

        [Fact]
        public void LockoutIsConfirmedOnceStationsAreLockedOutAndShutdownWaitsForStations()
        {
            // POS9 runs prism.exe and is busy; POS8 runs VPSM.exe and is idle. Only POS9 is
            // expected to hold up lockout and shutdown, and the log must never show a wait for
            // POS8.
            Db.Exec("INSERT INTO STATIONSTATUS (cStation, cApplication, cActivity, lLockedOut, lService) VALUES ('POS9', 'prism.exe', 'Ringing', 0, 0)");
            Db.Exec("INSERT INTO STATIONSTATUS (cStation, cApplication, cActivity, lLockedOut, lService) VALUES ('POS8', 'VPSM.exe', 'Idle', 0, 0)");
            try
            {
                using (var service = new ServiceRun("signals"))
                {
                    Assert.True(Requests.WaitFor(ServiceRun.Answers, 30), service.Log);
                    // Inserting LOCKOUT starts the lockout. LOCKOUT_CONFIRMED must stay absent
                    // while POS9 is still unlocked, and must appear only once its lLockedOut
                    // becomes 1.
                    Db.Exec("INSERT INTO SIGNALS (cSignal, cValue) VALUES ('LOCKOUT', 'Database maintenance')");
                    Assert.True(Requests.WaitFor(() => service.Log.Contains("Waiting for station POS9 running prism.exe(busy with 'Ringing') to lock out"), 10));
                    Assert.Null(Signal("LOCKOUT_CONFIRMED"));
                    Db.Exec("UPDATE STATIONSTATUS SET lLockedOut=1 WHERE cStation='POS9'");
                    Assert.True(Requests.WaitFor(() => null != Signal("LOCKOUT_CONFIRMED"), 10));
                    // Removing LOCKOUT must also remove the confirmation and log that the lockout
                    // cleared.
                    Db.Exec("DELETE FROM SIGNALS WHERE cSignal='LOCKOUT'");
                    Assert.True(Requests.WaitFor(() => null == Signal("LOCKOUT_CONFIRMED") && service.Log.Contains("Lockout cleared"), 10));

                    // During SHUTDOWN the service keeps answering while it waits for POS9.
                    // Deleting POS9's row lets OnStop run, after which the endpoints are closed.
                    Db.Exec("INSERT INTO SIGNALS (cSignal, cValue) VALUES ('SHUTDOWN', '')");
                    Assert.True(Requests.WaitFor(() => service.Log.Contains("Waiting for station POS9 running prism.exe(busy with 'Ringing') to shutdown"), 10));
                    Assert.True(ServiceRun.Answers());
                    Db.Exec("DELETE FROM STATIONSTATUS WHERE cStation='POS9'");
                    Assert.True(Requests.WaitFor(() => service.Log.Contains("</OnStop>"), 10), service.Log);
                    Assert.DoesNotContain("Waiting for station POS8", service.Log);
                    Assert.False(ServiceRun.Answers());
                }
            }
            finally
            {
                // Removes every signal this test may have left so later runs start unlocked.
                Db.Exec("DELETE FROM SIGNALS WHERE cSignal IN ('LOCKOUT', 'LOCKOUT_CONFIRMED', 'SHUTDOWN')");
                Db.Exec("DELETE FROM STATIONSTATUS WHERE cStation IN ('POS8', 'POS9')");
            }
        }

        [Fact]
        public void BackgroundJobsPingAndPrintTimedOrdersButNotDuringLockout()
        {
            // LOCKOUT is set before start so the background jobs are held from their first pass.
            // Order 880001 was wanted five minutes ago and would otherwise print at once.
            Db.Exec("INSERT INTO SIGNALS (cSignal, cValue) VALUES ('LOCKOUT', 'Before start')");
            Db.Exec("INSERT INTO ORDERS (ORDER_NO, dDate, tOrdered, tWanted, lPrinted, lClosed, cXML) VALUES (880001, @p0, @p1, @p1, 0, 0, @p2)",
                new DateTime(2026, 12, 14), DateTime.Now.AddMinutes(-5), "<Order><Check CheckNo=\"1\" OrderCode=\"C\"><Item Description=\"Salad\" Price=\"5\"/></Check></Order>");
            try
            {
                using (var service = new ServiceRun("background"))
                {
                    Assert.True(Requests.WaitFor(ServiceRun.Answers, 30), service.Log);
                    // Two seconds is enough for a job pass if lockout were ignored, so the order
                    // must still be unprinted here.
                    System.Threading.Thread.Sleep(2000);
                    Assert.Equal(false, Db.Scalar("SELECT lPrinted FROM ORDERS WHERE ORDER_NO=880001"));
                    Db.Exec("DELETE FROM SIGNALS WHERE cSignal='LOCKOUT'");
                    // Once LOCKOUT is gone, the timed-order job prints the order, and its printout
                    // header shows in the service log. The ping job also records a successful
                    // INTERNET_STATUS.
                    Assert.True(Requests.WaitFor(() => true.Equals(Db.Scalar("SELECT lPrinted FROM ORDERS WHERE ORDER_NO=880001")), 10), service.Log);
                    Assert.Contains("=== ORDER 880001", service.Log);
                    Assert.Contains("LastStatus=\"Success\"", Signal("INTERNET_STATUS"));
                }
            }
            finally
            {
                Db.Exec("DELETE FROM SIGNALS WHERE cSignal IN ('LOCKOUT', 'LOCKOUT_CONFIRMED')");
            }
        }

        [Fact]
        public void AfterADatabaseOutageTheSignalWatchAndTheBackgroundJobsCarryOn()
        {
            // A second database process on port 14331, on its own file in a fresh folder, so
            // killing it leaves the database other tests use untouched. startDb can be called
            // again to restart it on the same file.
            string dir = Path.Combine(ServiceRun.Root, "run", "test-outage-db");
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            Func<Process> startDb = () => Process.Start(new ProcessStartInfo("mono", string.Format("{0}/stubs/SqlServer/bin/Debug/net48/SqlServerStub.exe 14331 {1}/prism.db {0}/002_PrismService/Prism/Data/prism.sql", ServiceRun.Root, dir)) { UseShellExecute = false, RedirectStandardOutput = true });
            // A SqlException counts as the database being down; any other exception still fails
            // the test.
            Func<bool> dbAnswers = () => { try { Db.Scalar("SELECT 1"); return true; } catch (System.Data.SqlClient.SqlException) { return false; } };
            string connectionString = Db.ConnectionString, server;
            Process sql = startDb();
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Key, true))
            {
                server = (string)key.GetValue("Server");
                // The service through the registry and the test's Db through the connection string
                // both point at the second port; both are restored in finally.
                key.SetValue("Server", "127.0.0.1,14331");
            }
            Db.ConnectionString = connectionString.Replace("14330", "14331");
            try
            {
                Assert.True(Requests.WaitFor(dbAnswers, 30));
                // A ping frequency of 1 makes the ping job run again soon after the restart.
                Db.Exec("UPDATE SETTINGS SET cValue='1' WHERE cName='WSAT_PING_FREQUENCY'");
                using (var service = new ServiceRun("outage"))
                {
                    Assert.True(Requests.WaitFor(ServiceRun.Answers, 30), service.Log);
                    sql.Kill();
                    sql.WaitForExit();
                    // After the kill, both the background loop and the signal watch must log their
                    // errors. The test waits up to 40 seconds for both.
                    Assert.True(Requests.WaitFor(() => service.Log.Contains("Error in background processing") && service.Log.Contains("Error watching for signals"), 40), service.Log);
                    sql = startDb();
                    Assert.True(Requests.WaitFor(dbAnswers, 30));
                    // INTERNET_STATUS is deleted so its return proves the ping job ran after the
                    // outage. LOCKOUT_CONFIRMED proves the signal watch came back.
                    Db.Exec("DELETE FROM SIGNALS WHERE cSignal='INTERNET_STATUS'");
                    Db.Exec("INSERT INTO SIGNALS (cSignal, cValue) VALUES ('LOCKOUT', 'After the outage')");
                    Assert.True(Requests.WaitFor(() => null != Signal("LOCKOUT_CONFIRMED"), 10), service.Log);
                    Db.Exec("DELETE FROM SIGNALS WHERE cSignal='LOCKOUT'");
                    Assert.True(Requests.WaitFor(() => null != Signal("INTERNET_STATUS"), 10), service.Log);
                    Assert.True(ServiceRun.Answers());
                }
            }
            finally
            {
                // Restores the connection string and Server value, and kills the second database
                // if it is still running.
                Db.ConnectionString = connectionString;
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(Key, true))
                    key.SetValue("Server", server);
                if (!sql.HasExited)
                    sql.Kill();
            }
        }

        [Fact]
        public void PreviewThroughTheEndpointReturnsTheOrderWithCapabilitiesAndSavesNothing()
        {
            using (var service = new ServiceRun("preview"))
            {
                Assert.True(Requests.WaitFor(ServiceRun.Answers, 30), service.Log);
                // The order count taken before the preview must be unchanged afterwards, since a
                // preview must save nothing.
                object orders = Db.Scalar("SELECT COUNT(*) FROM ORDERS");
                var remote = new ChannelFactory<IRemoteServices>(new BasicHttpBinding(), "http://localhost:8780/PrismService/RemoteServices.wsdl").CreateChannel();
                var preview = new System.Xml.XmlDocument();
                // 2 × 1.50 plus 0.20 tax gives the expected Total of 3.20. The reply adds a
                // Capabilities element and must carry no RemoteID attribute anywhere. An Order
                // with no Check is answered with "No checks found".
                preview.LoadXml(remote.RemoteRequest("<Order Operation=\"preview\"><Check OrderCode=\"C\" Tax=\"0.20\"><Item Description=\"Soda\" Qty=\"2\" Price=\"1.50\" RemoteID=\"r9\"/></Check></Order>"));
                Assert.Equal("3.20", preview.SelectSingleNode("/Order/Check/@Total").Value);
                Assert.Equal("8.0.0.0", preview.SelectSingleNode("/Order/Capabilities/@PrismServiceVersion").Value);
                Assert.Equal("4", preview.SelectSingleNode("/Order/Capabilities/@GiftPINLength").Value);
                Assert.Null(preview.SelectSingleNode("//@RemoteID"));
                Assert.Equal(orders, Db.Scalar("SELECT COUNT(*) FROM ORDERS"));
                Assert.Contains("No checks found", remote.RemoteRequest("<Order Operation=\"preview\"/>"));
            }
        }

        [Fact]
        public void WithoutADongleTheStoreInfoComesFromTheCache()
        {
            // Without the dongle, RefreshFromWSAT must fall back to the cached store name, number
            // and weborder root.
            WSATStoreInfo info = WSATStoreInfo.Get();
            info.RefreshFromWSAT();
            Assert.Equal("Prism Pizza Main Street", info.StoreName);
            Assert.Equal(4711, info.GetAndValidateKeylokNo());
            Assert.Equal("http://127.0.0.1:8785/", info.WeborderRoot);
        }

        [Fact]
        public void TheInstallerRegistersTheServiceUnderTheNameItRunsAs()
        {
            using (var installer = new PrismSvcInstaller())
            using (var service = new PrismSvc())
            {
                // Installers[0] is the process installer running as LocalSystem. Installers[1]
                // registers the service for automatic start under PrismSvc's own ServiceName.
                var serviceInstaller = (System.ServiceProcess.ServiceInstaller)installer.Installers[1];
                Assert.Equal(service.ServiceName, serviceInstaller.ServiceName);
                Assert.Equal(System.ServiceProcess.ServiceStartMode.Automatic, serviceInstaller.StartType);
                Assert.Equal(System.ServiceProcess.ServiceAccount.LocalSystem, ((System.ServiceProcess.ServiceProcessInstaller)installer.Installers[0]).Account);
            }
        }
    }
}
