/*
 * Edits a service resource through a SettingsService panel. The constructor builds the form and
 * passes the item to Init. UpdateData moves the machine name, password ID, service name and
 * restart flag between the panel and the item, with bSave setting the direction. It then calls the
 * base class for the shared fields.
 */
using System.Windows.Forms;

namespace Overseer
{
    /// <summary>
    /// Editor class for editing Service Resource objects
    /// </summary>
    public class EditService : EditResource
    {
        #region controls
        private SettingsService settingsService;
        #endregion
        private System.ComponentModel.IContainer components = null;

        public EditService(NorroVio.DataEditableItem pResource)
        {
            InitializeComponent();
            Init(pResource);
        }

        public override void UpdateData(bool bSave)
        {
            this.DX_StringTextEdit(bSave, this.settingsService.txtMachineName, "MachineName");
            // The password choice is a dropdown nested inside the panel's getPassword control and
            // is kept as an integer PasswordID.
            this.DX_IntDropdown(bSave, this.settingsService.getPassword.ddlPasswords, "PasswordID");
            this.DX_StringTextEdit(bSave, this.settingsService.txtServiceName, "ServiceName");
            // The checkbox state maps to the item's boolean RestartIfDown property.
            this.DX_BoolCheckbox(bSave, this.settingsService.chkRestartIfDown, "RestartIfDown");

            // Runs after the service fields, so a save writes these values before the base class
            // handles the shared ones.
            base.UpdateData(bSave);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditService));
            this.settingsService = new Overseer.SettingsService();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCustomText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).BeginInit();
            this.grpItemDetails.SuspendLayout();
            this.SuspendLayout();
            //
            // cmdTest
            //
            this.cmdTest.Location = new System.Drawing.Point(284, 296);
            //
            // btnAdvanced
            //
            this.btnAdvanced.Location = new System.Drawing.Point(5, 296);
            //
            // cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(208, 353);
            //
            // btnSave
            //
            this.cmdSave.Location = new System.Drawing.Point(108, 353);
            //
            // grpItemDetails
            //
            this.grpItemDetails.Controls.Add(this.settingsService);
            this.grpItemDetails.Size = new System.Drawing.Size(366, 322);
            this.grpItemDetails.Text = "Service Resource Details";
            this.grpItemDetails.Controls.SetChildIndex(this.btnAdvanced, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.settingsService, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.labelControl2, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.ddlSchedule, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.cmdSchedules, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.cmdTest, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.ddlCustomText, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.cmdCustomTexts, 0);
            //
            // settingsService
            //
            this.settingsService.Location = new System.Drawing.Point(0, 191);
            this.settingsService.Name = "settingsService";
            this.settingsService.Size = new System.Drawing.Size(366, 104);
            this.settingsService.TabIndex = 15;
            //
            // EditService
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 388);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditService";
            this.Text = "Edit Service Resource";
            ((System.ComponentModel.ISupportInitialize)(this.ddlSchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCustomText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).EndInit();
            this.grpItemDetails.ResumeLayout(false);
            this.grpItemDetails.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
