using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.ComponentModel;
using DevExpress.XtraTreeList.Columns;
using System.Windows.Forms;
namespace Overseer
{
    partial class DiscoveryWizard
    {
        private DevExpress.XtraWizard.WizardControl wizardDiscovery;
        private DevExpress.XtraWizard.WelcomeWizardPage pgWelcome;
        private DevExpress.XtraWizard.WizardPage pgHostMethod;
        private DevExpress.XtraWizard.CompletionWizardPage pgCompleted;
        private DevExpress.XtraEditors.CheckEdit rbAutoDiscovery;
        private DevExpress.XtraEditors.CheckEdit rbManualComputerNames;
        private DevExpress.XtraEditors.MemoEdit txtManualComputerList;
        private DevExpress.XtraWizard.WizardPage pgHostSelection;
        private DevExpress.XtraTreeList.TreeList treeAutoDiscoveryHosts;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraWizard.WizardPage pgResourceTypes;
        private DevExpress.XtraGrid.GridControl grdResourceTypes;
        private DevExpress.XtraGrid.Views.Grid.GridView gvResourceTypes;
        private DevExpress.XtraGrid.Columns.GridColumn colSelected;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkSelected;
        private DevExpress.XtraGrid.Columns.GridColumn colResourceType;
        private DevExpress.XtraGrid.Columns.GridColumn colResourceTypeSettings;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnResourceSettings;
        private DevExpress.XtraWizard.WizardPage pgResourceBasics;
        private Overseer.ResourceSettings.CommonSettings commonSettings1;
        private DevExpress.XtraWizard.WizardPage pgDiscoveryProgress;
        private DevExpress.XtraEditors.ProgressBarControl progressDiscovery;
        private DevExpress.XtraWizard.WizardPage pgSelectResources;
        private DevExpress.XtraTreeList.TreeList treeResources;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraWizard.WizardPage pgCreatingResources;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ProgressBarControl progressResourceCreate;
        private DevExpress.XtraEditors.LabelControl lblResourceCreateStatus;
        private DevExpress.XtraEditors.LabelControl lblDiscoverStatus;
        private System.ComponentModel.BackgroundWorker bwDiscovery;
        private System.ComponentModel.BackgroundWorker bwResourceCreate;

