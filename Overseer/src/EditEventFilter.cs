/*
 * Edits one event-log filter item. The constructor fills the source dropdown, sets the
 * include/exclude default, passes the item to Init and then runs RefreshButtons. UpdateData pairs
 * each control with a fixed field name of the item and defers to the base form last. Changing the
 * ddlSources selection also calls RefreshButtons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using NorroVio;
using PelviTra;
using DevExpress.XtraEditors;
using OverseerLib;

namespace Overseer
{
    public class EditEventFilter : OverseerEditForm
    {
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// The designer gives this group two items: value 0 is "Include" and value 1 is "Exclude".
        /// UpdateData binds it to the "Include" field with DX_IntRadioGroup.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rgIncludeExclude;
        private DevExpress.XtraEditors.CheckEdit chkFailureAudit;
        private DevExpress.XtraEditors.CheckEdit chkSuccessAudit;
        private DevExpress.XtraEditors.CheckEdit chkInformational;
        private DevExpress.XtraEditors.CheckEdit chkWarnings;
        private DevExpress.XtraEditors.CheckEdit chkErrors;
        private TextEdit txtEventID;
        private ComboBoxEdit ddlSources;
        private TextEdit txtKeyword;
        private LabelControl labelControl3;

        private System.ComponentModel.IContainer components = null;
        public EditEventFilter(
            DataEditableItem pItem,
            List<string> Sources
            )
        {
            InitializeComponent();
            // "All Sources" is added first with an empty value, so index 0 is the catch-all. Each
            // source then becomes an item whose text and value are the same string, and duplicates
            // are kept. An empty list leaves only "All Sources", and a null list throws at the
            // foreach.
            ddlSources.Properties.Items.Add(new DropdownStringItem("All Sources", ""));
            foreach (string source in Sources)
            {
                ddlSources.Properties.Items.Add(new DropdownStringItem(source, source));
            }
            // This is set before Init(pItem), so the item arrives to a full dropdown and a chosen
            // default.
            rgIncludeExclude.SelectedIndex = 0;

            Init(pItem);

            RefreshButtons();
        }

        /// <summary>
        /// The same call list runs whether bSave is true or false. Each control always maps to the
        /// same field name.
        /// </summary>
        public override void UpdateData(bool bSave)
        {
            DX_IntRadioGroup(bSave, rgIncludeExclude, "Include");
            DX_StringDropdown(bSave, ddlSources, "Source");
            DX_IntTextEdit(bSave, txtEventID, "EventID");
            DX_BoolCheckbox(bSave, chkErrors, "Errors");
            DX_BoolCheckbox(bSave, chkWarnings, "Warnings");
            DX_BoolCheckbox(bSave, chkInformational, "Informational");
            DX_BoolCheckbox(bSave, chkSuccessAudit, "SuccessAudit");
            DX_BoolCheckbox(bSave, chkFailureAudit, "FailureAudit");
            DX_StringTextEdit(bSave, txtKeyword, "Keyword");
            base.UpdateData(bSave);
        }

        protected void RefreshButtons()
        {
            RefreshButtons(null, null);
        }
        protected void RefreshButtons(object sender, EventArgs e)
        {

        }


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
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.rgIncludeExclude = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.chkErrors = new DevExpress.XtraEditors.CheckEdit();
            this.chkWarnings = new DevExpress.XtraEditors.CheckEdit();
            this.chkInformational = new DevExpress.XtraEditors.CheckEdit();
            this.chkSuccessAudit = new DevExpress.XtraEditors.CheckEdit();
            this.chkFailureAudit = new DevExpress.XtraEditors.CheckEdit();
            this.txtEventID = new DevExpress.XtraEditors.TextEdit();
            this.ddlSources = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtKeyword = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).BeginInit();
            this.grpItemDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgIncludeExclude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErrors.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWarnings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInformational.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuccessAudit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFailureAudit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEventID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSources.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeyword.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(155, 202);
            this.cmdCancel.TabIndex = 2;
            // 
            // cmdSave
            // 
            this.cmdSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdSave.Location = new System.Drawing.Point(55, 202);
            this.cmdSave.TabIndex = 1;
            // 
            // grpItemDetails
            // 
            this.grpItemDetails.Controls.Add(this.txtKeyword);
            this.grpItemDetails.Controls.Add(this.labelControl3);
            this.grpItemDetails.Controls.Add(this.ddlSources);
            this.grpItemDetails.Controls.Add(this.txtEventID);
            this.grpItemDetails.Controls.Add(this.chkFailureAudit);
            this.grpItemDetails.Controls.Add(this.chkSuccessAudit);
            this.grpItemDetails.Controls.Add(this.chkInformational);
            this.grpItemDetails.Controls.Add(this.chkWarnings);
            this.grpItemDetails.Controls.Add(this.chkErrors);
            this.grpItemDetails.Controls.Add(this.labelControl2);
            this.grpItemDetails.Controls.Add(this.labelControl1);
            this.grpItemDetails.Controls.Add(this.rgIncludeExclude);
            this.grpItemDetails.Controls.Add(this.labelControl8);
            this.grpItemDetails.Size = new System.Drawing.Size(260, 180);
            this.grpItemDetails.TabIndex = 0;
            this.grpItemDetails.Text = "Filter Details";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(5, 28);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(28, 13);
            this.labelControl8.TabIndex = 0;
            this.labelControl8.Text = "Type:";
            // 
            // rgIncludeExclude
            // 
            this.rgIncludeExclude.EditValue = 0;
            this.rgIncludeExclude.Location = new System.Drawing.Point(58, 28);
            this.rgIncludeExclude.Name = "rgIncludeExclude";
            this.rgIncludeExclude.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.rgIncludeExclude.Properties.Appearance.Options.UseBackColor = true;
            this.rgIncludeExclude.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgIncludeExclude.Properties.Columns = 2;
            this.rgIncludeExclude.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Include"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Exclude")});
            this.rgIncludeExclude.Size = new System.Drawing.Size(160, 18);
            this.rgIncludeExclude.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(5, 55);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(37, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Source:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(5, 81);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(46, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Event ID:";
            // 
            // chkErrors
            // 
            this.chkErrors.Location = new System.Drawing.Point(5, 104);
            this.chkErrors.Name = "chkErrors";
            this.chkErrors.Properties.AutoWidth = true;
            this.chkErrors.Properties.Caption = "Errors";
            this.chkErrors.Size = new System.Drawing.Size(52, 19);
            this.chkErrors.TabIndex = 6;
            // 
            // chkWarnings
            // 
            this.chkWarnings.Location = new System.Drawing.Point(63, 104);
            this.chkWarnings.Name = "chkWarnings";
            this.chkWarnings.Properties.AutoWidth = true;
            this.chkWarnings.Properties.Caption = "Warnings";
            this.chkWarnings.Size = new System.Drawing.Size(68, 19);
            this.chkWarnings.TabIndex = 7;
            // 
            // chkInformational
            // 
            this.chkInformational.Location = new System.Drawing.Point(137, 104);
            this.chkInformational.Name = "chkInformational";
            this.chkInformational.Properties.AutoWidth = true;
            this.chkInformational.Properties.Caption = "Informational";
            this.chkInformational.Size = new System.Drawing.Size(87, 19);
            this.chkInformational.TabIndex = 8;
            // 
            // chkSuccessAudit
            // 
            this.chkSuccessAudit.Location = new System.Drawing.Point(5, 129);
            this.chkSuccessAudit.Name = "chkSuccessAudit";
            this.chkSuccessAudit.Properties.AutoWidth = true;
            this.chkSuccessAudit.Properties.Caption = "Success Audit";
            this.chkSuccessAudit.Size = new System.Drawing.Size(89, 19);
            this.chkSuccessAudit.TabIndex = 9;
            // 
            // chkFailureAudit
            // 
            this.chkFailureAudit.Location = new System.Drawing.Point(100, 129);
            this.chkFailureAudit.Name = "chkFailureAudit";
            this.chkFailureAudit.Properties.AutoWidth = true;
            this.chkFailureAudit.Properties.Caption = "Failure Audit";
            this.chkFailureAudit.Size = new System.Drawing.Size(83, 19);
            this.chkFailureAudit.TabIndex = 10;
            // 
            // txtEventID
            // 
            this.txtEventID.Location = new System.Drawing.Point(58, 78);
            this.txtEventID.Name = "txtEventID";
            this.txtEventID.Size = new System.Drawing.Size(71, 20);
            this.txtEventID.TabIndex = 5;
            // 
            // ddlSources
            // 
            this.ddlSources.Location = new System.Drawing.Point(58, 52);
            this.ddlSources.Name = "ddlSources";
            this.ddlSources.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlSources.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ddlSources.Size = new System.Drawing.Size(197, 20);
            this.ddlSources.TabIndex = 3;
            this.ddlSources.SelectedIndexChanged += new System.EventHandler(this.RefreshButtons);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 157);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(46, 13);
            this.labelControl3.TabIndex = 11;
            this.labelControl3.Text = "Keyword:";
            // 
            // txtKeyword
            // 
            this.txtKeyword.Location = new System.Drawing.Point(58, 154);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(197, 20);
            this.txtKeyword.TabIndex = 12;
            // 
            // EditEventFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 231);
            this.ControlBox = false;
            this.Name = "EditEventFilter";
            this.Text = "Event Filter";
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).EndInit();
            this.grpItemDetails.ResumeLayout(false);
            this.grpItemDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgIncludeExclude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErrors.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWarnings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInformational.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuccessAudit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFailureAudit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEventID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSources.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKeyword.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
