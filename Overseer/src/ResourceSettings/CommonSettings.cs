using OverseerLib;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using PelviTra;
using NorroVio;


namespace Overseer.ResourceSettings
{
    public partial class CommonSettings : UserControl
    {
        public CommonSettings()
        {
            InitializeComponent();
        }

        // If the import dialog is used this will be true
        private bool _bForImportOrDiscovery = false;

        // These are set in the Init() since the controls get created after the constructors
        protected Resource _CurrentResource = null;
        protected MultiSelectResourceList _CurrentResourceList = null;

        public void Init(Resource pResource, bool pForImportOrDiscovery = false)
        {
            _CurrentResource = pResource;
            _bForImportOrDiscovery = pForImportOrDiscovery;
        }

        public void Init(MultiSelectResourceList pResourceList)
        {
            _CurrentResourceList = pResourceList;
        }

        /// <summary>
        /// Run dxValidationProvider validation rules
        /// </summary>
        public virtual bool DXValidate()
        {
            return dxValidationProvider1.Validate();
        }

        #region Password

        /// <summary>
        /// Set the Password caption, default is "Password" but some Resources don't have a Password, so it might be empty
        /// </summary>
        public string PasswordCaption
        {
            get { return lblPassword.Text; }
            set
            {
                if ("" == value)
                {
                    lblPassword.Visible = false;
                    ddlPasswords.Visible = false;
                    btnPasswordManager.Visible = false;
                }
                else
                {
                    lblPassword.Text = value;
                    lblPassword.Visible = ddlPasswords.Visible = btnPasswordManager.Visible = true;
                }
            }
        }

        /// <summary>
        /// Some resources the Password is required, only call this as needed
        /// </summary>
        public void SetPasswordRequired()
        {
            ConditionValidationRule PasswordRequired = new ConditionValidationRule("Password Is Required", DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank);
            PasswordRequired.ErrorText = "Password is required";
            dxValidationProvider1.SetValidationRule(ddlPasswords, PasswordRequired);
        }

        #endregion

        /// <summary>
        /// Update data on the controls, main is theName, but get all the other fields as well 
        /// </summary>
        /// <param name="pSave"></param>
        public void UpdateData(bool pSave)
        {
            if (null == _CurrentResourceList)
            {
                if (_bForImportOrDiscovery)
                {
                    txtName.Text = "<<Automatically Generated>>";
                    txtName.Properties.ReadOnly = true;
                }
                else
                {
                    DXPropertyExchange.DX_StringTextEdit(pSave, txtName, "Name", _CurrentResource);
                }

                DXPropertyExchange.DX_IntDropdown(pSave, ddlGroups, "GroupID", _CurrentResource);
                DXPropertyExchange.DX_IntDropdown(pSave, ddlSchedule, "ScheduleID", _CurrentResource);
                DXPropertyExchange.DX_IntDropdown(pSave, ddlNotificationGroup, "NotificationGroupID", _CurrentResource);
                DXPropertyExchange.DX_IntDropdown(pSave, ddlPasswords, "PasswordID", _CurrentResource);
            }
            else
            {
                txtName.Text = "<<Multiple Resources>>";
                txtName.Properties.ReadOnly = true;

                _CurrentResourceList.DX_IntDropdownMultiSelect(pSave, ddlGroups, "GroupID");
                _CurrentResourceList.DX_IntDropdownMultiSelect(pSave, ddlSchedule, "ScheduleID");
                _CurrentResourceList.DX_IntDropdownMultiSelect(pSave, ddlNotificationGroup, "NotificationGroupID");
                _CurrentResourceList.DX_IntDropdownMultiSelect(pSave, ddlPasswords, "PasswordID");
            }
        }

