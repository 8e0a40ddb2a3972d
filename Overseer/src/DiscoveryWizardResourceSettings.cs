/*
 * Edits the type-specific settings the discovery wizard gives every discovered resource of one
 * type (fail conditions, thresholds, ...). It hosts the type's settings panel in discovery mode,
 * where the host and path boxes are filled in per discovered resource; the name, group, schedule
 * and password come from the wizard's own common settings. OK stores the panel into the resource.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorroVio;
using OverseerLib;
using Overseer.ResourceSettings;

namespace Overseer
{
    /// <summary>
    /// The type's settings panel is sized first and the dialog is then fitted around it, so the
    /// form works for any resource type's panel size.
    /// </summary>
    public class DiscoveryWizardResourceSettings : XtraForm
    {
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        /// <summary>
        /// Never added to this form's controls; it is primed from the same resource and handed to
        /// the type panel's Init, which is why it is set up before the panel is created.
        /// </summary>
        private CommonSettings _CommonSettings = new CommonSettings();
        private _ResourceSettingsEx _Settings = null;

        public DiscoveryWizardResourceSettings(Resource pResource)
        {
            InitializeComponent();

            _CommonSettings.UpdateDropdowns();
            _CommonSettings.Init(pResource, true);
            _CommonSettings.UpdateData(false);

            _Settings = ResourceTypeHelper.GetSettings(pResource.Type);
            // Gets the same true flag given to the common settings and the literal <<Discovered>>
            // text.
            _Settings.Init(_CommonSettings, pResource, true, "<<Discovered>>");
            _Settings.Location = new Point(12, 12);
            Controls.Add(_Settings);
            _Settings.UpdateData(false);
            _Settings.RefreshButtons();

            // A 12 px margin on the right and 47 px below the panel (12 gap, 23 button, 12
            // margin); e.g. a panel at (12,12) of 400x300 gives Right 412 and Bottom 312, a client
            // area of 424x359 and buttons at y 324, with OK at x 131 and Cancel at x 218, which
            // centres the pair.
            ClientSize = new Size(_Settings.Right + 12, _Settings.Bottom + 47);
            btnOK.Location = new Point(ClientSize.Width / 2 - 81, _Settings.Bottom + 12);
            btnCancel.Location = new Point(ClientSize.Width / 2 + 6, _Settings.Bottom + 12);
            Icon = _Settings.EditIcon;
            Text = string.Format("{0} Settings", pResource.ResourceTypeString);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The panel is written back and the dialog closed only when validation passes;
            // otherwise the dialog stays open.
            if (_Settings.DXValidate())
            {
                _Settings.UpdateData(true);
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// The buttons get no Location here because the constructor places them. Cancel closes
        /// through its DialogResult, while OK has none and closes only through btnOK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Overseer.Properties.Resources.ok_16;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Image = global::Overseer.Properties.Resources.cancel_16;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // DiscoveryWizardResourceSettings
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "DiscoveryWizardResourceSettings";
            this.ResumeLayout(false);
        }
    }
}
