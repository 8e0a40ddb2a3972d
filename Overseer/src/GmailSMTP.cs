/*
 * Fills in the e-mail relay settings for sending through a Gmail account: the caller copies
 * strSMTPServer, iPort, bSecure, strUsername and strPassword into its own fields after OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Overseer
{
    /// <summary>
    /// Modal dialog whose properties are meant to be read after ShowDialog returns OK; on Cancel
    /// the username and password keep their empty defaults.
    /// </summary>
    public class GmailSMTP : XtraForm
    {
        private LabelControl labelControl1;
        private TextEdit txtUsername;
        private LabelControl labelControl2;
        private TextEdit txtPassword;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        /// <summary>
        /// These Gmail relay values are fixed: only strUsername and strPassword are filled from the
        /// form, and the private setters stop callers from changing any of them.
        /// </summary>
        public string strSMTPServer { get; private set; } = "smtp.gmail.com";
        public int iPort { get; private set; } = 587;
        public bool bSecure { get; private set; } = true;
        public string strUsername { get; private set; } = "";
        public string strPassword { get; private set; } = "";

        public GmailSMTP()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The address is trimmed before the check, so a field of only spaces counts as empty;
            // the password is checked untrimmed, so a single space passes.
            if (0 == txtUsername.Text.Trim().Length || 0 == txtPassword.Text.Length)
            {
                MessageBox.Show(this, "Please enter your Gmail address and password", "Incomplete Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            strUsername = txtUsername.Text.Trim();
            strPassword = txtPassword.Text;
            // Setting DialogResult closes the modal form with OK; the early return above leaves
            // the form open and the properties unchanged.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.txtUsername = new TextEdit();
            this.labelControl2 = new LabelControl();
            this.txtPassword = new TextEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Gmail Address:";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new Point(100, 12);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new Size(220, 20);
            this.txtUsername.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(12, 45);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new Point(100, 42);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new Size(220, 20);
            this.txtPassword.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Overseer.Properties.Resources.ok_16;
            this.btnOK.Location = new Point(87, 80);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Image = global::Overseer.Properties.Resources.cancel_16;
            this.btnCancel.Location = new Point(168, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // GmailSMTP
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(334, 115);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtUsername);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = global::Overseer.Properties.Resources.OverseerIcon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "GmailSMTP";
            this.Text = "Use Gmail to Send E-mail";
            this.ResumeLayout(false);
        }
    }
}
