/*
 * Edits an event-log resource in a form derived from EditResource, with the type-specific fields
 * held in a SettingsEventLog panel. The constructor builds the controls, passes the item to Init,
 * loads the item's values into the panel and then refreshes the panel's event filters. UpdateData
 * moves each named property between a panel control and the item; bSave picks the direction, and
 * the base class handles the shared fields last. The EventFilters list goes through reflection
 * rather than a helper, and a button opens a separate modal dialog on the same item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using DevExpress.XtraEditors;
using OverseerLib;

namespace Overseer
{
    public class EditEventLog : Overseer.EditResource
    {
        #region controls
        private SimpleButton btnCustomText;
        private SettingsEventLog settingsEventLog;
        #endregion
        /// <summary>
        /// Stays null unless something assigns it, so Dispose only disposes it when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public EditEventLog(NorroVio.DataEditableItem pResource)
        {
            InitializeComponent();
            Init(pResource);
            UpdateData(false);
            // Runs after UpdateData(false) so the refresh sees the FilterList that was just loaded
            // from the item.
            settingsEventLog.RefreshEventFilters();
        }

        public override void UpdateData(bool bSave)
        {
            this.DX_StringTextEdit(bSave, this.settingsEventLog.txtMachineName, "MachineName");
            this.DX_IntDropdown(bSave, this.settingsEventLog.getPassword.ddlPasswords, "PasswordID");

            this.DX_StringDropdown(bSave, this.settingsEventLog.ddlLogName, "LogName");
            this.DX_BoolCheckbox(bSave, this.settingsEventLog.chkDuplicates, "DetectDuplicates");
            this.DX_IntSpinEdit(bSave, this.settingsEventLog.spnDuplicateRange, "DuplicateMinutes");
            this.DX_IntDropdown(bSave, this.settingsEventLog.ddlDetectionMethod, "DetectionMethod");

            // GetProperty looks up a public property by name on the item's runtime type and
            // returns null if there is none; SetValue or GetValue on that null would then throw.
            PropertyInfo pinfo = _DataItem.GetType().GetProperty("EventFilters");
            if (bSave)
            {
                pinfo.SetValue(this._DataItem, this.settingsEventLog.FilterList, null);
            }
            else
            {
                // A null value passes through the cast, but a value of any other type throws
                // InvalidCastException.
                this.settingsEventLog.FilterList = (List<EventFilter>)pinfo.GetValue(this._DataItem, null);
            }
            base.UpdateData(bSave);
        }

        private void btnCustomText_Click(object sender, EventArgs e)
        {
            // The dialog receives the same item and is shown modally; the using block disposes it
            // once the dialog closes.
            using (CustomEventLogText NotifyDialog = new CustomEventLogText(_DataItem))
            {
                NotifyDialog.ShowDialog();
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditEventLog));
            this.btnCustomText = new DevExpress.XtraEditors.SimpleButton();
            this.settingsEventLog = new Overseer.SettingsEventLog();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCustomText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpItemDetails)).BeginInit();
            this.grpItemDetails.SuspendLayout();
            this.SuspendLayout();
            //
            // cmdTest
            //
            this.cmdTest.Location = new System.Drawing.Point(284, 510);
            //
            // cmdCustomTexts
            //
            this.cmdCustomTexts.Visible = false;
            //
            // ddlCustomText
            //
            this.ddlCustomText.Visible = false;
            //
            // btnAdvanced
            //
            this.btnAdvanced.Location = new System.Drawing.Point(5, 510);
            //
            // cmdCancel
            //
            this.cmdCancel.Location = new System.Drawing.Point(208, 567);
            //
            // btnSave
            //
            this.cmdSave.Location = new System.Drawing.Point(108, 567);
            //
            // dxValidator
            //
            this.dxValidator.ValidateHiddenControls = false;
            //
            // grpItemDetails
            //
            this.grpItemDetails.Controls.Add(this.settingsEventLog);
            this.grpItemDetails.Controls.Add(this.btnCustomText);
            this.grpItemDetails.Size = new System.Drawing.Size(366, 536);
            this.grpItemDetails.Text = "Event Log Resource Details";
            this.grpItemDetails.Controls.SetChildIndex(this.btnAdvanced, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.labelControl2, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.ddlSchedule, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.cmdSchedules, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.cmdTest, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.ddlCustomText, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.cmdCustomTexts, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.btnCustomText, 0);
            this.grpItemDetails.Controls.SetChildIndex(this.settingsEventLog, 0);
            //
            // btnCustomText
            //
            this.btnCustomText.Location = new System.Drawing.Point(141, 162);
            this.btnCustomText.Name = "btnCustomText";
            this.btnCustomText.Size = new System.Drawing.Size(180, 23);
            this.btnCustomText.TabIndex = 13;
            this.btnCustomText.Text = "Set Custom Notification Text";
            this.btnCustomText.Click += new System.EventHandler(this.btnCustomText_Click);
            //
            // settingsEventLog
            //
            this.settingsEventLog.BackColor = System.Drawing.Color.Transparent;
            this.settingsEventLog.Location = new System.Drawing.Point(0, 191);
            this.settingsEventLog.Name = "settingsEventLog";
            this.settingsEventLog.Size = new System.Drawing.Size(366, 316);
            this.settingsEventLog.TabIndex = 15;
            //
            // EditEventLog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 602);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditEventLog";
            this.Text = "Edit Event Log Resource";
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
