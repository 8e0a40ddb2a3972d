/*
 * Edits a process-monitor resource through a SettingsProcessMonitor panel. The constructor builds
 * the form, passes the item to Init and then calls RefreshButtons on the panel. UpdateData moves
 * the machine name, password ID, process name, fail condition, instance count and memory usage
 * between the panel and the item. bSave chooses the direction, and the base class handles the
 * shared fields.
 */
using System.Windows.Forms;

namespace Overseer
{
    /// <summary>
    /// Editor class for editing Process Monitor Resource objects.
    /// </summary>
    public class EditProcessMonitor : Overseer.EditResource
    {
        #region controls
        private SettingsProcessMonitor settingsProcessMonitor;		
		#endregion
        private System.ComponentModel.IContainer components = null;

        public EditProcessMonitor(NorroVio.DataEditableItem pResource)
        {
            InitializeComponent();
            Init(pResource);
            settingsProcessMonitor.RefreshButtons();  //Do this afterward to make sure all UI elements are resized well
        }

        public override void UpdateData(bool bSave)
        {
            this.DX_StringTextEdit(bSave, this.settingsProcessMonitor.txtMachineName, "MachineName");
            // The password choice comes from a dropdown nested in the panel's getPassword control
            // and is stored as an integer PasswordID.
            this.DX_IntDropdown(bSave, this.settingsProcessMonitor.getPassword.ddlPasswords, "PasswordID");
            this.DX_StringTextEdit(bSave, this.settingsProcessMonitor.txtProcessName, "ProcessName");
            // FailIf is read from a radio group as an integer, so the group's item values must
            // match the integers the item expects.
            this.DX_IntRadioGroup(bSave, this.settingsProcessMonitor.rgFailIf, "FailIf");
            this.DX_IntSpinEdit(bSave, this.settingsProcessMonitor.spnInstances, "Instances");
            this.DX_IntSpinEdit(bSave, this.settingsProcessMonitor.spnMemoryUsage, "MemoryUsage");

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditProcessMonitor));
            this.settingsProcessMonitor = new Overseer.SettingsProcessMonitor();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCustomText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).BeginInit();
            this.grpItemDetails.SuspendLayout();
            this.SuspendLayout();
            //
            // cmdTest
            //
            this.cmdTest.Location = new System.Drawing.Point(284, 437);
            //
            // btnAdvanced
            //
            this.btnAdvanced.Location = new System.Drawing.Point(5, 437);
            //
            // cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(208, 494);
            //
            // btnSave
            //
            this.cmdSave.Location = new System.Drawing.Point(108, 494);
            //
            // grpItemDetails
            //
            this.grpItemDetails.Controls.Add(this.settingsProcessMonitor);
            this.grpItemDetails.Size = new System.Drawing.Size(366, 463);
            this.grpItemDetails.Text = "Process Monitor Resource Details";
            this.grpItemDetails.Controls.SetChildIndex(this.btnAdvanced, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.settingsProcessMonitor, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.labelControl2, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.ddlSchedule, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.cmdSchedules, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.cmdTest, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.ddlCustomText, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.cmdCustomTexts, 0);
            //
            // settingsProcessMonitor
            //
            this.settingsProcessMonitor.Location = new System.Drawing.Point(0, 191);
            this.settingsProcessMonitor.Name = "settingsProcessMonitor";
            this.settingsProcessMonitor.Size = new System.Drawing.Size(366, 231);
            this.settingsProcessMonitor.TabIndex = 15;
            //
            // EditProcessMonitor
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 529);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditProcessMonitor";
            this.Text = "Edit Process Monitor Resource";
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
