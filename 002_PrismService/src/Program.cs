/*
 * Starts the process as a Windows service: Main attaches PrismSvc's event-log handler to unhandled
 * exceptions before creating the service, so its constructor is covered too, then hands one
 * PrismSvc instance to ServiceBase.Run.
 */
using System.ServiceProcess;
using Prism.Biz;
using Prism.Util;
using Prism.Biz.Utility;
using System.ServiceModel;

namespace PrismService
    {
    static class Program
        {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
            {
            System.AppDomain.CurrentDomain.UnhandledException += PrismSvc.CurrentDomain_UnhandledException;
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[]
                    {
                    new PrismSvc()
                    };
            ServiceBase.Run(ServicesToRun);
            }
        }
    }
