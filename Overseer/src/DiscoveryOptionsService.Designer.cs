namespace Overseer
{
    partial class DiscoveryOptionsService
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private SettingsService settingsService;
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
            this.settingsService = new Overseer.SettingsService();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).BeginInit();
            this.grpItemDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(214, 165);
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(114, 165);
            // 
            // grpItemDetails
            // 
            this.grpItemDetails.Controls.Add(this.settingsService);
            this.grpItemDetails.Size = new System.Drawing.Size(379, 140);
            this.grpItemDetails.Text = "Service Discovery Options";
            // 
            // settingsService
            // 
            this.settingsService.BackColor = System.Drawing.Color.Transparent;
            this.settingsService.Location = new System.Drawing.Point(5, 25);
            this.settingsService.Name = "settingsService";
            this.settingsService.Size = new System.Drawing.Size(366, 104);
            this.settingsService.TabIndex = 0;
            // 
            // DiscoveryOptionsService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 200);
            this.Name = "DiscoveryOptionsService";
            this.Text = "Service Discovery Options";
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).EndInit();
            this.grpItemDetails.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
