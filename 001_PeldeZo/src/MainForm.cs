/*
 * Runs a database dump and upload on a BackgroundWorker as soon as the window loads, shows its
 * progress in a bar and a label, and closes the application once it succeeds. DoWork builds a
 * DBUploader and hands it updateProgress, which forwards each percentage and optional status
 * through ReportProgress so that the UI thread applies them. RunWorkerCompleted then either shows
 * the error or exits.
 */
using System;
using System.Windows.Forms;

namespace PeldeZo
{
    public partial class MainForm : Form
    {
        public DBUploader dbuploader
        {
            get;
            set;
        }

        public MainForm()
        {
            // Loads the log4net settings from the application's configuration file before any
            // control is built.
            log4net.Config.XmlConfigurator.Configure();
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            ProgressLabel.Text = "Dumping Database";
            // The worker is started only here, once; calling RunWorkerAsync again while it is busy
            // would throw.
            this.MenuWorker.RunWorkerAsync();
            UuidLabel.Text = Util.getUUID();
        }

        private void updateProgress(int percentProgress)
        {
            updateProgress(percentProgress, null);
        }

        private void updateProgress(int percentProgress, string status)
        {
            MenuWorker.ReportProgress(percentProgress, status);
        }

        private void MenuWorker_DoWork(Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            dbuploader = new DBUploader();
            dbuploader.runDump(updateProgress);
        }

        private void MenuWorker_RunWorkerCompleted(Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // A failed dump or upload is shown and the window stays open.
            if (e.Error != null)
            {
                ProgressLabel.Text = "Menu Upload Failed: " + e.Error.Message;
                return;
            }
            ProgressLabel.Text = "Done Uploading Menu";
            progressBar1.Value = 100;
            Application.Exit();
        }

        private void MenuWorker_ProgressChanged(Object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // The value must stay within the bar's default range of 0 to 100, or the assignment
            // throws.
            progressBar1.Value = e.ProgressPercentage;
            String status = (String)e.UserState;
            if (status != null)
            {
                ProgressLabel.Text = status;
            }
        }

        private void UuidLabel_DblClick(object sender, EventArgs e)
        {
            Clipboard.SetText(Util.getUUID());
        }
    }
}
