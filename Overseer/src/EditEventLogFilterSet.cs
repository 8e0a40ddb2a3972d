/*
 * Edits one event log filter set: its name, machine, credential, log name and a list of event
 * filters shown in a grid. On load, the log names are fetched quietly from the service
 * communicator. After that, UpdateData(false) copies the record's fields into the controls and
 * takes the filter list into lstEventFilters. Add, Delete and double-click change lstEventFilters
 * and rebind the grid, and UpdateData(true) assigns the list back to the filter set. Leaving the
 * machine or password box re-queries the log names with errors shown, and the password button
 * reloads the credential list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Overseer
{
    public class EditEventLogFilterSet : OverseerEditFormTabbed
    {
        /// <summary>
        /// Filter list bound to grdFilters; null until UpdateData(false) loads it from the filter
        /// set.
        /// </summary>
        private System.Collections.Generic.List<OverseerLib.EventFilter> lstEventFilters = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        public EditEventLogFilterSet(NorroVio.DataEditableItem pEventLogFilterSet)
        {
            InitializeComponent();

            // The credential dropdown is filled before Init receives the record.
            UpdatePasswords();

            Init(pEventLogFilterSet);
            RefreshEventFilters();
        }

        /// <summary>
        /// Log names are fetched with errors only logged, not shown. This does nothing unless the
        /// machine name and credential controls already hold values at this point.
        /// </summary>
        private void EditEventLogFilterSet_Load(object sender, EventArgs e)
        {
            UpdateEventLogs(false);
            UpdateData(false);
            RefreshEventFilters();
        }

        /// <summary>
        /// Casts the base form's _DataItem; any other item type throws InvalidCastException.
        /// </summary>
        private OverseerLib.EventLogFilterSet _FilterSet
        {
            get { return (OverseerLib.EventLogFilterSet)_DataItem; }
        }

        /// <summary>
        /// With bSave true, each DX_ helper copies its control into the named property of the item;
        /// with false, it copies the other way. The filter list follows the same direction before
        /// the base class runs.
        /// </summary>
        public override void UpdateData(bool bSave)
        {
            DX_StringTextEdit(bSave, txtName, "Name");
            DX_StringTextEdit(bSave, txtMachineName, "cMachineName");
            DX_IntDropdown(bSave, ddlPasswords, "iPasswordID");
            DX_StringDropdown(bSave, ddlLogName, "cLogName");

            if (bSave)
            {
                _FilterSet.EventFilters = lstEventFilters;
            }
            else
            {
                lstEventFilters = _FilterSet.EventFilters;
            }

            base.UpdateData(bSave);
        }

        /// <summary>
        /// Returns 0 when no credential is selected, which UpdateEventLogs treats as "no credential
        /// chosen".
        /// </summary>
        private int GetCurrentPasswordID()
        {
            return ddlPasswords.SelectedItem == null ? 0 : ((PelviTra.DropdownItem)ddlPasswords.SelectedItem).Value;
        }

        /// <summary>
        /// Rebuilds the items from the current credential list, one name/ID pair per credential.
        /// The earlier selection is put back only if Items.Contains still reports it present after
        /// the rebuild.
        /// </summary>
        public void UpdatePasswords()
        {
            object oSelected = ddlPasswords.SelectedItem;
            ddlPasswords.Properties.Items.Clear();

            foreach (OverseerLib.Credential cred in OverseerLib.List_Credentials.GetList())
            {
                ddlPasswords.Properties.Items.Add(new PelviTra.DropdownItem(cred.Name, cred.ID));
            }

            if (oSelected != null && ddlPasswords.Properties.Items.Contains(oSelected))
            {
                ddlPasswords.SelectedItem = oSelected;
            }
        }

        protected void btnPasswordManager_Click(object sender, EventArgs e)
        {
            // The list is reloaded after Manage returns, so credentials added or removed there
            // appear in the dropdown.
            new EditPasswordsController().Manage();
            UpdatePasswords();
        }

        /// <summary>
        /// Leave handler for txtMachineName and ddlPasswords; failures here show a message box.
        /// </summary>
        protected void UpdateEventLogs(object sender, EventArgs e)
        {
            UpdateEventLogs(true);
        }

        public void UpdateEventLogs(bool bShowError)
        {
            // The service is queried only when the machine name is not blank and a credential ID
            // above 0 is selected.
            if (txtMachineName.Text.Trim().Length > 0 && GetCurrentPasswordID() > 0)
            {
                try
                {
                    object oSelected = ddlLogName.SelectedItem;
                    // Items are cleared before the service call, so if the call throws, the
                    // dropdown is left empty.
                    ddlLogName.Properties.Items.Clear();

                    OverseerLib.ICommunicatorInterface communicator = OverseerLib.OverseerApp.GetInstance(null).GetServiceCommunicator();
                    foreach (string sLogName in communicator.GetEventLogs(txtMachineName.Text, GetCurrentPasswordID()))
                    {
                        PelviTra.DropdownStringItem item = new PelviTra.DropdownStringItem(sLogName, sLogName);
                        ddlLogName.Properties.Items.Add(item);
                        // Reselects by string value. If "Application" was selected and the service
                        // returns "System", "Application", the new "Application" item becomes the
                        // selection.
                        if (oSelected != null && ((PelviTra.DropdownStringItem)oSelected).Value == sLogName)
                        {
                            ddlLogName.SelectedItem = item;
                        }
                    }

                    // When the old log name is missing from the new list, the first entry is
                    // selected instead.
                    if (ddlLogName.SelectedIndex < 0)
                    {
                        ddlLogName.SelectedIndex = 0;
                    }
                }
                catch (Exception ex)
                {
                    OverseerLib.OverseerLog.Write("UpdateEventLogs Exception:{0}", new object[] { ex.ToString() });
                    // The exception is always logged; the message box appears only when bShowError
                    // is true.
                    if (bShowError)
                    {
                        MessageBox.Show(this, "Unable to retrieve event log names.\nPlease check that the password used has access to the machine above and that the Overseer service is running.");
                    }
                }
            }
        }

        /// <summary>
        /// RefreshDataSource redraws the grid after the list has been changed in place by Add or
        /// Remove.
        /// </summary>
        public void RefreshEventFilters()
        {
            grdFilters.DataSource = lstEventFilters;
            grdFilters.RefreshDataSource();
        }

        /// <summary>
        /// Loads the event sources for the current machine, credential and log, then opens
        /// EditEventFilter modally. Returns true only when that dialog closes with OK. A
        /// SecurityException gets an access-denied message, and any other failure is logged and
        /// reported. Both failure paths return false.
        /// </summary>
        private bool EditFilter(OverseerLib.EventFilter filter)
        {
            try
            {
                OverseerLib.ICommunicatorInterface communicator = OverseerLib.OverseerApp.GetInstance(null).GetServiceCommunicator();
                List<string> lstSources = communicator.GetEventLogSources(txtMachineName.Text, GetCurrentPasswordID(), ddlLogName.EditValue.ToString());

                EditEventFilter frm = new EditEventFilter(filter, lstSources);
                return frm.ShowDialog() == DialogResult.OK;
            }
            catch (System.Security.SecurityException)
            {
                MessageBox.Show(this, "Access is denied for current user.\nPlease specify a password above with sufficient access privilege.");
            }
            catch (Exception ex)
            {
                OverseerLib.OverseerLog.Write(ex.ToString(), new object[0]);
                MessageBox.Show(this, "Unable to retrieve event log sources.\nPlease check that the password used has access to the machine above and that the Overseer service is running.");
            }

            return false;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            OverseerLib.EventFilter filter = new OverseerLib.EventFilter();
            // New filters start as Include.
            filter.Include = OverseerLib.EventFilter.IncludeExclude.Include;

            // The filter joins the list only if the dialog was confirmed; the grid is refreshed
            // either way.
            if (EditFilter(filter))
            {
                lstEventFilters.Add(filter);
            }

            RefreshEventFilters();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (gvFilters.GetFocusedRow() != null)
            {
                // The focused row is the bound EventFilter; List.Remove drops the first entry
                // equal to it.
                lstEventFilters.Remove((OverseerLib.EventFilter)gvFilters.GetFocusedRow());
                RefreshEventFilters();
            }
        }

        private void gvFilters_DoubleClick(object sender, EventArgs e)
        {
            if (gvFilters.GetFocusedRow() != null)
            {
                OverseerLib.EventFilter filter = (OverseerLib.EventFilter)gvFilters.GetFocusedRow();
                // Edits the existing object; the dialog result is not checked, and the grid is
                // redrawn regardless.
                EditFilter(filter);
                RefreshEventFilters();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.txtMachineName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.ddlLogName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.ddlPasswords = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.btnPasswordManager = new DevExpress.XtraEditors.SimpleButton();
            this.gbFilters = new System.Windows.Forms.GroupBox();
            this.grdFilters = new DevExpress.XtraGrid.GridControl();
            this.gvFilters = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).BeginInit();
            this.pfPropertyPages.SuspendLayout();
            this.pgPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachineName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlLogName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPasswords.Properties)).BeginInit();
            this.gbFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFilters)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.TabIndex = 3;
            // 
            // cmdSave
            // 
            this.cmdSave.TabIndex = 2;
            // 
            // pfPropertyPages
            // 
            this.pfPropertyPages.AppearancePage.PageClient.Options.UseBorderColor = true;
            this.pfPropertyPages.TabIndex = 1;
            // 
            // pgPage1
            // 
            this.pgPage1.Controls.Add(this.gbFilters);
            this.pgPage1.Controls.Add(this.ddlPasswords);
            this.pgPage1.Controls.Add(this.lblPassword);
            this.pgPage1.Controls.Add(this.btnPasswordManager);
            this.pgPage1.Controls.Add(this.txtMachineName);
            this.pgPage1.Controls.Add(this.labelControl5);
            this.pgPage1.Controls.Add(this.ddlLogName);
            this.pgPage1.Controls.Add(this.labelControl8);
            this.pgPage1.Controls.Add(this.labelControl1);
            this.pgPage1.Controls.Add(this.txtName);
            this.propertyTree.ParentNodeCaption = "Filter Set Details";
            this.propertyTree.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(16, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(31, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(108, 3);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(275, 20);
            this.txtName.TabIndex = 1;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Name is required";
            this.dxValidator.SetValidationRule(this.txtName, conditionValidationRule1);
            // 
            // txtMachineName
            // 
            this.txtMachineName.Location = new System.Drawing.Point(108, 29);
            this.txtMachineName.Name = "txtMachineName";
            this.txtMachineName.Size = new System.Drawing.Size(275, 20);
            this.txtMachineName.TabIndex = 3;
            this.txtMachineName.Leave += new System.EventHandler(this.UpdateEventLogs);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(16, 32);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(73, 13);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "Machine Name:";
            // 
            // ddlLogName
            // 
            this.ddlLogName.Location = new System.Drawing.Point(108, 81);
            this.ddlLogName.Name = "ddlLogName";
            this.ddlLogName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlLogName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlLogName.Size = new System.Drawing.Size(275, 20);
            this.ddlLogName.TabIndex = 8;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(16, 84);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(51, 13);
            this.labelControl8.TabIndex = 7;
            this.labelControl8.Text = "Log Name:";
            // 
            // ddlPasswords
            // 
            this.ddlPasswords.Location = new System.Drawing.Point(108, 55);
            this.ddlPasswords.Name = "ddlPasswords";
            this.ddlPasswords.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlPasswords.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlPasswords.Size = new System.Drawing.Size(242, 20);
            this.ddlPasswords.TabIndex = 5;
            this.ddlPasswords.Leave += new System.EventHandler(this.UpdateEventLogs);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(16, 58);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(50, 13);
            this.lblPassword.TabIndex = 4;
            this.lblPassword.Text = "Password:";
            // 
            // btnPasswordManager
            // 
            this.btnPasswordManager.Image = global::Overseer.Properties.Resources.password_16;
            this.btnPasswordManager.Location = new System.Drawing.Point(356, 53);
            this.btnPasswordManager.Name = "btnPasswordManager";
            this.btnPasswordManager.Size = new System.Drawing.Size(27, 23);
            this.btnPasswordManager.TabIndex = 6;
            this.btnPasswordManager.Click += new System.EventHandler(this.btnPasswordManager_Click);
            // 
            // gbFilters
            // 
            this.gbFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFilters.Controls.Add(this.grdFilters);
            this.gbFilters.Controls.Add(this.btnAdd);
            this.gbFilters.Controls.Add(this.btnDelete);
            this.gbFilters.Location = new System.Drawing.Point(16, 107);
            this.gbFilters.Name = "gbFilters";
            this.gbFilters.Size = new System.Drawing.Size(367, 210);
            this.gbFilters.TabIndex = 12;
            this.gbFilters.TabStop = false;
            this.gbFilters.Text = "Filters";
            // 
            // grdFilters
            // 
            this.grdFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdFilters.Location = new System.Drawing.Point(6, 20);
            this.grdFilters.MainView = this.gvFilters;
            this.grdFilters.Name = "grdFilters";
            this.grdFilters.Size = new System.Drawing.Size(355, 155);
            this.grdFilters.TabIndex = 12;
            this.grdFilters.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFilters});
            // 
            // gvFilters
            // 
            this.gvFilters.ActiveFilterEnabled = false;
            this.gvFilters.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colType,
            this.colDescription});
            this.gvFilters.GridControl = this.grdFilters;
            this.gvFilters.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.gvFilters.Name = "gvFilters";
            this.gvFilters.OptionsBehavior.Editable = false;
            this.gvFilters.OptionsCustomization.AllowColumnMoving = false;
            this.gvFilters.OptionsCustomization.AllowFilter = false;
            this.gvFilters.OptionsCustomization.AllowGroup = false;
            this.gvFilters.OptionsDetail.AllowZoomDetail = false;
            this.gvFilters.OptionsDetail.ShowDetailTabs = false;
            this.gvFilters.OptionsDetail.SmartDetailExpand = false;
            this.gvFilters.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvFilters.OptionsSelection.UseIndicatorForSelection = false;
            this.gvFilters.OptionsView.ShowDetailButtons = false;
            this.gvFilters.OptionsView.ShowGroupPanel = false;
            this.gvFilters.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvFilters.OptionsView.ShowIndicator = false;
            this.gvFilters.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvFilters.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvFilters.DoubleClick += new System.EventHandler(this.gvFilters_DoubleClick);
            // 
            // colType
            // 
            this.colType.Caption = "Type";
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.Visible = true;
            this.colType.VisibleIndex = 0;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Desc";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            this.colDescription.Width = 263;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAdd.Image = Overseer.Properties.Resources.add_16;
            this.btnAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(105, 181);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 13;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDelete.Image = Overseer.Properties.Resources.delete_16;
            this.btnDelete.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(186, 181);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // EditEventLogFilterSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 412);
            this.Name = "EditEventLogFilterSet";
            this.Text = "Edit Event Log Filter Set";
            this.Load += new System.EventHandler(this.EditEventLogFilterSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).EndInit();
            this.pfPropertyPages.ResumeLayout(false);
            this.pgPage1.ResumeLayout(false);
            this.pgPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachineName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlLogName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPasswords.Properties)).EndInit();
            this.gbFilters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFilters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFilters)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtName;
        public DevExpress.XtraEditors.TextEdit txtMachineName;
        public DevExpress.XtraEditors.LabelControl labelControl5;
        public DevExpress.XtraEditors.ComboBoxEdit ddlLogName;
        public DevExpress.XtraEditors.LabelControl labelControl8;
        public DevExpress.XtraEditors.ComboBoxEdit ddlPasswords;
        public DevExpress.XtraEditors.LabelControl lblPassword;
        public DevExpress.XtraEditors.SimpleButton btnPasswordManager;
        private System.Windows.Forms.GroupBox gbFilters;
        private DevExpress.XtraGrid.GridControl grdFilters;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFilters;
        private DevExpress.XtraGrid.Columns.GridColumn colType;
        private DevExpress.XtraGrid.Columns.GridColumn colDescription;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
    }
}
