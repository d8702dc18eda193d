/*
 * Lets installation tools register the PrismService Windows service: the RunInstaller attribute
 * marks this class for discovery, and InitializeComponent configures one process installer and one
 * service installer, then adds both to Installers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace PrismService
    {
    /// <summary>
    /// This class represents the installer component of the Prism Service.
    /// </summary>
    [RunInstaller(true)]
    public class PrismSvcInstaller : Installer
        {
        /// <summary>
        /// Constructor. Takes no input.
        /// </summary>
        public PrismSvcInstaller()
            {
            InitializeComponent();
            }

        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        /// <summary>
        /// The service runs as LocalSystem and starts automatically, and its ServiceName equals the
        /// name PrismSvc gives itself.
        /// </summary>
        private void InitializeComponent()
            {
            this.PrismSvcServiceProcessInstaller = new System.ServiceProcess.ServiceProcessInstaller();
            this.PrismSvcServiceInstaller = new System.ServiceProcess.ServiceInstaller();
            // 
            // PrismSvcServiceProcessInstaller
            // 
            this.PrismSvcServiceProcessInstaller.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.PrismSvcServiceProcessInstaller.Password = null;
            this.PrismSvcServiceProcessInstaller.Username = null;
            // 
            // PrismSvcServiceInstaller
            // 
            this.PrismSvcServiceInstaller.Description = "This service is used for many things on the manager computer by the Prism POS syste" +
                "m.";
            this.PrismSvcServiceInstaller.DisplayName = "Prism Service";
            this.PrismSvcServiceInstaller.ServiceName = "PrismService";
            this.PrismSvcServiceInstaller.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            // 
            // PrismSvcInstaller
            // 
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.PrismSvcServiceProcessInstaller,
            this.PrismSvcServiceInstaller});

            }

        private ServiceProcessInstaller PrismSvcServiceProcessInstaller;
        private ServiceInstaller PrismSvcServiceInstaller;
        private System.ComponentModel.IContainer components = null;
        }
    }
