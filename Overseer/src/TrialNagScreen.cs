/*
 * Shown after the main window while Overseer runs as a trial: the days left, and the ways on (order,
 * enter a licence, or continue the trial). Continue is offered only while the trial is in force;
 * when an expired trial's screen is closed without a valid licence, the program ends.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OverseerLib;

namespace Overseer
{
    public class TrialNagScreen : XtraForm
    {
        private PictureBox picLogo;
        private LabelControl lblTrial;
        private SimpleButton btnOrderNow;
        private SimpleButton btnEnterLicense;
        private SimpleButton btnContinue;

        /// <summary>
        /// RefreshTrialState writes to the label and the button, so it runs only after
        /// InitializeComponent has created them.
        /// </summary>
        public TrialNagScreen()
        {
            InitializeComponent();
            RefreshTrialState();
        }

        /// <summary>
        /// Read anew on each use, so a licence entered in the dialog is seen at once.
        /// </summary>
        private OverseerLicense License
        {
            get { return OverseerApp.GetInstance().License; }
        }

        /// <summary>
        /// Runs at construction and again whenever the licence dialog leaves a trial in place, so
        /// the days and the expiry reflect the current licence.
        /// </summary>
        private void RefreshTrialState()
        {
            if (License.TrialLicense.IsExpired)
            {
                lblTrial.Text = "Your Overseer trial has expired.\n\nPlease order Overseer and enter your license to continue monitoring your network.";
            }
            else
            {
                lblTrial.Text = String.Format("You are using a trial of Overseer Network Monitor.\n\nYou have {0} days left in your trial.", License.TrialLicense.DaysLeft);
            }
            // Once the trial has expired, only ordering, entering a licence or closing remain.
            btnContinue.Enabled = !License.TrialLicense.IsExpired;
        }

        /// <summary>
        /// Opens the ordering page in the default browser; the screen stays open.
        /// </summary>
        private void btnOrderNow_Click(object sender, EventArgs e)
        {
            Process.Start("http://www.vendor.example/Pricing.aspx");
        }

        /// <summary>
        /// The dialog may replace the licence; once it is no longer a trial the screen closes with
        /// OK, otherwise its text and buttons are refreshed.
        /// </summary>
        private void btnEnterLicense_Click(object sender, EventArgs e)
        {
            using (OverseerLicenseInfo frm = new OverseerLicenseInfo(License))
            {
                frm.ShowDialog(this);
            }
            if (!License.IsTrial)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                RefreshTrialState();
            }
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// FormClosed fires on every way of closing, the title bar included. An expired trial
        /// closed without a licence ends the program, but entering a valid licence makes IsTrial
        /// false, so the program goes on.
        /// </summary>
        private void TrialNagScreen_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (License.IsTrial && License.TrialLicense.IsExpired)
            {
                Application.Exit();
            }
        }

        private void InitializeComponent()
        {
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblTrial = new DevExpress.XtraEditors.LabelControl();
            this.btnOrderNow = new DevExpress.XtraEditors.SimpleButton();
            this.btnEnterLicense = new DevExpress.XtraEditors.SimpleButton();
            this.btnContinue = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Image = global::Overseer.Properties.Resources.Overseer_48;
            this.picLogo.Location = new System.Drawing.Point(12, 12);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(48, 48);
            this.picLogo.TabStop = false;
            // 
            // lblTrial
            // 
            this.lblTrial.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTrial.Location = new System.Drawing.Point(76, 12);
            this.lblTrial.Name = "lblTrial";
            this.lblTrial.Size = new System.Drawing.Size(330, 80);
            // 
            // btnOrderNow
            // 
            this.btnOrderNow.Image = global::Overseer.Properties.Resources.order_24;
            this.btnOrderNow.Location = new System.Drawing.Point(12, 110);
            this.btnOrderNow.Name = "btnOrderNow";
            this.btnOrderNow.Size = new System.Drawing.Size(125, 34);
            this.btnOrderNow.TabIndex = 0;
            this.btnOrderNow.Text = "Order Now";
            this.btnOrderNow.Click += new System.EventHandler(this.btnOrderNow_Click);
            // 
            // btnEnterLicense
            // 
            this.btnEnterLicense.Image = global::Overseer.Properties.Resources.license_24;
            this.btnEnterLicense.Location = new System.Drawing.Point(147, 110);
            this.btnEnterLicense.Name = "btnEnterLicense";
            this.btnEnterLicense.Size = new System.Drawing.Size(125, 34);
            this.btnEnterLicense.TabIndex = 1;
            this.btnEnterLicense.Text = "Enter License";
            this.btnEnterLicense.Click += new System.EventHandler(this.btnEnterLicense_Click);
            // 
            // btnContinue
            // 
            this.btnContinue.Location = new System.Drawing.Point(282, 110);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new System.Drawing.Size(125, 34);
            this.btnContinue.TabIndex = 2;
            this.btnContinue.Text = "Continue Trial";
            this.btnContinue.Click += new System.EventHandler(this.btnContinue_Click);
            // 
            // TrialNagScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 156);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.lblTrial);
            this.Controls.Add(this.btnOrderNow);
            this.Controls.Add(this.btnEnterLicense);
            this.Controls.Add(this.btnContinue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TrialNagScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Overseer Trial";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TrialNagScreen_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
