/*
 * Edits a custom text: its name, its kind and the subjects and bodies of the notifications that
 * use it. A normal text has failure and recovery pages, an event-log text an event page; the
 * %FIELD% parameters each kind may use are listed on the first page.
 */
using System;
using NorroVio;
using PelviTra;
using OverseerLib;

namespace Overseer
{
    public class EditCustomText : OverseerEditFormTabbed
    {
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit ddlType;
        private DevExpress.XtraEditors.LabelControl lblFields;
        private DevExpress.XtraTab.XtraTabPage pgFailure;
        private DevExpress.XtraEditors.TextEdit txtFailureSubject;
        private DevExpress.XtraEditors.MemoEdit txtFailureBody;
        private DevExpress.XtraTab.XtraTabPage pgRecovery;
        private DevExpress.XtraEditors.TextEdit txtRecoverySubject;
        private DevExpress.XtraEditors.MemoEdit txtRecoveryBody;
        private DevExpress.XtraTab.XtraTabPage pgEventLog;
        private DevExpress.XtraEditors.TextEdit txtEventLogSubject;
        private DevExpress.XtraEditors.MemoEdit txtEventLogBody;

        private System.ComponentModel.IContainer components = null;

        public EditCustomText(DataEditableItem pCustomText)
        {
            InitializeComponent();

            // One dropdown item per enum value, showing its description and keeping its int value,
            // which is what DX_IntDropdown maps to the Type field.
            foreach (CustomText.CustomTextType type in Enum.GetValues(typeof(CustomText.CustomTextType)))
            {
                ddlType.Properties.Items.Add(new DropdownItem(type.GetDescription(), (int)type));
            }

            // RefreshButtons runs once directly so the pages match the type Init loaded, and only
            // after that is it hooked to later dropdown changes.
            Init(pCustomText);
            RefreshButtons();
            ddlType.SelectedIndexChanged += RefreshButtons;
        }

        /// <summary>
        /// All six subject and body fields map every time, whatever the type, so text on pages
        /// hidden for the current type is still carried through.
        /// </summary>
        public override void UpdateData(bool bSave)
        {
            DX_StringTextEdit(bSave, txtName, "Name");
            DX_IntDropdown(bSave, ddlType, "Type");
            DX_StringTextEdit(bSave, txtFailureSubject, "FailureSubject");
            DX_StringTextEdit(bSave, txtFailureBody, "FailureBody");
            DX_StringTextEdit(bSave, txtRecoverySubject, "RecoverySubject");
            DX_StringTextEdit(bSave, txtRecoveryBody, "RecoveryBody");
            DX_StringTextEdit(bSave, txtEventLogSubject, "EventLogSubject");
            DX_StringTextEdit(bSave, txtEventLogBody, "EventLogBody");
            base.UpdateData(bSave);
        }

        /// <summary>
        /// The optional parameters let this serve both as a direct call and as the
        /// SelectedIndexChanged handler. With nothing selected, bEventLog is false, so the Failure
        /// and Recovery pages show with the Normal field list; picking EventLog hides those two,
        /// shows the Event Log page and lists the EventLog fields.
        /// </summary>
        private void RefreshButtons(object sender = null, EventArgs e = null)
        {
            bool bEventLog = null != ddlType.SelectedItem && (int)CustomText.CustomTextType.EventLog == ((DropdownItem)ddlType.SelectedItem).Value;
            pgFailure.PageVisible = !bEventLog;
            pgRecovery.PageVisible = !bEventLog;
            pgEventLog.PageVisible = bEventLog;
            lblFields.Text = "Subjects and bodies may contain:\r\n" + ParameterTextFormatter.GetAvailableFields(bEventLog ? ParameterFieldTypes.EventLog : ParameterFieldTypes.Normal);
            // The property tree is redrawn after the page visibility changes.
            propertyTree.RedrawTree();
        }

