using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Overseer
{
	public partial class DemoDataWizard : DevExpress.XtraEditors.XtraForm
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DemoDataWizard));
			this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
			this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
			this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
			this.pgSelectResources = new DevExpress.XtraWizard.WizardPage();
			this.grdResources = new DevExpress.XtraGrid.GridControl();
			this.gvResources = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colCreate = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
			this.wizardControl1.SuspendLayout();
			this.pgSelectResources.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdResources)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvResources)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// wizardControl1
			// 
			this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
			this.wizardControl1.Controls.Add(this.completionWizardPage1);
			this.wizardControl1.Controls.Add(this.pgSelectResources);
			this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardControl1.HeaderImage = global::Overseer.Properties.Resources.hand_64;
			this.wizardControl1.Location = new System.Drawing.Point(0, 0);
			this.wizardControl1.Name = "wizardControl1";
			this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.pgSelectResources,
            this.completionWizardPage1});
			this.wizardControl1.Size = new System.Drawing.Size(650, 429);
			this.wizardControl1.Text = "Sample Data Wizard";
			// 
			// welcomeWizardPage1
			// 
			this.welcomeWizardPage1.IntroductionText = "This wizard will install sample resource data for you to help quickly evaluate the" +
    " functionality of Overseer.";
			this.welcomeWizardPage1.Name = "welcomeWizardPage1";
			this.welcomeWizardPage1.Size = new System.Drawing.Size(433, 296);
			this.welcomeWizardPage1.Text = "Sample Data Wizard";
			// 
			// completionWizardPage1
			// 
			this.completionWizardPage1.AllowBack = false;
			this.completionWizardPage1.AllowCancel = false;
			this.completionWizardPage1.FinishText = "You have successfully installed the sample data.";
			this.completionWizardPage1.Name = "completionWizardPage1";
			this.completionWizardPage1.Size = new System.Drawing.Size(433, 296);
			this.completionWizardPage1.Text = "Sample data installed";
			// 
			// pgSelectResources
			// 
			this.pgSelectResources.Controls.Add(this.grdResources);
			this.pgSelectResources.DescriptionText = "Select the resources you\'d like created";
			this.pgSelectResources.Name = "pgSelectResources";
			this.pgSelectResources.Size = new System.Drawing.Size(618, 284);
			this.pgSelectResources.Text = "Resource Selection";
			this.pgSelectResources.PageCommit += new System.EventHandler(this.pgSelectResources_PageCommit);
			// 
			// grdResources
			// 
			this.grdResources.Location = new System.Drawing.Point(3, 3);
			this.grdResources.MainView = this.gvResources;
			this.grdResources.Name = "grdResources";
			this.grdResources.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
			this.grdResources.Size = new System.Drawing.Size(612, 278);
			this.grdResources.TabIndex = 0;
			this.grdResources.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvResources});
			// 
			// gvResources
			// 
			this.gvResources.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colCreate,
            this.colType,
            this.colDescription});
			this.gvResources.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gvResources.GridControl = this.grdResources;
			this.gvResources.Name = "gvResources";
			this.gvResources.OptionsCustomization.AllowGroup = false;
			this.gvResources.OptionsSelection.UseIndicatorForSelection = false;
			this.gvResources.OptionsView.ShowGroupPanel = false;
			this.gvResources.OptionsView.ShowIndicator = false;
			// 
			// colCreate
			// 
			this.colCreate.Caption = "Create";
			this.colCreate.ColumnEdit = this.repositoryItemCheckEdit1;
			this.colCreate.FieldName = "Create";
			this.colCreate.Name = "colCreate";
			this.colCreate.Visible = true;
			this.colCreate.VisibleIndex = 0;
			this.colCreate.Width = 54;
			// 
			// repositoryItemCheckEdit1
			// 
			this.repositoryItemCheckEdit1.AutoHeight = false;
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			// 
			// colType
			// 
			this.colType.Caption = "Type";
			this.colType.FieldName = "Type";
			this.colType.Name = "colType";
			this.colType.OptionsColumn.ReadOnly = true;
			this.colType.Visible = true;
			this.colType.VisibleIndex = 1;
			this.colType.Width = 90;
			// 
			// colDescription
			// 
			this.colDescription.Caption = "Description";
			this.colDescription.FieldName = "Description";
			this.colDescription.Name = "colDescription";
			this.colDescription.OptionsColumn.AllowFocus = false;
			this.colDescription.OptionsColumn.ReadOnly = true;
			this.colDescription.Visible = true;
			this.colDescription.VisibleIndex = 2;
			this.colDescription.Width = 464;
			// 
			// DemoDataWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(650, 429);
			this.Controls.Add(this.wizardControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DemoDataWizard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Sample Data Wizard";
			this.Load += new System.EventHandler(this.DemoDataWizard_Load);
			((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
			this.wizardControl1.ResumeLayout(false);
			this.pgSelectResources.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdResources)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvResources)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraWizard.WizardControl wizardControl1;
		private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
		private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
		private DevExpress.XtraWizard.WizardPage pgSelectResources;
		private DevExpress.XtraGrid.GridControl grdResources;
		private DevExpress.XtraGrid.Views.Grid.GridView gvResources;
		private DevExpress.XtraGrid.Columns.GridColumn colCreate;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn colDescription;
		private DevExpress.XtraGrid.Columns.GridColumn colType;
	}
	
}