        /// <summary>
        /// Required designer variable
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // <summary>
        // Clean up any resources being used
        // </summary>
        // <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // <summary>
        // Required method for Designer support -- do not modify
        // the contents of this method with the code editor.
        // </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(DiscoveryWizard));
            this.wizardDiscovery = new DevExpress.XtraWizard.WizardControl();
            this.pgWelcome = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.pgHostMethod = new DevExpress.XtraWizard.WizardPage();
            this.rbAutoDiscovery = new DevExpress.XtraEditors.CheckEdit();
            this.rbManualComputerNames = new DevExpress.XtraEditors.CheckEdit();
            this.txtManualComputerList = new DevExpress.XtraEditors.MemoEdit();
            this.pgCompleted = new DevExpress.XtraWizard.CompletionWizardPage();
            this.pgHostSelection = new DevExpress.XtraWizard.WizardPage();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.treeAutoDiscoveryHosts = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.pgResourceTypes = new DevExpress.XtraWizard.WizardPage();
            this.grdResourceTypes = new DevExpress.XtraGrid.GridControl();
            this.gvResourceTypes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colSelected = new DevExpress.XtraGrid.Columns.GridColumn();
            this.chkSelected = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colResourceType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResourceTypeSettings = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnResourceSettings = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.pgResourceBasics = new DevExpress.XtraWizard.WizardPage();
            this.commonSettings1 = new Overseer.ResourceSettings.CommonSettings();
            this.pgDiscoveryProgress = new DevExpress.XtraWizard.WizardPage();
            this.lblDiscoverStatus = new DevExpress.XtraEditors.LabelControl();
            this.progressDiscovery = new DevExpress.XtraEditors.ProgressBarControl();
            this.pgSelectResources = new DevExpress.XtraWizard.WizardPage();
            this.treeResources = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.pgCreatingResources = new DevExpress.XtraWizard.WizardPage();
            this.lblResourceCreateStatus = new DevExpress.XtraEditors.LabelControl();
            this.progressResourceCreate = new DevExpress.XtraEditors.ProgressBarControl();
            this.bwDiscovery = new System.ComponentModel.BackgroundWorker();
            this.bwResourceCreate = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.wizardDiscovery)).BeginInit();
            this.wizardDiscovery.SuspendLayout();
            this.pgHostMethod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbAutoDiscovery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbManualComputerNames.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManualComputerList.Properties)).BeginInit();
            this.pgHostSelection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeAutoDiscoveryHosts)).BeginInit();
            this.pgResourceTypes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdResourceTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvResourceTypes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnResourceSettings)).BeginInit();
            this.pgResourceBasics.SuspendLayout();
            this.pgDiscoveryProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressDiscovery.Properties)).BeginInit();
            this.pgSelectResources.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeResources)).BeginInit();
            this.pgCreatingResources.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressResourceCreate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardDiscovery
            // 
            this.wizardDiscovery.Controls.Add(this.pgWelcome);
            this.wizardDiscovery.Controls.Add(this.pgHostMethod);
            this.wizardDiscovery.Controls.Add(this.pgCompleted);
            this.wizardDiscovery.Controls.Add(this.pgHostSelection);
            this.wizardDiscovery.Controls.Add(this.pgResourceTypes);
            this.wizardDiscovery.Controls.Add(this.pgResourceBasics);
            this.wizardDiscovery.Controls.Add(this.pgDiscoveryProgress);
            this.wizardDiscovery.Controls.Add(this.pgSelectResources);
            this.wizardDiscovery.Controls.Add(this.pgCreatingResources);
            this.wizardDiscovery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardDiscovery.Location = new System.Drawing.Point(0, 0);
            this.wizardDiscovery.Name = "wizardDiscovery";
            this.wizardDiscovery.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.pgWelcome,
            this.pgHostMethod,
            this.pgHostSelection,
            this.pgResourceTypes,
            this.pgResourceBasics,
            this.pgDiscoveryProgress,
            this.pgSelectResources,
            this.pgCreatingResources,
            this.pgCompleted});
            this.wizardDiscovery.Size = new System.Drawing.Size(684, 462);
            this.wizardDiscovery.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizardDiscovery_SelectedPageChanged);
            this.wizardDiscovery.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardDiscovery_SelectedPageChanging);
            // 
            // pgWelcome
            // 
            this.pgWelcome.IntroductionText = resources.GetString("pgWelcome.IntroductionText");
            this.pgWelcome.Name = "pgWelcome";
            this.pgWelcome.Size = new System.Drawing.Size(467, 329);
            this.pgWelcome.Text = "Resource Discovery Wizard";
            // 
            // pgHostMethod
            // 
            this.pgHostMethod.Controls.Add(this.rbAutoDiscovery);
            this.pgHostMethod.Controls.Add(this.rbManualComputerNames);
            this.pgHostMethod.Controls.Add(this.txtManualComputerList);
            this.pgHostMethod.DescriptionText = "Specify which computers/hosts should be probed for resources";
            this.pgHostMethod.Name = "pgHostMethod";
            this.pgHostMethod.Size = new System.Drawing.Size(652, 317);
            this.pgHostMethod.Text = "Host/Computer List";
            // 
            // rbAutoDiscovery
            // 
            this.rbAutoDiscovery.Location = new System.Drawing.Point(166, 239);
            this.rbAutoDiscovery.Name = "rbAutoDiscovery";
            this.rbAutoDiscovery.Properties.AutoWidth = true;
            this.rbAutoDiscovery.Properties.Caption = "Attempt discovery by querying Active Directory";
            this.rbAutoDiscovery.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbAutoDiscovery.Properties.RadioGroupIndex = 0;
            this.rbAutoDiscovery.Size = new System.Drawing.Size(251, 19);
            this.rbAutoDiscovery.TabIndex = 4;
            this.rbAutoDiscovery.TabStop = false;
            this.rbAutoDiscovery.CheckedChanged += new System.EventHandler(this.RefreshButtons);
            // 
            // rbManualComputerNames
            // 
            this.rbManualComputerNames.Location = new System.Drawing.Point(166, 58);
            this.rbManualComputerNames.Name = "rbManualComputerNames";
            this.rbManualComputerNames.Properties.AutoWidth = true;
            this.rbManualComputerNames.Properties.Caption = "Let me manually enter my computer names(one per line):";
            this.rbManualComputerNames.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbManualComputerNames.Properties.RadioGroupIndex = 0;
            this.rbManualComputerNames.Size = new System.Drawing.Size(296, 19);
            this.rbManualComputerNames.TabIndex = 3;
            this.rbManualComputerNames.TabStop = false;
            this.rbManualComputerNames.CheckedChanged += new System.EventHandler(this.RefreshButtons);
            // 
            // txtManualComputerList
            // 
            this.txtManualComputerList.Location = new System.Drawing.Point(186, 83);
            this.txtManualComputerList.Name = "txtManualComputerList";
            this.txtManualComputerList.Size = new System.Drawing.Size(300, 150);
            this.txtManualComputerList.TabIndex = 0;
            // 
            // pgCompleted
            // 
            this.pgCompleted.AllowBack = false;
            this.pgCompleted.FinishText = "You have successfully created {0} resources using the Resource Discovery Wizard.";
            this.pgCompleted.Name = "pgCompleted";
            this.pgCompleted.Size = new System.Drawing.Size(467, 329);
            this.pgCompleted.Text = "Discovery Complete";
            // 
            // pgHostSelection
            // 
            this.pgHostSelection.Controls.Add(this.labelControl2);
            this.pgHostSelection.Controls.Add(this.treeAutoDiscoveryHosts);
            this.pgHostSelection.DescriptionText = "Please select computers from auto-discovered list";
            this.pgHostSelection.Name = "pgHostSelection";
            this.pgHostSelection.Size = new System.Drawing.Size(652, 317);
            this.pgHostSelection.Text = "Select Computers";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(126, 49);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(319, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Please select the computers which you\'d like probed for resources:";
            // 
            // treeAutoDiscoveryHosts
            // 
            this.treeAutoDiscoveryHosts.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1});
            this.treeAutoDiscoveryHosts.Location = new System.Drawing.Point(126, 68);
            this.treeAutoDiscoveryHosts.Name = "treeAutoDiscoveryHosts";
            this.treeAutoDiscoveryHosts.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.treeAutoDiscoveryHosts.OptionsBehavior.Editable = false;
            this.treeAutoDiscoveryHosts.OptionsView.ShowCheckBoxes = true;
            this.treeAutoDiscoveryHosts.OptionsView.ShowColumns = false;
            this.treeAutoDiscoveryHosts.OptionsView.ShowHorzLines = false;
            this.treeAutoDiscoveryHosts.OptionsView.ShowIndicator = false;
            this.treeAutoDiscoveryHosts.OptionsView.ShowVertLines = false;
            this.treeAutoDiscoveryHosts.Size = new System.Drawing.Size(400, 200);
            this.treeAutoDiscoveryHosts.TabIndex = 0;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Computer Name";
            this.treeListColumn1.FieldName = "Name";
            this.treeListColumn1.MinWidth = 32;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // pgResourceTypes
            // 
            this.pgResourceTypes.Controls.Add(this.grdResourceTypes);
            this.pgResourceTypes.DescriptionText = "Please select the resource types you\'d like discovered";
            this.pgResourceTypes.Name = "pgResourceTypes";
            this.pgResourceTypes.Size = new System.Drawing.Size(652, 317);
            this.pgResourceTypes.Text = "Resource Types";
            // 
            // grdResourceTypes
            // 
            this.grdResourceTypes.Location = new System.Drawing.Point(96, 37);
            this.grdResourceTypes.MainView = this.gvResourceTypes;
            this.grdResourceTypes.Name = "grdResourceTypes";
            this.grdResourceTypes.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkSelected,
            this.btnResourceSettings});
            this.grdResourceTypes.Size = new System.Drawing.Size(460, 242);
            this.grdResourceTypes.TabIndex = 0;
            this.grdResourceTypes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvResourceTypes});
            // 
            // gvResourceTypes
            // 
            this.gvResourceTypes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colSelected,
            this.colResourceType,
            this.colResourceTypeSettings});
            this.gvResourceTypes.GridControl = this.grdResourceTypes;
            this.gvResourceTypes.Name = "gvResourceTypes";
            this.gvResourceTypes.OptionsSelection.UseIndicatorForSelection = false;
            this.gvResourceTypes.OptionsView.ShowGroupPanel = false;
            this.gvResourceTypes.OptionsView.ShowIndicator = false;
            // 
            // colSelected
            // 
            this.colSelected.Caption = "Selected";
            this.colSelected.ColumnEdit = this.chkSelected;
            this.colSelected.FieldName = "Selected";
            this.colSelected.MaxWidth = 50;
            this.colSelected.MinWidth = 50;
            this.colSelected.Name = "colSelected";
            this.colSelected.Visible = true;
            this.colSelected.VisibleIndex = 0;
            this.colSelected.Width = 50;
            // 
            // chkSelected
            // 
            this.chkSelected.AutoHeight = false;
            this.chkSelected.Name = "chkSelected";
            // 
            // colResourceType
            // 
            this.colResourceType.Caption = "Resource Type";
            this.colResourceType.FieldName = "ResourceType";
            this.colResourceType.Name = "colResourceType";
            this.colResourceType.OptionsColumn.ReadOnly = true;
            this.colResourceType.Visible = true;
            this.colResourceType.VisibleIndex = 1;
            // 
            // colResourceTypeSettings
            // 
            this.colResourceTypeSettings.Caption = "Settings";
            this.colResourceTypeSettings.ColumnEdit = this.btnResourceSettings;
            this.colResourceTypeSettings.MaxWidth = 50;
            this.colResourceTypeSettings.MinWidth = 50;
            this.colResourceTypeSettings.Name = "colResourceTypeSettings";
            this.colResourceTypeSettings.Visible = true;
            this.colResourceTypeSettings.VisibleIndex = 2;
            this.colResourceTypeSettings.Width = 50;
            // 
            // btnResourceSettings
            // 
            this.btnResourceSettings.AutoHeight = false;
            this.btnResourceSettings.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnResourceSettings.Name = "btnResourceSettings";
            this.btnResourceSettings.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.btnResourceSettings.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.btnResourceSettings_ButtonClick);
            // 
            // pgResourceBasics
            // 
            this.pgResourceBasics.Controls.Add(this.commonSettings1);
            this.pgResourceBasics.DescriptionText = "Please specify basic resource settings";
            this.pgResourceBasics.Name = "pgResourceBasics";
            this.pgResourceBasics.Size = new System.Drawing.Size(652, 317);
            this.pgResourceBasics.Text = "Resource Settings";
            // 
            // commonSettings1
            // 
            this.commonSettings1.Location = new System.Drawing.Point(130, 93);
            this.commonSettings1.Name = "commonSettings1";
            this.commonSettings1.PasswordCaption = "Password:";
            this.commonSettings1.Size = new System.Drawing.Size(393, 131);
            this.commonSettings1.TabIndex = 0;
            // 
            // pgDiscoveryProgress
            // 
            this.pgDiscoveryProgress.AllowBack = false;
            this.pgDiscoveryProgress.AllowCancel = false;
            this.pgDiscoveryProgress.AllowNext = false;
            this.pgDiscoveryProgress.Controls.Add(this.lblDiscoverStatus);
            this.pgDiscoveryProgress.Controls.Add(this.progressDiscovery);
            this.pgDiscoveryProgress.DescriptionText = "Please wait while your resources are discovered";
            this.pgDiscoveryProgress.Name = "pgDiscoveryProgress";
            this.pgDiscoveryProgress.Size = new System.Drawing.Size(652, 317);
            this.pgDiscoveryProgress.Text = "Discovering Resources";
            // 
            // lblDiscoverStatus
            // 
            this.lblDiscoverStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblDiscoverStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDiscoverStatus.Location = new System.Drawing.Point(101, 140);
            this.lblDiscoverStatus.Name = "lblDiscoverStatus";
            this.lblDiscoverStatus.Size = new System.Drawing.Size(450, 13);
            this.lblDiscoverStatus.TabIndex = 1;
            this.lblDiscoverStatus.Text = "Discover Status";
            // 
            // progressDiscovery
            // 
            this.progressDiscovery.Location = new System.Drawing.Point(101, 159);
            this.progressDiscovery.Name = "progressDiscovery";
            this.progressDiscovery.Size = new System.Drawing.Size(450, 18);
            this.progressDiscovery.TabIndex = 0;
            // 
            // pgSelectResources
            // 
            this.pgSelectResources.Controls.Add(this.treeResources);
            this.pgSelectResources.DescriptionText = "Please select the resources you\'d like created";
            this.pgSelectResources.Name = "pgSelectResources";
            this.pgSelectResources.Size = new System.Drawing.Size(652, 317);
            this.pgSelectResources.Text = "Please select resources";
            // 
            // treeResources
            // 
            this.treeResources.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn2});
            this.treeResources.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeResources.Location = new System.Drawing.Point(0, 0);
            this.treeResources.Name = "treeResources";
            this.treeResources.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this.treeResources.OptionsBehavior.Editable = false;
            this.treeResources.OptionsView.ShowCheckBoxes = true;
            this.treeResources.OptionsView.ShowColumns = false;
            this.treeResources.OptionsView.ShowHorzLines = false;
            this.treeResources.OptionsView.ShowIndicator = false;
            this.treeResources.OptionsView.ShowVertLines = false;
            this.treeResources.Size = new System.Drawing.Size(652, 317);
            this.treeResources.TabIndex = 1;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "Name";
            this.treeListColumn2.FieldName = "Name";
            this.treeListColumn2.MinWidth = 32;
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 0;
            // 
            // pgCreatingResources
            // 
            this.pgCreatingResources.AllowBack = false;
            this.pgCreatingResources.AllowCancel = false;
            this.pgCreatingResources.AllowNext = false;
            this.pgCreatingResources.Controls.Add(this.lblResourceCreateStatus);
            this.pgCreatingResources.Controls.Add(this.progressResourceCreate);
            this.pgCreatingResources.DescriptionText = "Please wait while your resources are created";
            this.pgCreatingResources.Name = "pgCreatingResources";
            this.pgCreatingResources.Size = new System.Drawing.Size(652, 317);
            this.pgCreatingResources.Text = "Creating Resources";
            // 
            // lblResourceCreateStatus
            // 
            this.lblResourceCreateStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblResourceCreateStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblResourceCreateStatus.Location = new System.Drawing.Point(101, 140);
            this.lblResourceCreateStatus.Name = "lblResourceCreateStatus";
            this.lblResourceCreateStatus.Size = new System.Drawing.Size(450, 13);
            this.lblResourceCreateStatus.TabIndex = 2;
            this.lblResourceCreateStatus.Text = "Resource Create Status";
            // 
            // progressResourceCreate
            // 
            this.progressResourceCreate.Location = new System.Drawing.Point(101, 159);
            this.progressResourceCreate.Name = "progressResourceCreate";
            this.progressResourceCreate.Size = new System.Drawing.Size(450, 18);
            this.progressResourceCreate.TabIndex = 1;
            // 
            // bwDiscovery
            // 
            this.bwDiscovery.WorkerReportsProgress = true;
            this.bwDiscovery.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwDiscovery_DoWork);
            this.bwDiscovery.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwDiscovery_ProgressChanged);
            this.bwDiscovery.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwDiscovery_RunWorkerCompleted);
            // 
            // bwResourceCreate
            // 
            this.bwResourceCreate.WorkerReportsProgress = true;
            this.bwResourceCreate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwResourceCreate_DoWork);
            this.bwResourceCreate.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwResourceCreate_ProgressChanged);
            this.bwResourceCreate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwResourceCreate_RunWorkerCompleted);
            // 
            // DiscoveryWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 462);
            this.Controls.Add(this.wizardDiscovery);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiscoveryWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Resource Discovery Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.wizardDiscovery)).EndInit();
            this.wizardDiscovery.ResumeLayout(false);
            this.pgHostMethod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rbAutoDiscovery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbManualComputerNames.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtManualComputerList.Properties)).EndInit();
            this.pgHostSelection.ResumeLayout(false);
            this.pgHostSelection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeAutoDiscoveryHosts)).EndInit();
            this.pgResourceTypes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdResourceTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvResourceTypes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnResourceSettings)).EndInit();
            this.pgResourceBasics.ResumeLayout(false);
            this.pgDiscoveryProgress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressDiscovery.Properties)).EndInit();
            this.pgSelectResources.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeResources)).EndInit();
            this.pgCreatingResources.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressResourceCreate.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
