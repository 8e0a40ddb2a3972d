/*
 * Edits an HTTP resource. The constructor builds the form and passes the item to Init. UpdateData
 * exchanges the URL, the chosen password ID and the SSL-warning flag between the SettingsHTTP
 * panel and the item, in the direction set by bSave. It then calls the base class for the fields
 * every resource editor shares.
 */
using System.Windows.Forms;

namespace Overseer
{
    /// <summary>
    /// Editor class to edit HTTP Resource objects
    /// </summary>
    public class EditHTTP : Overseer.EditResource
    {
        #region controls
        private SettingsHTTP settingsHTTP;		
#endregion
        private System.ComponentModel.IContainer components = null;

        public EditHTTP(NorroVio.DataEditableItem pResource)
        {
            InitializeComponent();
            Init(pResource); 
        }

        public override void UpdateData(bool bSave)
        {
            this.DX_StringTextEdit(bSave, this.settingsHTTP.txtURL, "URL");
            // The password list is a dropdown nested inside the panel's getPassword control, and
            // it stores an integer ID.
            this.DX_IntDropdown(bSave, this.settingsHTTP.getPassword.ddlPasswords, "PasswordID");
			this.DX_BoolCheckbox(bSave, this.settingsHTTP.chkIgnoreSSLWarnings, "IgnoreSSLWarnings");

            // Called after the HTTP fields, so a save writes the type-specific values before the
            // base class handles the shared ones.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditHTTP));
            this.settingsHTTP = new Overseer.SettingsHTTP();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCustomText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).BeginInit();
            this.grpItemDetails.SuspendLayout();
            this.SuspendLayout();
            //
            // cmdTest
            //
            this.cmdTest.Location = new System.Drawing.Point(284, 289);
            //
            // btnAdvanced
            //
            this.btnAdvanced.Location = new System.Drawing.Point(5, 289);
            //
            // cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(208, 346);
            //
            // btnSave
            //
            this.cmdSave.Location = new System.Drawing.Point(108, 346);
            //
            // grpItemDetails
            //
            this.grpItemDetails.Controls.Add(this.settingsHTTP);
            this.grpItemDetails.Size = new System.Drawing.Size(366, 315);
            this.grpItemDetails.Text = "HTTP Resource Details";
            this.grpItemDetails.Controls.SetChildIndex(this.btnAdvanced, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.settingsHTTP, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.labelControl2, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.ddlSchedule, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.cmdSchedules, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.cmdTest, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.ddlCustomText, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.cmdCustomTexts, 0);
            //
            // settingsHTTP
            //
            this.settingsHTTP.Location = new System.Drawing.Point(0, 190);
            this.settingsHTTP.Name = "settingsHTTP";
            this.settingsHTTP.Size = new System.Drawing.Size(366, 95);
            this.settingsHTTP.TabIndex = 15;
            //
            // EditHTTP
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 381);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditHTTP";
            this.Text = "Edit HTTP Resource";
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
