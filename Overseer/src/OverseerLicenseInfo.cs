/*
 * The licence dialog: what Overseer is licensed for now, and the registered user and licence key to
 * enter. A key is kept only when the licence accepts it; otherwise the previous entries stay and the
 * key is reported invalid.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OverseerLib;

namespace Overseer
{
    public class OverseerLicenseInfo : XtraForm
    {
        private OverseerLicense _License;

        private GroupControl grpCurrent;
        private LabelControl lblStatus;
        private GroupControl grpEnter;
        private LabelControl lblRegisteredUser;
        private TextEdit txtRegisteredUser;
        private LabelControl lblLicenseKey;
        private TextEdit txtLicenseKey;
        private SimpleButton btnApply;
        private SimpleButton btnClose;

        /// <summary>
        /// The text edits exist only after InitializeComponent runs, so the licence's stored user
        /// and key are copied in after it.
        /// </summary>
        public OverseerLicenseInfo(OverseerLicense pLicense)
        {
            _License = pLicense;
            InitializeComponent();

            txtRegisteredUser.Text = _License.RegisteredUser;
            txtLicenseKey.Text = _License.LicenseKey;
            UpdateStatus();
        }

        /// <summary>
        /// Builds the "Current License" text from the licence's properties; the expiry line appears
        /// only when the licence has an expiration. A ResourcesLicensed of int.MaxValue shows as
        /// "unlimited", while a value such as 25 shows as "25".
        /// </summary>
        private void UpdateStatus()
        {
            string strStatus = String.Format("License: {0}\n{1}\n", _License.LicenseType, _License.LicenseString);
            if (_License.HasExpiration)
            {
                strStatus += String.Format("Expires: {0}\n", _License.ExpirationDate.ToShortDateString());
            }
            strStatus += String.Format("Resources licensed: {0}\nSQL Server add-on: {1}",
                int.MaxValue == _License.ResourcesLicensed ? "unlimited" : _License.ResourcesLicensed.ToString(), _License.MSSQLLicensed ? "yes" : "no");
            lblStatus.Text = strStatus;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // The previous user and key are captured before the change so they can be restored if
            // the new entries are rejected.
            string strOldUser = _License.RegisteredUser;
            string strOldKey = _License.LicenseKey;

            // Acceptance is judged by IsTrial after the trimmed entries are applied. A key that
            // leaves the licence in trial mode is undone by a second SetLicenseInfo call with the
            // saved values. The status is refreshed on both paths.
            _License.SetLicenseInfo(txtRegisteredUser.Text.Trim(), txtLicenseKey.Text.Trim());
            if (_License.IsTrial)
            {
                _License.SetLicenseInfo(strOldUser, strOldKey);
                MessageBox.Show(this, "The license key is invalid.", "Invalid License", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(this, "Thank you for registering Overseer.", "License Accepted", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            UpdateStatus();
        }

        private void InitializeComponent()
        {
            this.grpCurrent = new DevExpress.XtraEditors.GroupControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.grpEnter = new DevExpress.XtraEditors.GroupControl();
            this.lblRegisteredUser = new DevExpress.XtraEditors.LabelControl();
            this.txtRegisteredUser = new DevExpress.XtraEditors.TextEdit();
            this.lblLicenseKey = new DevExpress.XtraEditors.LabelControl();
            this.txtLicenseKey = new DevExpress.XtraEditors.TextEdit();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grpCurrent)).BeginInit();
            this.grpCurrent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpEnter)).BeginInit();
            this.grpEnter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegisteredUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseKey.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // grpCurrent
            // 
            this.grpCurrent.Controls.Add(this.lblStatus);
            this.grpCurrent.Location = new System.Drawing.Point(12, 12);
            this.grpCurrent.Name = "grpCurrent";
            this.grpCurrent.Size = new System.Drawing.Size(396, 100);
            this.grpCurrent.TabIndex = 0;
            this.grpCurrent.Text = "Current License";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStatus.Location = new System.Drawing.Point(10, 25);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(376, 68);
            // 
            // grpEnter
            // 
            this.grpEnter.Controls.Add(this.lblRegisteredUser);
            this.grpEnter.Controls.Add(this.txtRegisteredUser);
            this.grpEnter.Controls.Add(this.lblLicenseKey);
            this.grpEnter.Controls.Add(this.txtLicenseKey);
            this.grpEnter.Location = new System.Drawing.Point(12, 122);
            this.grpEnter.Name = "grpEnter";
            this.grpEnter.Size = new System.Drawing.Size(396, 85);
            this.grpEnter.TabIndex = 1;
            this.grpEnter.Text = "Enter License";
            // 
            // lblRegisteredUser
            // 
            this.lblRegisteredUser.Location = new System.Drawing.Point(10, 31);
            this.lblRegisteredUser.Name = "lblRegisteredUser";
            this.lblRegisteredUser.Text = "Registered User:";
            // 
            // txtRegisteredUser
            // 
            this.txtRegisteredUser.Location = new System.Drawing.Point(110, 28);
            this.txtRegisteredUser.Name = "txtRegisteredUser";
            this.txtRegisteredUser.Size = new System.Drawing.Size(276, 20);
            this.txtRegisteredUser.TabIndex = 0;
            // 
            // lblLicenseKey
            // 
            this.lblLicenseKey.Location = new System.Drawing.Point(10, 57);
            this.lblLicenseKey.Name = "lblLicenseKey";
            this.lblLicenseKey.Text = "License Key:";
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.Location = new System.Drawing.Point(110, 54);
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.Size = new System.Drawing.Size(276, 20);
            this.txtLicenseKey.TabIndex = 1;
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(252, 217);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 2;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(333, 217);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            // 
            // OverseerLicenseInfo
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(420, 252);
            this.Controls.Add(this.grpCurrent);
            this.Controls.Add(this.grpEnter);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = global::Overseer.Properties.Resources.OverseerIcon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OverseerLicenseInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Overseer License";
            ((System.ComponentModel.ISupportInitialize)(this.grpCurrent)).EndInit();
            this.grpCurrent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpEnter)).EndInit();
            this.grpEnter.ResumeLayout(false);
            this.grpEnter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtRegisteredUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseKey.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
