namespace Overseer
{
    partial class EditResource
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
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule customTextRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditResource));
            this.chkDisabled = new DevExpress.XtraEditors.CheckEdit();
            this.cmdTest = new DevExpress.XtraEditors.SimpleButton();
            this.cmdCustomTexts = new DevExpress.XtraEditors.SimpleButton();
            this.ddlCustomText = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pgDependencies = new DevExpress.XtraTab.XtraTabPage();
            this.chkNotificationOnDependencyFailure = new DevExpress.XtraEditors.CheckEdit();
            this.btnDeleteDependency = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddDependency = new DevExpress.XtraEditors.SimpleButton();
            this.grdDependencies = new DevExpress.XtraGrid.GridControl();
            this.gvDependencies = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colResourceName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colResourceType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pgAdvanced = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.pgHistory = new DevExpress.XtraTab.XtraTabPage();
            this.resourceHistory1 = new ResourceHistory();
            this.CommonSettingsControl = new Overseer.ResourceSettings.CommonSettings();
            this.pgActions = new DevExpress.XtraTab.XtraTabPage();
            this.btnDeleteAction = new DevExpress.XtraEditors.SimpleButton();
            this.btnAddAction = new DevExpress.XtraEditors.SimpleButton();
            this.grdActions = new DevExpress.XtraGrid.GridControl();
            this.gvActions = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).BeginInit();
            this.pfPropertyPages.SuspendLayout();
            this.pgPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCustomText.Properties)).BeginInit();
            this.pgDependencies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkNotificationOnDependencyFailure.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDependencies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDependencies)).BeginInit();
            this.pgAdvanced.SuspendLayout();
            this.pgHistory.SuspendLayout();
            this.pgActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvActions)).BeginInit();
            this.SuspendLayout();
            // 
            // pfPropertyPages
            // 
            this.pfPropertyPages.AppearancePage.PageClient.Options.UseBorderColor = true;
            this.pfPropertyPages.TabIndex = 1;
            this.pfPropertyPages.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgAdvanced,
            this.pgActions,
            this.pgDependencies,
            this.pgHistory});
            this.pfPropertyPages.Controls.SetChildIndex(this.pgHistory, 0);
            this.pfPropertyPages.Controls.SetChildIndex(this.pgDependencies, 0);
            this.pfPropertyPages.Controls.SetChildIndex(this.pgActions, 0);
            this.pfPropertyPages.Controls.SetChildIndex(this.pgAdvanced, 0);
            this.pfPropertyPages.Controls.SetChildIndex(this.pgPage1, 0);
            // 
            // pgPage1
            // 
            this.pgPage1.Controls.Add(this.CommonSettingsControl);
            // 
            // propertyTree
            // 
            this.propertyTree.ParentNodeCaption = "Resource Details";
            this.propertyTree.TabIndex = 0;
            // 
            // chkDisabled
            // 
            this.chkDisabled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkDisabled.Location = new System.Drawing.Point(12, 379);
            this.chkDisabled.Name = "chkDisabled";
            this.chkDisabled.Properties.AutoWidth = true;
            this.chkDisabled.Properties.Caption = "Disable Resource";
            this.chkDisabled.Size = new System.Drawing.Size(105, 19);
            this.chkDisabled.TabIndex = 2;
            // 
            // cmdTest
            // 
            this.cmdTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdTest.Image = global::Overseer.Properties.Resources.ok_16;
            this.cmdTest.Location = new System.Drawing.Point(546, 381);
            this.cmdTest.Name = "cmdTest";
            this.cmdTest.Size = new System.Drawing.Size(75, 23);
            this.cmdTest.TabIndex = 5;
            this.cmdTest.Text = "Test";
            this.cmdTest.Click += new System.EventHandler(this.cmdTest_Click);
            // 
            // cmdCustomTexts
            // 
            this.cmdCustomTexts.Image = global::Overseer.Properties.Resources.customtext_16;
            this.cmdCustomTexts.ImageIndex = 6;
            this.cmdCustomTexts.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.cmdCustomTexts.Location = new System.Drawing.Point(322, 153);
            this.cmdCustomTexts.Name = "cmdCustomTexts";
            this.cmdCustomTexts.Size = new System.Drawing.Size(27, 23);
            this.cmdCustomTexts.TabIndex = 14;
            this.cmdCustomTexts.Click += new System.EventHandler(this.cmdCustomTexts_Click);
            // 
            // ddlCustomText
            // 
            this.ddlCustomText.Location = new System.Drawing.Point(136, 156);
            this.ddlCustomText.Name = "ddlCustomText";
            this.ddlCustomText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlCustomText.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ddlCustomText.Size = new System.Drawing.Size(180, 20);
            this.ddlCustomText.TabIndex = 13;
            customTextRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            customTextRule.ErrorText = "Custom Text is required";
            this.dxValidator.SetValidationRule(this.ddlCustomText, customTextRule);
            // 
            // pgDependencies
            // 
            this.pgDependencies.Controls.Add(this.chkNotificationOnDependencyFailure);
            this.pgDependencies.Controls.Add(this.btnDeleteDependency);
            this.pgDependencies.Controls.Add(this.btnAddDependency);
            this.pgDependencies.Controls.Add(this.grdDependencies);
            this.pgDependencies.Name = "pgDependencies";
            this.pgDependencies.Size = new System.Drawing.Size(399, 328);
            this.pgDependencies.Text = "Dependencies";
            // 
            // chkNotificationOnDependencyFailure
            // 
            this.chkNotificationOnDependencyFailure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkNotificationOnDependencyFailure.Location = new System.Drawing.Point(3, 306);
            this.chkNotificationOnDependencyFailure.Name = "chkNotificationOnDependencyFailure";
            this.chkNotificationOnDependencyFailure.Properties.AutoWidth = true;
            this.chkNotificationOnDependencyFailure.Properties.Caption = "Send notifications on dependency failures";
            this.chkNotificationOnDependencyFailure.Size = new System.Drawing.Size(223, 19);
            this.chkNotificationOnDependencyFailure.TabIndex = 7;
            // 
            // btnDeleteDependency
            // 
            this.btnDeleteDependency.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDeleteDependency.Image = global::Overseer.Properties.Resources.delete_16;
            this.btnDeleteDependency.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnDeleteDependency.Location = new System.Drawing.Point(202, 267);
            this.btnDeleteDependency.Name = "btnDeleteDependency";
            this.btnDeleteDependency.Size = new System.Drawing.Size(70, 23);
            this.btnDeleteDependency.TabIndex = 6;
            this.btnDeleteDependency.Text = "Delete";
            this.btnDeleteDependency.Click += new System.EventHandler(this.btnDeleteDependency_Click);
            // 
            // btnAddDependency
            // 
            this.btnAddDependency.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAddDependency.Image = global::Overseer.Properties.Resources.add_16;
            this.btnAddDependency.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnAddDependency.Location = new System.Drawing.Point(126, 267);
            this.btnAddDependency.Name = "btnAddDependency";
            this.btnAddDependency.Size = new System.Drawing.Size(70, 23);
            this.btnAddDependency.TabIndex = 5;
            this.btnAddDependency.Text = "Add";
            this.btnAddDependency.Click += new System.EventHandler(this.btnAddDependency_Click);
            // 
            // grdDependencies
            // 
            this.grdDependencies.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDependencies.Location = new System.Drawing.Point(8, 3);
            this.grdDependencies.MainView = this.gvDependencies;
            this.grdDependencies.Name = "grdDependencies";
            this.grdDependencies.Size = new System.Drawing.Size(388, 258);
            this.grdDependencies.TabIndex = 4;
            this.grdDependencies.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDependencies});
            // 
            // gvDependencies
            // 
            this.gvDependencies.ActiveFilterEnabled = false;
            this.gvDependencies.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colResourceName,
            this.colResourceType});
            this.gvDependencies.GridControl = this.grdDependencies;
            this.gvDependencies.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.gvDependencies.Name = "gvDependencies";
            this.gvDependencies.OptionsBehavior.Editable = false;
            this.gvDependencies.OptionsCustomization.AllowColumnMoving = false;
            this.gvDependencies.OptionsCustomization.AllowFilter = false;
            this.gvDependencies.OptionsCustomization.AllowGroup = false;
            this.gvDependencies.OptionsDetail.AllowZoomDetail = false;
            this.gvDependencies.OptionsDetail.ShowDetailTabs = false;
            this.gvDependencies.OptionsDetail.SmartDetailExpand = false;
            this.gvDependencies.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvDependencies.OptionsSelection.UseIndicatorForSelection = false;
            this.gvDependencies.OptionsView.ShowDetailButtons = false;
            this.gvDependencies.OptionsView.ShowGroupPanel = false;
            this.gvDependencies.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvDependencies.OptionsView.ShowIndicator = false;
            this.gvDependencies.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvDependencies.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // colResourceName
            // 
            this.colResourceName.Caption = "Resource Name";
            this.colResourceName.FieldName = "Name";
            this.colResourceName.Name = "colResourceName";
            this.colResourceName.Visible = true;
            this.colResourceName.VisibleIndex = 0;
            this.colResourceName.Width = 247;
            // 
            // colResourceType
            // 
            this.colResourceType.AppearanceCell.Options.UseTextOptions = true;
            this.colResourceType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colResourceType.Caption = "Resource Type";
            this.colResourceType.FieldName = "Type";
            this.colResourceType.Name = "colResourceType";
            this.colResourceType.Visible = true;
            this.colResourceType.VisibleIndex = 1;
            this.colResourceType.Width = 150;
            // 
            // pgAdvanced
            // 
            this.pgAdvanced.Controls.Add(this.cmdCustomTexts);
            this.pgAdvanced.Controls.Add(this.ddlCustomText);
            this.pgAdvanced.Controls.Add(this.labelControl5);
            this.pgAdvanced.Name = "pgAdvanced";
            this.pgAdvanced.Size = new System.Drawing.Size(399, 328);
            this.pgAdvanced.Text = "Advanced";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(50, 159);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(65, 13);
            this.labelControl5.TabIndex = 17;
            this.labelControl5.Text = "Custom Text:";
            // 
            // pgHistory
            // 
            this.pgHistory.Controls.Add(this.resourceHistory1);
            this.pgHistory.Name = "pgHistory";
            this.pgHistory.Size = new System.Drawing.Size(399, 328);
            this.pgHistory.Text = "History";
            // 
            // resourceHistory1
            // 
            this.resourceHistory1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resourceHistory1.Location = new System.Drawing.Point(0, 0);
            this.resourceHistory1.Name = "resourceHistory1";
            this.resourceHistory1.Size = new System.Drawing.Size(399, 328);
            this.resourceHistory1.TabIndex = 0;
            // 
            // CommonSettingsControl
            // 
            this.CommonSettingsControl.Location = new System.Drawing.Point(3, 3);
            this.CommonSettingsControl.Name = "CommonSettingsControl";
            this.CommonSettingsControl.PasswordCaption = "Password:";
            this.CommonSettingsControl.Size = new System.Drawing.Size(393, 131);
            this.CommonSettingsControl.TabIndex = 0;
            // 
            // pgActions
            // 
            this.pgActions.Controls.Add(this.btnDeleteAction);
            this.pgActions.Controls.Add(this.btnAddAction);
            this.pgActions.Controls.Add(this.grdActions);
            this.pgActions.Name = "pgActions";
            this.pgActions.Size = new System.Drawing.Size(399, 328);
            this.pgActions.Text = "Actions";
            // 
            // btnDeleteAction
            // 
            this.btnDeleteAction.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDeleteAction.Image = global::Overseer.Properties.Resources.delete_16;
            this.btnDeleteAction.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnDeleteAction.Location = new System.Drawing.Point(202, 302);
            this.btnDeleteAction.Name = "btnDeleteAction";
            this.btnDeleteAction.Size = new System.Drawing.Size(70, 23);
            this.btnDeleteAction.TabIndex = 9;
            this.btnDeleteAction.Text = "Delete";
            this.btnDeleteAction.Click += new System.EventHandler(this.btnDeleteAction_Click);
            // 
            // btnAddAction
            // 
            this.btnAddAction.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAddAction.Image = global::Overseer.Properties.Resources.add_16;
            this.btnAddAction.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnAddAction.Location = new System.Drawing.Point(126, 302);
            this.btnAddAction.Name = "btnAddAction";
            this.btnAddAction.Size = new System.Drawing.Size(70, 23);
            this.btnAddAction.TabIndex = 8;
            this.btnAddAction.Text = "Add";
            this.btnAddAction.Click += new System.EventHandler(this.btnAddAction_Click);
            // 
            // grdActions
            // 
            this.grdActions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdActions.Location = new System.Drawing.Point(5, 3);
            this.grdActions.MainView = this.gvActions;
            this.grdActions.Name = "grdActions";
            this.grdActions.Size = new System.Drawing.Size(388, 293);
            this.grdActions.TabIndex = 7;
            this.grdActions.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvActions});
            // 
            // gvActions
            // 
            this.gvActions.ActiveFilterEnabled = false;
            this.gvActions.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gvActions.GridControl = this.grdActions;
            this.gvActions.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.gvActions.Name = "gvActions";
            this.gvActions.OptionsBehavior.Editable = false;
            this.gvActions.OptionsCustomization.AllowColumnMoving = false;
            this.gvActions.OptionsCustomization.AllowFilter = false;
            this.gvActions.OptionsCustomization.AllowGroup = false;
            this.gvActions.OptionsDetail.AllowZoomDetail = false;
            this.gvActions.OptionsDetail.ShowDetailTabs = false;
            this.gvActions.OptionsDetail.SmartDetailExpand = false;
            this.gvActions.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvActions.OptionsSelection.UseIndicatorForSelection = false;
            this.gvActions.OptionsView.ShowDetailButtons = false;
            this.gvActions.OptionsView.ShowGroupPanel = false;
            this.gvActions.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvActions.OptionsView.ShowIndicator = false;
            this.gvActions.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvActions.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvActions.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvActions_RowClick);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Action Name";
            this.gridColumn1.FieldName = "ActionName";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 247;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn2.Caption = "Trigger";
            this.gridColumn2.FieldName = "TriggerName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 150;
            // 
            // EditResource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 412);
            this.Controls.Add(this.cmdTest);
            this.Controls.Add(this.chkDisabled);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditResource";
            this.Text = "Edit Resource";
            this.Load += new System.EventHandler(this.EditResource_Load);
            this.Controls.SetChildIndex(this.chkDisabled, 0);
            this.Controls.SetChildIndex(this.propertyTree, 0);
            this.Controls.SetChildIndex(this.cmdTest, 0);
            this.Controls.SetChildIndex(this.cmdSave, 0);
            this.Controls.SetChildIndex(this.cmdCancel, 0);
            this.Controls.SetChildIndex(this.pfPropertyPages, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).EndInit();
            this.pfPropertyPages.ResumeLayout(false);
            this.pgPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCustomText.Properties)).EndInit();
            this.pgDependencies.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkNotificationOnDependencyFailure.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDependencies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDependencies)).EndInit();
            this.pgAdvanced.ResumeLayout(false);
            this.pgAdvanced.PerformLayout();
            this.pgHistory.ResumeLayout(false);
            this.pgActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvActions)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.CheckEdit chkDisabled;
        protected DevExpress.XtraEditors.SimpleButton cmdTest;
        private DevExpress.XtraTab.XtraTabPage pgDependencies;
        private DevExpress.XtraTab.XtraTabPage pgAdvanced;
        public DevExpress.XtraEditors.SimpleButton cmdCustomTexts;
        public DevExpress.XtraEditors.ComboBoxEdit ddlCustomText;
        public DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.CheckEdit chkNotificationOnDependencyFailure;
        private DevExpress.XtraEditors.SimpleButton btnDeleteDependency;
        private DevExpress.XtraEditors.SimpleButton btnAddDependency;
        private DevExpress.XtraGrid.GridControl grdDependencies;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDependencies;
        private DevExpress.XtraGrid.Columns.GridColumn colResourceName;
        private DevExpress.XtraGrid.Columns.GridColumn colResourceType;
        private DevExpress.XtraTab.XtraTabPage pgHistory;
        private ResourceHistory resourceHistory1;
        private Overseer.ResourceSettings.CommonSettings CommonSettingsControl;
        private DevExpress.XtraTab.XtraTabPage pgActions;
        private DevExpress.XtraEditors.SimpleButton btnDeleteAction;
        private DevExpress.XtraEditors.SimpleButton btnAddAction;
        private DevExpress.XtraGrid.GridControl grdActions;
        private DevExpress.XtraGrid.Views.Grid.GridView gvActions;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    }
}
