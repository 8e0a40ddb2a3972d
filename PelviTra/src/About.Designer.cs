namespace PelviTra
{
    partial class About
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.lnkWebsite = new DevExpress.XtraEditors.HyperLinkEdit();
            this.lblCopyright = new DevExpress.XtraEditors.LabelControl();
            this.lblAppNameAndVersion = new DevExpress.XtraEditors.LabelControl();
            this.pictAppIcon = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lnkWebsite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictAppIcon.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(347, 107);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.ToolTip = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lnkWebsite
            // 
            this.lnkWebsite.EditValue = "{product website URL}";
            this.lnkWebsite.Location = new System.Drawing.Point(100, 62);
            this.lnkWebsite.Name = "lnkWebsite";
            this.lnkWebsite.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lnkWebsite.Properties.Appearance.Options.UseBackColor = true;
            this.lnkWebsite.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lnkWebsite.Size = new System.Drawing.Size(322, 18);
            this.lnkWebsite.TabIndex = 5;
            // 
            // lblCopyright
            // 
            this.lblCopyright.Location = new System.Drawing.Point(100, 37);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(179, 13);
            this.lblCopyright.TabIndex = 4;
            this.lblCopyright.Text = "Copyright {StartYear}-{CurrentYear}";
            // 
            // lblAppNameAndVersion
            // 
            this.lblAppNameAndVersion.Location = new System.Drawing.Point(100, 12);
            this.lblAppNameAndVersion.Name = "lblAppNameAndVersion";
            this.lblAppNameAndVersion.Size = new System.Drawing.Size(104, 13);
            this.lblAppNameAndVersion.TabIndex = 6;
            this.lblAppNameAndVersion.Text = "{AppName} {version}";
            // 
            // pictAppIcon
            // 
            this.pictAppIcon.Location = new System.Drawing.Point(12, 12);
            this.pictAppIcon.Name = "pictAppIcon";
            this.pictAppIcon.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictAppIcon.Properties.Appearance.Options.UseBackColor = true;
            this.pictAppIcon.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictAppIcon.Properties.ShowMenu = false;
            this.pictAppIcon.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictAppIcon.Size = new System.Drawing.Size(68, 68);
            this.pictAppIcon.TabIndex = 7;
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 142);
            this.ControlBox = false;
            this.Controls.Add(this.pictAppIcon);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lnkWebsite);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblAppNameAndVersion);
            this.KeyPreview = true;
            this.Name = "About";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.Load += new System.EventHandler(this.About_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.About_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.lnkWebsite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictAppIcon.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.HyperLinkEdit lnkWebsite;
        private DevExpress.XtraEditors.LabelControl lblCopyright;
        private DevExpress.XtraEditors.LabelControl lblAppNameAndVersion;
        private DevExpress.XtraEditors.PictureEdit pictAppIcon;
    }
}
