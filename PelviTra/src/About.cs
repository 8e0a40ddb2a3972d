/*
 * Shows an About dialog whose text comes from public fields the caller sets before showing it.
 * About_Load copies those fields into the title, labels, link and picture, so later changes are
 * not shown. With KeyPreview on, the form sees key presses first, and Ctrl+Alt+Shift+tilde raises
 * ResetBomb.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace PelviTra
{
    public partial class About : XtraForm 
    {
        // Properties
        public string AppName = "PelviTra-based app";
        public int CopyrightStartYear = DateTime.Now.Year;
        public string AppWebsite = "http://www.vendor-site.example/";
        public System.Drawing.Image imgAboutIcon = null;
        
        // Events
        public event EventHandler ResetBomb;

        public About()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void About_Load(object sender, EventArgs e)
        {
            // Set window title
            this.Text = String.Format("About {0}",AppName);

            // Set label text
            lblCopyright.Text = String.Format("Copyright {0}-{1}", CopyrightStartYear, DateTime.Now.Year);
            // The version is read from the entry assembly, that is, the running application, not
            // from this library.
            lblAppNameAndVersion.Text = String.Format("{0} {1}", AppName, Assembly.GetEntryAssembly().GetName().Version.ToString());

            // Set text based edits
            lnkWebsite.EditValue = AppWebsite;

            pictAppIcon.Image = imgAboutIcon;
        }

        private void About_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.Control && e.Shift && e.KeyCode == Keys.Oemtilde)
            {
                if (null != ResetBomb)
                {
                    // Sender and arguments are both null, so handlers must not use them.
                    ResetBomb(null, null);
                }
            }
        }
    }

}
