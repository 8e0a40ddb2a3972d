/*
 * Edits event-log discovery options: the five event-type checkboxes on this form plus the
 * duplicate-detection settings of the embedded event-log settings control. Machine and log name
 * are locked to placeholders, and the embedded control's own group box and password picker are
 * hidden.
 */
using System.Windows.Forms;

using PelviTra;
using NorroVio;
using OverseerLib;

namespace Overseer
{
    public partial class DiscoveryOptionsEventLog : DiscoverOptionsBase
    {
        public DiscoveryOptionsEventLog(DiscoveryOptions pDiscoveryOptions)
            : base()
        {
            this.InitializeComponent();
            this.Init(pDiscoveryOptions);

            settingsEventLog.groupBox1.Visible = false;
            settingsEventLog.txtMachineName.Text = "<<from discovery>>";
            settingsEventLog.txtMachineName.Enabled = false;
            // The log list is replaced by a single placeholder item and selected, so the disabled
            // dropdown shows it instead of an empty value.
            settingsEventLog.ddlLogName.Enabled = false;

            settingsEventLog.ddlLogName.Properties.Items.Clear();
            settingsEventLog.ddlLogName.Properties.Items.Add(new DropdownStringItem("<<from discovery>>", "0"));
            settingsEventLog.ddlLogName.SelectedIndex = 0;

            settingsEventLog.getPassword.Visible = false;

            settingsEventLog.RefreshButtons();
        }

        /// <summary>
        /// The event-type flags come from this form's checkboxes, while duplicate detection, its
        /// minute range and the detection method come from the embedded control; every call uses
        /// the same bSave.
        /// </summary>
        public override void UpdateData(bool bSave)
        {
            DX_BoolCheckbox(bSave, chkErrors, "EventLog_Errors");
            DX_BoolCheckbox(bSave, chkWarnings, "EventLog_Warnings");
            DX_BoolCheckbox(bSave, chkInformational, "EventLog_Infos");
            DX_BoolCheckbox(bSave, chkSuccessAudit, "EventLog_AuditSuccess");
            DX_BoolCheckbox(bSave, chkFailureAudit, "EventLog_AuditFailure");
            DX_BoolCheckbox(bSave, settingsEventLog.chkDuplicates, "EventLog_DetectDuplicates");
            DX_IntSpinEdit(bSave, settingsEventLog.spnDuplicateRange, "EventLog_DuplicateMinutes");
            DX_IntDropdown(bSave, settingsEventLog.ddlDetectionMethod, "EventLog_DetectionMethod");

            base.UpdateData(bSave);
        }
    }
}
