namespace Overseer
{
    partial class BackupWizard
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule directoryRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.pgOptions = new DevExpress.XtraWizard.WizardPage();
            this.btnBrowseDirectories = new DevExpress.XtraEditors.SimpleButton();
            this.txtBackupDirectory = new DevExpress.XtraEditors.TextEdit();
            this.lblDirectory = new DevExpress.XtraEditors.LabelControl();
            this.chkBackupDataDB = new DevExpress.XtraEditors.CheckEdit();
            this.chkBackupConfigDB = new DevExpress.XtraEditors.CheckEdit();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.pgBackupProgress = new DevExpress.XtraWizard.WizardPage();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.bwBackup = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.pgOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBackupDataDB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBackupConfigDB.Properties)).BeginInit();
            this.pgBackupProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
            this.wizardControl1.Controls.Add(this.pgOptions);
            this.wizardControl1.Controls.Add(this.completionWizardPage1);
            this.wizardControl1.Controls.Add(this.pgBackupProgress);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.pgOptions,
            this.pgBackupProgress,
            this.completionWizardPage1});
            this.wizardControl1.Text = "Backup Wizard";
            // 
            // welcomeWizardPage1
            // 
            this.welcomeWizardPage1.IntroductionText = "This wizard allows you to safely and easily backup your configuration and/or your historical data.";
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            this.welcomeWizardPage1.Size = new System.Drawing.Size(433, 296);
            this.welcomeWizardPage1.Text = "Backup Wizard";
            // 
            // pgOptions
            // 
            this.pgOptions.Controls.Add(this.btnBrowseDirectories);
            this.pgOptions.Controls.Add(this.txtBackupDirectory);
            this.pgOptions.Controls.Add(this.lblDirectory);
            this.pgOptions.Controls.Add(this.chkBackupDataDB);
            this.pgOptions.Controls.Add(this.chkBackupConfigDB);
            this.pgOptions.DescriptionText = "Choose your backup options";
            this.pgOptions.Name = "pgOptions";
            this.pgOptions.Size = new System.Drawing.Size(618, 284);
            this.pgOptions.Text = "Backup Options";
            this.pgOptions.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.pgOptions_PageValidating);
            // 
            // btnBrowseDirectories
            // 
            this.btnBrowseDirectories.Location = new System.Drawing.Point(441, 79);
            this.btnBrowseDirectories.Name = "btnBrowseDirectories";
            this.btnBrowseDirectories.Size = new System.Drawing.Size(25, 23);
            this.btnBrowseDirectories.TabIndex = 4;
            this.btnBrowseDirectories.Text = "...";
            this.btnBrowseDirectories.Click += new System.EventHandler(this.btnBrowseDirectories_Click);
            // 
            // txtBackupDirectory
            // 
            this.txtBackupDirectory.Location = new System.Drawing.Point(243, 80);
            this.txtBackupDirectory.Name = "txtBackupDirectory";
            this.txtBackupDirectory.Properties.ReadOnly = true;
            this.txtBackupDirectory.Size = new System.Drawing.Size(192, 20);
            this.txtBackupDirectory.TabIndex = 3;
            directoryRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            directoryRule.ErrorText = "Backup directory is required";
            this.dxValidationProvider1.SetValidationRule(this.txtBackupDirectory, directoryRule);
            // 
            // lblDirectory
            // 
            this.lblDirectory.Location = new System.Drawing.Point(152, 83);
            this.lblDirectory.Name = "lblDirectory";
            this.lblDirectory.Size = new System.Drawing.Size(85, 13);
            this.lblDirectory.TabIndex = 2;
            this.lblDirectory.Text = "Backup Directory:";
            // 
            // chkBackupDataDB
            // 
            this.chkBackupDataDB.EditValue = true;
            this.chkBackupDataDB.Location = new System.Drawing.Point(152, 150);
            this.chkBackupDataDB.Name = "chkBackupDataDB";
            this.chkBackupDataDB.Properties.AutoWidth = true;
            this.chkBackupDataDB.Properties.Caption = "Backup Overseer data database(historical information)";
            this.chkBackupDataDB.Size = new System.Drawing.Size(285, 19);
            this.chkBackupDataDB.TabIndex = 1;
            // 
            // chkBackupConfigDB
            // 
            this.chkBackupConfigDB.EditValue = true;
            this.chkBackupConfigDB.Location = new System.Drawing.Point(152, 120);
            this.chkBackupConfigDB.Name = "chkBackupConfigDB";
            this.chkBackupConfigDB.Properties.AutoWidth = true;
            this.chkBackupConfigDB.Properties.Caption = "Backup Overseer configuration database";
            this.chkBackupConfigDB.Size = new System.Drawing.Size(219, 19);
            this.chkBackupConfigDB.TabIndex = 0;
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.AllowBack = false;
            this.completionWizardPage1.FinishText = "The backup is complete";
            this.completionWizardPage1.Name = "completionWizardPage1";
            this.completionWizardPage1.Size = new System.Drawing.Size(433, 296);
            this.completionWizardPage1.Text = "Backup Complete";
            // 
            // pgBackupProgress
            // 
            this.pgBackupProgress.AllowBack = false;
            this.pgBackupProgress.AllowCancel = false;
            this.pgBackupProgress.AllowNext = false;
            this.pgBackupProgress.Controls.Add(this.lblStatus);
            this.pgBackupProgress.Controls.Add(this.progressBar);
            this.pgBackupProgress.DescriptionText = "Please wait as your databases are being backed up.";
            this.pgBackupProgress.Name = "pgBackupProgress";
            this.pgBackupProgress.Size = new System.Drawing.Size(618, 284);
            this.pgBackupProgress.Text = "Backing up databases";
            this.pgBackupProgress.Enter += new System.EventHandler(this.pgBackupProgress_Enter);
            // 
            // lblStatus
            // 
            this.lblStatus.Appearance.Options.UseTextOptions = true;
            this.lblStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStatus.Location = new System.Drawing.Point(109, 122);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(400, 13);
            this.lblStatus.TabIndex = 1;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(109, 142);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(400, 20);
            this.progressBar.TabIndex = 0;
            // 
            // bwBackup
            // 
            this.bwBackup.WorkerReportsProgress = true;
            this.bwBackup.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwBackup_DoWork);
            this.bwBackup.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwBackup_ProgressChanged);
            this.bwBackup.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwBackup_RunWorkerCompleted);
            // 
            // BackupWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 429);
            this.ControlBox = false;
            this.Controls.Add(this.wizardControl1);
            this.Name = "BackupWizard";
            this.Text = "Backup Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.pgOptions.ResumeLayout(false);
            this.pgOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBackupDataDB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBackupConfigDB.Properties)).EndInit();
            this.pgBackupProgress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.WizardPage pgOptions;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraWizard.WizardPage pgBackupProgress;
        private DevExpress.XtraEditors.CheckEdit chkBackupDataDB;
        private DevExpress.XtraEditors.CheckEdit chkBackupConfigDB;
        private DevExpress.XtraEditors.SimpleButton btnBrowseDirectories;
        private DevExpress.XtraEditors.TextEdit txtBackupDirectory;
        private DevExpress.XtraEditors.LabelControl lblDirectory;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private System.ComponentModel.BackgroundWorker bwBackup;
    }
}
