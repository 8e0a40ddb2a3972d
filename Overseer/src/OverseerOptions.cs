/*
 * Runs the program's options dialog on top of the PelviTra.Options base. The constructor fills the
 * combo boxes and arms their events, and SetupGroupsAndPages binds most controls to named settings
 * grouped into pages. The database connection choices are handled apart from those settings:
 * UpdateRegistryInfo copies them to or from the OverseerApp singleton and reloads the app after a
 * save. RefreshButtons switches the header-less tab pages and enables dependent controls from the
 * current selections. It does nothing until the constructor finishes. Button handlers move, swap
 * or open the SQLite database, test an MSSQL connection through the service, pick a backup folder
 * and fill the SMTP fields from the GmailSMTP dialog.
 */
using System;
using System.Net.Mail;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using Microsoft.Win32;

using NorroVio;
using PelviTra;
using OverseerLib;
using DevExpress.XtraEditors.Controls;

namespace Overseer
{
    public partial class OverseerOptions : PelviTra.Options
    {
        #region Member Variables
        /// <summary>
        /// Stays false until the constructor has filled every combo. The designer wires
        /// RefreshButtons to SelectedIndexChanged, so setting ddlDatabaseType.SelectedIndex to 0
        /// fires it while ddlMSSQLAuthentication and ddlUseProxy are still empty. Their
        /// SelectedItem would then be null and the casts in RefreshButtons would fail.
        /// </summary>
        bool bBindEvents = false;
        #endregion

        #region Properties
        /// <summary>
        /// Hands the base Options class the OverseerApp singleton, the same instance this form
        /// reads and writes directly.
        /// </summary>
        protected override BRASATECApp App
        {
            get
            {
                return OverseerApp.GetInstance();
            }
        }
        #endregion

        #region Construction
        public OverseerOptions()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Runs after InitializeComponent and before any list is read, so default settings are
            // fixed up before the dialog loads values.
            OverseerApp.GetInstance().FixupDefaultSettings();

            // Lists only the DBType values the app supports, in enum order. Each item carries the
            // enum's integer value, which UpdateRegistryInfo and RefreshButtons cast back to
            // DBType.
            foreach (BRASATECApp.DBType DbType in Enum.GetValues(typeof(BRASATECApp.DBType)))
            {
                if (App.SupportsDatabaseType(DbType))
                {
                    ddlDatabaseType.Properties.Items.Add(new DropdownItem(DbType.GetDescription(), (int)DbType));
                }
            }
            // The first supported type is only a placeholder until UpdateRegistryInfo(false)
            // selects the stored one. MakeDirty is attached after this assignment so the initial
            // selection does not call it.
            ddlDatabaseType.SelectedIndex = 0;
            ddlDatabaseType.SelectedIndexChanged += new EventHandler(MakeDirty);

            // Item order matters: index 1 is what UpdateRegistryInfo and btnTestMSSQL treat as
            // integrated authentication, and the item value (0 or 1) is what RefreshButtons
            // switches on.
            ddlMSSQLAuthentication.Properties.Items.Add(new DropdownItem("SQL Authentication", 0));
            ddlMSSQLAuthentication.Properties.Items.Add(new DropdownItem("Integrated Windows Authentication", 1));
            ddlMSSQLAuthentication.SelectedIndex = 0;
            ddlMSSQLAuthentication.SelectedIndexChanged += new EventHandler(MakeDirty);

            // Both tab controls act as hidden page switchers. The user changes pages only through
            // the combos, and RefreshButtons picks the page.
            pfAuthenticationTypes.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            pfDatabaseTypes.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

            // populate combo boxes
            ddlGroups.Properties.Items.Add(new DropdownItem("**Currently Selected Group**", -1));
            // Two sentinel entries precede the real groups: -1 for the currently selected group
            // and 0 for none. Real groups follow with their IDs as values.
            ddlGroups.Properties.Items.Add(new DropdownItem("**Empty**", 0));
            foreach (ResourceGroup Group in List_ResourceGroups.GetList())
            {
                ddlGroups.Properties.Items.Add(new DropdownItem(Group.Name, Group.ID));
            }

            // Each Defaults combo starts with an **Empty** entry of value 0, followed by the
            // stored records keyed by ID.
            ddlSchedule.Properties.Items.Add(new DropdownItem("**Empty**", 0));
            foreach (Schedule S in List_Schedules.GetList())
            {
                ddlSchedule.Properties.Items.Add(new DropdownItem(S.Name, S.ID));
            }

