/*
 * Creates many resources of one chosen type from a text file, one resource per non-blank line,
 * through a multi-page wizard. The user picks a type, fills in shared and type-specific settings
 * on a template resource, then picks a file. The page-changing handler validates each page the
 * user leaves going forward. Entering the progress page copies the settings into the template and
 * starts a background worker. The worker duplicates the template for each line, imports the line
 * into the copy, names it and saves it while reporting progress; on completion the finish text
 * gets the count and the wizard advances.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using OverseerLib;
using NorroVio;
using PelviTra;

namespace Overseer
{
    public class ImportWizard : DevExpress.XtraEditors.XtraForm
    {
        private const string _FromFileLabel = "<<from file>>";

        private DevExpress.XtraWizard.WizardControl ImportWizardControl;
        private DevExpress.XtraWizard.WelcomeWizardPage pgWelcome;
        private DevExpress.XtraWizard.WizardPage pgResourceType;
        private DevExpress.XtraWizard.CompletionWizardPage pgComplete;
        private DevExpress.XtraWizard.WizardPage pgSettings;
        private DXValidationProvider dxSettingsValidation;
        private DevExpress.XtraWizard.WizardPage pgResourceTypeSpecific;
        private DevExpress.XtraWizard.WizardPage pgChooseFile;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton btnImportFile;
        private DevExpress.XtraEditors.TextEdit txtImportFile;
        private DevExpress.XtraEditors.LabelControl lblImportFile;
        private DevExpress.XtraWizard.WizardPage pgImportProgress;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private System.ComponentModel.BackgroundWorker bwImport;
        private ResourceSettings.CommonSettings commonSettings1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraEditors.ComboBoxEdit ddlResourceType;
        private DevExpress.XtraEditors.LabelControl lblInstructions;

        /// <summary>
        /// Written on the worker thread and read in RunWorkerCompleted; counts only lines whose
        /// resource was saved.
        /// </summary>
        private int _ResourcesImported = 0;
        /// <summary>
        /// Template built when leaving the type page; every imported resource starts as a duplicate
        /// of it, so settings entered once apply to each line.
        /// </summary>
        private Resource _BaseResource = null;
        /// <summary>
        /// Type-specific settings control, rebuilt each time the user moves forward past the type
        /// page.
        /// </summary>
        private ResourceSettings._ResourceSettingsEx _ResourceSettings = null;

        private System.ComponentModel.IContainer components = null;

        public ImportWizard()
        {
            InitializeComponent();

            // Only types that support import are offered, in alphabetical order, each storing its
            // enum value as an int.
            foreach (ResourceType rt in ResourceTypeHelper.AlphabeticalList)
                if (ResourceTypeHelper.SupportsImport(rt))
                    ddlResourceType.Properties.Items.Add(new DropdownItem(rt.GetDescription(), (int)rt));

            // Preselects the first entry so SelectedResourceType always has an item to cast back
            // to a ResourceType.
            ddlResourceType.SelectedIndex = 0;

            commonSettings1.UpdateDropdowns();
        }

        private ResourceType SelectedResourceType
        {
            get
            {
                DropdownItem di = (DropdownItem)this.ddlResourceType.SelectedItem;
                return (ResourceType)di.Value;
            }
        }

        /// <summary>
        /// Runs on the worker thread once per non-blank line; any exception stops the loop and
        /// reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private void ImportResource(string pFileLine)
        {
            // Duplicating rather than changing the template keeps it unchanged for the next line.
            Resource r = _BaseResource.DuplicateResource();
            r.ImportFromFile(pFileLine);
            r.Name = r.GetDefaultName();
            r.Save();
        }

        #region pgResourceType and beyond
        private void ImportWizardControl_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            if (DevExpress.XtraWizard.Direction.Forward == e.Direction)
            {
                if (pgResourceType == e.PrevPage)
                {
                    // A fresh template on every forward pass means going back and picking another
                    // type discards the earlier settings.
                    _BaseResource = ResourceList.New(this.SelectedResourceType);
                    commonSettings1.Init(_BaseResource, true);
                    commonSettings1.UpdateData(false);

                    // The old control must be removed, or repeated passes would stack several
                    // settings controls on the page.
                    if (null != _ResourceSettings) pgResourceTypeSpecific.Controls.Remove(_ResourceSettings);

                    _ResourceSettings = ResourceTypeHelper.GetSettings(this.SelectedResourceType);
                    _ResourceSettings.Init(commonSettings1, _BaseResource, true, "<<From File>>");
                    _ResourceSettings.UpdateData(false);

                    // Centers the control on the page, e.g. page width 618 and control width 400
                    // gives Left (618-400)/2 = 109.
                    _ResourceSettings.Left = (pgResourceTypeSpecific.ClientSize.Width - _ResourceSettings.Width) / 2;
                    _ResourceSettings.Top = (pgResourceTypeSpecific.ClientSize.Height - _ResourceSettings.Height) / 2;

                    lblInstructions.Text = _BaseResource.ImportStringInstructions;

                    pgResourceTypeSpecific.Controls.Add(_ResourceSettings);
                    commonSettings1.PasswordCaption = _ResourceSettings.PasswordCaption;
                }

                if (pgSettings == e.PrevPage)
                {
                    // Setting e.Cancel keeps the wizard on the current page until the common
                    // settings validate.
                    e.Cancel = !commonSettings1.dxValidationProvider1.Validate();
                }

                if (pgResourceTypeSpecific == e.PrevPage)
                {
                    e.Cancel = !_ResourceSettings.dxValidationProvider1.Validate();
                }

                if (pgChooseFile == e.PrevPage)
                {
                    // Only existence is checked here; an unreadable file surfaces later as a
                    // worker error.
                    if (File.Exists(txtImportFile.Text))
                    {
                        e.Cancel = false;
                    }
                    else
                    {
                        e.Cancel = true;
                        MessageBox.Show(this, "Please choose your file", "Please choose your file", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }

            // Controls are written back into the template (UpdateData(true)) before the worker
            // starts, because the worker duplicates the template as it is at that moment.
            if (pgImportProgress == e.Page && !e.Cancel)
            {
                commonSettings1.UpdateData(true);
                _ResourceSettings.UpdateData(true);
                this.bwImport.RunWorkerAsync(txtImportFile.Text);
            }
        }
        #endregion

        #region pgChooseFile
        private void btnImportFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Text Files|*.txt|All Files|*.*";
            if (DialogResult.OK == openFileDialog.ShowDialog())
            {
                this.txtImportFile.Text = openFileDialog.FileName;
            }
        }
        #endregion

        #region Import Process
        private void bwImport_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            bwImport.ReportProgress(0, "Reading File");
            // Blank lines are skipped but still count in lines.Length, so a file of 4 lines with
            // one blank reports 0%, 25%, 50% and "Importing 3 of 4" as its last step before the
            // final 100%.
            string[] lines = File.ReadAllLines((string)e.Argument);
            _ResourcesImported = 0;

            if (lines.Length > 0)
            {
                foreach (string line in lines)
                {
                    if (line.Trim().Length > 0)
                    {
                        // Progress is reported before each import, so the bar never reaches 100
                        // until the loop ends.
                        bwImport.ReportProgress(Convert.ToInt32(((float)_ResourcesImported / (float)lines.Length) * 100), string.Format("Importing {0} of {1}", _ResourcesImported + 1, lines.Length));
                        ImportResource(line);
                        _ResourcesImported++;
                    }
                }
            }
            bwImport.ReportProgress(100, "Import Complete");
        }

        private void bwImport_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Runs on the UI thread, so labels can be set directly.
            lblStatus.Text = (string)e.UserState;
            progressBar.EditValue = e.ProgressPercentage;
        }

        private void bwImport_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // After an error the wizard still advances, and the count reflects only resources
            // saved before the failure.
            if (null != e.Error)
                MessageBox.Show(this, e.Error.Message, "Import Failed", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // Replaces the {0} placeholder in the designer text; this works once because the
            // completion page allows no going back.
            pgComplete.FinishText = string.Format(pgComplete.FinishText, _ResourcesImported);
            // The progress page disallows Next, so only this call moves the wizard on.
            this.ImportWizardControl.SetNextPage();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ImportWizardControl = new DevExpress.XtraWizard.WizardControl();
            this.pgWelcome = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.pgResourceType = new DevExpress.XtraWizard.WizardPage();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ddlResourceType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pgComplete = new DevExpress.XtraWizard.CompletionWizardPage();
            this.pgSettings = new DevExpress.XtraWizard.WizardPage();
            this.commonSettings1 = new ResourceSettings.CommonSettings();
            this.pgResourceTypeSpecific = new DevExpress.XtraWizard.WizardPage();
            this.pgChooseFile = new DevExpress.XtraWizard.WizardPage();
            this.lblInstructions = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnImportFile = new DevExpress.XtraEditors.SimpleButton();
            this.txtImportFile = new DevExpress.XtraEditors.TextEdit();
            this.lblImportFile = new DevExpress.XtraEditors.LabelControl();
            this.pgImportProgress = new DevExpress.XtraWizard.WizardPage();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.dxSettingsValidation = new DXValidationProvider(this.components);
            this.bwImport = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.ImportWizardControl)).BeginInit();
            this.ImportWizardControl.SuspendLayout();
            this.pgResourceType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlResourceType.Properties)).BeginInit();
            this.pgSettings.SuspendLayout();
            this.pgChooseFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtImportFile.Properties)).BeginInit();
            this.pgImportProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxSettingsValidation)).BeginInit();
            this.SuspendLayout();
            // 
            // ImportWizardControl
            // 
            this.ImportWizardControl.Controls.Add(this.pgWelcome);
            this.ImportWizardControl.Controls.Add(this.pgResourceType);
            this.ImportWizardControl.Controls.Add(this.pgComplete);
            this.ImportWizardControl.Controls.Add(this.pgSettings);
            this.ImportWizardControl.Controls.Add(this.pgResourceTypeSpecific);
            this.ImportWizardControl.Controls.Add(this.pgChooseFile);
            this.ImportWizardControl.Controls.Add(this.pgImportProgress);
            this.ImportWizardControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImportWizardControl.Location = new System.Drawing.Point(0, 0);
            this.ImportWizardControl.Name = "ImportWizardControl";
            this.ImportWizardControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.pgWelcome,
            this.pgResourceType,
            this.pgSettings,
            this.pgResourceTypeSpecific,
            this.pgChooseFile,
            this.pgImportProgress,
            this.pgComplete});
            this.ImportWizardControl.Size = new System.Drawing.Size(650, 429);
            this.ImportWizardControl.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.ImportWizardControl_SelectedPageChanging);
            // 
            // pgWelcome
            // 
            this.pgWelcome.IntroductionText = "This wizard allows you to create/import multiple resources from a text file containing a list of your machine names, website URLs, IPs, etc.";
            this.pgWelcome.Name = "pgWelcome";
            this.pgWelcome.Size = new System.Drawing.Size(433, 296);
            this.pgWelcome.Text = "Import Resources from Text File";
            // 
            // pgResourceType
            // 
            this.pgResourceType.Controls.Add(this.labelControl3);
            this.pgResourceType.Controls.Add(this.labelControl2);
            this.pgResourceType.Controls.Add(this.ddlResourceType);
            this.pgResourceType.DescriptionText = "Please choose a resource type to import";
            this.pgResourceType.Name = "pgResourceType";
            this.pgResourceType.Size = new System.Drawing.Size(618, 284);
            this.pgResourceType.Text = "Choose Resource Type";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.Location = new System.Drawing.Point(155, 132);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(309, 46);
            this.labelControl3.TabIndex = 23;
            this.labelControl3.Text = "Note: Only the resource types in this list support import. If you need to import another type, please contact support and we'll see about adding support for that resource type. Thanks.";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(155, 109);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(76, 13);
            this.labelControl2.TabIndex = 22;
            this.labelControl2.Text = "Resource Type:";
            // 
            // ddlResourceType
            // 
            this.ddlResourceType.Location = new System.Drawing.Point(247, 106);
            this.ddlResourceType.Name = "ddlResourceType";
            this.ddlResourceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlResourceType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlResourceType.Size = new System.Drawing.Size(217, 20);
            this.ddlResourceType.TabIndex = 21;
            // 
            // pgComplete
            // 
            this.pgComplete.AllowBack = false;
            this.pgComplete.AllowCancel = false;
            this.pgComplete.FinishText = "You have successfully imported {0} resources.";
            this.pgComplete.Name = "pgComplete";
            this.pgComplete.Size = new System.Drawing.Size(433, 296);
            this.pgComplete.Text = "Resource Import Complete";
            // 
            // pgSettings
            // 
            this.pgSettings.Controls.Add(this.commonSettings1);
            this.pgSettings.DescriptionText = "Please configure the resource settings common to all imported items";
            this.pgSettings.Name = "pgSettings";
            this.pgSettings.Size = new System.Drawing.Size(618, 284);
            this.pgSettings.Text = "Resource Settings";
            // 
            // commonSettings1
            // 
            this.commonSettings1.Location = new System.Drawing.Point(113, 77);
            this.commonSettings1.Name = "commonSettings1";
            this.commonSettings1.PasswordCaption = "Password:";
            this.commonSettings1.Size = new System.Drawing.Size(393, 131);
            this.commonSettings1.TabIndex = 0;
            // 
            // pgResourceTypeSpecific
            // 
            this.pgResourceTypeSpecific.DescriptionText = "Please set your resource type specific settings";
            this.pgResourceTypeSpecific.Name = "pgResourceTypeSpecific";
            this.pgResourceTypeSpecific.Size = new System.Drawing.Size(618, 284);
            this.pgResourceTypeSpecific.Text = "Resource Type Specific Settings";
            // 
            // pgChooseFile
            // 
            this.pgChooseFile.Controls.Add(this.lblInstructions);
            this.pgChooseFile.Controls.Add(this.labelControl1);
            this.pgChooseFile.Controls.Add(this.btnImportFile);
            this.pgChooseFile.Controls.Add(this.txtImportFile);
            this.pgChooseFile.Controls.Add(this.lblImportFile);
            this.pgChooseFile.DescriptionText = "Please choose input file";
            this.pgChooseFile.Name = "pgChooseFile";
            this.pgChooseFile.Size = new System.Drawing.Size(618, 284);
            this.pgChooseFile.Text = "Choose Input File";
            // 
            // lblInstructions
            // 
            this.lblInstructions.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblInstructions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInstructions.Location = new System.Drawing.Point(109, 182);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(400, 22);
            this.lblInstructions.TabIndex = 9;
            this.lblInstructions.Text = "..instructions";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Location = new System.Drawing.Point(109, 125);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(400, 22);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "Please select the file you'd like to import from. This should be a simple text file.";
            // 
            // btnImportFile
            // 
            this.btnImportFile.Location = new System.Drawing.Point(484, 153);
            this.btnImportFile.Name = "btnImportFile";
            this.btnImportFile.Size = new System.Drawing.Size(25, 23);
            this.btnImportFile.TabIndex = 7;
            this.btnImportFile.Text = "...";
            this.btnImportFile.Click += new System.EventHandler(this.btnImportFile_Click);
            // 
            // txtImportFile
            // 
            this.txtImportFile.Location = new System.Drawing.Point(170, 155);
            this.txtImportFile.Name = "txtImportFile";
            this.txtImportFile.Properties.ReadOnly = true;
            this.txtImportFile.Size = new System.Drawing.Size(308, 20);
            this.txtImportFile.TabIndex = 6;
            // 
            // lblImportFile
            // 
            this.lblImportFile.Location = new System.Drawing.Point(109, 158);
            this.lblImportFile.Name = "lblImportFile";
            this.lblImportFile.Size = new System.Drawing.Size(55, 13);
            this.lblImportFile.TabIndex = 5;
            this.lblImportFile.Text = "Import File:";
            // 
            // pgImportProgress
            // 
            this.pgImportProgress.AllowBack = false;
            this.pgImportProgress.AllowCancel = false;
            this.pgImportProgress.AllowNext = false;
            this.pgImportProgress.Controls.Add(this.lblStatus);
            this.pgImportProgress.Controls.Add(this.progressBar);
            this.pgImportProgress.DescriptionText = "Please wait while your resources are created";
            this.pgImportProgress.Name = "pgImportProgress";
            this.pgImportProgress.Size = new System.Drawing.Size(618, 284);
            this.pgImportProgress.Text = "Importing Resources";
            // 
            // lblStatus
            // 
            this.lblStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStatus.Location = new System.Drawing.Point(109, 122);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(400, 13);
            this.lblStatus.TabIndex = 3;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(109, 142);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(400, 20);
            this.progressBar.TabIndex = 2;
            // 
            // bwImport
            // 
            this.bwImport.WorkerReportsProgress = true;
            this.bwImport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwImport_DoWork);
            this.bwImport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwImport_ProgressChanged);
            this.bwImport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwImport_RunWorkerCompleted);
            // 
            // ImportWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 429);
            this.ControlBox = false;
            this.Controls.Add(this.ImportWizardControl);
            this.Name = "ImportWizard";
            this.Text = "Import Resources Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.ImportWizardControl)).EndInit();
            this.ImportWizardControl.ResumeLayout(false);
            this.pgResourceType.ResumeLayout(false);
            this.pgResourceType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlResourceType.Properties)).EndInit();
            this.pgSettings.ResumeLayout(false);
            this.pgChooseFile.ResumeLayout(false);
            this.pgChooseFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtImportFile.Properties)).EndInit();
            this.pgImportProgress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxSettingsValidation)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
