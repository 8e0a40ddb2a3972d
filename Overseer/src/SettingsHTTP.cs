/*
 * Provides the settings panel for an HTTP resource. It collects an address that a validation rule
 * requires to be non-blank, an optional server-authentication password and an option to ignore SSL
 * warnings. SetResourceSettings copies these values into a ResourceHTTP.
 */
namespace Overseer
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraTreeList;
    using OverseerLib;

    public class SettingsHTTP : ResourceSettings
    {
        public DevExpress.XtraEditors.LabelControl labelControl7;
        public DevExpress.XtraEditors.TextEdit txtURL;
        public DevExpress.XtraEditors.LabelControl labelControl5;
        public DevExpress.XtraEditors.CheckEdit chkIgnoreSSLWarnings;
        public GetPassword getPassword;
        private IContainer components = null;

        public SettingsHTTP()
        {
            // Once the designer layout is built, the label of the password control is retitled for
            // server authentication.
            this.InitializeComponent();
            ((Control)this.getPassword.lblPassword).Text = "Server Authentication:";
        }

        public override ResourceType resourceType
        {
            get
            {
                return ResourceType.HTTP;
            }
        }

        /// <summary>
        /// The URL is taken from txtURL; a password ID and the SSL option are
        /// read from the controls.
        /// </summary>
        public override void SetResourceSettings(Resource pResource, string pFromFile)
        {
            // The cast requires the caller to pass a ResourceHTTP; any other resource type throws
            // InvalidCastException. pFromFile is not used here.
            ResourceHTTP resource = (ResourceHTTP)pResource;
            resource.URL = this.txtURL.Text;
            resource.PasswordID = this.getPassword.GetSelectedPasswordID();
            resource.IgnoreSSLWarnings = this.chkIgnoreSSLWarnings.Checked;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Besides building the layout, this registers an IsNotBlank rule for txtURL with the
        /// inherited validation provider.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtURL = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.chkIgnoreSSLWarnings = new DevExpress.XtraEditors.CheckEdit();
            this.getPassword = new Overseer.GetPassword();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIgnoreSSLWarnings.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 6F);
            this.labelControl7.Appearance.Options.UseFont = true;
            this.labelControl7.Location = new System.Drawing.Point(7, 84);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(33, 10);
            this.labelControl7.TabIndex = 4;
            this.labelControl7.Text = "(optional)";
            // 
            // txtURL
            // 
            this.txtURL.Location = new System.Drawing.Point(141, 7);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(215, 20);
            this.txtURL.TabIndex = 1;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Address/URL is required";
            this.dxValidationProvider.SetValidationRule(this.txtURL, conditionValidationRule1);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(7, 10);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(66, 13);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Address/URL:";
            
            // 
            // chkIgnoreSSLWarnings
            // 
            this.chkIgnoreSSLWarnings.Location = new System.Drawing.Point(141, 37);
            this.chkIgnoreSSLWarnings.Name = "chkIgnoreSSLWarnings";
            this.chkIgnoreSSLWarnings.Properties.Caption = "Ignore SSL Warnings(https only)";
            this.chkIgnoreSSLWarnings.Size = new System.Drawing.Size(180, 19);
            this.chkIgnoreSSLWarnings.TabIndex = 2;
            // 
            // getPassword
            // 
            this.getPassword.Location = new System.Drawing.Point(7, 62);
            this.getPassword.Name = "getPassword";
            this.getPassword.Size = new System.Drawing.Size(351, 23);
            this.getPassword.TabIndex = 3;
            
            // 
            // SettingsHTTP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.getPassword);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.chkIgnoreSSLWarnings);
            this.Name = "SettingsHTTP";
            this.Size = new System.Drawing.Size(366, 95);
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtURL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkIgnoreSSLWarnings.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        
    }
}
