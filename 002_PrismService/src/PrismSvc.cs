using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using Prism.Biz;
using System.IO;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Reflection;
using Prism.Util;
using Prism.Biz.Utility;
using System.ServiceModel;
using PrismService.BackgroundProcesses;
using Prism.Data;

namespace PrismService
	{
    /// <summary>
    /// Windows service that brings up the POS manager-side hosts and threads. Startup work runs off
    /// the service control thread, and OnStop tears it down.
    /// </summary>
    public class PrismSvc : ServiceBase
        {
        public PrismSvc()
            {
            //We need to replace the log4net appender at this point because there is a chance that the user's database doesn't contain the LogEntries stored procedure yet, so the normal DALLogAppender would crash
            Logging.Init(new Prism.Data.DALLogAppender());

            InitializeComponent();
            _StationServicesHost = new StationServicesHost();
            _RemoteServicesHost = new RemoteServicesHost();
            }

        /// <summary>
        /// Returns straight after spawning the startup thread, so the SCM sees the service as
        /// started while dependent services are still being waited on, which can take up to five
        /// minutes each.
        /// </summary>
        protected override void OnStart(string[] args)
            {
            Logging.Log.Info("<OnStart>");
            Logging.Log.Info("Triggering Startup Thread...");

            Thread t = new Thread(StartupThread);
            t.Start();

            Logging.Log.Info("</OnStart>");
            }

        protected override void OnStop()
            {
            Logging.Log.Info("<OnStop>");

            // Stopping order matters: the upload thread is aborted first, then the shutdown event
            // releases both polling loops, then the app and hosts are stopped, and only then are
            // the worker threads joined.
            StorenetDataUploader.AbortUploadThread();

            // Manual-reset event, so once set it stays signalled and both loops waiting on it exit
            // on their next check.
            _shutdownEvent.Set();

            //Get the PrismApp stopped
            if (PrismApp.IsStarted)
                PrismApp.Get().Stop();

            //Get the services hosts stopped
            _StationServicesHost.StopHost();
            _RemoteServicesHost.StopHost();

            // The threads are null when startup bailed out early. Each gets a short join and is
            // then aborted, so OnStop never blocks for long.
            if (null != _WatchForSignalsThread)
                {
                _WatchForSignalsThread.Join(100);
                if (_WatchForSignalsThread.IsAlive)
                    _WatchForSignalsThread.Abort();
                }

            if (null != _BackgroundProcessingThread)
                {
                _BackgroundProcessingThread.Join(500);
                if (_BackgroundProcessingThread.IsAlive)
                    _BackgroundProcessingThread.Abort();
                }

            Logging.Log.Info("</OnStop>");
            }

        /// <summary>
        /// Runs on its own thread from OnStart. A failure here is logged and stops the service; it is
        /// not reported back to the SCM as a failed start.
        /// </summary>
        public void StartupThread()
            {
            Logging.Log.Info("<StartupThread>");

            // Waits on the http and rasman services before anything touches PrismApp, since the
            // hosts and netsh binding below need HTTP.sys.
            StartRequiredishServices();

            // These flags and the registry key name must be set before PrismApp.Get() so the app
            // reads the service's machine-wide settings.
            PrismApp.UseLocalMachineRegistry = true;
            PrismApp.IsPrismService = true;
            
            PrismApp.PrismRegistryKey = "Galvano PrISM Service 8.0";

            //Check to see if the registry information exists... if it doesn't, the service probably wasn't properly installed, so we hold off on starting it
            if (!DBSettingsUtil.RegistryInformationExists("Galvano PrISM Service 8.0", false))
                {
                Logging.Log.Error("Registry information does not exist for PrismService");
                LogToEventLog("Registry information does not exist for PrismService");
                // The service stops itself here, so nothing below (hosts, threads, certificate) is
                // created and OnStop must cope with those being null.
                Stop();
                return;
                }

            try
                {
                PrismApp prismApp = PrismApp.Get();
                // Empty callback, so progress messages from Start are discarded.
                prismApp.Start(s => { });

                // The certificate must be bound before the hosts start, so the HTTPS endpoint has a
                // certificate when it opens.
                SetupCertificate();

                _WatchForSignalsThread = new Thread(WatchForSignals);
                _WatchForSignalsThread.Start();

                _BackgroundProcessingThread = new Thread(BackgroundProcessingThread);
                _BackgroundProcessingThread.Start();
            
                //Get the services hosts started
                _StationServicesHost.StartHost();
                _RemoteServicesHost.StartHost();
                }
            catch (Exception ex)
                {
                // A failed start is logged and the service stops itself, as it does without its
                // registry information.
                LogToEventLog("Error starting PrismService: {0}", ex.ToString());
                Stop();
                return;
                }

            Logging.Log.Info("</StartupThread>");
            }

        /// <summary>
        /// Watches the StationController for shutdown/lockout signals. A shutdown or lockout is only acted upon once
        /// every non-service station (apart from one running vpsm.exe) has shut down or locked out. When the lockout
        /// is released, the settings cache is cleared.
        /// </summary>
        private void WatchForSignals()
            {
            StationController stationController = PrismApp.Get().StationController;
            // Polls about every 200 ms until the shutdown event is set. Extra 500 ms sleeps below
            // slow polling while stations are still pending.
            while (!_shutdownEvent.WaitOne(200))
                {
                try
                    {
                    //This method gets called every 200ish ms, and it checks for shutdown and lockout requests
                    if (stationController.ShutdownSignalled)
                        {
                        bool allStationsDone = true;
                        bool skippedVpsm = false;
                        foreach (StationStatusEntry status in stationController.GetNonServiceStationStatuses())
                            {
                            //One station running vpsm.exe doesn't have to be waited for
                            if (!skippedVpsm && status.Application.Contains("vpsm.exe", StringComparison.InvariantCultureIgnoreCase))
                                skippedVpsm = true;
                            else
                                {
                                Logging.Log.DebugFormat("Waiting for station {0} running {1}(busy with '{2}') to shutdown", status.Station, status.Application, status.CurrentActivity);
                                allStationsDone = false;
                                }
                            }

                        if (!allStationsDone)
                            Thread.Sleep(500);
                        else
                            {
                            Logging.Log.DebugFormat("Shutdown signalled-- stopping service");
                            // Stop runs on a new thread because OnStop joins this thread, and calling
                            // it here would make the thread wait on itself.
                            new Thread(Stop).Start();
                    
                            //Breaking out of the watch thread so we're sure we don't handle any more signals after we start the shutdown sequence
                            break;
                            }
                        }
                
                    if (stationController.LockoutSignalled)
                        {
                        bool allStationsLockedOut = true;
                        bool skippedVpsm = false;
                        // Already locked-out stations are filtered out first, so an empty result means
                        // every station is locked out.
                        foreach (StationStatusEntry status in stationController.GetNonServiceStationStatuses().Where(entry => !entry.LockedOut))
                            {
                            if (!skippedVpsm && status.Application.Contains("vpsm.exe", StringComparison.InvariantCultureIgnoreCase))
                                skippedVpsm = true;
                            else
                                {
                                Logging.Log.DebugFormat("Waiting for station {0} running {1}(busy with '{2}') to lock out", status.Station, status.Application, status.CurrentActivity);
                                allStationsLockedOut = false;
                                }
                            }

                        if (!allStationsLockedOut)
                            Thread.Sleep(500);
                        else if (!stationController.LockoutConfirmed)
                            {
                            Logging.Log.DebugFormat("Lockout signalled");
                            stationController.LockoutConfirmed = true;
                            }
                        }
                    else if (stationController.LockoutConfirmed)
                        {
                        Settings.ClearCache();
                        Logging.Log.DebugFormat("Lockout cleared");
                        stationController.LockoutConfirmed = false;
                        }
                    }
                catch (Exception ex)
                    {
                    // A failed pass, such as one made while the database is unavailable, is logged and the
                    // next pass tries again, so the thread and the service keep running.
                    Logging.Log.Error("Error watching for signals", ex);
                    }
                }
            }

        /// <summary>
        /// Jobs run in list order each pass, about every 200 ms. Each CheckAndProcess call decides
        /// for itself whether its interval has come due.
        /// </summary>
        private void BackgroundProcessingThread()
            {
            StationController stationController = PrismApp.Get().StationController;
            List<BackgroundProcess> backgroundProcesses = new List<BackgroundProcess>();
            backgroundProcesses.Add(new WSATPing());
            backgroundProcesses.Add(new UpdateIP());
            backgroundProcesses.Add(new TimedOrders());
            backgroundProcesses.Add(new AutoCloseWebOrders());

            while (!_shutdownEvent.WaitOne(200))
                {
                try
                    {
                    if (!stationController.LockoutSignalled)                    //We don't want to do any background processing while in lockout. Otherwise we may try to "close" orders, before Vision gets the chance to
                        {
                        //We only want to perform background processes when we're not in "lockout". This allows us to perform database maintence safely.
                        foreach (BackgroundProcess bg in backgroundProcesses)
                            {
                            bg.CheckAndProcess();
                            }
                        }
                    }
                catch (Exception ex)
                    {
                    // A failed pass, such as one made while the database is unavailable, is logged and the
                    // next pass tries again, so the thread and the service keep running.
                    Logging.Log.Error("Error in background processing", ex);
                    }
                }
            }

        /// <summary>
        /// Signature matches AppDomain.UnhandledException.
        /// </summary>
        public static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
            {
            LogToEventLog("Unhandled Exception:{0}", e.ExceptionObject.ToString());
            }

        /// <summary>
        /// The message goes to both the Windows Application event log and log4net. Creating the
        /// event source needs admin rights, which LocalSystem has.
        /// </summary>
        public static void LogToEventLog(string pString, params object[] args)
            {
            // pString is used as a format string, so literal braces in it must be doubled.
            string pMsg = string.Format(pString, args);
            if (!EventLog.SourceExists("PrismService"))
                EventLog.CreateEventSource("PrismService", "Application");
            EventLog.WriteEntry("PrismService", pMsg, EventLogEntryType.Error);
            Logging.Log.ErrorFormat(pString, args);
            }

        private void SetupCertificate()
            {
            Logging.Log.Info("<SetupCertificate>");

            //Load the embedded certificate
            byte[] bytes;
            using (Stream certStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("PrismService.cert.PrismService.pfx"))
                bytes = certStream.ReadAllBytes();

            // MachineKeySet with PersistKeySet keeps the private key in the machine store, so
            // HTTP.sys, running outside this process, can use it after the object is gone.
            X509Certificate2 cert = new X509Certificate2(
                bytes,
                "",
                X509KeyStorageFlags.MachineKeySet |
                X509KeyStorageFlags.PersistKeySet
            );

            //Add it to the machine's certificate store
            X509Store store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadWrite);
            // Adding a certificate that is already present does not fail, so this can run on every
            // start.
            store.Add(cert);
            store.Close();

            //Attach the certificate directly to the service
            Process process = new Process();
            process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            process.StartInfo.FileName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "netsh.exe");
            string addArguments = string.Format(@"http add sslcert ipport=0.0.0.0:{0} certhash={1} appid={2}", Settings.PrismServiceHTTPSPort, cert.Thumbprint, "{C8D5E523-B3C5-4DCE-88CB-A3F92DFD7A98}");
            // The delete clears a stale binding on the HTTPS port so the add does not fail as a
            // duplicate.
            string deleteArguments = string.Format(@"http delete sslcert ipport=0.0.0.0:{0}", Settings.PrismServiceHTTPSPort);
            // Delete runs before add. The exit codes of netsh are not checked, so a failed bind is
            // only noticed when the host is used.
            process.StartInfo.Arguments = deleteArguments;
            process.Start();
            process.WaitForExit();
            process.StartInfo.Arguments = addArguments;
            process.Start();
            process.WaitForExit();
            process.Dispose();

            Logging.Log.Info("</SetupCertificate>");
        }

        private void StartRequiredishServices()
            {
            Logging.Log.Info("<StartRequiredishServices>");

            try
                {
                //Check the service is running
                ServiceController sc = new ServiceController("http");
                // If http is already running, nothing is started or waited for.
                if (sc.Status != ServiceControllerStatus.Running)
                    {
                    Logging.Log.InfoFormat("http service found and not running; attempting to start...");
                    try
                        {
                        sc.Start();
                        // This WaitForStatus has no timeout and can block startup indefinitely.
                        sc.WaitForStatus(ServiceControllerStatus.Running);
                        Logging.Log.InfoFormat("Successfully started http service");
                        }
                    catch (Exception e)
                        {
                        Logging.Log.ErrorFormat("Error starting http service, but still waiting for it to start... {0}", e.ToString());
                        try
                            {
                            // A failed Start can mean another party is already starting the
                            // service, so it still waits up to five minutes.
                            sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromMinutes(5.0));
                            Logging.Log.InfoFormat("http started");
                            }
                        catch (System.ServiceProcess.TimeoutException)
                            {
                            Logging.Log.ErrorFormat("http service did not start in 5 minutes!");
                            }
                        }
                    }
                }
            catch (Exception e)
                {
                Logging.Log.ErrorFormat("Error starting http service: {0}", e.ToString());
                }

            // Same pattern as http, but here even a successful Start waits at most five minutes.
            try
                {
                //Check the service is running
                ServiceController sc = new ServiceController("rasman");
                if (sc.Status != ServiceControllerStatus.Running)
                    {
                    Logging.Log.InfoFormat("Rasman service found and not running; attempting to start...");
                    try
                        {
                        sc.Start();
                        try
                            {
                            sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromMinutes(5.0));
                            Logging.Log.InfoFormat("Successfully started rasman service");
                            }
                        catch (System.ServiceProcess.TimeoutException)
                            {
                            Logging.Log.ErrorFormat("rasman service did not start in 5 minutes!");
                            }
                        }
                    catch (Exception e)
                        {
                        Logging.Log.ErrorFormat("Error starting rasman service, but still waiting for it to start... {0}", e.ToString());
                        try
                            {
                            sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromMinutes(5.0));
                            Logging.Log.InfoFormat("rasman started");
                            }
                        catch (System.ServiceProcess.TimeoutException)
                            {
                            Logging.Log.ErrorFormat("rasman service did not start in 5 minutes!");
                            }
                        }
                    }
                }
            catch (Exception e)
                {
                Logging.Log.ErrorFormat("Error starting rasman service: {0}", e.ToString());
                }

            Logging.Log.Info("</StartRequiredishServices>");
            }

        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        private void InitializeComponent()
            {
            //
            // PrismSvc
            //
            ServiceName = "PrismService";
            }

        private StationServicesHost _StationServicesHost;
        private RemoteServicesHost _RemoteServicesHost;
        private EventWaitHandle _shutdownEvent = new EventWaitHandle(false, EventResetMode.ManualReset);
        private Thread _WatchForSignalsThread = null;
        private Thread _BackgroundProcessingThread = null;
        private IContainer components = null;
        }
	}
