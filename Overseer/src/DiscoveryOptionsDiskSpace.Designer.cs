namespace Overseer
{
    public partial class DiscoveryOptionsDiskSpace
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private SettingsDiskSpace settingsDiskSpace;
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
            this.settingsDiskSpace = new Overseer.SettingsDiskSpace();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).BeginInit();
            this.grpItemDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(214, 218);
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(114, 218);
            // 
            // grpItemDetails
            // 
            this.grpItemDetails.Controls.Add(this.settingsDiskSpace);
            this.grpItemDetails.Size = new System.Drawing.Size(379, 193);
            this.grpItemDetails.Text = "Disk Space Discovery Options";
            // 
            // settingsDiskSpace
            // 
            this.settingsDiskSpace.BackColor = System.Drawing.Color.Transparent;
            this.settingsDiskSpace.Location = new System.Drawing.Point(5, 25);
            this.settingsDiskSpace.Name = "settingsDiskSpace";
            this.settingsDiskSpace.Size = new System.Drawing.Size(366, 160);
            this.settingsDiskSpace.TabIndex = 0;
            // 
            // DiscoveryOptionsDiskSpace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 253);
            this.Name = "DiscoveryOptionsDiskSpace";
            this.Text = "Disk Space Discovery Options";
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).EndInit();
            this.grpItemDetails.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
