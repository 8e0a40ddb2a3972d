/*
 * Runs a four-page backup wizard in which the options page picks a folder and databases, and
 * entering the progress page starts a BackgroundWorker. The worker stops OverseerSvc, backs up
 * each checked database into the folder and then starts the service, reporting fixed percentages.
 * Progress events update the label and bar, and completion moves the wizard to its final page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.ServiceProcess;
using DevExpress.XtraEditors;
using System.IO;
using Overseer;
using OverseerLib;

namespace Overseer
{
    public partial class BackupWizard : XtraForm
    {
        public BackupWizard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Entering the progress page is the only thing that starts the backup, and that page
        /// allows no Back, Next or Cancel until the worker finishes.
        /// </summary>
        private void pgBackupProgress_Enter(object sender, EventArgs e)
        {
            bwBackup.RunWorkerAsync();
        }

        private void pgOptions_PageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            // The folder must exist on disk, not just be non-blank, and the read-only box gets its
            // text only from the browse dialog.
            e.Valid = Directory.Exists(txtBackupDirectory.Text);
            e.ErrorText = "Valid directory is required";
        }

        private void bwBackup_DoWork(object sender, DoWorkEventArgs e)
        {
            bwBackup.ReportProgress(0, "Stopping service");

            bool backupConfig = (bool) Invoke(new Func<bool>(() => chkBackupConfigDB.Checked));
            bool backupData = (bool) Invoke(new Func<bool>(() => chkBackupDataDB.Checked));
            string backupDirectory = (string) Invoke(new Func<string>(() => txtBackupDirectory.Text));
            bool stoppedService = false;

            // Stop the service so the databases can be backed up without being locked
            using (var svc = new ServiceController("OverseerSvc"))
            {
                // A service that is not running is left alone, and WaitForStatus blocks the worker
                // until the stop completes, before any database is copied.
                if (svc.Status == ServiceControllerStatus.Running)
                {
                    svc.Stop();
                    stoppedService = true;
                    svc.WaitForStatus(ServiceControllerStatus.Stopped);
                }
            }

            try
            {
                if (backupConfig)
                {
                    bwBackup.ReportProgress(20, "Backing up configuration database");

                    var app = OverseerApp.GetInstance();

                    app.db.BackupConfigDB(backupDirectory);
                }

                if (backupData)
                {
                    bwBackup.ReportProgress(40, "Backing up data/history database");

                    var app = OverseerApp.GetInstance();

                    app.db.BackupDataDB(backupDirectory);
                }
            }
            finally
            {
                if (stoppedService)
                {
                    bwBackup.ReportProgress(90, "Restarting service");

                    // Restart the service that was stopped above, even if the backup failed.
                    using (var svc = new ServiceController("OverseerSvc"))
                    {
                        svc.Start();
                    }
                }
            }

            bwBackup.ReportProgress(100, "Backup Complete");
        }

        /// <summary>
        /// Runs on the UI thread, so controls may be updated here, and UserState carries the step
        /// text passed to ReportProgress.
        /// </summary>
        private void bwBackup_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            lblStatus.Text = (string) e.UserState;
            progressBar.EditValue = e.ProgressPercentage;
        }

        private void bwBackup_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                lblStatus.Text = "Backup failed";
                XtraMessageBox.Show(this, e.Error.Message, "Backup failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Moves on to the completion page once DoWork returns.
            wizardControl1.SetNextPage();
        }

        // UI stuff

        private void btnBrowseDirectories_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                // The dialog opens at the current folder, and cancelling leaves the text unchanged.
                dlg.SelectedPath = txtBackupDirectory.Text;

                if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
                {
                    this.txtBackupDirectory.Text = dlg.SelectedPath;
                }
            }
        }
    }
}
