namespace Overseer
{
    partial class OverseerOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OverseerOptions));
            this.DISABLED_GRAY = new DevExpress.XtraEditors.CheckEdit();
            this.HIGHLIGHT_ONLINE_COLOR = new DevExpress.XtraEditors.ColorEdit();
            this.HIGHLIGHT_OFFLINE_COLOR = new DevExpress.XtraEditors.ColorEdit();
            this.HIGHLIGHT_ONLINE = new DevExpress.XtraEditors.CheckEdit();
            this.HIGHLIGHT_OFFLINE = new DevExpress.XtraEditors.CheckEdit();
            this.gbResourceHighlighting = new System.Windows.Forms.GroupBox();
            this.pgGeneralData = new DevExpress.XtraTab.XtraTabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pfDatabaseTypes = new DevExpress.XtraTab.XtraTabControl();
            this.pgSQLite = new DevExpress.XtraTab.XtraTabPage();
            this.chkWarnSQLiteSize = new DevExpress.XtraEditors.CheckEdit();
            this.btnOpenDatabasePath = new DevExpress.XtraEditors.SimpleButton();
            this.btnChangeDatabasePath = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveDatabasePath = new DevExpress.XtraEditors.SimpleButton();
            this.txtDataPath = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.pgMSSQL = new DevExpress.XtraTab.XtraTabPage();
            this.btnTestMSSQL = new DevExpress.XtraEditors.SimpleButton();
            this.pfAuthenticationTypes = new DevExpress.XtraTab.XtraTabControl();
            this.pgSQL = new DevExpress.XtraTab.XtraTabPage();
            this.txtMSSQLPassword = new DevExpress.XtraEditors.TextEdit();
            this.txtMSSQLUsername = new DevExpress.XtraEditors.TextEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.pgIntegrated = new DevExpress.XtraTab.XtraTabPage();
            this.lblIntegratedNote = new DevExpress.XtraEditors.LabelControl();
            this.txtMSSQLDatabaseName = new DevExpress.XtraEditors.TextEdit();
            this.txtMSSQLServer = new DevExpress.XtraEditors.TextEdit();
            this.ddlMSSQLAuthentication = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.ddlDatabaseType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnPickBackupPath = new DevExpress.XtraEditors.SimpleButton();
            this.txtDefaultBackupDirectory = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.pgNotificationsEmailOptions = new DevExpress.XtraTab.XtraTabPage();
            this.gbNotificationEmails = new System.Windows.Forms.GroupBox();
            this.EMAIL_FROM_ADDRESS = new DevExpress.XtraEditors.TextEdit();
            this.EMAIL_FROM_NAME = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.gbRelayServer = new System.Windows.Forms.GroupBox();
            this.btnUseGmail = new DevExpress.XtraEditors.SimpleButton();
            this.USE_DELIVERY_AGENT = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.SMTP_RELAY_PASSWORD = new DevExpress.XtraEditors.TextEdit();
            this.SMTP_RELAY_USERNAME = new DevExpress.XtraEditors.TextEdit();
            this.SMTP_RELAY_SECURE = new DevExpress.XtraEditors.CheckEdit();
            this.SMTP_RELAY_SERVER_PORT = new DevExpress.XtraEditors.TextEdit();
            this.lblSMTPServer = new DevExpress.XtraEditors.LabelControl();
            this.SMTP_RELAY_SERVER = new DevExpress.XtraEditors.TextEdit();
            this.pgNotificationsGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS = new DevExpress.XtraEditors.CheckEdit();
            this.pgGeneralLogging = new DevExpress.XtraTab.XtraTabPage();
            this.gbDataRetention = new System.Windows.Forms.GroupBox();
            this.LOG_RETENTION_DAYS = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.gbExternalLogging = new System.Windows.Forms.GroupBox();
            this.EXTERNAL_LOG_TEXTFILE = new DevExpress.XtraEditors.TextEdit();
            this.EXTERNAL_LOG_DSN_NAME = new DevExpress.XtraEditors.TextEdit();
            this.EXTERNAL_LOG_RECOVERY = new DevExpress.XtraEditors.CheckEdit();
            this.EXTERNAL_LOG_FAILURE = new DevExpress.XtraEditors.CheckEdit();
            this.EXTERNAL_LOG_SUCCESS = new DevExpress.XtraEditors.CheckEdit();
            this.EXTERNAL_LOG_DSN_PASSWORD = new DevExpress.XtraEditors.TextEdit();
            this.EXTERNAL_LOG_DSN_USERNAME = new DevExpress.XtraEditors.TextEdit();
            this.lblLogToODBCHelpDetails = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.lblLogToTextFileExample = new DevExpress.XtraEditors.LabelControl();
            this.EXTERNAL_LOGGING_SETTING = new DevExpress.XtraEditors.RadioGroup();
            this.pgGeneralDefaults = new DevExpress.XtraTab.XtraTabPage();
            this.ddlPasswords = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.ddlSchedule = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.ddlNotificationGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ddlGroups = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.pgGeneralNetwork = new DevExpress.XtraTab.XtraTabPage();
            this.gbProxySettings = new System.Windows.Forms.GroupBox();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.txtProxyAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtProxyPassword = new DevExpress.XtraEditors.TextEdit();
            this.txtProxyUsername = new DevExpress.XtraEditors.TextEdit();
            this.chkProxyBypassOnLocal = new DevExpress.XtraEditors.CheckEdit();
            this.lblProxyPassword = new DevExpress.XtraEditors.LabelControl();
            this.lblProxyUsername = new DevExpress.XtraEditors.LabelControl();
            this.lblProxyAddress = new DevExpress.XtraEditors.LabelControl();
            this.ddlUseProxy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RESOURCE_GROUP_TREE_ALL_TYPES = new DevExpress.XtraEditors.CheckEdit();
            this.RESOURCE_GROUP_TREE_ALL_GROUPS = new DevExpress.XtraEditors.CheckEdit();
            this.RESOURCE_GROUP_TREE_SMALL_ICONS = new DevExpress.XtraEditors.CheckEdit();
            this.chkNewVersion = new DevExpress.XtraEditors.CheckEdit();
            this.pgGeneralMisc = new DevExpress.XtraTab.XtraTabPage();
            this.chkRestartServicesOnDependencyFailure = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionsTabs)).BeginInit();
            this.OptionsTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SKIN.Properties)).BeginInit();
            this.GeneralSettings_Default.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DISABLED_GRAY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HIGHLIGHT_ONLINE_COLOR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HIGHLIGHT_OFFLINE_COLOR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HIGHLIGHT_ONLINE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HIGHLIGHT_OFFLINE.Properties)).BeginInit();
            this.gbResourceHighlighting.SuspendLayout();
            this.pgGeneralData.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pfDatabaseTypes)).BeginInit();
            this.pfDatabaseTypes.SuspendLayout();
            this.pgSQLite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkWarnSQLiteSize.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataPath.Properties)).BeginInit();
            this.pgMSSQL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pfAuthenticationTypes)).BeginInit();
            this.pfAuthenticationTypes.SuspendLayout();
            this.pgSQL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMSSQLPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMSSQLUsername.Properties)).BeginInit();
            this.pgIntegrated.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMSSQLDatabaseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMSSQLServer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlMSSQLAuthentication.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDatabaseType.Properties)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultBackupDirectory.Properties)).BeginInit();
            this.pgNotificationsEmailOptions.SuspendLayout();
            this.gbNotificationEmails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EMAIL_FROM_ADDRESS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EMAIL_FROM_NAME.Properties)).BeginInit();
            this.gbRelayServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.USE_DELIVERY_AGENT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_PASSWORD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_USERNAME.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_SECURE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_SERVER_PORT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_SERVER.Properties)).BeginInit();
            this.pgNotificationsGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS.Properties)).BeginInit();
            this.pgGeneralLogging.SuspendLayout();
            this.gbDataRetention.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LOG_RETENTION_DAYS.Properties)).BeginInit();
            this.gbExternalLogging.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_TEXTFILE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_DSN_NAME.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_RECOVERY.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_FAILURE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_SUCCESS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_DSN_PASSWORD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_DSN_USERNAME.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOGGING_SETTING.Properties)).BeginInit();
            this.pgGeneralDefaults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPasswords.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlNotificationGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlGroups.Properties)).BeginInit();
            this.pgGeneralNetwork.SuspendLayout();
            this.gbProxySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProxyBypassOnLocal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlUseProxy.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RESOURCE_GROUP_TREE_ALL_TYPES.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RESOURCE_GROUP_TREE_ALL_GROUPS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RESOURCE_GROUP_TREE_SMALL_ICONS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNewVersion.Properties)).BeginInit();
            this.pgGeneralMisc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkRestartServicesOnDependencyFailure.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // OptionsTabs
            // 
            this.OptionsTabs.AppearancePage.PageClient.Options.UseBorderColor = true;
            this.OptionsTabs.SelectedTabPage = this.GeneralSettings_Default;
            this.OptionsTabs.TabIndex = 0;
            this.OptionsTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgGeneralData,
            this.pgGeneralLogging,
            this.pgNotificationsGeneral,
            this.pgNotificationsEmailOptions,
            this.pgGeneralDefaults,
            this.pgGeneralNetwork,
            this.pgGeneralMisc});
            this.OptionsTabs.Controls.SetChildIndex(this.pgGeneralMisc, 0);
            this.OptionsTabs.Controls.SetChildIndex(this.pgGeneralNetwork, 0);
            this.OptionsTabs.Controls.SetChildIndex(this.pgGeneralDefaults, 0);
            this.OptionsTabs.Controls.SetChildIndex(this.pgNotificationsEmailOptions, 0);
            this.OptionsTabs.Controls.SetChildIndex(this.pgNotificationsGeneral, 0);
            this.OptionsTabs.Controls.SetChildIndex(this.pgGeneralLogging, 0);
            this.OptionsTabs.Controls.SetChildIndex(this.pgGeneralData, 0);
            this.OptionsTabs.Controls.SetChildIndex(this.GeneralSettings_Default, 0);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(71, 40);
            this.labelControl1.TabIndex = 0;
            // 
            // SKIN
            // 
            this.SKIN.Location = new System.Drawing.Point(151, 37);
            this.SKIN.TabIndex = 1;
            // 
            // GeneralSettings_Default
            // 
            this.GeneralSettings_Default.Appearance.PageClient.Options.UseBorderColor = true;
            this.GeneralSettings_Default.Controls.Add(this.chkNewVersion);
            this.GeneralSettings_Default.Controls.Add(this.groupBox1);
            this.GeneralSettings_Default.Controls.Add(this.gbResourceHighlighting);
            this.GeneralSettings_Default.Text = "General:Display";
            this.GeneralSettings_Default.Controls.SetChildIndex(this.labelControl1, 0);
            this.GeneralSettings_Default.Controls.SetChildIndex(this.SKIN, 0);
            this.GeneralSettings_Default.Controls.SetChildIndex(this.gbResourceHighlighting, 0);
            this.GeneralSettings_Default.Controls.SetChildIndex(this.groupBox1, 0);
            this.GeneralSettings_Default.Controls.SetChildIndex(this.chkNewVersion, 0);
            // 
            // DISABLED_GRAY
            // 
            this.DISABLED_GRAY.Location = new System.Drawing.Point(6, 72);
            this.DISABLED_GRAY.Name = "DISABLED_GRAY";
            this.DISABLED_GRAY.Properties.AutoWidth = true;
            this.DISABLED_GRAY.Properties.Caption = "Show Disabled Resources in gray";
            this.DISABLED_GRAY.Size = new System.Drawing.Size(181, 19);
            this.DISABLED_GRAY.TabIndex = 4;
            // 
            // HIGHLIGHT_ONLINE_COLOR
            // 
            this.HIGHLIGHT_ONLINE_COLOR.EditValue = System.Drawing.Color.Empty;
            this.HIGHLIGHT_ONLINE_COLOR.Location = new System.Drawing.Point(209, 46);
            this.HIGHLIGHT_ONLINE_COLOR.Name = "HIGHLIGHT_ONLINE_COLOR";
            this.HIGHLIGHT_ONLINE_COLOR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.HIGHLIGHT_ONLINE_COLOR.Properties.StoreColorAsInteger = true;
            this.HIGHLIGHT_ONLINE_COLOR.Size = new System.Drawing.Size(139, 20);
            this.HIGHLIGHT_ONLINE_COLOR.TabIndex = 3;
            // 
            // HIGHLIGHT_OFFLINE_COLOR
            // 
            this.HIGHLIGHT_OFFLINE_COLOR.EditValue = System.Drawing.Color.Empty;
            this.HIGHLIGHT_OFFLINE_COLOR.Location = new System.Drawing.Point(209, 20);
            this.HIGHLIGHT_OFFLINE_COLOR.Name = "HIGHLIGHT_OFFLINE_COLOR";
            this.HIGHLIGHT_OFFLINE_COLOR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.HIGHLIGHT_OFFLINE_COLOR.Properties.StoreColorAsInteger = true;
            this.HIGHLIGHT_OFFLINE_COLOR.Size = new System.Drawing.Size(139, 20);
            this.HIGHLIGHT_OFFLINE_COLOR.TabIndex = 1;
            // 
            // HIGHLIGHT_ONLINE
            // 
            this.HIGHLIGHT_ONLINE.Location = new System.Drawing.Point(6, 47);
            this.HIGHLIGHT_ONLINE.Name = "HIGHLIGHT_ONLINE";
            this.HIGHLIGHT_ONLINE.Properties.AutoWidth = true;
            this.HIGHLIGHT_ONLINE.Properties.Caption = "Highlight Resources that are online:";
            this.HIGHLIGHT_ONLINE.Size = new System.Drawing.Size(194, 19);
            this.HIGHLIGHT_ONLINE.TabIndex = 2;
            // 
            // HIGHLIGHT_OFFLINE
            // 
            this.HIGHLIGHT_OFFLINE.AllowDrop = true;
            this.HIGHLIGHT_OFFLINE.Location = new System.Drawing.Point(6, 20);
            this.HIGHLIGHT_OFFLINE.Name = "HIGHLIGHT_OFFLINE";
            this.HIGHLIGHT_OFFLINE.Properties.AutoWidth = true;
            this.HIGHLIGHT_OFFLINE.Properties.Caption = "Highlight Resources that are offline:";
            this.HIGHLIGHT_OFFLINE.Size = new System.Drawing.Size(196, 19);
            this.HIGHLIGHT_OFFLINE.TabIndex = 0;
            // 
            // gbResourceHighlighting
            // 
            this.gbResourceHighlighting.Controls.Add(this.HIGHLIGHT_OFFLINE);
            this.gbResourceHighlighting.Controls.Add(this.HIGHLIGHT_ONLINE);
            this.gbResourceHighlighting.Controls.Add(this.DISABLED_GRAY);
            this.gbResourceHighlighting.Controls.Add(this.HIGHLIGHT_OFFLINE_COLOR);
            this.gbResourceHighlighting.Controls.Add(this.HIGHLIGHT_ONLINE_COLOR);
            this.gbResourceHighlighting.Location = new System.Drawing.Point(63, 63);
            this.gbResourceHighlighting.Name = "gbResourceHighlighting";
            this.gbResourceHighlighting.Size = new System.Drawing.Size(357, 98);
            this.gbResourceHighlighting.TabIndex = 2;
            this.gbResourceHighlighting.TabStop = false;
            this.gbResourceHighlighting.Text = "Resource Highlighting";
            // 
            // pgGeneralData
            // 
            this.pgGeneralData.Controls.Add(this.groupBox3);
            this.pgGeneralData.Controls.Add(this.groupBox2);
            this.pgGeneralData.Name = "pgGeneralData";
            this.pgGeneralData.Size = new System.Drawing.Size(482, 326);
            this.pgGeneralData.Text = "General:Data";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.pfDatabaseTypes);
            this.groupBox3.Controls.Add(this.labelControl9);
            this.groupBox3.Controls.Add(this.ddlDatabaseType);
            this.groupBox3.Controls.Add(this.labelControl13);
            this.groupBox3.Location = new System.Drawing.Point(16, 46);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(450, 179);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Database Information";
            // 
            // pfDatabaseTypes
            // 
            this.pfDatabaseTypes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pfDatabaseTypes.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pfDatabaseTypes.Location = new System.Drawing.Point(6, 43);
            this.pfDatabaseTypes.Name = "pfDatabaseTypes";
            this.pfDatabaseTypes.PaintStyleName = "Flat";
            this.pfDatabaseTypes.SelectedTabPage = this.pgSQLite;
            this.pfDatabaseTypes.Size = new System.Drawing.Size(438, 127);
            this.pfDatabaseTypes.TabIndex = 2;
            this.pfDatabaseTypes.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgSQLite,
            this.pgMSSQL});
            // 
            // pgSQLite
            // 
            this.pgSQLite.Controls.Add(this.chkWarnSQLiteSize);
            this.pgSQLite.Controls.Add(this.btnOpenDatabasePath);
            this.pgSQLite.Controls.Add(this.btnChangeDatabasePath);
            this.pgSQLite.Controls.Add(this.btnMoveDatabasePath);
            this.pgSQLite.Controls.Add(this.txtDataPath);
            this.pgSQLite.Controls.Add(this.labelControl10);
            this.pgSQLite.Name = "pgSQLite";
            this.pgSQLite.Size = new System.Drawing.Size(438, 105);
            this.pgSQLite.Text = "SQLite";
            // 
            // chkWarnSQLiteSize
            // 
            this.chkWarnSQLiteSize.AllowDrop = true;
            this.chkWarnSQLiteSize.Location = new System.Drawing.Point(127, 58);
            this.chkWarnSQLiteSize.Name = "chkWarnSQLiteSize";
            this.chkWarnSQLiteSize.Properties.AutoWidth = true;
            this.chkWarnSQLiteSize.Properties.Caption = "Warn about large SQLite database size";
            this.chkWarnSQLiteSize.Size = new System.Drawing.Size(210, 19);
            this.chkWarnSQLiteSize.TabIndex = 5;
            // 
            // btnOpenDatabasePath
            // 
            this.btnOpenDatabasePath.Location = new System.Drawing.Point(291, 29);
            this.btnOpenDatabasePath.Name = "btnOpenDatabasePath";
            this.btnOpenDatabasePath.Size = new System.Drawing.Size(75, 23);
            this.btnOpenDatabasePath.TabIndex = 4;
            this.btnOpenDatabasePath.Text = "Open Folder";
            this.btnOpenDatabasePath.Click += new System.EventHandler(this.btnOpenDatabasePath_Click);
            // 
            // btnChangeDatabasePath
            // 
            this.btnChangeDatabasePath.Location = new System.Drawing.Point(210, 29);
            this.btnChangeDatabasePath.Name = "btnChangeDatabasePath";
            this.btnChangeDatabasePath.Size = new System.Drawing.Size(75, 23);
            this.btnChangeDatabasePath.TabIndex = 3;
            this.btnChangeDatabasePath.Text = "Change";
            this.btnChangeDatabasePath.Click += new System.EventHandler(this.btnChangeDatabasePath_Click);
            // 
            // btnMoveDatabasePath
            // 
            this.btnMoveDatabasePath.Location = new System.Drawing.Point(129, 29);
            this.btnMoveDatabasePath.Name = "btnMoveDatabasePath";
            this.btnMoveDatabasePath.Size = new System.Drawing.Size(75, 23);
            this.btnMoveDatabasePath.TabIndex = 2;
            this.btnMoveDatabasePath.Text = "Move";
            this.btnMoveDatabasePath.Click += new System.EventHandler(this.btnMoveDatabasePath_Click);
            // 
            // txtDataPath
            // 
            this.txtDataPath.Location = new System.Drawing.Point(129, 3);
            this.txtDataPath.Name = "txtDataPath";
            this.txtDataPath.Properties.ReadOnly = true;
            this.txtDataPath.Size = new System.Drawing.Size(309, 20);
            this.txtDataPath.TabIndex = 1;
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(4, 6);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(75, 13);
            this.labelControl10.TabIndex = 0;
            this.labelControl10.Text = "Database Path:";
            // 
            // pgMSSQL
            // 
            this.pgMSSQL.Controls.Add(this.btnTestMSSQL);
            this.pgMSSQL.Controls.Add(this.pfAuthenticationTypes);
            this.pgMSSQL.Controls.Add(this.txtMSSQLDatabaseName);
            this.pgMSSQL.Controls.Add(this.txtMSSQLServer);
            this.pgMSSQL.Controls.Add(this.ddlMSSQLAuthentication);
            this.pgMSSQL.Controls.Add(this.labelControl8);
            this.pgMSSQL.Controls.Add(this.labelControl7);
            this.pgMSSQL.Controls.Add(this.labelControl11);
            this.pgMSSQL.Name = "pgMSSQL";
            this.pgMSSQL.Size = new System.Drawing.Size(438, 105);
            this.pgMSSQL.Text = "MSSQL";
            // 
            // btnTestMSSQL
            // 
            this.btnTestMSSQL.Location = new System.Drawing.Point(283, 3);
            this.btnTestMSSQL.Name = "btnTestMSSQL";
            this.btnTestMSSQL.Size = new System.Drawing.Size(97, 23);
            this.btnTestMSSQL.TabIndex = 7;
            this.btnTestMSSQL.Text = "Test Connection";
            this.btnTestMSSQL.Click += new System.EventHandler(this.btnTestMSSQL_Click);
            // 
            // pfAuthenticationTypes
            // 
            this.pfAuthenticationTypes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pfAuthenticationTypes.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pfAuthenticationTypes.Location = new System.Drawing.Point(-1, 77);
            this.pfAuthenticationTypes.Name = "pfAuthenticationTypes";
            this.pfAuthenticationTypes.PaintStyleName = "Flat";
            this.pfAuthenticationTypes.SelectedTabPage = this.pgSQL;
            this.pfAuthenticationTypes.Size = new System.Drawing.Size(421, 51);
            this.pfAuthenticationTypes.TabIndex = 6;
            this.pfAuthenticationTypes.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgSQL,
            this.pgIntegrated});
            // 
            // pgSQL
            // 
            this.pgSQL.Controls.Add(this.txtMSSQLPassword);
            this.pgSQL.Controls.Add(this.txtMSSQLUsername);
            this.pgSQL.Controls.Add(this.labelControl18);
            this.pgSQL.Controls.Add(this.labelControl19);
            this.pgSQL.Name = "pgSQL";
            this.pgSQL.Size = new System.Drawing.Size(421, 29);
            this.pgSQL.Text = "SQL";
            // 
            // txtMSSQLPassword
            // 
            this.txtMSSQLPassword.Location = new System.Drawing.Point(129, 29);
            this.txtMSSQLPassword.Name = "txtMSSQLPassword";
            this.txtMSSQLPassword.Properties.PasswordChar = '*';
            this.txtMSSQLPassword.Size = new System.Drawing.Size(148, 20);
            this.txtMSSQLPassword.TabIndex = 14;
            // 
            // txtMSSQLUsername
            // 
            this.txtMSSQLUsername.Location = new System.Drawing.Point(129, 3);
            this.txtMSSQLUsername.Name = "txtMSSQLUsername";
            this.txtMSSQLUsername.Size = new System.Drawing.Size(148, 20);
            this.txtMSSQLUsername.TabIndex = 13;
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(5, 32);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(50, 13);
            this.labelControl18.TabIndex = 12;
            this.labelControl18.Text = "Password:";
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(5, 6);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(52, 13);
            this.labelControl19.TabIndex = 11;
            this.labelControl19.Text = "Username:";
            // 
            // pgIntegrated
            // 
            this.pgIntegrated.Controls.Add(this.lblIntegratedNote);
            this.pgIntegrated.Name = "pgIntegrated";
            this.pgIntegrated.Size = new System.Drawing.Size(421, 29);
            this.pgIntegrated.Text = "Integrated";
            // 
            // lblIntegratedNote
            // 
            this.lblIntegratedNote.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblIntegratedNote.Location = new System.Drawing.Point(5, 3);
            this.lblIntegratedNote.Name = "lblIntegratedNote";
            this.lblIntegratedNote.Size = new System.Drawing.Size(405, 13);
            this.lblIntegratedNote.TabIndex = 6;
            this.lblIntegratedNote.Text = "NETWORK SYSTEM user must have access to MSSQL database";
            // 
            // txtMSSQLDatabaseName
            // 
            this.txtMSSQLDatabaseName.Location = new System.Drawing.Point(129, 29);
            this.txtMSSQLDatabaseName.Name = "txtMSSQLDatabaseName";
            this.txtMSSQLDatabaseName.Size = new System.Drawing.Size(148, 20);
            this.txtMSSQLDatabaseName.TabIndex = 3;
            // 
            // txtMSSQLServer
            // 
            this.txtMSSQLServer.Location = new System.Drawing.Point(129, 3);
            this.txtMSSQLServer.Name = "txtMSSQLServer";
            this.txtMSSQLServer.Size = new System.Drawing.Size(148, 20);
            this.txtMSSQLServer.TabIndex = 1;
            // 
            // ddlMSSQLAuthentication
            // 
            this.ddlMSSQLAuthentication.Location = new System.Drawing.Point(129, 55);
            this.ddlMSSQLAuthentication.Name = "ddlMSSQLAuthentication";
            this.ddlMSSQLAuthentication.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlMSSQLAuthentication.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlMSSQLAuthentication.Size = new System.Drawing.Size(148, 20);
            this.ddlMSSQLAuthentication.TabIndex = 5;
            this.ddlMSSQLAuthentication.SelectedIndexChanged += new System.EventHandler(this.RefreshButtons);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(4, 32);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(80, 13);
            this.labelControl8.TabIndex = 2;
            this.labelControl8.Text = "Database Name:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(4, 6);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(66, 13);
            this.labelControl7.TabIndex = 0;
            this.labelControl7.Text = "Server Name:";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(4, 58);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(101, 13);
            this.labelControl11.TabIndex = 4;
            this.labelControl11.Text = "Authentication Type:";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(10, 20);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(77, 13);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "Database Type:";
            // 
            // ddlDatabaseType
            // 
            this.ddlDatabaseType.Location = new System.Drawing.Point(135, 17);
            this.ddlDatabaseType.Name = "ddlDatabaseType";
            this.ddlDatabaseType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlDatabaseType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlDatabaseType.Size = new System.Drawing.Size(148, 20);
            this.ddlDatabaseType.TabIndex = 1;
            this.ddlDatabaseType.SelectedIndexChanged += new System.EventHandler(this.RefreshButtons);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(23, 133);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(74, 13);
            this.labelControl13.TabIndex = 8;
            this.labelControl13.Text = "Authentication:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnPickBackupPath);
            this.groupBox2.Controls.Add(this.txtDefaultBackupDirectory);
            this.groupBox2.Controls.Add(this.labelControl12);
            this.groupBox2.Location = new System.Drawing.Point(16, 231);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(450, 50);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Backups";
            // 
            // btnPickBackupPath
            // 
            this.btnPickBackupPath.Location = new System.Drawing.Point(421, 17);
            this.btnPickBackupPath.Name = "btnPickBackupPath";
            this.btnPickBackupPath.Size = new System.Drawing.Size(23, 23);
            this.btnPickBackupPath.TabIndex = 2;
            this.btnPickBackupPath.Text = "...";
            this.btnPickBackupPath.Click += new System.EventHandler(this.btnPickBackupPath_Click);
            // 
            // txtDefaultBackupDirectory
            // 
            this.txtDefaultBackupDirectory.Location = new System.Drawing.Point(134, 20);
            this.txtDefaultBackupDirectory.Name = "txtDefaultBackupDirectory";
            this.txtDefaultBackupDirectory.Properties.ReadOnly = true;
            this.txtDefaultBackupDirectory.Size = new System.Drawing.Size(281, 20);
            this.txtDefaultBackupDirectory.TabIndex = 1;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(10, 23);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(101, 13);
            this.labelControl12.TabIndex = 0;
            this.labelControl12.Text = "Default Backup Path:";
            // 
            // pgNotificationsEmailOptions
            // 
            this.pgNotificationsEmailOptions.Controls.Add(this.gbNotificationEmails);
            this.pgNotificationsEmailOptions.Controls.Add(this.gbRelayServer);
            this.pgNotificationsEmailOptions.Name = "pgNotificationsEmailOptions";
            this.pgNotificationsEmailOptions.Size = new System.Drawing.Size(482, 326);
            this.pgNotificationsEmailOptions.Text = "Notifications:Email Options";
            // 
            // gbNotificationEmails
            // 
            this.gbNotificationEmails.Controls.Add(this.EMAIL_FROM_ADDRESS);
            this.gbNotificationEmails.Controls.Add(this.EMAIL_FROM_NAME);
            this.gbNotificationEmails.Controls.Add(this.labelControl3);
            this.gbNotificationEmails.Controls.Add(this.labelControl2);
            this.gbNotificationEmails.Location = new System.Drawing.Point(70, 204);
            this.gbNotificationEmails.Name = "gbNotificationEmails";
            this.gbNotificationEmails.Size = new System.Drawing.Size(343, 75);
            this.gbNotificationEmails.TabIndex = 1;
            this.gbNotificationEmails.TabStop = false;
            this.gbNotificationEmails.Text = "Notification Emails";
            // 
            // EMAIL_FROM_ADDRESS
            // 
            this.EMAIL_FROM_ADDRESS.Location = new System.Drawing.Point(82, 46);
            this.EMAIL_FROM_ADDRESS.Name = "EMAIL_FROM_ADDRESS";
            this.EMAIL_FROM_ADDRESS.Size = new System.Drawing.Size(250, 20);
            this.EMAIL_FROM_ADDRESS.TabIndex = 3;
            // 
            // EMAIL_FROM_NAME
            // 
            this.EMAIL_FROM_NAME.Location = new System.Drawing.Point(82, 20);
            this.EMAIL_FROM_NAME.Name = "EMAIL_FROM_NAME";
            this.EMAIL_FROM_NAME.Size = new System.Drawing.Size(250, 20);
            this.EMAIL_FROM_NAME.TabIndex = 1;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(6, 23);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(58, 13);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "From Name:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(6, 49);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(70, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "From Address:";
            // 
            // gbRelayServer
            // 
            this.gbRelayServer.Controls.Add(this.btnUseGmail);
            this.gbRelayServer.Controls.Add(this.USE_DELIVERY_AGENT);
            this.gbRelayServer.Controls.Add(this.labelControl6);
            this.gbRelayServer.Controls.Add(this.labelControl5);
            this.gbRelayServer.Controls.Add(this.labelControl4);
            this.gbRelayServer.Controls.Add(this.SMTP_RELAY_PASSWORD);
            this.gbRelayServer.Controls.Add(this.SMTP_RELAY_USERNAME);
            this.gbRelayServer.Controls.Add(this.SMTP_RELAY_SECURE);
            this.gbRelayServer.Controls.Add(this.SMTP_RELAY_SERVER_PORT);
            this.gbRelayServer.Controls.Add(this.lblSMTPServer);
            this.gbRelayServer.Controls.Add(this.SMTP_RELAY_SERVER);
            this.gbRelayServer.Location = new System.Drawing.Point(70, 48);
            this.gbRelayServer.Name = "gbRelayServer";
            this.gbRelayServer.Size = new System.Drawing.Size(343, 150);
            this.gbRelayServer.TabIndex = 0;
            this.gbRelayServer.TabStop = false;
            this.gbRelayServer.Text = "SMTP Relay Server";
            // 
            // btnUseGmail
            // 
            this.btnUseGmail.Location = new System.Drawing.Point(257, 46);
            this.btnUseGmail.Name = "btnUseGmail";
            this.btnUseGmail.Size = new System.Drawing.Size(75, 23);
            this.btnUseGmail.TabIndex = 5;
            this.btnUseGmail.Text = "Use Gmail";
            this.btnUseGmail.Click += new System.EventHandler(this.btnUseGmail_Click);
            // 
            // USE_DELIVERY_AGENT
            // 
            this.USE_DELIVERY_AGENT.Location = new System.Drawing.Point(4, 124);
            this.USE_DELIVERY_AGENT.Name = "USE_DELIVERY_AGENT";
            this.USE_DELIVERY_AGENT.Properties.AutoWidth = true;
            this.USE_DELIVERY_AGENT.Properties.Caption = "Use built-in SMTP delivery agent as backup";
            this.USE_DELIVERY_AGENT.Size = new System.Drawing.Size(228, 19);
            this.USE_DELIVERY_AGENT.TabIndex = 10;
            this.USE_DELIVERY_AGENT.ToolTip = "The SMTP delivery agent attempts to send Email notifications directly to destination Email servers when possible by looking up 'MX' records for the Email address.";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(6, 101);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(50, 13);
            this.labelControl6.TabIndex = 8;
            this.labelControl6.Text = "Password:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(6, 75);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(52, 13);
            this.labelControl5.TabIndex = 6;
            this.labelControl5.Text = "Username:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(6, 50);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(59, 13);
            this.labelControl4.TabIndex = 2;
            this.labelControl4.Text = "Server Port:";
            // 
            // SMTP_RELAY_PASSWORD
            // 
            this.SMTP_RELAY_PASSWORD.Location = new System.Drawing.Point(82, 98);
            this.SMTP_RELAY_PASSWORD.Name = "SMTP_RELAY_PASSWORD";
            this.SMTP_RELAY_PASSWORD.Properties.PasswordChar = '*';
            this.SMTP_RELAY_PASSWORD.Size = new System.Drawing.Size(150, 20);
            this.SMTP_RELAY_PASSWORD.TabIndex = 9;
            // 
            // SMTP_RELAY_USERNAME
            // 
            this.SMTP_RELAY_USERNAME.Location = new System.Drawing.Point(82, 72);
            this.SMTP_RELAY_USERNAME.Name = "SMTP_RELAY_USERNAME";
            this.SMTP_RELAY_USERNAME.Size = new System.Drawing.Size(150, 20);
            this.SMTP_RELAY_USERNAME.TabIndex = 7;
            // 
            // SMTP_RELAY_SECURE
            // 
            this.SMTP_RELAY_SECURE.Location = new System.Drawing.Point(138, 48);
            this.SMTP_RELAY_SECURE.Name = "SMTP_RELAY_SECURE";
            this.SMTP_RELAY_SECURE.Properties.AutoWidth = true;
            this.SMTP_RELAY_SECURE.Properties.Caption = "Use TLS/SSL";
            this.SMTP_RELAY_SECURE.Size = new System.Drawing.Size(82, 19);
            this.SMTP_RELAY_SECURE.TabIndex = 4;
            this.SMTP_RELAY_SECURE.ToolTip = "The SMTP delivery agent attempts to send Email notifications directly to destination Email servers when possible by looking up 'MX' records for the Email address.";
            // 
            // SMTP_RELAY_SERVER_PORT
            // 
            this.SMTP_RELAY_SERVER_PORT.Location = new System.Drawing.Point(82, 47);
            this.SMTP_RELAY_SERVER_PORT.Name = "SMTP_RELAY_SERVER_PORT";
            this.SMTP_RELAY_SERVER_PORT.Size = new System.Drawing.Size(50, 20);
            this.SMTP_RELAY_SERVER_PORT.TabIndex = 3;
            // 
            // lblSMTPServer
            // 
            this.lblSMTPServer.Location = new System.Drawing.Point(6, 23);
            this.lblSMTPServer.Name = "lblSMTPServer";
            this.lblSMTPServer.Size = new System.Drawing.Size(66, 13);
            this.lblSMTPServer.TabIndex = 0;
            this.lblSMTPServer.Text = "Relay Server:";
            // 
            // SMTP_RELAY_SERVER
            // 
            this.SMTP_RELAY_SERVER.Location = new System.Drawing.Point(82, 20);
            this.SMTP_RELAY_SERVER.Name = "SMTP_RELAY_SERVER";
            this.SMTP_RELAY_SERVER.Size = new System.Drawing.Size(250, 20);
            this.SMTP_RELAY_SERVER.TabIndex = 1;
            // 
            // pgNotificationsGeneral
            // 
            this.pgNotificationsGeneral.Controls.Add(this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS);
            this.pgNotificationsGeneral.Name = "pgNotificationsGeneral";
            this.pgNotificationsGeneral.Size = new System.Drawing.Size(482, 326);
            this.pgNotificationsGeneral.Text = "Notifications:General";
            // 
            // SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS
            // 
            this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS.Location = new System.Drawing.Point(63, 154);
            this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS.Name = "SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS";
            this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS.Properties.AutoWidth = true;
            this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS.Properties.Caption = "Send recovery notifications even if failure notification was never sent";
            this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS.Size = new System.Drawing.Size(356, 19);
            this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS.TabIndex = 17;
            // 
            // pgGeneralLogging
            // 
            this.pgGeneralLogging.Controls.Add(this.gbDataRetention);
            this.pgGeneralLogging.Controls.Add(this.gbExternalLogging);
            this.pgGeneralLogging.Name = "pgGeneralLogging";
            this.pgGeneralLogging.Size = new System.Drawing.Size(482, 326);
            this.pgGeneralLogging.Text = "General:Logging";
            // 
            // gbDataRetention
            // 
            this.gbDataRetention.Controls.Add(this.LOG_RETENTION_DAYS);
            this.gbDataRetention.Controls.Add(this.labelControl14);
            this.gbDataRetention.Location = new System.Drawing.Point(145, 29);
            this.gbDataRetention.Name = "gbDataRetention";
            this.gbDataRetention.Size = new System.Drawing.Size(193, 50);
            this.gbDataRetention.TabIndex = 0;
            this.gbDataRetention.TabStop = false;
            this.gbDataRetention.Text = "Data Retention";
            // 
            // LOG_RETENTION_DAYS
            // 
            this.LOG_RETENTION_DAYS.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.LOG_RETENTION_DAYS.Location = new System.Drawing.Point(111, 20);
            this.LOG_RETENTION_DAYS.Name = "LOG_RETENTION_DAYS";
            this.LOG_RETENTION_DAYS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.LOG_RETENTION_DAYS.Properties.IsFloatValue = false;
            this.LOG_RETENTION_DAYS.Properties.Mask.EditMask = "N00";
            this.LOG_RETENTION_DAYS.Size = new System.Drawing.Size(70, 20);
            this.LOG_RETENTION_DAYS.TabIndex = 1;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(8, 23);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(97, 13);
            this.labelControl14.TabIndex = 0;
            this.labelControl14.Text = "Check History Days:";
            // 
            // gbExternalLogging
            // 
            this.gbExternalLogging.Controls.Add(this.EXTERNAL_LOG_TEXTFILE);
            this.gbExternalLogging.Controls.Add(this.EXTERNAL_LOG_DSN_NAME);
            this.gbExternalLogging.Controls.Add(this.EXTERNAL_LOG_RECOVERY);
            this.gbExternalLogging.Controls.Add(this.EXTERNAL_LOG_FAILURE);
            this.gbExternalLogging.Controls.Add(this.EXTERNAL_LOG_SUCCESS);
            this.gbExternalLogging.Controls.Add(this.EXTERNAL_LOG_DSN_PASSWORD);
            this.gbExternalLogging.Controls.Add(this.EXTERNAL_LOG_DSN_USERNAME);
            this.gbExternalLogging.Controls.Add(this.lblLogToODBCHelpDetails);
            this.gbExternalLogging.Controls.Add(this.labelControl17);
            this.gbExternalLogging.Controls.Add(this.labelControl16);
            this.gbExternalLogging.Controls.Add(this.lblLogToTextFileExample);
            this.gbExternalLogging.Controls.Add(this.EXTERNAL_LOGGING_SETTING);
            this.gbExternalLogging.Location = new System.Drawing.Point(85, 85);
            this.gbExternalLogging.Name = "gbExternalLogging";
            this.gbExternalLogging.Size = new System.Drawing.Size(313, 212);
            this.gbExternalLogging.TabIndex = 1;
            this.gbExternalLogging.TabStop = false;
            this.gbExternalLogging.Text = "External Logging";
            // 
            // EXTERNAL_LOG_TEXTFILE
            // 
            this.EXTERNAL_LOG_TEXTFILE.Location = new System.Drawing.Point(108, 48);
            this.EXTERNAL_LOG_TEXTFILE.Name = "EXTERNAL_LOG_TEXTFILE";
            this.EXTERNAL_LOG_TEXTFILE.Size = new System.Drawing.Size(194, 20);
            this.EXTERNAL_LOG_TEXTFILE.TabIndex = 1;
            // 
            // EXTERNAL_LOG_DSN_NAME
            // 
            this.EXTERNAL_LOG_DSN_NAME.Location = new System.Drawing.Point(24, 99);
            this.EXTERNAL_LOG_DSN_NAME.Name = "EXTERNAL_LOG_DSN_NAME";
            this.EXTERNAL_LOG_DSN_NAME.Size = new System.Drawing.Size(194, 20);
            this.EXTERNAL_LOG_DSN_NAME.TabIndex = 3;
            // 
            // EXTERNAL_LOG_RECOVERY
            // 
            this.EXTERNAL_LOG_RECOVERY.Location = new System.Drawing.Point(179, 189);
            this.EXTERNAL_LOG_RECOVERY.Name = "EXTERNAL_LOG_RECOVERY";
            this.EXTERNAL_LOG_RECOVERY.Properties.AutoWidth = true;
            this.EXTERNAL_LOG_RECOVERY.Properties.Caption = "Log Recovery";
            this.EXTERNAL_LOG_RECOVERY.Size = new System.Drawing.Size(89, 19);
            this.EXTERNAL_LOG_RECOVERY.TabIndex = 11;
            // 
            // EXTERNAL_LOG_FAILURE
            // 
            this.EXTERNAL_LOG_FAILURE.Location = new System.Drawing.Point(93, 189);
            this.EXTERNAL_LOG_FAILURE.Name = "EXTERNAL_LOG_FAILURE";
            this.EXTERNAL_LOG_FAILURE.Properties.AutoWidth = true;
            this.EXTERNAL_LOG_FAILURE.Properties.Caption = "Log Failures";
            this.EXTERNAL_LOG_FAILURE.Size = new System.Drawing.Size(80, 19);
            this.EXTERNAL_LOG_FAILURE.TabIndex = 10;
            // 
            // EXTERNAL_LOG_SUCCESS
            // 
            this.EXTERNAL_LOG_SUCCESS.Location = new System.Drawing.Point(6, 189);
            this.EXTERNAL_LOG_SUCCESS.Name = "EXTERNAL_LOG_SUCCESS";
            this.EXTERNAL_LOG_SUCCESS.Properties.AutoWidth = true;
            this.EXTERNAL_LOG_SUCCESS.Properties.Caption = "Log Success";
            this.EXTERNAL_LOG_SUCCESS.Size = new System.Drawing.Size(81, 19);
            this.EXTERNAL_LOG_SUCCESS.TabIndex = 9;
            // 
            // EXTERNAL_LOG_DSN_PASSWORD
            // 
            this.EXTERNAL_LOG_DSN_PASSWORD.Location = new System.Drawing.Point(82, 163);
            this.EXTERNAL_LOG_DSN_PASSWORD.Name = "EXTERNAL_LOG_DSN_PASSWORD";
            this.EXTERNAL_LOG_DSN_PASSWORD.Properties.PasswordChar = '*';
            this.EXTERNAL_LOG_DSN_PASSWORD.Size = new System.Drawing.Size(100, 20);
            this.EXTERNAL_LOG_DSN_PASSWORD.TabIndex = 8;
            // 
            // EXTERNAL_LOG_DSN_USERNAME
            // 
            this.EXTERNAL_LOG_DSN_USERNAME.Location = new System.Drawing.Point(82, 137);
            this.EXTERNAL_LOG_DSN_USERNAME.Name = "EXTERNAL_LOG_DSN_USERNAME";
            this.EXTERNAL_LOG_DSN_USERNAME.Size = new System.Drawing.Size(100, 20);
            this.EXTERNAL_LOG_DSN_USERNAME.TabIndex = 6;
            // 
            // lblLogToODBCHelpDetails
            // 
            this.lblLogToODBCHelpDetails.Appearance.Font = new System.Drawing.Font("Tahoma", 6F);
            this.lblLogToODBCHelpDetails.Location = new System.Drawing.Point(24, 121);
            this.lblLogToODBCHelpDetails.Name = "lblLogToODBCHelpDetails";
            this.lblLogToODBCHelpDetails.Size = new System.Drawing.Size(138, 10);
            this.lblLogToODBCHelpDetails.TabIndex = 4;
            this.lblLogToODBCHelpDetails.Text = "i.e. \"OverseerLog\". See help for details.";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(22, 166);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(50, 13);
            this.labelControl17.TabIndex = 7;
            this.labelControl17.Text = "Password:";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(22, 140);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(52, 13);
            this.labelControl16.TabIndex = 5;
            this.labelControl16.Text = "Username:";
            // 
            // lblLogToTextFileExample
            // 
            this.lblLogToTextFileExample.Appearance.Font = new System.Drawing.Font("Tahoma", 6F);
            this.lblLogToTextFileExample.Location = new System.Drawing.Point(108, 70);
            this.lblLogToTextFileExample.Name = "lblLogToTextFileExample";
            this.lblLogToTextFileExample.Size = new System.Drawing.Size(154, 10);
            this.lblLogToTextFileExample.TabIndex = 2;
            this.lblLogToTextFileExample.Text = "i.e. C:\\Program Files\\Overseer\\Overseer.log";
            // 
            // EXTERNAL_LOGGING_SETTING
            // 
            this.EXTERNAL_LOGGING_SETTING.Location = new System.Drawing.Point(6, 9);
            this.EXTERNAL_LOGGING_SETTING.Name = "EXTERNAL_LOGGING_SETTING";
            this.EXTERNAL_LOGGING_SETTING.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.EXTERNAL_LOGGING_SETTING.Properties.Appearance.Options.UseBackColor = true;
            this.EXTERNAL_LOGGING_SETTING.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.EXTERNAL_LOGGING_SETTING.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "No External Logging"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Log to text file:"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Log to ODBC Data Source:")});
            this.EXTERNAL_LOGGING_SETTING.Size = new System.Drawing.Size(301, 98);
            this.EXTERNAL_LOGGING_SETTING.TabIndex = 0;
            this.EXTERNAL_LOGGING_SETTING.SelectedIndexChanged += new System.EventHandler(this.RefreshButtons);
            // 
            // pgGeneralDefaults
            // 
            this.pgGeneralDefaults.Controls.Add(this.ddlPasswords);
            this.pgGeneralDefaults.Controls.Add(this.lblPassword);
            this.pgGeneralDefaults.Controls.Add(this.labelControl15);
            this.pgGeneralDefaults.Controls.Add(this.ddlSchedule);
            this.pgGeneralDefaults.Controls.Add(this.labelControl20);
            this.pgGeneralDefaults.Controls.Add(this.ddlNotificationGroup);
            this.pgGeneralDefaults.Controls.Add(this.ddlGroups);
            this.pgGeneralDefaults.Controls.Add(this.labelControl21);
            this.pgGeneralDefaults.Name = "pgGeneralDefaults";
            this.pgGeneralDefaults.Size = new System.Drawing.Size(482, 326);
            this.pgGeneralDefaults.Text = "General:Defaults";
            // 
            // ddlPasswords
            // 
            this.ddlPasswords.Location = new System.Drawing.Point(195, 192);
            this.ddlPasswords.Name = "ddlPasswords";
            this.ddlPasswords.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlPasswords.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlPasswords.Size = new System.Drawing.Size(217, 20);
            this.ddlPasswords.TabIndex = 34;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(70, 195);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(50, 13);
            this.lblPassword.TabIndex = 33;
            this.lblPassword.Text = "Password:";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(70, 143);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(47, 13);
            this.labelControl15.TabIndex = 29;
            this.labelControl15.Text = "Schedule:";
            // 
            // ddlSchedule
            // 
            this.ddlSchedule.Location = new System.Drawing.Point(195, 140);
            this.ddlSchedule.Name = "ddlSchedule";
            this.ddlSchedule.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlSchedule.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlSchedule.Size = new System.Drawing.Size(217, 20);
            this.ddlSchedule.TabIndex = 30;
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(70, 169);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(90, 13);
            this.labelControl20.TabIndex = 31;
            this.labelControl20.Text = "Notification Group:";
            // 
            // ddlNotificationGroup
            // 
            this.ddlNotificationGroup.Location = new System.Drawing.Point(195, 166);
            this.ddlNotificationGroup.Name = "ddlNotificationGroup";
            this.ddlNotificationGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlNotificationGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlNotificationGroup.Size = new System.Drawing.Size(217, 20);
            this.ddlNotificationGroup.TabIndex = 32;
            // 
            // ddlGroups
            // 
            this.ddlGroups.Location = new System.Drawing.Point(195, 114);
            this.ddlGroups.Name = "ddlGroups";
            this.ddlGroups.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlGroups.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlGroups.Size = new System.Drawing.Size(217, 20);
            this.ddlGroups.TabIndex = 28;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(70, 117);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(33, 13);
            this.labelControl21.TabIndex = 27;
            this.labelControl21.Text = "Group:";
            // 
            // pgGeneralNetwork
            // 
            this.pgGeneralNetwork.Controls.Add(this.gbProxySettings);
            this.pgGeneralNetwork.Name = "pgGeneralNetwork";
            this.pgGeneralNetwork.Size = new System.Drawing.Size(482, 326);
            this.pgGeneralNetwork.Text = "General:Network";
            // 
            // gbProxySettings
            // 
            this.gbProxySettings.Controls.Add(this.labelControl23);
            this.gbProxySettings.Controls.Add(this.txtProxyAddress);
            this.gbProxySettings.Controls.Add(this.txtProxyPassword);
            this.gbProxySettings.Controls.Add(this.txtProxyUsername);
            this.gbProxySettings.Controls.Add(this.chkProxyBypassOnLocal);
            this.gbProxySettings.Controls.Add(this.lblProxyPassword);
            this.gbProxySettings.Controls.Add(this.lblProxyUsername);
            this.gbProxySettings.Controls.Add(this.lblProxyAddress);
            this.gbProxySettings.Controls.Add(this.ddlUseProxy);
            this.gbProxySettings.Controls.Add(this.labelControl22);
            this.gbProxySettings.Location = new System.Drawing.Point(96, 67);
            this.gbProxySettings.Name = "gbProxySettings";
            this.gbProxySettings.Size = new System.Drawing.Size(291, 193);
            this.gbProxySettings.TabIndex = 0;
            this.gbProxySettings.TabStop = false;
            this.gbProxySettings.Text = "Proxy Settings";
            // 
            // labelControl23
            // 
            this.labelControl23.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl23.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl23.Location = new System.Drawing.Point(6, 149);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(279, 38);
            this.labelControl23.TabIndex = 9;
            this.labelControl23.Text = "Note: Changes to proxy settings may require you to restart the Overseer service to take effect.";
            // 
            // txtProxyAddress
            // 
            this.txtProxyAddress.Location = new System.Drawing.Point(70, 46);
            this.txtProxyAddress.Name = "txtProxyAddress";
            this.txtProxyAddress.Size = new System.Drawing.Size(215, 20);
            this.txtProxyAddress.TabIndex = 3;
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Location = new System.Drawing.Point(70, 98);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.Properties.PasswordChar = '*';
            this.txtProxyPassword.Size = new System.Drawing.Size(215, 20);
            this.txtProxyPassword.TabIndex = 7;
            // 
            // txtProxyUsername
            // 
            this.txtProxyUsername.Location = new System.Drawing.Point(70, 72);
            this.txtProxyUsername.Name = "txtProxyUsername";
            this.txtProxyUsername.Size = new System.Drawing.Size(215, 20);
            this.txtProxyUsername.TabIndex = 5;
            // 
            // chkProxyBypassOnLocal
            // 
            this.chkProxyBypassOnLocal.Location = new System.Drawing.Point(68, 124);
            this.chkProxyBypassOnLocal.Name = "chkProxyBypassOnLocal";
            this.chkProxyBypassOnLocal.Properties.AutoWidth = true;
            this.chkProxyBypassOnLocal.Properties.Caption = "Bypass Proxy Server for local addresses";
            this.chkProxyBypassOnLocal.Size = new System.Drawing.Size(216, 19);
            this.chkProxyBypassOnLocal.TabIndex = 8;
            // 
            // lblProxyPassword
            // 
            this.lblProxyPassword.Location = new System.Drawing.Point(6, 101);
            this.lblProxyPassword.Name = "lblProxyPassword";
            this.lblProxyPassword.Size = new System.Drawing.Size(50, 13);
            this.lblProxyPassword.TabIndex = 6;
            this.lblProxyPassword.Text = "Password:";
            // 
            // lblProxyUsername
            // 
            this.lblProxyUsername.Location = new System.Drawing.Point(6, 75);
            this.lblProxyUsername.Name = "lblProxyUsername";
            this.lblProxyUsername.Size = new System.Drawing.Size(52, 13);
            this.lblProxyUsername.TabIndex = 4;
            this.lblProxyUsername.Text = "Username:";
            // 
            // lblProxyAddress
            // 
            this.lblProxyAddress.Location = new System.Drawing.Point(6, 49);
            this.lblProxyAddress.Name = "lblProxyAddress";
            this.lblProxyAddress.Size = new System.Drawing.Size(43, 13);
            this.lblProxyAddress.TabIndex = 2;
            this.lblProxyAddress.Text = "Address:";
            // 
            // ddlUseProxy
            // 
            this.ddlUseProxy.Location = new System.Drawing.Point(70, 20);
            this.ddlUseProxy.Name = "ddlUseProxy";
            this.ddlUseProxy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlUseProxy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlUseProxy.Size = new System.Drawing.Size(215, 20);
            this.ddlUseProxy.TabIndex = 1;
            this.ddlUseProxy.SelectedIndexChanged += new System.EventHandler(this.RefreshButtons);
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(6, 23);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(53, 13);
            this.labelControl22.TabIndex = 0;
            this.labelControl22.Text = "Use Proxy:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RESOURCE_GROUP_TREE_ALL_TYPES);
            this.groupBox1.Controls.Add(this.RESOURCE_GROUP_TREE_ALL_GROUPS);
            this.groupBox1.Controls.Add(this.RESOURCE_GROUP_TREE_SMALL_ICONS);
            this.groupBox1.Location = new System.Drawing.Point(120, 167);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(243, 98);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Resource Group Tree";
            // 
            // RESOURCE_GROUP_TREE_ALL_TYPES
            // 
            this.RESOURCE_GROUP_TREE_ALL_TYPES.AllowDrop = true;
            this.RESOURCE_GROUP_TREE_ALL_TYPES.Location = new System.Drawing.Point(6, 20);
            this.RESOURCE_GROUP_TREE_ALL_TYPES.Name = "RESOURCE_GROUP_TREE_ALL_TYPES";
            this.RESOURCE_GROUP_TREE_ALL_TYPES.Properties.AutoWidth = true;
            this.RESOURCE_GROUP_TREE_ALL_TYPES.Properties.Caption = "Always display all resource types for group";
            this.RESOURCE_GROUP_TREE_ALL_TYPES.Size = new System.Drawing.Size(229, 19);
            this.RESOURCE_GROUP_TREE_ALL_TYPES.TabIndex = 0;
            // 
            // RESOURCE_GROUP_TREE_ALL_GROUPS
            // 
            this.RESOURCE_GROUP_TREE_ALL_GROUPS.Location = new System.Drawing.Point(6, 47);
            this.RESOURCE_GROUP_TREE_ALL_GROUPS.Name = "RESOURCE_GROUP_TREE_ALL_GROUPS";
            this.RESOURCE_GROUP_TREE_ALL_GROUPS.Properties.AutoWidth = true;
            this.RESOURCE_GROUP_TREE_ALL_GROUPS.Properties.Caption = "Display \"All Groups\" node";
            this.RESOURCE_GROUP_TREE_ALL_GROUPS.Size = new System.Drawing.Size(143, 19);
            this.RESOURCE_GROUP_TREE_ALL_GROUPS.TabIndex = 1;
            // 
            // RESOURCE_GROUP_TREE_SMALL_ICONS
            // 
            this.RESOURCE_GROUP_TREE_SMALL_ICONS.Location = new System.Drawing.Point(6, 72);
            this.RESOURCE_GROUP_TREE_SMALL_ICONS.Name = "RESOURCE_GROUP_TREE_SMALL_ICONS";
            this.RESOURCE_GROUP_TREE_SMALL_ICONS.Properties.AutoWidth = true;
            this.RESOURCE_GROUP_TREE_SMALL_ICONS.Properties.Caption = "Use Small Icons";
            this.RESOURCE_GROUP_TREE_SMALL_ICONS.Size = new System.Drawing.Size(97, 19);
            this.RESOURCE_GROUP_TREE_SMALL_ICONS.TabIndex = 2;
            // 
            // chkNewVersion
            // 
            this.chkNewVersion.AllowDrop = true;
            this.chkNewVersion.Location = new System.Drawing.Point(118, 271);
            this.chkNewVersion.Name = "chkNewVersion";
            this.chkNewVersion.Properties.AutoWidth = true;
            this.chkNewVersion.Properties.Caption = "Check for new Overseer version upon startup";
            this.chkNewVersion.Size = new System.Drawing.Size(243, 19);
            this.chkNewVersion.TabIndex = 3;
            // 
            // pgGeneralMisc
            // 
            this.pgGeneralMisc.Controls.Add(this.chkRestartServicesOnDependencyFailure);
            this.pgGeneralMisc.Name = "pgGeneralMisc";
            this.pgGeneralMisc.Size = new System.Drawing.Size(482, 326);
            this.pgGeneralMisc.Text = "General:Misc";
            // 
            // chkRestartServicesOnDependencyFailure
            // 
            this.chkRestartServicesOnDependencyFailure.Location = new System.Drawing.Point(136, 154);
            this.chkRestartServicesOnDependencyFailure.Name = "chkRestartServicesOnDependencyFailure";
            this.chkRestartServicesOnDependencyFailure.Properties.AutoWidth = true;
            this.chkRestartServicesOnDependencyFailure.Properties.Caption = "Restart services on dependency failure";
            this.chkRestartServicesOnDependencyFailure.Size = new System.Drawing.Size(211, 19);
            this.chkRestartServicesOnDependencyFailure.TabIndex = 12;
            this.chkRestartServicesOnDependencyFailure.ToolTip = "Restart service resources if a dependency fails";
            // 
            // OverseerOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(718, 398);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "OverseerOptions";
            this.Load += new System.EventHandler(this.RefreshButtons);
            ((System.ComponentModel.ISupportInitialize)(this.OptionsTabs)).EndInit();
            this.OptionsTabs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SKIN.Properties)).EndInit();
            this.GeneralSettings_Default.ResumeLayout(false);
            this.GeneralSettings_Default.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DISABLED_GRAY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HIGHLIGHT_ONLINE_COLOR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HIGHLIGHT_OFFLINE_COLOR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HIGHLIGHT_ONLINE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HIGHLIGHT_OFFLINE.Properties)).EndInit();
            this.gbResourceHighlighting.ResumeLayout(false);
            this.pgGeneralData.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pfDatabaseTypes)).EndInit();
            this.pfDatabaseTypes.ResumeLayout(false);
            this.pgSQLite.ResumeLayout(false);
            this.pgSQLite.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkWarnSQLiteSize.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataPath.Properties)).EndInit();
            this.pgMSSQL.ResumeLayout(false);
            this.pgMSSQL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pfAuthenticationTypes)).EndInit();
            this.pfAuthenticationTypes.ResumeLayout(false);
            this.pgSQL.ResumeLayout(false);
            this.pgSQL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMSSQLPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMSSQLUsername.Properties)).EndInit();
            this.pgIntegrated.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtMSSQLDatabaseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMSSQLServer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlMSSQLAuthentication.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDatabaseType.Properties)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultBackupDirectory.Properties)).EndInit();
            this.pgNotificationsEmailOptions.ResumeLayout(false);
            this.gbNotificationEmails.ResumeLayout(false);
            this.gbNotificationEmails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EMAIL_FROM_ADDRESS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EMAIL_FROM_NAME.Properties)).EndInit();
            this.gbRelayServer.ResumeLayout(false);
            this.gbRelayServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.USE_DELIVERY_AGENT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_PASSWORD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_USERNAME.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_SECURE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_SERVER_PORT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_SERVER.Properties)).EndInit();
            this.pgNotificationsGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS.Properties)).EndInit();
            this.pgGeneralLogging.ResumeLayout(false);
            this.gbDataRetention.ResumeLayout(false);
            this.gbDataRetention.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LOG_RETENTION_DAYS.Properties)).EndInit();
            this.gbExternalLogging.ResumeLayout(false);
            this.gbExternalLogging.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_TEXTFILE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_DSN_NAME.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_RECOVERY.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_FAILURE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_SUCCESS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_DSN_PASSWORD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_DSN_USERNAME.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOGGING_SETTING.Properties)).EndInit();
            this.pgGeneralDefaults.ResumeLayout(false);
            this.pgGeneralDefaults.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPasswords.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlNotificationGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlGroups.Properties)).EndInit();
            this.pgGeneralNetwork.ResumeLayout(false);
            this.gbProxySettings.ResumeLayout(false);
            this.gbProxySettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProxyBypassOnLocal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlUseProxy.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RESOURCE_GROUP_TREE_ALL_TYPES.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RESOURCE_GROUP_TREE_ALL_GROUPS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RESOURCE_GROUP_TREE_SMALL_ICONS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNewVersion.Properties)).EndInit();
            this.pgGeneralMisc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkRestartServicesOnDependencyFailure.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit DISABLED_GRAY;
        private DevExpress.XtraEditors.ColorEdit HIGHLIGHT_ONLINE_COLOR;
        private DevExpress.XtraEditors.ColorEdit HIGHLIGHT_OFFLINE_COLOR;
        private DevExpress.XtraEditors.CheckEdit HIGHLIGHT_ONLINE;
        private DevExpress.XtraEditors.CheckEdit HIGHLIGHT_OFFLINE;
        private System.Windows.Forms.GroupBox gbResourceHighlighting;
        private DevExpress.XtraTab.XtraTabPage pgGeneralData;
        private DevExpress.XtraTab.XtraTabPage pgGeneralLogging;
        private DevExpress.XtraTab.XtraTabPage pgNotificationsGeneral;
        private DevExpress.XtraEditors.CheckEdit SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS;
        private DevExpress.XtraTab.XtraTabPage pgNotificationsEmailOptions;
        private System.Windows.Forms.GroupBox gbRelayServer;
        private System.Windows.Forms.GroupBox gbNotificationEmails;
        private DevExpress.XtraEditors.CheckEdit USE_DELIVERY_AGENT;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit SMTP_RELAY_PASSWORD;
        private DevExpress.XtraEditors.TextEdit SMTP_RELAY_USERNAME;
        private DevExpress.XtraEditors.CheckEdit SMTP_RELAY_SECURE;
        private DevExpress.XtraEditors.TextEdit SMTP_RELAY_SERVER_PORT;
        private DevExpress.XtraEditors.LabelControl lblSMTPServer;
        private DevExpress.XtraEditors.TextEdit SMTP_RELAY_SERVER;
        private DevExpress.XtraEditors.TextEdit EMAIL_FROM_ADDRESS;
        private DevExpress.XtraEditors.TextEdit EMAIL_FROM_NAME;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.SpinEdit LOG_RETENTION_DAYS;
        private System.Windows.Forms.GroupBox gbExternalLogging;
        private DevExpress.XtraEditors.LabelControl lblLogToODBCHelpDetails;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl lblLogToTextFileExample;
        private DevExpress.XtraEditors.TextEdit EXTERNAL_LOG_DSN_USERNAME;
        private DevExpress.XtraEditors.TextEdit EXTERNAL_LOG_DSN_PASSWORD;
        private DevExpress.XtraEditors.CheckEdit EXTERNAL_LOG_SUCCESS;
        private DevExpress.XtraEditors.CheckEdit EXTERNAL_LOG_FAILURE;
        private DevExpress.XtraEditors.CheckEdit EXTERNAL_LOG_RECOVERY;
        private DevExpress.XtraEditors.RadioGroup EXTERNAL_LOGGING_SETTING;
        private DevExpress.XtraEditors.TextEdit EXTERNAL_LOG_DSN_NAME;
        private DevExpress.XtraEditors.TextEdit EXTERNAL_LOG_TEXTFILE;
        private System.Windows.Forms.GroupBox gbDataRetention;
        private System.Windows.Forms.GroupBox groupBox3;
        private DevExpress.XtraTab.XtraTabControl pfDatabaseTypes;
        private DevExpress.XtraTab.XtraTabPage pgSQLite;
        private DevExpress.XtraEditors.SimpleButton btnOpenDatabasePath;
        private DevExpress.XtraEditors.SimpleButton btnChangeDatabasePath;
        private DevExpress.XtraEditors.SimpleButton btnMoveDatabasePath;
        private DevExpress.XtraEditors.TextEdit txtDataPath;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraTab.XtraTabPage pgMSSQL;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.ComboBoxEdit ddlDatabaseType;
        private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.SimpleButton btnPickBackupPath;
        private DevExpress.XtraEditors.TextEdit txtDefaultBackupDirectory;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txtMSSQLDatabaseName;
        private DevExpress.XtraEditors.TextEdit txtMSSQLServer;
        private DevExpress.XtraEditors.ComboBoxEdit ddlMSSQLAuthentication;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraTab.XtraTabControl pfAuthenticationTypes;
        private DevExpress.XtraTab.XtraTabPage pgSQL;
        private DevExpress.XtraEditors.TextEdit txtMSSQLPassword;
        private DevExpress.XtraEditors.TextEdit txtMSSQLUsername;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraTab.XtraTabPage pgIntegrated;
        private DevExpress.XtraEditors.LabelControl lblIntegratedNote;
        private DevExpress.XtraEditors.SimpleButton btnTestMSSQL;
        private DevExpress.XtraEditors.SimpleButton btnUseGmail;
        private DevExpress.XtraTab.XtraTabPage pgGeneralDefaults;
        public DevExpress.XtraEditors.ComboBoxEdit ddlPasswords;
        public DevExpress.XtraEditors.LabelControl lblPassword;
        public DevExpress.XtraEditors.LabelControl labelControl15;
        public DevExpress.XtraEditors.ComboBoxEdit ddlSchedule;
        public DevExpress.XtraEditors.LabelControl labelControl20;
        public DevExpress.XtraEditors.ComboBoxEdit ddlNotificationGroup;
        public DevExpress.XtraEditors.ComboBoxEdit ddlGroups;
        public DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraTab.XtraTabPage pgGeneralNetwork;
        private System.Windows.Forms.GroupBox gbProxySettings;
        private DevExpress.XtraEditors.TextEdit txtProxyAddress;
        private DevExpress.XtraEditors.TextEdit txtProxyPassword;
        private DevExpress.XtraEditors.TextEdit txtProxyUsername;
        private DevExpress.XtraEditors.CheckEdit chkProxyBypassOnLocal;
        private DevExpress.XtraEditors.LabelControl lblProxyPassword;
        private DevExpress.XtraEditors.LabelControl lblProxyUsername;
        private DevExpress.XtraEditors.LabelControl lblProxyAddress;
        private DevExpress.XtraEditors.ComboBoxEdit ddlUseProxy;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.CheckEdit RESOURCE_GROUP_TREE_ALL_TYPES;
        private DevExpress.XtraEditors.CheckEdit RESOURCE_GROUP_TREE_ALL_GROUPS;
        private DevExpress.XtraEditors.CheckEdit RESOURCE_GROUP_TREE_SMALL_ICONS;
        private DevExpress.XtraEditors.CheckEdit chkNewVersion;
        private DevExpress.XtraEditors.CheckEdit chkWarnSQLiteSize;
        private DevExpress.XtraTab.XtraTabPage pgGeneralMisc;
        private DevExpress.XtraEditors.CheckEdit chkRestartServicesOnDependencyFailure;
    }
}
