namespace Overseer
{
    partial class DiscoveryOptionsPing
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        public SettingsPing settingsPing;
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
            this.settingsPing = new Overseer.SettingsPing();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).BeginInit();
            this.grpItemDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(211, 204);
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(111, 204);
            // 
            // grpItemDetails
            // 
            this.grpItemDetails.Controls.Add(this.settingsPing);
            this.grpItemDetails.Size = new System.Drawing.Size(373, 179);
            this.grpItemDetails.Text = "Ping Discovery Options";
            // 
            // settingsPing
            // 
            this.settingsPing.BackColor = System.Drawing.Color.Transparent;
            this.settingsPing.Location = new System.Drawing.Point(5, 25);
            this.settingsPing.Name = "settingsPing";
            this.settingsPing.Size = new System.Drawing.Size(366, 148);
            this.settingsPing.TabIndex = 0;
            // 
            // DiscoveryOptionsPing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 239);
            this.Name = "DiscoveryOptionsPing";
            this.Text = "Ping Discovery Options";
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).EndInit();
            this.grpItemDetails.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