        /// <summary>
        /// Lays out one subject and body page the same way for all three kinds. The labels are made
        /// here and kept in no field, while the subject and body editors come from the caller so
        /// they stay the fields UpdateData maps.
        /// </summary>
        private static void AddTextPage(DevExpress.XtraTab.XtraTabPage pPage, string pName, string pText, DevExpress.XtraEditors.TextEdit pSubject, DevExpress.XtraEditors.MemoEdit pBody)
        {
            DevExpress.XtraEditors.LabelControl lblSubject = new DevExpress.XtraEditors.LabelControl();
            DevExpress.XtraEditors.LabelControl lblBody = new DevExpress.XtraEditors.LabelControl();
            pPage.Name = pName;
            pPage.Text = pText;
            lblSubject.Location = new System.Drawing.Point(12, 15);
            lblSubject.Text = "Subject:";
            pSubject.Location = new System.Drawing.Point(70, 12);
            pSubject.Size = new System.Drawing.Size(340, 20);
            pSubject.TabIndex = 1;
            lblBody.Location = new System.Drawing.Point(12, 45);
            lblBody.Text = "Body:";
            pBody.Location = new System.Drawing.Point(70, 42);
            pBody.Size = new System.Drawing.Size(340, 290);
            pBody.TabIndex = 2;
            pPage.Controls.Add(lblSubject);
            pPage.Controls.Add(pSubject);
            pPage.Controls.Add(lblBody);
            pPage.Controls.Add(pBody);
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
        /// The three text pages are added to the tabs and then filled by AddTextPage; all start
        /// visible until the constructor's RefreshButtons call. Only the name has a validation
        /// rule, and ddlType has its text editor disabled, so its value has to be chosen from the
        /// listed items.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule validationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ddlType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFields = new DevExpress.XtraEditors.LabelControl();
            this.pgFailure = new DevExpress.XtraTab.XtraTabPage();
            this.txtFailureSubject = new DevExpress.XtraEditors.TextEdit();
            this.txtFailureBody = new DevExpress.XtraEditors.MemoEdit();
            this.pgRecovery = new DevExpress.XtraTab.XtraTabPage();
            this.txtRecoverySubject = new DevExpress.XtraEditors.TextEdit();
            this.txtRecoveryBody = new DevExpress.XtraEditors.MemoEdit();
            this.pgEventLog = new DevExpress.XtraTab.XtraTabPage();
            this.txtEventLogSubject = new DevExpress.XtraEditors.TextEdit();
            this.txtEventLogBody = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).BeginInit();
            this.pfPropertyPages.SuspendLayout();
            this.pgPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pfPropertyPages
            // 
            this.pfPropertyPages.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgFailure,
            this.pgRecovery,
            this.pgEventLog});
            AddTextPage(this.pgFailure, "pgFailure", "Failure", this.txtFailureSubject, this.txtFailureBody);
            AddTextPage(this.pgRecovery, "pgRecovery", "Recovery", this.txtRecoverySubject, this.txtRecoveryBody);
            AddTextPage(this.pgEventLog, "pgEventLog", "Event Log", this.txtEventLogSubject, this.txtEventLogBody);
            // 
            // pgPage1
            // 
            this.pgPage1.Controls.Add(this.labelControl1);
            this.pgPage1.Controls.Add(this.txtName);
            this.pgPage1.Controls.Add(this.labelControl2);
            this.pgPage1.Controls.Add(this.ddlType);
            this.pgPage1.Controls.Add(this.lblFields);
            // 
            // propertyTree
            // 
            this.propertyTree.ParentNodeCaption = "Custom Text Details";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(70, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(340, 20);
            this.txtName.TabIndex = 1;
            validationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            validationRule1.ErrorText = "Name is required";
            this.dxValidator.SetValidationRule(this.txtName, validationRule1);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 45);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Type:";
            // 
            // ddlType
            // 
            this.ddlType.Location = new System.Drawing.Point(70, 42);
            this.ddlType.Name = "ddlType";
            this.ddlType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlType.Size = new System.Drawing.Size(180, 20);
            this.ddlType.TabIndex = 2;
            // 
            // lblFields
            // 
            this.lblFields.Location = new System.Drawing.Point(70, 75);
            this.lblFields.Name = "lblFields";
            // 
            // EditCustomText
            // 
            this.ClientSize = new System.Drawing.Size(634, 412);
            this.Icon = global::Overseer.Properties.Resources.customtext;
            this.Name = "EditCustomText";
            this.Text = "Edit Custom Text";
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).EndInit();
            this.pfPropertyPages.ResumeLayout(false);
            this.pgPage1.ResumeLayout(false);
            this.pgPage1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
