namespace Overseer
{
    partial class GetPassword
    {
        public DevExpress.XtraEditors.ComboBoxEdit ddlPasswords;
        public DevExpress.XtraEditors.LabelControl lblPassword;
        public DevExpress.XtraEditors.SimpleButton btnPasswordManager;
        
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ddlPasswords = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.btnPasswordManager = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPasswords.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ddlPasswords
            // 
            this.ddlPasswords.Location = new System.Drawing.Point(134, 1);
            this.ddlPasswords.Name = "ddlPasswords";
            this.ddlPasswords.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlPasswords.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlPasswords.Size = new System.Drawing.Size(180, 20);
            this.ddlPasswords.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(0, 4);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(50, 13);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "Password:";
            // 
            // btnPasswordManager
            // 
            this.btnPasswordManager.Image = global::Overseer.Properties.Resources._lock;
            this.btnPasswordManager.Location = new System.Drawing.Point(324, 0);
            this.btnPasswordManager.Name = "btnPasswordManager";
            this.btnPasswordManager.Size = new System.Drawing.Size(27, 23);
            this.btnPasswordManager.TabIndex = 2;
            this.btnPasswordManager.Click += new System.EventHandler(this.btnPasswordManager_Click);
            // 
            // GetPassword
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ddlPasswords);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.btnPasswordManager);
            this.Name = "GetPassword";
            this.Size = new System.Drawing.Size(351, 23);
            ((System.ComponentModel.ISupportInitialize)(this.ddlPasswords.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
