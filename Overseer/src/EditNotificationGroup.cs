/*
 * Edits a notification group: its name and, as a checked list of every notification, the
 * notifications it sends to. Saving the group replaces its members with the checked ones.
 */
using System.Windows.Forms;
using NorroVio;
using PelviTra;
using OverseerLib;

namespace Overseer
{
    /// <summary>
    /// Builds a checked list with one entry per notification from List_Notifications, then hands
    /// the group to Init. Each entry wraps a DropdownItem that holds the notification ID, and
    /// UpdateData uses that ID in both directions. With bSave false it ticks the entries whose IDs
    /// are in the group's NotificationIDs. With bSave true it rebuilds NotificationIDs from the
    /// ticked entries, so unticking a notification removes it from the group.
    /// </summary>
    public class EditNotificationGroup : OverseerEditFormTabbed
    {
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckedListBoxControl lstNotifications;

        private System.ComponentModel.IContainer components = null;

        public EditNotificationGroup(DataEditableItem pNotificationGroup)
        {
            InitializeComponent();

            // The list is filled before Init so every entry exists by the time the group is handed
            // over; UpdateData can only tick entries that are already in the list.
            foreach (Notification n in List_Notifications.GetList())
            {
                lstNotifications.Items.Add(new DevExpress.XtraEditors.Controls.CheckedListBoxItem(new DropdownItem(n.Name, n.ID)));
            }

            Init(pNotificationGroup);
        }

        private NotificationGroup _NotificationGroup
        {
            get { return (NotificationGroup)_DataItem; }
        }

        public override void UpdateData(bool bSave)
        {
            DX_StringTextEdit(bSave, txtName, "Name");

            if (bSave)
            {
                // Clearing first makes the saved list hold exactly the ticked IDs; without it,
                // notifications the user unticked would stay in the group.
                _NotificationGroup.NotificationIDs.Clear();
            }
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in lstNotifications.Items)
            {
                int iNotificationID = ((DropdownItem)item.Value).Value;
                if (bSave)
                {
                    // Only a fully Checked entry is saved; an Unchecked or Indeterminate entry is
                    // left out.
                    if (CheckState.Checked == item.CheckState)
                    {
                        _NotificationGroup.NotificationIDs.Add(iNotificationID);
                    }
                }
                else
                {
                    // For example, with group IDs {3, 7} and entries for 3, 5 and 7, entries 3 and
                    // 7 are ticked and entry 5 is unticked.
                    item.CheckState = _NotificationGroup.NotificationIDs.Contains(iNotificationID) ? CheckState.Checked : CheckState.Unchecked;
                }
            }

            base.UpdateData(bSave);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule validationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lstNotifications = new DevExpress.XtraEditors.CheckedListBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).BeginInit();
            this.pfPropertyPages.SuspendLayout();
            this.pgPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstNotifications)).BeginInit();
            this.SuspendLayout();
            // 
            // pgPage1
            // 
            this.pgPage1.Controls.Add(this.labelControl1);
            this.pgPage1.Controls.Add(this.txtName);
            this.pgPage1.Controls.Add(this.labelControl2);
            this.pgPage1.Controls.Add(this.lstNotifications);
            // 
            // propertyTree
            // 
            this.propertyTree.ParentNodeCaption = "Notification Group Details";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(100, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(300, 20);
            this.txtName.TabIndex = 1;
            validationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            validationRule1.ErrorText = "Name is required";
            this.dxValidator.SetValidationRule(this.txtName, validationRule1);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 45);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Notifications:";
            // 
            // lstNotifications
            // 
            this.lstNotifications.Location = new System.Drawing.Point(100, 45);
            this.lstNotifications.Name = "lstNotifications";
            this.lstNotifications.Size = new System.Drawing.Size(300, 280);
            this.lstNotifications.TabIndex = 2;
            // 
            // EditNotificationGroup
            // 
            this.ClientSize = new System.Drawing.Size(634, 412);
            this.Icon = global::Overseer.Properties.Resources.notification;
            this.Name = "EditNotificationGroup";
            this.Text = "Edit Notification Group";
            ((System.ComponentModel.ISupportInitialize)(this.dxValidator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).EndInit();
            this.pfPropertyPages.ResumeLayout(false);
            this.pgPage1.ResumeLayout(false);
            this.pgPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstNotifications)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
