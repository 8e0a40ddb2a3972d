/*
 * The splash screen shown while the console starts: the product name and the start-up step the
 * application object reports (SetStatus is its AppStartupCallback). HideSplash closes it; the main
 * window calls it once it is loaded and again once it is shown, so it may be called any number of
 * times. No message loop runs yet while it shows, so it lets the pending paints through itself.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Overseer
{
    public class OverseerSplash : XtraForm
    {
        /// <summary>
        /// The one splash instance, or null when none is showing. ShowSplash creates at most one,
        /// and SetStatus and HideSplash do nothing while it is null.
        /// </summary>
        private static OverseerSplash _Splash = null;

        private PictureBox picLogo;
        private LabelControl lblProduct;
        private LabelControl lblStatus;

        public static void ShowSplash()
        {
            if (null == _Splash)
            {
                _Splash = new OverseerSplash();
                _Splash.Show();
                Application.DoEvents();
            }
        }

        public static void SetStatus(string pMessage)
        {
            if (null != _Splash)
            {
                // The label text changes at once, but the change only reaches the screen through
                // the DoEvents call that follows.
                _Splash.lblStatus.Text = pMessage;
                Application.DoEvents();
            }
        }

        public static void HideSplash()
        {
            if (null != _Splash)
            {
                _Splash.Close();
                _Splash.Dispose();
                // Resetting the field makes any later HideSplash or SetStatus call do nothing and
                // lets ShowSplash create a fresh form.
                _Splash = null;
            }
        }

        private OverseerSplash()
        {
            InitializeComponent();
            // Replaces the designer's fixed caption with the name followed by the assembly
            // version.
            lblProduct.Text = string.Format("Overseer Network Monitor {0}", ThisAssembly.AssemblyVersion);
        }

        private void InitializeComponent()
        {
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblProduct = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Image = global::Overseer.Properties.Resources.Overseer_48;
            this.picLogo.Location = new System.Drawing.Point(16, 16);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(48, 48);
            this.picLogo.TabStop = false;
            // 
            // lblProduct
            // 
            this.lblProduct.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblProduct.Location = new System.Drawing.Point(80, 24);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(300, 19);
            this.lblProduct.Text = "Overseer Network Monitor";
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(80, 60);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(300, 13);
            this.lblStatus.Text = "Starting...";
            // 
            // OverseerSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 100);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OverseerSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Overseer";
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
