/*
 * Edits a password (Credential): its name, the user name ("DOMAIN\user" or "user") and the
 * password, which the editor masks. A blank name is refused.
 */
using NorroVio;
using PelviTra;
using OverseerLib;

namespace Overseer
{
    /// <summary>
    /// Moves Name, Username and Password between the three text boxes and the credential with
    /// DX_StringTextEdit, and bSave chooses the direction. The password box masks each character as
    /// '*' on screen, but the value it hands over is the text as typed.
    /// </summary>
    public class EditPassword : OverseerEditFormTabbed
    {
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtUsername;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtPassword;

        private System.ComponentModel.IContainer components = null;

        public EditPassword(DataEditableItem pCredential)
        {
            InitializeComponent();
            Init(pCredential);
        }

        public override void UpdateData(bool bSave)
        {
            DX_StringTextEdit(bSave, txtName, "Name");
            DX_StringTextEdit(bSave, txtUsername, "Username");
            DX_StringTextEdit(bSave, txtPassword, "Password");
            base.UpdateData(bSave);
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
        /// Only the name box has a validation rule (not blank, with the text "Name is required");
        /// the user name and the password may be left empty.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule validationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtUsername = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).BeginInit();
            this.pfPropertyPages.SuspendLayout();
            this.pgPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pgPage1
            // 
            this.pgPage1.Controls.Add(this.labelControl1);
            this.pgPage1.Controls.Add(this.txtName);
            this.pgPage1.Controls.Add(this.labelControl2);
            this.pgPage1.Controls.Add(this.txtUsername);
            this.pgPage1.Controls.Add(this.labelControl3);
            this.pgPage1.Controls.Add(this.txtPassword);
            // 
            // propertyTree
            // 
            this.propertyTree.ParentNodeCaption = "Password Details";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(30, 130);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(110, 127);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(264, 20);
            this.txtName.TabIndex = 1;
            validationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            validationRule1.ErrorText = "Name is required";
            this.dxValidator.SetValidationRule(this.txtName, validationRule1);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(30, 160);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Username:";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(110, 157);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(264, 20);
            this.txtUsername.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(30, 190);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(110, 187);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(264, 20);
            this.txtPassword.TabIndex = 3;
            // 
            // EditPassword
            // 
            this.ClientSize = new System.Drawing.Size(634, 412);
            this.Icon = global::Overseer.Properties.Resources.OverseerIcon;
            this.Name = "EditPassword";
            this.Text = "Edit Password";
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