        /// <summary>
        /// Update the contents of the Resource Groups ddl
        /// </summary>
        public void UpdateGroups()
        {
            object CurrentValue = ddlGroups.SelectedItem;
            ddlGroups.Properties.Items.Clear();
            foreach (ResourceGroup Group in List_ResourceGroups.GetList())
            {
                ddlGroups.Properties.Items.Add(new DropdownItem(Group.Name, Group.ID));
            }
            if ((null != CurrentValue) && ddlGroups.Properties.Items.Contains(CurrentValue))
            {
                ddlGroups.SelectedItem = CurrentValue;
            }
        }

        /// <summary>
        /// Update the contents of the Schedule ddl
        /// </summary>
        public void UpdateSchedules()
        {
            object CurrentValue = ddlSchedule.SelectedItem;
            ddlSchedule.Properties.Items.Clear();
            foreach (OverseerLib.Schedule Schedule in List_Schedules.GetList())
            {
                ddlSchedule.Properties.Items.Add(new DropdownItem(Schedule.Name, Schedule.ID));
            }
            if ((null != CurrentValue) && ddlSchedule.Properties.Items.Contains(CurrentValue))
            {
                ddlSchedule.SelectedItem = CurrentValue;
            }
        }

        /// <summary>
        /// Update the contents of the Notification Groups ddl
        /// </summary>
        public void UpdateNotificationGroups()
        {
            object CurrentValue = ddlNotificationGroup.SelectedItem;
            ddlNotificationGroup.Properties.Items.Clear();
            foreach (NotificationGroup Group in List_NotificationGroups.GetList())
            {
                ddlNotificationGroup.Properties.Items.Add(new DropdownItem(Group.Name, Group.ID));
            }
            if ((null != CurrentValue) && ddlNotificationGroup.Properties.Items.Contains(CurrentValue))
            {
                ddlNotificationGroup.SelectedItem = CurrentValue;
            }
        }

        /// <summary>
        /// Update the contents of the Passwords ddl
        /// </summary>
        public void UpdatePasswords()
        {
            object CurrentValue = ddlPasswords.SelectedItem;
            ddlPasswords.Properties.Items.Clear();
            foreach (Credential Password in List_Credentials.GetList())
            {
                ddlPasswords.Properties.Items.Add(new DropdownItem(Password.Name, Password.ID));
            }
            if ((null != CurrentValue) && ddlPasswords.Properties.Items.Contains(CurrentValue))
            {
                ddlPasswords.SelectedItem = CurrentValue;
            }
        }

        #region Manage Button Clicks

        /// <summary>
        /// Opens the Manage Passwords dialog box.
        /// </summary>
        protected void btnPasswordManager_Click(object sender, EventArgs e)
        {
            new EditPasswordsController().Manage();
            this.UpdatePasswords();
        }

        /// <summary>
        /// Opens the Manage Schedules dialog box.
        /// </summary>
        private void cmdSchedules_Click(object sender, EventArgs e)
        {
            new EditSchedulesController().Manage();
            this.UpdateSchedules();
        }

        /// <summary>
        /// Opens the Manage Notification Groups dialog box.
        /// </summary>
        private void cmdNotificationGroups_Click(object sender, EventArgs e)
        {
            new EditNotificationGroupsController().Manage();
            this.UpdateNotificationGroups();
        }

        /// <summary>
        /// Opens the Manage Groups dialog box.
        /// </summary>
        private void cmdGroups_Click(object sender, EventArgs e)
        {
            new EditGroupsController().Manage();
            this.UpdateGroups();
        }

        #endregion

        /// <summary>
        /// Update all the ddls
        /// </summary>
        public void UpdateDropdowns()
        {
            this.UpdateGroups();
            this.UpdateSchedules();
            this.UpdateNotificationGroups();
            this.UpdatePasswords();
        }

        /// <summary>
        /// Get the currently selected password from the ddl
        /// </summary>
        public int GetCurrentPasswordID()
        {
            return (null == ddlPasswords.SelectedItem) ? 0 : ((DropdownItem)ddlPasswords.SelectedItem).Value;
        }
    }
}
