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

        private void InitializeComponent()
            {
            this.PrismSvcServiceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
            this.PrismSvcServiceInstaller = new System.ServiceProcess.ServiceInstaller();
            // 
            // serviceProcessInstaller1
            // 
            this.PrismSvcServiceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.PrismSvcServiceProcessInstaller1.Password = null;
            this.PrismSvcServiceProcessInstaller1.Username = null;
            // 
            // serviceInstaller1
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
            this.PrismSvcServiceProcessInstaller1,
            this.PrismSvcServiceInstaller});

            }

        private ServiceProcessInstaller PrismSvcServiceProcessInstaller1;
        private ServiceInstaller PrismSvcServiceInstaller;
        private System.ComponentModel.IContainer components = null;
        }
    }