            ddlNotificationGroup.Properties.Items.Add(new DropdownItem("**Empty**", 0));
            foreach (NotificationGroup Group in List_NotificationGroups.GetList())
            {
                ddlNotificationGroup.Properties.Items.Add(new DropdownItem(Group.Name, Group.ID));
            }

            ddlPasswords.Properties.Items.Add(new DropdownItem("**Empty**", 0));
            foreach (Credential Password in List_Credentials.GetList())
            {
                ddlPasswords.Properties.Items.Add(new DropdownItem(Password.Name, Password.ID));
            }

            // Every ProxySettings value is listed. RefreshButtons compares the selected item's
            // value with ProxySettings.Specify to enable the proxy fields.
            foreach(ProxySettings Setting in Enum.GetValues(typeof(ProxySettings))){
                ddlUseProxy.Properties.Items.Add(new DropdownItem(Setting.GetDescription(), (int)Setting));
            }
            ddlUseProxy.SelectedIndex = 0;
            ddlUseProxy.SelectedIndexChanged += new EventHandler(MakeDirty);

            // From here on RefreshButtons does its work.
            bBindEvents = true;
        }
        #endregion

        #region Updating
        /// <summary>
        /// Extends the base load/save with the database connection fields. When loading (bSave
        /// false), RefreshButtons runs last so the visible pages and enabled controls match the
        /// values just loaded.
        /// </summary>
        protected override void UpdateData(bool bSave)
        {
            base.UpdateData(bSave);
            UpdateRegistryInfo(bSave);
            if (!bSave)
            {
                RefreshButtons();
            }
        }

        /// <summary>
        /// Bridges the database controls and the OverseerApp properties in either direction. pSave
        /// true writes the controls into the app and then calls Reload. false copies the app's
        /// values back into the controls.
        /// </summary>
        public void UpdateRegistryInfo(bool pSave)
        {
            OverseerApp TheApp = OverseerApp.GetInstance();
            if (pSave)
            {
                TheApp.DatabaseType = (BRASATECApp.DBType)((DropdownItem)ddlDatabaseType.SelectedItem).Value;
                TheApp.MSSQLServerName = txtMSSQLServer.Text;
                TheApp.MSSQLDatabaseName = txtMSSQLDatabaseName.Text;
                TheApp.MSSQLUserName = txtMSSQLUsername.Text;
                TheApp.MSSQLPassword = txtMSSQLPassword.Text;
                // True only for index 1, the "Integrated Windows Authentication" item added second
                // in the constructor.
                TheApp.MSSQLIntegrated = (1 == ddlMSSQLAuthentication.SelectedIndex);

                TheApp.Reload();
            }
            else
            {
                // Builds a probe item with an empty caption and the stored type's value. It can
                // match a listed item only through DropdownItem's own equality, since the captions
                // differ. With no match, IndexOf gives -1 and the combo is left without a
                // selection.
                ddlDatabaseType.SelectedIndex = ddlDatabaseType.Properties.Items.IndexOf(new DropdownItem("",(int)TheApp.DatabaseType));
                // The SQLite path is shown but never written back here. It changes only through
                // the Move and Change buttons.
                txtDataPath.Text = TheApp.SQLiteDatabasePath;

                ddlMSSQLAuthentication.SelectedIndex = TheApp.MSSQLIntegrated ? 1 : 0;
                txtMSSQLServer.Text = TheApp.MSSQLServerName;
                txtMSSQLDatabaseName.Text = TheApp.MSSQLDatabaseName;
                txtMSSQLUsername.Text = TheApp.MSSQLUserName;
                txtMSSQLPassword.Text = TheApp.MSSQLPassword;
            }
        }

