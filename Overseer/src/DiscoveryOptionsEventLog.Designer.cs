namespace Overseer
{
    partial class DiscoveryOptionsEventLog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private SettingsEventLog settingsEventLog;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.CheckEdit chkFailureAudit;
        private DevExpress.XtraEditors.CheckEdit chkSuccessAudit;
        private DevExpress.XtraEditors.CheckEdit chkInformational;
        private DevExpress.XtraEditors.CheckEdit chkWarnings;
        private DevExpress.XtraEditors.CheckEdit chkErrors;
        private System.ComponentModel.IContainer components = null;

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
            this.settingsEventLog = new Overseer.SettingsEventLog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkFailureAudit = new DevExpress.XtraEditors.CheckEdit();
            this.chkSuccessAudit = new DevExpress.XtraEditors.CheckEdit();
            this.chkInformational = new DevExpress.XtraEditors.CheckEdit();
            this.chkWarnings = new DevExpress.XtraEditors.CheckEdit();
            this.chkErrors = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).BeginInit();
            this.grpItemDetails.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkFailureAudit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuccessAudit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInformational.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWarnings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErrors.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(212, 278);
            this.cmdCancel.TabIndex = 2;
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(112, 278);
            this.cmdSave.TabIndex = 1;
            // 
            // grpItemDetails
            // 
            this.grpItemDetails.Controls.Add(this.groupBox1);
            this.grpItemDetails.Controls.Add(this.settingsEventLog);
            this.grpItemDetails.Size = new System.Drawing.Size(375, 253);
            this.grpItemDetails.TabIndex = 0;
            this.grpItemDetails.Text = "Event Log Discovery Options";
            // 
            // settingsEventLog
            // 
            this.settingsEventLog.BackColor = System.Drawing.Color.Transparent;
            this.settingsEventLog.Location = new System.Drawing.Point(5, 108);
            this.settingsEventLog.Name = "settingsEventLog";
            this.settingsEventLog.Size = new System.Drawing.Size(365, 138);
            this.settingsEventLog.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkFailureAudit);
            this.groupBox1.Controls.Add(this.chkSuccessAudit);
            this.groupBox1.Controls.Add(this.chkInformational);
            this.groupBox1.Controls.Add(this.chkWarnings);
            this.groupBox1.Controls.Add(this.chkErrors);
            this.groupBox1.Location = new System.Drawing.Point(66, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(243, 77);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Include these event types";
            // 
            // chkFailureAudit
            // 
            this.chkFailureAudit.Location = new System.Drawing.Point(145, 45);
            this.chkFailureAudit.Name = "chkFailureAudit";
            this.chkFailureAudit.Properties.AutoWidth = true;
            this.chkFailureAudit.Properties.Caption = "Failure Audit";
            this.chkFailureAudit.Size = new System.Drawing.Size(83, 19);
            this.chkFailureAudit.TabIndex = 4;
            // 
            // chkSuccessAudit
            // 
            this.chkSuccessAudit.Location = new System.Drawing.Point(13, 45);
            this.chkSuccessAudit.Name = "chkSuccessAudit";
            this.chkSuccessAudit.Properties.AutoWidth = true;
            this.chkSuccessAudit.Properties.Caption = "Success Audit";
            this.chkSuccessAudit.Size = new System.Drawing.Size(89, 19);
            this.chkSuccessAudit.TabIndex = 3;
            // 
            // chkInformational
            // 
            this.chkInformational.Location = new System.Drawing.Point(145, 20);
            this.chkInformational.Name = "chkInformational";
            this.chkInformational.Properties.AutoWidth = true;
            this.chkInformational.Properties.Caption = "Informational";
            this.chkInformational.Size = new System.Drawing.Size(87, 19);
            this.chkInformational.TabIndex = 2;
            // 
            // chkWarnings
            // 
            this.chkWarnings.Location = new System.Drawing.Point(71, 20);
            this.chkWarnings.Name = "chkWarnings";
            this.chkWarnings.Properties.AutoWidth = true;
            this.chkWarnings.Properties.Caption = "Warnings";
            this.chkWarnings.Size = new System.Drawing.Size(68, 19);
            this.chkWarnings.TabIndex = 1;
            // 
            // chkErrors
            // 
            this.chkErrors.Location = new System.Drawing.Point(13, 20);
            this.chkErrors.Name = "chkErrors";
            this.chkErrors.Properties.AutoWidth = true;
            this.chkErrors.Properties.Caption = "Errors";
            this.chkErrors.Size = new System.Drawing.Size(52, 19);
            this.chkErrors.TabIndex = 0;
            // 
            // DiscoveryOptionsEventLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 313);
            this.Name = "DiscoveryOptionsEventLog";
            this.Text = "Event Log Discovery Options";
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).EndInit();
            this.grpItemDetails.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkFailureAudit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSuccessAudit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInformational.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWarnings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkErrors.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
