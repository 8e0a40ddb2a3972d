namespace Overseer
{
    partial class DiscoverOptionsBase
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // grpItemDetails
            // 
            this.grpItemDetails.Text = "Discovery Options";
            // 
            // DiscoverOptionsBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 270);
            this.Name = "DiscoverOptionsBase";
            this.Text = "Discovery Options";
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
