/*
 * A Windows Forms wizard that either copies the application database out to a backup file in a
 * chosen folder, or copies a chosen .db file back into it. The options page will not let the user
 * move on until the selected folder or file exists. Reaching the progress page runs the whole copy
 * synchronously on the UI thread, and the progress handler pumps messages so the screen keeps
 * repainting. BeforeBackupOrRestore fires before copying and AfterBackupOrRestore only after a
 * copy succeeds; the wizard then advances to the completion page, whose texts the copy has set. On
 * failure the error is logged and shown, and the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using DevExpress.Utils;
using NorroVio;

namespace PelviTra
{
    public class BackupAndRestoreWizard : XtraForm
    {
        #region Master DB
        /// <summary>
        /// Supplied by the constructor; it is the copy source for a backup and the copy destination
        /// for a restore.
        /// </summary>
        private DAL _Database = null;
        #endregion Master DB

        #region Backup completion members

        /// <summary>
        /// Set true only after a backup copies every table; a restore leaves it false.
        /// </summary>
        private bool _bBackupCompleted = false;
        public bool BackupCompleted
        {
            get { return _bBackupCompleted; }
            private set { _bBackupCompleted = value; }
        }

        /// <summary>
        /// Assigned before the copy starts, so after a failed backup it still holds the path while
        /// BackupCompleted stays false.
        /// </summary>
        private string _strBackupFile = string.Empty;
        public string BackupFile
        {
            get { return _strBackupFile; }
            private set { _strBackupFile = value; }
        }

        /// <summary>
        /// Set to the moment the backup began, before any copying, whether or not the backup
        /// succeeds.
        /// </summary>
        private DateTime _tBackupDate = DateTime.MinValue;
        public DateTime BackupDate
        {
            get { return _tBackupDate; }
            private set { _tBackupDate = value; }
        }

        #endregion Backup completion members

        /// <summary>
        /// Used only as the starting folder of the restore file picker.
        /// </summary>
        public string DefaultRestorePath { get; set; }

        public event EventHandler BeforeBackupOrRestore;
        public event EventHandler AfterBackupOrRestore;

        public BackupAndRestoreWizard(NorroVio.DAL pDatabase)
        {
            _Database = pDatabase;
            BackupCompleted = false;
            InitializeComponent();
        }

        /// <summary>
        /// The folder text box is read-only, so this method and the folder picker are the only ways
        /// to fill it.
        /// </summary>
        public void SetDefaultBackupPath(string pDefaultBackupPath)
        {
            txtBackupDirectory.Text = pDefaultBackupPath;
        }

        private void btnPickBackupDirectory_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = txtBackupDirectory.Text;
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    txtBackupDirectory.Text = dlg.SelectedPath;
                }
            }
        }

        private void btnPickRestore_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Database Files|*.db";
                dlg.InitialDirectory = DefaultRestorePath;
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    txtRestoreDatabase.Text = dlg.FileName;
                }
            }
        }

        private void RefreshButtons_Event(object sender, EventArgs e)
        {
            RefreshButtons();
        }

        /// <summary>
        /// Wired to both radio buttons and to Load, so only the selected mode's text box and picker
        /// are usable from first display on.
        /// </summary>
        private void RefreshButtons()
        {
            txtRestoreDatabase.Enabled = rbRestore.Checked;
            btnPickRestore.Enabled = rbRestore.Checked;

            txtBackupDirectory.Enabled = rbBackup.Checked;
            btnPickBackupDirectory.Enabled = rbBackup.Checked;
        }

        /// <summary>
        /// Any move off the options page is cancelled unless the selected mode's path exists: a
        /// folder for backup, a file for restore. An empty box fails the check.
        /// </summary>
        private void wizardControl1_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            if (e.PrevPage == pgBackupRestoreOptions)
            {
                if (rbBackup.Checked)
                {
                    e.Cancel = !Directory.Exists(txtBackupDirectory.Text);
                    if (e.Cancel)
                    {
                        MessageBox.Show("Valid directory is required", "Valid directory is required", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    e.Cancel = !File.Exists(txtRestoreDatabase.Text);
                    if (e.Cancel)
                    {
                        MessageBox.Show("Valid database backup is required", "Valid database backup is required", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void wizardControl1_SelectedPageChanged(object sender, WizardPageChangedEventArgs e)
        {
            if (e.Page == pgProgress)
            {
                lblProgress.Text = String.Format("Preparing to {0} database", rbBackup.Checked ? "backup" : "restore");
                // Lets the label repaint before the long blocking copy starts.
                Application.DoEvents();

                if (null != BeforeBackupOrRestore)
                {
                    BeforeBackupOrRestore(this, new EventArgs());
                }

                if (rbBackup.Checked)
                {
                    BackupDate = DateTime.Now;
                    BackupFile = _Database.GetBackupFilePath(txtBackupDirectory.Text);

                    try
                    {
                        // The live database is the source and a new SQLite store at BackupFile is
                        // the destination, both described by the same schema XML.
                        DALImportExport dalIE = new DALImportExport(_Database, new DAL_SQLite(BackupFile), _Database.strSchemaXML);
                        dalIE.UpdateToWithSchema(false);
                        // Subscribed after the schema step, so only the table copy reports
                        // progress.
                        dalIE.OnTableCopyProgress += new DALImportExport.TableCopyProgressEventHandler(dalIE_OnTableCopyProgress);
                        // Must be set before CopyAllTables, because the progress handler divides
                        // by it for the overall bar.
                        _TotalRows = dalIE.CountRowsForAllTables();
                        dalIE.CopyAllTables();
                        BackupCompleted = true;
                        pgCompletion.FinishText = String.Format("You have successfully backed up your database to {0}.", BackupFile);
                        pgCompletion.Text = "Backup complete";
                    }
                    catch (Exception ex)
                    {
                        Log.Write("Error backing up database: {0}", ex.ToString());
                        MessageBox.Show(String.Format("There was an error backing up your database. Please contact support with this message:\n{0}", ex.Message), "Error backing up database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Closing here skips AfterBackupOrRestore and the completion page.
                        Close();
                        return;
                    }
                }
                else
                {
                    try
                    {
                        // The direction is reversed: the chosen backup file is the source and the
                        // live database is the destination.
                        DALImportExport dalIE = new DALImportExport(new DAL_SQLite(txtRestoreDatabase.Text), _Database, _Database.strSchemaXML);
                        dalIE.UpdateFromWithSchema(false);
                        dalIE.OnTableCopyProgress += new DALImportExport.TableCopyProgressEventHandler(dalIE_OnTableCopyProgress);
                        _TotalRows = dalIE.CountRowsForAllTables();
                        dalIE.CopyAllTables();
                        pgCompletion.FinishText = "You have successfully restored your database";
                        pgCompletion.Text = "Restore complete";
                    }
                    catch (Exception ex)
                    {
                        Log.Write("Error restoring database: {0}", ex.ToString());
                        MessageBox.Show("There was an error restoring your database. Please contact support", "Error restoring database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Close();
                        return;
                    }
                }

                if (null != AfterBackupOrRestore)
                {
                    AfterBackupOrRestore(this, new EventArgs());
                }
                // The progress page has AllowNext off, so code must move the wizard to the
                // completion page.
                wizardControl1.SetNextPage();
            }
        }

        /// <summary>
        /// Row total across all tables, written just before each copy and read by the progress
        /// handler.
        /// </summary>
        private int _TotalRows = 0;
        /// <summary>
        /// Rows reported for the tables copied before the current one, and the current table with
        /// its rows reported so far (the copy reports a table's rows by the thousand).
        /// </summary>
        private int _RowsBefore = 0, _TableRows = 0;
        private string _strTable = null;
        void dalIE_OnTableCopyProgress(object sender, DALImportExport.TableCopyProgressEventArgs e)
        {
            if (e.strTableName != _strTable)
            {
                _RowsBefore += _TableRows;
                _strTable = e.strTableName;
            }
            _TableRows = e.iRowCount;
            // The label shows this table's share and the bar shows the overall share, both
            // computed in float so the division does not truncate to zero. For example, 250 rows
            // of a 1000-row table, after 2000 rows of other tables with 5000 rows in total, gives
            // a label of 25% and a bar position of 45. With no rows at all the bar stays at 0.
            lblProgress.Text = string.Format("Copying {0} table({1}%)", e.strTableName, Convert.ToInt32(((float)e.iRowCount / (float)e.iTotalCount) * 100));
            progressBar.Position = 0 == _TotalRows ? 0 : Convert.ToInt32(((float)(_RowsBefore + e.iRowCount) / (float)_TotalRows) * 100);
            // Pumps messages so the label and bar repaint during the blocking copy.
            Application.DoEvents();
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage pgWelcome;
        private DevExpress.XtraWizard.WizardPage pgBackupRestoreOptions;
        private DevExpress.XtraWizard.CompletionWizardPage pgCompletion;
        private DevExpress.XtraEditors.SimpleButton btnPickRestore;
        private DevExpress.XtraEditors.SimpleButton btnPickBackupDirectory;
        private DevExpress.XtraEditors.TextEdit txtRestoreDatabase;
        private DevExpress.XtraEditors.TextEdit txtBackupDirectory;
        private System.Windows.Forms.RadioButton rbRestore;
        private System.Windows.Forms.RadioButton rbBackup;
        private DevExpress.XtraWizard.WizardPage pgProgress;
        private DevExpress.XtraEditors.LabelControl lblProgress;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Page order is welcome, options, progress, completion. The completion page's placeholder
        /// texts are replaced at run time. Load calls RefreshButtons so the controls start out
        /// enabled to match the selected mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.pgWelcome = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.pgBackupRestoreOptions = new DevExpress.XtraWizard.WizardPage();
            this.btnPickRestore = new DevExpress.XtraEditors.SimpleButton();
            this.btnPickBackupDirectory = new DevExpress.XtraEditors.SimpleButton();
            this.txtRestoreDatabase = new DevExpress.XtraEditors.TextEdit();
            this.txtBackupDirectory = new DevExpress.XtraEditors.TextEdit();
            this.rbRestore = new System.Windows.Forms.RadioButton();
            this.rbBackup = new System.Windows.Forms.RadioButton();
            this.pgCompletion = new DevExpress.XtraWizard.CompletionWizardPage();
            this.pgProgress = new DevExpress.XtraWizard.WizardPage();
            this.lblProgress = new DevExpress.XtraEditors.LabelControl();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.pgBackupRestoreOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRestoreDatabase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupDirectory.Properties)).BeginInit();
            this.pgProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.Controls.Add(this.pgWelcome);
            this.wizardControl1.Controls.Add(this.pgBackupRestoreOptions);
            this.wizardControl1.Controls.Add(this.pgCompletion);
            this.wizardControl1.Controls.Add(this.pgProgress);
            this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.Location = new System.Drawing.Point(0, 0);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.pgWelcome,
            this.pgBackupRestoreOptions,
            this.pgProgress,
            this.pgCompletion});
            this.wizardControl1.Size = new System.Drawing.Size(584, 362);
            this.wizardControl1.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardControl1_SelectedPageChanged);
            this.wizardControl1.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl1_SelectedPageChanging);
            // 
            // pgWelcome
            // 
            this.pgWelcome.IntroductionText = "This wizard simplifies the task of backing up and/or restoring your database.";
            this.pgWelcome.Name = "pgWelcome";
            this.pgWelcome.Size = new System.Drawing.Size(367, 229);
            this.pgWelcome.Text = "Backup and Restore Wizard";
            // 
            // pgBackupRestoreOptions
            // 
            this.pgBackupRestoreOptions.Controls.Add(this.btnPickRestore);
            this.pgBackupRestoreOptions.Controls.Add(this.btnPickBackupDirectory);
            this.pgBackupRestoreOptions.Controls.Add(this.txtRestoreDatabase);
            this.pgBackupRestoreOptions.Controls.Add(this.txtBackupDirectory);
            this.pgBackupRestoreOptions.Controls.Add(this.rbRestore);
            this.pgBackupRestoreOptions.Controls.Add(this.rbBackup);
            this.pgBackupRestoreOptions.DescriptionText = "Please choose options for backup or restore";
            this.pgBackupRestoreOptions.Name = "pgBackupRestoreOptions";
            this.pgBackupRestoreOptions.Size = new System.Drawing.Size(552, 217);
            this.pgBackupRestoreOptions.Text = "Backup/Restore Options";
            // 
            // btnPickRestore
            // 
            this.btnPickRestore.Location = new System.Drawing.Point(437, 103);
            this.btnPickRestore.Name = "btnPickRestore";
            this.btnPickRestore.Size = new System.Drawing.Size(25, 23);
            this.btnPickRestore.TabIndex = 5;
            this.btnPickRestore.Text = "...";
            this.btnPickRestore.Click += new System.EventHandler(this.btnPickRestore_Click);
            // 
            // btnPickBackupDirectory
            // 
            this.btnPickBackupDirectory.Location = new System.Drawing.Point(437, 47);
            this.btnPickBackupDirectory.Name = "btnPickBackupDirectory";
            this.btnPickBackupDirectory.Size = new System.Drawing.Size(25, 23);
            this.btnPickBackupDirectory.TabIndex = 2;
            this.btnPickBackupDirectory.Text = "...";
            this.btnPickBackupDirectory.Click += new System.EventHandler(this.btnPickBackupDirectory_Click);
            // 
            // txtRestoreDatabase
            // 
            this.txtRestoreDatabase.Location = new System.Drawing.Point(231, 105);
            this.txtRestoreDatabase.Name = "txtRestoreDatabase";
            this.txtRestoreDatabase.Properties.ReadOnly = true;
            this.txtRestoreDatabase.Size = new System.Drawing.Size(200, 20);
            this.txtRestoreDatabase.TabIndex = 4;
            // 
            // txtBackupDirectory
            // 
            this.txtBackupDirectory.Location = new System.Drawing.Point(231, 49);
            this.txtBackupDirectory.Name = "txtBackupDirectory";
            this.txtBackupDirectory.Properties.ReadOnly = true;
            this.txtBackupDirectory.Size = new System.Drawing.Size(200, 20);
            this.txtBackupDirectory.TabIndex = 1;
            // 
            // rbRestore
            // 
            this.rbRestore.AutoSize = true;
            this.rbRestore.Location = new System.Drawing.Point(100, 106);
            this.rbRestore.Name = "rbRestore";
            this.rbRestore.Size = new System.Drawing.Size(116, 17);
            this.rbRestore.TabIndex = 3;
            this.rbRestore.Text = "Restore Database:";
            this.rbRestore.UseVisualStyleBackColor = true;
            this.rbRestore.CheckedChanged += new System.EventHandler(this.RefreshButtons_Event);
            // 
            // rbBackup
            // 
            this.rbBackup.AutoSize = true;
            this.rbBackup.Checked = true;
            this.rbBackup.Location = new System.Drawing.Point(100, 50);
            this.rbBackup.Name = "rbBackup";
            this.rbBackup.Size = new System.Drawing.Size(125, 17);
            this.rbBackup.TabIndex = 0;
            this.rbBackup.TabStop = true;
            this.rbBackup.Text = "Backup Database to:";
            this.rbBackup.UseVisualStyleBackColor = true;
            this.rbBackup.CheckedChanged += new System.EventHandler(this.RefreshButtons_Event);
            // 
            // pgCompletion
            // 
            this.pgCompletion.AllowBack = false;
            this.pgCompletion.AllowCancel = false;
            this.pgCompletion.FinishText = "You have successfully {0} your database.";
            this.pgCompletion.Name = "pgCompletion";
            this.pgCompletion.Size = new System.Drawing.Size(367, 229);
            this.pgCompletion.Text = "{0} complete";
            // 
            // pgProgress
            // 
            this.pgProgress.AllowBack = false;
            this.pgProgress.AllowCancel = false;
            this.pgProgress.AllowNext = false;
            this.pgProgress.Controls.Add(this.lblProgress);
            this.pgProgress.Controls.Add(this.progressBar);
            this.pgProgress.DescriptionText = "Please wait while the data operation is completed";
            this.pgProgress.Name = "pgProgress";
            this.pgProgress.Size = new System.Drawing.Size(552, 217);
            this.pgProgress.Text = "Operation in progress";
            // 
            // lblProgress
            // 
            this.lblProgress.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblProgress.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblProgress.Location = new System.Drawing.Point(36, 76);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(480, 40);
            this.lblProgress.TabIndex = 1;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(36, 122);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(480, 18);
            this.progressBar.TabIndex = 0;
            // 
            // BackupAndRestoreWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.ControlBox = false;
            this.Controls.Add(this.wizardControl1);
            this.Name = "BackupAndRestoreWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Backup and Restore Wizard";
            this.Load += new System.EventHandler(this.RefreshButtons_Event);
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.pgBackupRestoreOptions.ResumeLayout(false);
            this.pgBackupRestoreOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRestoreDatabase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBackupDirectory.Properties)).EndInit();
            this.pgProgress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
