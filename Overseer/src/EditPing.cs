/*
 * Edits a ping resource through a SettingsPing panel. The constructor builds the form, passes the
 * item to Init and then calls RefreshButtons on the panel. UpdateData exchanges the host, count,
 * latency, loss tolerance and fail condition between the panel's controls and the item; bSave sets
 * the direction. It then calls the base class.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.ComponentModel;

namespace Overseer
{
    /// <summary>
    /// Editor class for editing PING Resource objects
    /// </summary>
    public class EditPing : Overseer.EditResource
    {
        #region controls
        SettingsPing pingSettings;		
		#endregion
        private System.ComponentModel.IContainer components = null;

        public EditPing(NorroVio.DataEditableItem pResource)
        {
            InitializeComponent();
            Init(pResource);
            pingSettings.RefreshButtons();  //Do this afterward to make sure all UI elements are resized well
        }

        public override void UpdateData(bool bSave)
        {
            this.DX_StringTextEdit(bSave, this.pingSettings.txtHost, "Host");
            this.DX_IntSpinEdit(bSave, this.pingSettings.spnCount, "Count");
            this.DX_IntSpinEdit(bSave, this.pingSettings.spnLatency, "Latency");
            // The control name and the property name differ here, so the spin edit for loss
            // tolerance percent maps to the item property "TolerancePercent".
            this.DX_IntSpinEdit(bSave, this.pingSettings.spnLossTolerancePercent, "TolerancePercent");

            // The radio group's selection is stored as an integer in FailIf, so its item values
            // must line up with the integers the item uses.
            this.DX_IntRadioGroup(bSave, this.pingSettings.rgFailIf, "FailIf");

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPing));
            this.pingSettings = new Overseer.SettingsPing();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCustomText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).BeginInit();
            this.grpItemDetails.SuspendLayout();
            this.SuspendLayout();
            //
            // cmdTest
            //
            this.cmdTest.Location = new System.Drawing.Point(285, 343);
            this.cmdTest.TabIndex = 21;
            //
            // btnAdvanced
            //
            this.btnAdvanced.Location = new System.Drawing.Point(5, 343);
            //
            // cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(208, 403);
            //
            // btnSave
            //
            this.cmdSave.Location = new System.Drawing.Point(108, 403);
            //
            // grpItemDetails
            //
            this.grpItemDetails.Controls.Add(this.pingSettings);
            this.grpItemDetails.Size = new System.Drawing.Size(366, 372);
            this.grpItemDetails.Text = "Ping Resource Details";
            this.grpItemDetails.Controls.SetChildIndex(this.btnAdvanced, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.pingSettings, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.labelControl2, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.ddlSchedule, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.cmdSchedules, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.cmdTest, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.ddlCustomText, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.cmdCustomTexts, 0);
            //
            // pingSettings
            //
            this.pingSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pingSettings.Location = new System.Drawing.Point(0, 191);
            this.pingSettings.Name = "pingSettings";
            this.pingSettings.Size = new System.Drawing.Size(366, 148);
            this.pingSettings.TabIndex = 21;
            //
            // EditPing
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 438);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditPing";
            this.Text = "Edit Ping Resource";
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