        /// <summary>
        /// The parameters default to null so the method can be called directly as well as serve as
        /// the designer's event handler for Load and for several SelectedIndexChanged events.
        /// </summary>
        protected void RefreshButtons(object sender = null, EventArgs e = null)
        {
            if (bBindEvents)
            {
                // A database type with no case here leaves the currently shown page unchanged.
                switch ((BRASATECApp.DBType)((DropdownItem)ddlDatabaseType.SelectedItem).Value)
                {
                    case BRASATECApp.DBType.SQLite:
                        pfDatabaseTypes.SelectedTabPage = pgSQLite;
                        break;
                    case BRASATECApp.DBType.MSSQL:
                        pfDatabaseTypes.SelectedTabPage = pgMSSQL;
                        break;
                }

                switch ((int)((DropdownItem)ddlMSSQLAuthentication.SelectedItem).Value)
                {
                    case 0:
                        pfAuthenticationTypes.SelectedTabPage = pgSQL;
                        break;
                    case 1:
                        pfAuthenticationTypes.SelectedTabPage = pgIntegrated;
                        break;
                }

                // Reads the account the service runs under from its registry entry under HKLM. If
                // the key or its ObjectName value is missing, the ?? fallback supplies a generic
                // subject. For example, ObjectName "LocalSystem" gives "LocalSystem Windows user
                // must be granted full access to SQL server database". This replaces the
                // designer's text for the label.
                RegistryKey ServiceKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\services\OverseerSvc");
                lblIntegratedNote.Text = String.Format("{0} Windows user must be granted full access to SQL server database", (null == ServiceKey ? null : (string)ServiceKey.GetValue("ObjectName")) ?? "The Overseer service's");

                // The address, credential and bypass controls are enabled only while "use proxy"
                // is set to Specify. Every other choice greys them out together.
                new List<Control>() { lblProxyAddress, txtProxyAddress, lblProxyUsername, txtProxyUsername, lblProxyPassword, txtProxyPassword, chkProxyBypassOnLocal}.ForEach(c => c.Enabled= ((int)ProxySettings.Specify == ((DropdownItem)ddlUseProxy.SelectedItem).Value));

                // The radio indexes follow the designer's items: 0 no external logging, 1 text
                // file, 2 ODBC data source. The path field enables only for 1, and the DSN name
                // and credentials only for 2.
                EXTERNAL_LOG_TEXTFILE.Enabled = (1 == EXTERNAL_LOGGING_SETTING.SelectedIndex);
                lblLogToTextFileExample.Enabled = (1 == EXTERNAL_LOGGING_SETTING.SelectedIndex);

                EXTERNAL_LOG_DSN_NAME.Enabled = (2 == EXTERNAL_LOGGING_SETTING.SelectedIndex);
                EXTERNAL_LOG_DSN_USERNAME.Enabled = (2 == EXTERNAL_LOGGING_SETTING.SelectedIndex);
                EXTERNAL_LOG_DSN_PASSWORD.Enabled = (2 == EXTERNAL_LOGGING_SETTING.SelectedIndex);
                lblLogToODBCHelpDetails.Enabled = (2 == EXTERNAL_LOGGING_SETTING.SelectedIndex);

                // The success, failure and recovery filters apply to either external target, so
                // they enable for any index above 0. With no selection (-1) they stay disabled.
                EXTERNAL_LOG_SUCCESS.Enabled = (EXTERNAL_LOGGING_SETTING.SelectedIndex > 0);
                EXTERNAL_LOG_FAILURE.Enabled = (EXTERNAL_LOGGING_SETTING.SelectedIndex > 0);
                EXTERNAL_LOG_RECOVERY.Enabled = (EXTERNAL_LOGGING_SETTING.SelectedIndex > 0);
            }
        }

        /// <summary>
        /// Returning false rejects the whole save. The only check is that a selected database-type
        /// value of 1 requires the MSSQL license flag, and an error box explains the refusal.
        /// </summary>
        protected override bool ValidateAllSettings()
        {
            if (1 == (int) ((DropdownItem)ddlDatabaseType.SelectedItem).Value)
            {
                if (!OverseerApp.GetInstance().License.MSSQLLicensed)
                {
                    MessageBox.Show("MSSQL option is not currently licensed. Please purchase MSSQL support", "MSSQL support not currently licensed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Each OptionSetting ties a control to a settings key, the way to read that control, and
        /// the stored type. Pages get their tab index by looking up the tab page, so reordering the
        /// designer's tabs does not break the mapping. The database connection controls are absent
        /// here on purpose, since UpdateRegistryInfo handles them.
        /// </summary>
        protected override void SetupGroupsAndPages()
        {
            GeneralDisplay.OptionSettings.Add(new OptionSetting(HIGHLIGHT_ONLINE, OptionSetting.ControlType.CHECKBOX, "HIGHLIGHT_ONLINE", OptionSetting.SettingType.BOOL));
            // Stored as INT to match the color editors' StoreColorAsInteger setting in the
            // designer.
            GeneralDisplay.OptionSettings.Add(new OptionSetting(HIGHLIGHT_ONLINE_COLOR, OptionSetting.ControlType.COLOR, "HIGHLIGHT_ONLINE_COLOR", OptionSetting.SettingType.INT));

            GeneralDisplay.OptionSettings.Add(new OptionSetting(HIGHLIGHT_OFFLINE, OptionSetting.ControlType.CHECKBOX, "HIGHLIGHT_OFFLINE", OptionSetting.SettingType.BOOL));
            GeneralDisplay.OptionSettings.Add(new OptionSetting(HIGHLIGHT_OFFLINE_COLOR, OptionSetting.ControlType.COLOR, "HIGHLIGHT_OFFLINE_COLOR", OptionSetting.SettingType.INT));

            GeneralDisplay.OptionSettings.Add(new OptionSetting(DISABLED_GRAY, OptionSetting.ControlType.CHECKBOX, "DISABLED_GRAY", OptionSetting.SettingType.BOOL));

            GeneralDisplay.OptionSettings.Add(new OptionSetting(RESOURCE_GROUP_TREE_ALL_TYPES, OptionSetting.ControlType.CHECKBOX, "RESOURCE_GROUP_TREE_ALL_TYPES", OptionSetting.SettingType.BOOL));
            GeneralDisplay.OptionSettings.Add(new OptionSetting(RESOURCE_GROUP_TREE_ALL_GROUPS, OptionSetting.ControlType.CHECKBOX, "RESOURCE_GROUP_TREE_ALL_GROUPS", OptionSetting.SettingType.BOOL));
            GeneralDisplay.OptionSettings.Add(new OptionSetting(RESOURCE_GROUP_TREE_SMALL_ICONS, OptionSetting.ControlType.CHECKBOX, "RESOURCE_GROUP_TREE_SMALL_ICONS", OptionSetting.SettingType.BOOL));

            GeneralDisplay.OptionSettings.Add(new OptionSetting(chkNewVersion,OptionSetting.ControlType.CHECKBOX, "CHECK_NEW_VERSION_ON_STARTUP", OptionSetting.SettingType.BOOL));

            // ******************** General:Defaults ********************
            OptionPage Defaults = new OptionPage("Defaults", OptionsTabs.TabPages.IndexOf(pgGeneralDefaults));
            OptionGroups[0].OptionPages.Add(Defaults);
            // These combos store integers. The items hold record IDs, with 0 for **Empty** and,
            // for groups, -1 for the currently selected group.
            Defaults.OptionSettings.Add(new OptionSetting(ddlGroups, OptionSetting.ControlType.COMBO, "DEFAULT RESOURCE GROUP", OptionSetting.SettingType.INT));
            Defaults.OptionSettings.Add(new OptionSetting(ddlSchedule, OptionSetting.ControlType.COMBO, "DEFAULT SCHEDULE", OptionSetting.SettingType.INT));
            Defaults.OptionSettings.Add(new OptionSetting(ddlNotificationGroup, OptionSetting.ControlType.COMBO, "DEFAULT NOTIFICATION GROUP", OptionSetting.SettingType.INT));
            Defaults.OptionSettings.Add(new OptionSetting(ddlPasswords, OptionSetting.ControlType.COMBO, "DEFAULT PASSWORD", OptionSetting.SettingType.INT));

            // ******************** General:Data ********************
            OptionPage Data = new OptionPage("Data", OptionsTabs.TabPages.IndexOf(pgGeneralData));
            OptionGroups[0].OptionPages.Add(Data);
            Data.OptionSettings.Add(new OptionSetting(chkWarnSQLiteSize, OptionSetting.ControlType.CHECKBOX, "CHECK SQLITE SIZE", OptionSetting.SettingType.BOOL));
            Data.OptionSettings.Add(new OptionSetting(txtDefaultBackupDirectory, OptionSetting.ControlType.TEXT, "DEFAULT BACKUP PATH", OptionSetting.SettingType.STRING));

            OptionPage Network = new OptionPage("Network", OptionsTabs.TabPages.IndexOf(pgGeneralNetwork));
            OptionGroups[0].OptionPages.Add(Network);
            Network.OptionSettings.Add(new OptionSetting(ddlUseProxy, OptionSetting.ControlType.COMBO, "USE PROXY", OptionSetting.SettingType.INT));
            Network.OptionSettings.Add(new OptionSetting(txtProxyAddress, OptionSetting.ControlType.TEXT, "PROXY ADDRESS", OptionSetting.SettingType.STRING));
            Network.OptionSettings.Add(new OptionSetting(txtProxyUsername, OptionSetting.ControlType.TEXT, "PROXY USERNAME", OptionSetting.SettingType.STRING));
            Network.OptionSettings.Add(new OptionSetting(txtProxyPassword, OptionSetting.ControlType.TEXT, "PROXY PASSWORD", OptionSetting.SettingType.STRING));
            Network.OptionSettings.Add(new OptionSetting(chkProxyBypassOnLocal, OptionSetting.ControlType.CHECKBOX, "PROXY BYPASS LOCAL", OptionSetting.SettingType.BOOL));


            // ******************** General:Logging ********************
            OptionPage Logging = new OptionPage("Logging", OptionsTabs.TabPages.IndexOf(pgGeneralLogging));
            OptionGroups[0].OptionPages.Add(Logging);
            Logging.OptionSettings.Add(new OptionSetting(LOG_RETENTION_DAYS, OptionSetting.ControlType.SPIN_EDIT, "LOG_RETENTION_DAYS", OptionSetting.SettingType.INT));

            Logging.OptionSettings.Add(new OptionSetting(EXTERNAL_LOGGING_SETTING, OptionSetting.ControlType.RADIO, "EXTERNAL_LOGGING_SETTING", OptionSetting.SettingType.INT));
            Logging.OptionSettings.Add(new OptionSetting(EXTERNAL_LOG_TEXTFILE, OptionSetting.ControlType.TEXT, "EXTERNAL_LOG_TEXTFILE", OptionSetting.SettingType.STRING));
            Logging.OptionSettings.Add(new OptionSetting(EXTERNAL_LOG_DSN_NAME, OptionSetting.ControlType.TEXT, "EXTERNAL_LOG_DSN_NAME", OptionSetting.SettingType.STRING));
            Logging.OptionSettings.Add(new OptionSetting(EXTERNAL_LOG_DSN_USERNAME, OptionSetting.ControlType.TEXT, "EXTERNAL_LOG_DSN_USERNAME", OptionSetting.SettingType.STRING));
            Logging.OptionSettings.Add(new OptionSetting(EXTERNAL_LOG_DSN_PASSWORD, OptionSetting.ControlType.TEXT, "EXTERNAL_LOG_DSN_PASSWORD", OptionSetting.SettingType.STRING));

            Logging.OptionSettings.Add(new OptionSetting(EXTERNAL_LOG_SUCCESS, OptionSetting.ControlType.CHECKBOX, "EXTERNAL_LOG_SUCCESS", OptionSetting.SettingType.BOOL));
            Logging.OptionSettings.Add(new OptionSetting(EXTERNAL_LOG_FAILURE, OptionSetting.ControlType.CHECKBOX, "EXTERNAL_LOG_FAILURE", OptionSetting.SettingType.BOOL));
            Logging.OptionSettings.Add(new OptionSetting(EXTERNAL_LOG_RECOVERY, OptionSetting.ControlType.CHECKBOX, "EXTERNAL_LOG_RECOVERY", OptionSetting.SettingType.BOOL));

            // ******************** General:Misc ********************
            OptionPage Misc = new OptionPage("Misc", OptionsTabs.TabPages.IndexOf(pgGeneralMisc));
            OptionGroups[0].OptionPages.Add(Misc);
            Misc.OptionSettings.Add(new OptionSetting(chkRestartServicesOnDependencyFailure, OptionSetting.ControlType.CHECKBOX, "RESTART_SERVICES_ON_DEPENDENCY_FAILURE", OptionSetting.SettingType.BOOL));

            // ******************** NOTIFICATIONS ********************
            OptionGroup Notifications = new OptionGroup("Notifications");
            OptionGroups.Add(Notifications);

            // ******************** Notifications:General ********************
            OptionPage NotificationsGeneral = new OptionPage("General", OptionsTabs.TabPages.IndexOf(pgNotificationsGeneral));
            Notifications.OptionPages.Add(NotificationsGeneral);
            NotificationsGeneral.OptionSettings.Add(new OptionSetting(SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS, OptionSetting.ControlType.CHECKBOX, "SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS", OptionSetting.SettingType.BOOL));

            // ******************** Notifications:Email Options ********************
            OptionPage EmailOptions = new OptionPage("Email Settings", OptionsTabs.TabPages.IndexOf(pgNotificationsEmailOptions));
            Notifications.OptionPages.Add(EmailOptions);
            EmailOptions.OptionSettings.Add(new OptionSetting(SMTP_RELAY_SERVER, OptionSetting.ControlType.TEXT, "SMTP_RELAY_SERVER", OptionSetting.SettingType.STRING));
            // The port is kept as a string because it is edited in a plain text box, and
            // btnUseGmail writes it as text.
            EmailOptions.OptionSettings.Add(new OptionSetting(SMTP_RELAY_SERVER_PORT, OptionSetting.ControlType.TEXT, "SMTP_RELAY_SERVER_PORT", OptionSetting.SettingType.STRING));
            EmailOptions.OptionSettings.Add(new OptionSetting(SMTP_RELAY_SECURE, OptionSetting.ControlType.CHECKBOX, "SMTP_RELAY_SECURE", OptionSetting.SettingType.BOOL));
            EmailOptions.OptionSettings.Add(new OptionSetting(SMTP_RELAY_USERNAME, OptionSetting.ControlType.TEXT, "SMTP_RELAY_USERNAME", OptionSetting.SettingType.STRING));
            EmailOptions.OptionSettings.Add(new OptionSetting(SMTP_RELAY_PASSWORD, OptionSetting.ControlType.TEXT, "SMTP_RELAY_PASSWORD", OptionSetting.SettingType.STRING));
            EmailOptions.OptionSettings.Add(new OptionSetting(SMTP_RELAY_SECURE, OptionSetting.ControlType.CHECKBOX, "SMTP_RELAY_SECURE", OptionSetting.SettingType.BOOL));
            EmailOptions.OptionSettings.Add(new OptionSetting(USE_DELIVERY_AGENT, OptionSetting.ControlType.CHECKBOX, "USE_DELIVERY_AGENT", OptionSetting.SettingType.BOOL));
            EmailOptions.OptionSettings.Add(new OptionSetting(EMAIL_FROM_NAME, OptionSetting.ControlType.TEXT, "EMAIL_FROM_NAME", OptionSetting.SettingType.STRING));
            EmailOptions.OptionSettings.Add(new OptionSetting(EMAIL_FROM_ADDRESS, OptionSetting.ControlType.TEXT, "EMAIL_FROM_ADDRESS", OptionSetting.SettingType.STRING));
        }
        #endregion

        #region Events
        /// <summary>
        /// Moves the current SQLite database file into a chosen folder while keeping its file name.
        /// The user confirms twice: once before picking and again if a file already exists at the
        /// destination.
        /// </summary>
        private void btnMoveDatabasePath_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("This function moves your database to a new location.\nAre you sure you'd like to do this?","Move database?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                FolderBrowserDialog fileDialog = new FolderBrowserDialog();
                fileDialog.SelectedPath = Path.GetDirectoryName(txtDataPath.Text);
                if (System.Windows.Forms.DialogResult.OK == fileDialog.ShowDialog())
                {
                    String strSource = txtDataPath.Text;
                    // Destination is the chosen folder joined with the original file name through
                    // Utils.AddBS. For example, C:\Data\x.db moved to D:\Backup becomes D:\Backup
                    // plus x.db.
                    String strDestination = String.Format("{0}{1}", Utils.AddBS(fileDialog.SelectedPath), Path.GetFileName(txtDataPath.Text));

                    // The comparison ignores case and surrounding spaces, so choosing the folder
                    // the database is already in does nothing.
                    if (strSource.ToLower().Trim() != strDestination.ToLower().Trim())
                    {
                        if (File.Exists(strDestination) && System.Windows.Forms.DialogResult.No == MessageBox.Show("Overseer database already exists at destination location!\nOverwrite existing database?", "Database already exists", MessageBoxButtons.YesNo, MessageBoxIcon.Error))
                        {
                            return;
                        }

                        // Only a successful move refreshes the fields, so txtDataPath shows the
                        // new path. A false result leaves the form unchanged with no message.
                        if (OverseerApp.GetInstance().MoveSQLiteDatabase(strDestination))
                        {
                            UpdateRegistryInfo(false);
                            MessageBox.Show(String.Format("Database successfully moved to {0}", strDestination), "Database moved", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Points the app at another existing .db file instead of copying the current one.
        /// </summary>
        private void btnChangeDatabasePath_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show("This function allows you to point to an existing database at another location.\nAre you sure you'd like to do this?", "Change database?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Filter = "SQLite database files|*.db";
                fileDialog.FileName = txtDataPath.Text;
                if (System.Windows.Forms.DialogResult.OK == fileDialog.ShowDialog())
                {
                    if ((OverseerApp.GetInstance().ChangeSQLiteDatabase(fileDialog.FileName)))
                    {
                        UpdateRegistryInfo(false);
                        // After switching databases, UpdateData(false) reloads every bound setting
                        // from the new database and refreshes the controls. That call also repeats
                        // UpdateRegistryInfo(false) through the override above.
                        UpdateData(false);
                        MessageBox.Show(String.Format("Database successfully changed to {0}", fileDialog.FileName), "Database changed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(String.Format("Unable to change database to {0}.\nPlease check file permissions", fileDialog.FileName), "Database change failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void btnOpenDatabasePath_Click(object sender, EventArgs e)
        {
            // Passing a folder path to Process.Start lets the shell open it in the file browser.
            System.Diagnostics.Process.Start(Path.GetDirectoryName(txtDataPath.Text));
        }

        /// <summary>
        /// The connection test runs inside the Overseer service through its communicator, not in
        /// this process, so it reflects what the service itself can reach. An empty result string
        /// means success, and any other string is the error text shown to the user.
        /// </summary>
        private void btnTestMSSQL_Click(object sender, EventArgs e)
        {
            try
            {
                ICommunicatorInterface communicator = OverseerApp.GetInstance().GetServiceCommunicator();
                string strResult = "";
                using (new WaitClass("Testing MSSQL Connection..."))
                {
                    // Index 0 is SQL authentication and sends the typed credentials. Integrated
                    // mode sends empty strings so the service uses its own Windows account, as the
                    // integrated-mode label explains.
                    if (0 == ddlMSSQLAuthentication.SelectedIndex)
                    {
                        strResult = communicator.TestMSSQLConnection(txtMSSQLServer.Text, txtMSSQLDatabaseName.Text, txtMSSQLUsername.Text, txtMSSQLPassword.Text);
                    }
                    else
                    {
                        strResult = communicator.TestMSSQLConnection(txtMSSQLServer.Text, txtMSSQLDatabaseName.Text, "", "");
                    }
                }
                if ("" == strResult)
                {
                    MessageBox.Show("Test Successful", "Test Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(String.Format("Test Failed:\n{0}", strResult), "Test Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Failures in reaching or calling the service land here, separate from a failed
                // test that returns an error string.
                MessageBox.Show(this, String.Format("Error communicating with Overseer Service:\r\n{0}", ex.Message), "Communications Error");
            }
        }

        /// <summary>
        /// The backup text box is read-only, so edits come only through this picker. The change is
        /// flagged with an explicit MakeDirty call.
        /// </summary>
        private void btnPickBackupPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fileDialog = new FolderBrowserDialog();
            fileDialog.SelectedPath = txtDefaultBackupDirectory.Text;
            if (System.Windows.Forms.DialogResult.OK == fileDialog.ShowDialog())
            {
                txtDefaultBackupDirectory.Text = fileDialog.SelectedPath;
                MakeDirty(null, null);
            }
        }

        private void btnUseGmail_Click(object sender, EventArgs e)
        {
            // If the dialog is cancelled, nothing is copied. On OK, its server, port, TLS flag and
            // credentials overwrite the SMTP relay fields.
            GmailSMTP dlg = new GmailSMTP();
            if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
            {
                SMTP_RELAY_SERVER.Text = dlg.strSMTPServer;
                SMTP_RELAY_SERVER_PORT.Text = dlg.iPort.ToString();
                SMTP_RELAY_SECURE.Checked = dlg.bSecure;
                SMTP_RELAY_USERNAME.Text = dlg.strUsername;
                SMTP_RELAY_PASSWORD.Text = dlg.strPassword;
            }
        }
        #endregion
    }
}
