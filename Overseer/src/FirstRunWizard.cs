/*
 * A wizard form that collects SMTP relay settings, where notifications go, default admin
 * credentials and a way to create resources. The constructor fills the carrier list and preloads
 * SMTP and email settings from the OverseerApp singleton. The page-change handler blocks a forward
 * move when the page being left fails its validation provider. When Finish is committed,
 * pgCompletion_PageCommit writes the settings back, attaches new email and SMS notifications to
 * the first notification group, saves a credential and stores the chosen creation method in
 * CreateResourcesBy. The two notification checkboxes drive which editors are enabled through
 * RefreshButtons.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using OverseerLib;
using OverseerLib.Notifications;
using PelviTra;
using DevExpress.XtraEditors;

namespace Overseer
{
	public class FirstRunWizard : DevExpress.XtraEditors.XtraForm
	{
        private DevExpress.XtraWizard.WizardControl wizControl;
        private DevExpress.XtraWizard.WelcomeWizardPage pgWelcome;
        private DevExpress.XtraWizard.WizardPage pgSMTPSetup;
        private DevExpress.XtraWizard.CompletionWizardPage pgCompletion;
        private DevExpress.XtraWizard.WizardPage pgNotificationSetup;
        private DevExpress.XtraWizard.WizardPage pgDefaultPassword;
        private DevExpress.XtraEditors.RadioGroup rgResourceCreationMethod;
		private System.Windows.Forms.GroupBox groupBox3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationPassword;
		private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txtUsername;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private System.Windows.Forms.GroupBox groupBox2;
        private DevExpress.XtraEditors.ComboBoxEdit ddlCarrier;
        private DevExpress.XtraEditors.TextEdit txtCellPhone;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit chkSMS;
		private System.Windows.Forms.GroupBox groupBox1;
        private DevExpress.XtraEditors.TextEdit txtEmail;
		private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.CheckEdit chkEmail;
		private System.Windows.Forms.GroupBox gbNotificationEmails;
        private DevExpress.XtraEditors.TextEdit EMAIL_FROM_NAME;
        private DevExpress.XtraEditors.TextEdit EMAIL_FROM_ADDRESS;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private System.Windows.Forms.GroupBox gbSMTPRelayServer;
        private DevExpress.XtraEditors.CheckEdit SMTP_RELAY_SECURE;
        private DevExpress.XtraEditors.TextEdit SMTP_RELAY_PASSWORD;
		private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit SMTP_RELAY_USERNAME;
		private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit SMTP_RELAY_SERVER_PORT;
		private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit SMTP_RELAY_SERVER;
		private DevExpress.XtraEditors.LabelControl lblSMTPServer;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvideSMTP;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProviderNotifications;

		/// <summary>
		/// Empty until pgCompletion_PageCommit sets it to the value of the selected radio item,
		/// such as "Discovery" or "Manual", so callers should read it only after the wizard
		/// finishes.
		/// </summary>
		public string CreateResourcesBy = "";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FirstRunWizard()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Each carrier is wrapped in a DropdownItem that pairs its display name with its
            // integer CarrierID; pgCompletion_PageCommit casts the selected item back to
            // DropdownItem to read that ID.
            CellPhoneCarrierList carrierList = new CellPhoneCarrierList();
            foreach (CellPhoneCarrierList.CellPhoneCarrier carrier in carrierList.Values)
            {
                this.ddlCarrier.Properties.Items.Add(new DropdownItem(carrier.Name, (int)carrier.CarrierID));
            }
            
            // Editors start from the stored settings, so running the wizard again shows the values
            // saved last time; the secure flag is read as a bool, unlike the text settings.
            OverseerApp sys = OverseerApp.GetInstance();
            this.SMTP_RELAY_SERVER.Text = sys.GetSetting("SMTP_RELAY_SERVER");
            this.SMTP_RELAY_SERVER_PORT.Text = sys.GetSetting("SMTP_RELAY_SERVER_PORT");
            this.SMTP_RELAY_USERNAME.Text = sys.GetSetting("SMTP_RELAY_USERNAME");
            this.SMTP_RELAY_PASSWORD.Text = sys.GetSetting("SMTP_RELAY_PASSWORD");
            this.SMTP_RELAY_SECURE.Checked = sys.GetSettingBool("SMTP_RELAY_SECURE");
            this.EMAIL_FROM_NAME.Text = sys.GetSetting("EMAIL_FROM_NAME");
            this.EMAIL_FROM_ADDRESS.Text = sys.GetSetting("EMAIL_FROM_ADDRESS");

            // Selecting index 0 ("Discovery") keeps the radio group's EditValue from being empty
            // at commit. RefreshButtons then matches the enabled state to the designer defaults:
            // email checked and SMS unchecked, so the phone and carrier editors start disabled.
            this.rgResourceCreationMethod.SelectedIndex = 0;
            this.RefreshButtons();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirstRunWizard));
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule9 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule10 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule11 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule12 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule15 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule16 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule17 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.wizControl = new DevExpress.XtraWizard.WizardControl();
            this.pgWelcome = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.pgSMTPSetup = new DevExpress.XtraWizard.WizardPage();
            this.gbNotificationEmails = new System.Windows.Forms.GroupBox();
            this.EMAIL_FROM_NAME = new DevExpress.XtraEditors.TextEdit();
            this.EMAIL_FROM_ADDRESS = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.gbSMTPRelayServer = new System.Windows.Forms.GroupBox();
            this.SMTP_RELAY_SECURE = new DevExpress.XtraEditors.CheckEdit();
            this.SMTP_RELAY_PASSWORD = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.SMTP_RELAY_USERNAME = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.SMTP_RELAY_SERVER_PORT = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.SMTP_RELAY_SERVER = new DevExpress.XtraEditors.TextEdit();
            this.lblSMTPServer = new DevExpress.XtraEditors.LabelControl();
            this.pgCompletion = new DevExpress.XtraWizard.CompletionWizardPage();
            this.rgResourceCreationMethod = new DevExpress.XtraEditors.RadioGroup();
            this.pgNotificationSetup = new DevExpress.XtraWizard.WizardPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ddlCarrier = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtCellPhone = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.chkSMS = new DevExpress.XtraEditors.CheckEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.chkEmail = new DevExpress.XtraEditors.CheckEdit();
            this.pgDefaultPassword = new DevExpress.XtraWizard.WizardPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txtUsername = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.dxValidationPassword = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.dxValidationProvideSMTP = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.dxValidationProviderNotifications = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.wizControl)).BeginInit();
            this.wizControl.SuspendLayout();
            this.pgSMTPSetup.SuspendLayout();
            this.gbNotificationEmails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EMAIL_FROM_NAME.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EMAIL_FROM_ADDRESS.Properties)).BeginInit();
            this.gbSMTPRelayServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_SECURE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_PASSWORD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_USERNAME.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_SERVER_PORT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_SERVER.Properties)).BeginInit();
            this.pgCompletion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgResourceCreationMethod.Properties)).BeginInit();
            this.pgNotificationSetup.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCarrier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCellPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSMS.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmail.Properties)).BeginInit();
            this.pgDefaultPassword.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvideSMTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderNotifications)).BeginInit();
            this.SuspendLayout();
            // 
            // wizControl
            // 
            this.wizControl.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.wizControl.Appearance.Options.UseBackColor = true;
            this.wizControl.AppearanceHeaderBackground.Image = ((System.Drawing.Image)(resources.GetObject("wizControl.AppearanceHeaderBackground.Image")));
            this.wizControl.AppearanceHeaderBackground.Options.UseImage = true;
            this.wizControl.Controls.Add(this.pgWelcome);
            this.wizControl.Controls.Add(this.pgSMTPSetup);
            this.wizControl.Controls.Add(this.pgCompletion);
            this.wizControl.Controls.Add(this.pgNotificationSetup);
            this.wizControl.Controls.Add(this.pgDefaultPassword);
            this.wizControl.Name = "wizControl";
            this.wizControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.pgWelcome,
            this.pgSMTPSetup,
            this.pgNotificationSetup,
            this.pgDefaultPassword,
            this.pgCompletion});
            this.wizControl.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizControl_SelectedPageChanging);
            // 
            // pgWelcome
            // 
            this.pgWelcome.IntroductionText = resources.GetString("pgWelcome.IntroductionText");
            this.pgWelcome.Name = "pgWelcome";
            this.pgWelcome.Size = new System.Drawing.Size(541, 352);
            this.pgWelcome.Text = "Overseer First Run Wizard";
            // 
            // pgSMTPSetup
            // 
            this.pgSMTPSetup.Controls.Add(this.gbNotificationEmails);
            this.pgSMTPSetup.Controls.Add(this.gbSMTPRelayServer);
            this.pgSMTPSetup.DescriptionText = "Please enter your SMTP server used to send notifications.";
            this.pgSMTPSetup.Name = "pgSMTPSetup";
            this.pgSMTPSetup.Size = new System.Drawing.Size(726, 340);
            this.pgSMTPSetup.Text = "Setup SMTP Server settings";
            // 
            // gbNotificationEmails
            // 
            this.gbNotificationEmails.Controls.Add(this.EMAIL_FROM_NAME);
            this.gbNotificationEmails.Controls.Add(this.EMAIL_FROM_ADDRESS);
            this.gbNotificationEmails.Controls.Add(this.labelControl9);
            this.gbNotificationEmails.Controls.Add(this.labelControl11);
            this.gbNotificationEmails.Location = new System.Drawing.Point(173, 206);
            this.gbNotificationEmails.Name = "gbNotificationEmails";
            this.gbNotificationEmails.Size = new System.Drawing.Size(380, 78);
            this.gbNotificationEmails.TabIndex = 1;
            this.gbNotificationEmails.TabStop = false;
            this.gbNotificationEmails.Text = "Notification Emails";
            // 
            // EMAIL_FROM_NAME
            // 
            this.EMAIL_FROM_NAME.Location = new System.Drawing.Point(110, 20);
            this.EMAIL_FROM_NAME.Name = "EMAIL_FROM_NAME";
            this.EMAIL_FROM_NAME.Size = new System.Drawing.Size(250, 20);
            this.EMAIL_FROM_NAME.TabIndex = 1;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Email From Address is required";
            this.dxValidationProvideSMTP.SetValidationRule(this.EMAIL_FROM_NAME, conditionValidationRule1);
            // 
            // EMAIL_FROM_ADDRESS
            // 
            this.EMAIL_FROM_ADDRESS.Location = new System.Drawing.Point(110, 46);
            this.EMAIL_FROM_ADDRESS.Name = "EMAIL_FROM_ADDRESS";
            this.EMAIL_FROM_ADDRESS.Size = new System.Drawing.Size(250, 20);
            this.EMAIL_FROM_ADDRESS.TabIndex = 3;
            conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = "Email From Address is required";
            this.dxValidationProvideSMTP.SetValidationRule(this.EMAIL_FROM_ADDRESS, conditionValidationRule2);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(20, 21);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(58, 13);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "From Name:";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(20, 49);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(70, 13);
            this.labelControl11.TabIndex = 2;
            this.labelControl11.Text = "From Address:";
            // 
            // gbSMTPRelayServer
            // 
            this.gbSMTPRelayServer.Controls.Add(this.SMTP_RELAY_SECURE);
            this.gbSMTPRelayServer.Controls.Add(this.SMTP_RELAY_PASSWORD);
            this.gbSMTPRelayServer.Controls.Add(this.labelControl12);
            this.gbSMTPRelayServer.Controls.Add(this.SMTP_RELAY_USERNAME);
            this.gbSMTPRelayServer.Controls.Add(this.labelControl13);
            this.gbSMTPRelayServer.Controls.Add(this.SMTP_RELAY_SERVER_PORT);
            this.gbSMTPRelayServer.Controls.Add(this.labelControl14);
            this.gbSMTPRelayServer.Controls.Add(this.SMTP_RELAY_SERVER);
            this.gbSMTPRelayServer.Controls.Add(this.lblSMTPServer);
            this.gbSMTPRelayServer.Location = new System.Drawing.Point(173, 57);
            this.gbSMTPRelayServer.Name = "gbSMTPRelayServer";
            this.gbSMTPRelayServer.Size = new System.Drawing.Size(380, 132);
            this.gbSMTPRelayServer.TabIndex = 0;
            this.gbSMTPRelayServer.TabStop = false;
            this.gbSMTPRelayServer.Text = "SMTP Relay Server";
            // 
            // SMTP_RELAY_SECURE
            // 
            this.SMTP_RELAY_SECURE.Location = new System.Drawing.Point(168, 47);
            this.SMTP_RELAY_SECURE.Name = "SMTP_RELAY_SECURE";
            this.SMTP_RELAY_SECURE.Properties.Caption = "Use TLS/SSL";
            this.SMTP_RELAY_SECURE.Size = new System.Drawing.Size(169, 19);
            this.SMTP_RELAY_SECURE.TabIndex = 4;
            this.SMTP_RELAY_SECURE.ToolTip = "The SMTP delivery agent attempts to send Email notifications directly to destinat" +
                "ion Email servers when possible by looking up \'MX\' records for the Email address" +
                ".";
            // 
            // SMTP_RELAY_PASSWORD
            // 
            this.SMTP_RELAY_PASSWORD.Location = new System.Drawing.Point(112, 98);
            this.SMTP_RELAY_PASSWORD.Name = "SMTP_RELAY_PASSWORD";
            this.SMTP_RELAY_PASSWORD.Properties.PasswordChar = '*';
            this.SMTP_RELAY_PASSWORD.Size = new System.Drawing.Size(150, 20);
            this.SMTP_RELAY_PASSWORD.TabIndex = 8;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(18, 101);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(50, 13);
            this.labelControl12.TabIndex = 7;
            this.labelControl12.Text = "Password:";
            // 
            // SMTP_RELAY_USERNAME
            // 
            this.SMTP_RELAY_USERNAME.Location = new System.Drawing.Point(112, 72);
            this.SMTP_RELAY_USERNAME.Name = "SMTP_RELAY_USERNAME";
            this.SMTP_RELAY_USERNAME.Size = new System.Drawing.Size(150, 20);
            this.SMTP_RELAY_USERNAME.TabIndex = 6;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(18, 75);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(52, 13);
            this.labelControl13.TabIndex = 5;
            this.labelControl13.Text = "Username:";
            // 
            // SMTP_RELAY_SERVER_PORT
            // 
            this.SMTP_RELAY_SERVER_PORT.Location = new System.Drawing.Point(112, 46);
            this.SMTP_RELAY_SERVER_PORT.Name = "SMTP_RELAY_SERVER_PORT";
            this.SMTP_RELAY_SERVER_PORT.Size = new System.Drawing.Size(50, 20);
            this.SMTP_RELAY_SERVER_PORT.TabIndex = 3;
            conditionValidationRule9.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule9.ErrorText = "Email From Address is required";
            this.dxValidationProvideSMTP.SetValidationRule(this.SMTP_RELAY_SERVER_PORT, conditionValidationRule9);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(18, 49);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(59, 13);
            this.labelControl14.TabIndex = 2;
            this.labelControl14.Text = "Server Port:";
            // 
            // SMTP_RELAY_SERVER
            // 
            this.SMTP_RELAY_SERVER.Location = new System.Drawing.Point(112, 20);
            this.SMTP_RELAY_SERVER.Name = "SMTP_RELAY_SERVER";
            this.SMTP_RELAY_SERVER.Size = new System.Drawing.Size(250, 20);
            this.SMTP_RELAY_SERVER.TabIndex = 1;
            conditionValidationRule10.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule10.ErrorText = "SMTP Server is required";
            this.dxValidationProvideSMTP.SetValidationRule(this.SMTP_RELAY_SERVER, conditionValidationRule10);
            // 
            // lblSMTPServer
            // 
            this.lblSMTPServer.Location = new System.Drawing.Point(18, 23);
            this.lblSMTPServer.Name = "lblSMTPServer";
            this.lblSMTPServer.Size = new System.Drawing.Size(66, 13);
            this.lblSMTPServer.TabIndex = 0;
            this.lblSMTPServer.Text = "Relay Server:";
            // 
            // pgCompletion
            // 
            this.pgCompletion.Controls.Add(this.rgResourceCreationMethod);
            this.pgCompletion.FinishText = "You have successfully completed the basic steps to configure your system.\r\n\r\nNow" +
                ", to monitor your system, please select the method you\'d like to create your reso" +
                "urces in Overseer.";
            this.pgCompletion.Name = "pgCompletion";
            this.pgCompletion.ProceedText = "Please select a resource creation method and click \'Finish\'.";
            this.pgCompletion.Size = new System.Drawing.Size(541, 352);
            this.pgCompletion.Text = "Resource Creation";
            this.pgCompletion.PageCommit += new System.EventHandler(this.pgCompletion_PageCommit);
            // 
            // rgResourceCreationMethod
            // 
            this.rgResourceCreationMethod.Location = new System.Drawing.Point(146, 125);
            this.rgResourceCreationMethod.Name = "rgResourceCreationMethod";
            this.rgResourceCreationMethod.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Discovery", "Resource Discovery from Active Directory"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("TextImport", "Import From Text File"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("DemoData", "Create Demo Resources"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Overseer3", "Overseer 3.0 database"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("Manual", "Manually enter my resources")});
            this.rgResourceCreationMethod.Size = new System.Drawing.Size(248, 103);
            this.rgResourceCreationMethod.TabIndex = 0;
            // 
            // pgNotificationSetup
            // 
            this.pgNotificationSetup.Controls.Add(this.groupBox2);
            this.pgNotificationSetup.Controls.Add(this.groupBox1);
            this.pgNotificationSetup.DescriptionText = "Please enter where you\'d like your notifications sent.";
            this.pgNotificationSetup.Name = "pgNotificationSetup";
            this.pgNotificationSetup.Size = new System.Drawing.Size(726, 340);
            this.pgNotificationSetup.Text = "Setup your notifications";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ddlCarrier);
            this.groupBox2.Controls.Add(this.txtCellPhone);
            this.groupBox2.Controls.Add(this.labelControl5);
            this.groupBox2.Controls.Add(this.labelControl4);
            this.groupBox2.Controls.Add(this.labelControl3);
            this.groupBox2.Controls.Add(this.chkSMS);
            this.groupBox2.Location = new System.Drawing.Point(189, 161);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(348, 127);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "SMS/Text Message Notifications";
            // 
            // ddlCarrier
            // 
            this.ddlCarrier.Location = new System.Drawing.Point(108, 67);
            this.ddlCarrier.Name = "ddlCarrier";
            this.ddlCarrier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlCarrier.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlCarrier.Size = new System.Drawing.Size(153, 20);
            this.ddlCarrier.TabIndex = 24;
            conditionValidationRule11.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule11.ErrorText = "Carrier is required";
            this.dxValidationProviderNotifications.SetValidationRule(this.ddlCarrier, conditionValidationRule11);
            // 
            // txtCellPhone
            // 
            this.txtCellPhone.Location = new System.Drawing.Point(108, 39);
            this.txtCellPhone.Name = "txtCellPhone";
            this.txtCellPhone.Size = new System.Drawing.Size(153, 20);
            this.txtCellPhone.TabIndex = 4;
            conditionValidationRule12.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule12.ErrorText = "Cell Phone Number is required";
            this.dxValidationProviderNotifications.SetValidationRule(this.txtCellPhone, conditionValidationRule12);
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl5.Location = new System.Drawing.Point(8, 89);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(334, 36);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "Note: If your carrier isn\'t listed, please contact us via our website and we\'ll d" +
                "o our best to add it promptly.";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(8, 70);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(90, 13);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "Cell Phone Carrier:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 42);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(94, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Cell Phone Number:";
            // 
            // chkSMS
            // 
            this.chkSMS.Location = new System.Drawing.Point(6, 17);
            this.chkSMS.Name = "chkSMS";
            this.chkSMS.Properties.AutoWidth = true;
            this.chkSMS.Properties.Caption = "Send Notifications via SMS/Text Message";
            this.chkSMS.Size = new System.Drawing.Size(220, 19);
            this.chkSMS.TabIndex = 1;
            this.chkSMS.CheckedChanged += new System.EventHandler(this.RefreshButtons);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtEmail);
            this.groupBox1.Controls.Add(this.labelControl10);
            this.groupBox1.Controls.Add(this.chkEmail);
            this.groupBox1.Location = new System.Drawing.Point(189, 51);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(348, 76);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Email Notifications";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(99, 45);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(202, 20);
            this.txtEmail.TabIndex = 2;
            conditionValidationRule15.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule15.ErrorText = "Email Address is required";
            this.dxValidationProviderNotifications.SetValidationRule(this.txtEmail, conditionValidationRule15);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(8, 48);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(70, 13);
            this.labelControl10.TabIndex = 1;
            this.labelControl10.Text = "Email Address:";
            // 
            // chkEmail
            // 
            this.chkEmail.EditValue = true;
            this.chkEmail.Location = new System.Drawing.Point(6, 20);
            this.chkEmail.Name = "chkEmail";
            this.chkEmail.Properties.AutoWidth = true;
            this.chkEmail.Properties.Caption = "Send Notifications via EMail";
            this.chkEmail.Size = new System.Drawing.Size(153, 19);
            this.chkEmail.TabIndex = 0;
            this.chkEmail.CheckedChanged += new System.EventHandler(this.RefreshButtons);
            // 
            // pgDefaultPassword
            // 
            this.pgDefaultPassword.Controls.Add(this.groupBox3);
            this.pgDefaultPassword.DescriptionText = "Please enter your administrative credentials. This is required by Windows to moni" +
                "tor your remote resources.";
            this.pgDefaultPassword.Name = "pgDefaultPassword";
            this.pgDefaultPassword.Size = new System.Drawing.Size(726, 340);
            this.pgDefaultPassword.Text = "Please enter credentials";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.labelControl2);
            this.groupBox3.Controls.Add(this.labelControl1);
            this.groupBox3.Controls.Add(this.labelControl6);
            this.groupBox3.Controls.Add(this.txtPassword);
            this.groupBox3.Controls.Add(this.labelControl8);
            this.groupBox3.Controls.Add(this.txtUsername);
            this.groupBox3.Controls.Add(this.labelControl7);
            this.groupBox3.Location = new System.Drawing.Point(113, 77);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(500, 187);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Login Credentials";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 6F);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl2.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl2.Location = new System.Drawing.Point(185, 97);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(94, 10);
            this.labelControl2.TabIndex = 18;
            this.labelControl2.Text = "i.e. DOMAIN\\Administrator";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(11, 150);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(479, 31);
            this.labelControl1.TabIndex = 17;
            this.labelControl1.Text = "Note that this data is stored encrypted in a local database and is only used to t" +
                "est the chosen resources.  This configuration can be accessed later under Manage" +
                "->Passwords.";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl6.Location = new System.Drawing.Point(11, 20);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(479, 46);
            this.labelControl6.TabIndex = 16;
            this.labelControl6.Text = resources.GetString("labelControl6.Text");
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(183, 113);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Properties.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(190, 20);
            this.txtPassword.TabIndex = 15;
            conditionValidationRule16.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule16.ErrorText = "Password is required";
            this.dxValidationPassword.SetValidationRule(this.txtPassword, conditionValidationRule16);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(127, 116);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(50, 13);
            this.labelControl8.TabIndex = 14;
            this.labelControl8.Text = "Password:";
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(183, 75);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(190, 20);
            this.txtUsername.TabIndex = 12;
            conditionValidationRule17.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule17.ErrorText = "Username is required";
            this.dxValidationPassword.SetValidationRule(this.txtUsername, conditionValidationRule17);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(127, 78);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(52, 13);
            this.labelControl7.TabIndex = 13;
            this.labelControl7.Text = "Username:";
            // 
            // FirstRunWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(758, 485);
            this.Controls.Add(this.wizControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirstRunWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Overseer First Run Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.wizControl)).EndInit();
            this.wizControl.ResumeLayout(false);
            this.pgSMTPSetup.ResumeLayout(false);
            this.gbNotificationEmails.ResumeLayout(false);
            this.gbNotificationEmails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EMAIL_FROM_NAME.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EMAIL_FROM_ADDRESS.Properties)).EndInit();
            this.gbSMTPRelayServer.ResumeLayout(false);
            this.gbSMTPRelayServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_SECURE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_PASSWORD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_USERNAME.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_SERVER_PORT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_SERVER.Properties)).EndInit();
            this.pgCompletion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgResourceCreationMethod.Properties)).EndInit();
            this.pgNotificationSetup.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ddlCarrier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCellPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSMS.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEmail.Properties)).EndInit();
            this.pgDefaultPassword.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvideSMTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProviderNotifications)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Event-signature adapter wired to CheckedChanged on both chkEmail and chkSMS.
		/// </summary>
		protected void RefreshButtons(object Sender, System.EventArgs e)
		{
		  RefreshButtons();
		}

		/// <summary>
		/// An editor is enabled only while its checkbox is checked. SelectedPageChanging checks the
		/// same checkboxes, so a disabled editor is never validated.
		/// </summary>
		protected void RefreshButtons()
		{
		  txtEmail.Enabled = chkEmail.Checked;
		  txtCellPhone.Enabled = chkSMS.Checked;
		  ddlCarrier.Enabled = chkSMS.Checked;
		}

        /// <summary>
        /// Only forward moves are validated, so Back is never blocked. e.PrevPage is the page being
        /// left. The SMTP provider checks every rule it holds: server, port, from name and from
        /// address must not be blank, while the relay username and password are optional.
        /// </summary>
        private void wizControl_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            if (e.Direction == DevExpress.XtraWizard.Direction.Forward)
            {
                if (pgSMTPSetup == e.PrevPage)
                {
                    e.Cancel = !this.dxValidationProvideSMTP.Validate();
                }
                if (pgDefaultPassword == e.PrevPage)
                {
                    e.Cancel = !this.dxValidationPassword.Validate();
                }
                // Each enabled field is validated on its own, and a failure only ever sets Cancel
                // to true. For example, a valid email with SMS checked and no carrier still
                // cancels the move.
                if (pgNotificationSetup == e.PrevPage)
                {
                    if (chkEmail.Checked)
                    {
                        if (!dxValidationProviderNotifications.Validate(txtEmail))
                        {
                            e.Cancel = true;
                        }
                    }
                    if (chkSMS.Checked)
                    {
                        if (!dxValidationProviderNotifications.Validate(txtCellPhone))
                        {
                            e.Cancel = true;
                        }
                        if (!dxValidationProviderNotifications.Validate(ddlCarrier))
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on Finish. Settings are written first, then the notifications, then the credential,
        /// and last the chosen creation method.
        /// </summary>
        private void pgCompletion_PageCommit(object sender, EventArgs e)
        {
            OverseerApp sys = OverseerApp.GetInstance();

            sys.SetSetting("SMTP_RELAY_SERVER", this.SMTP_RELAY_SERVER.Text);
            sys.SetSetting("SMTP_RELAY_SERVER_PORT", this.SMTP_RELAY_SERVER_PORT.Text);
            sys.SetSetting("SMTP_RELAY_USERNAME", this.SMTP_RELAY_USERNAME.Text);
            sys.SetSetting("SMTP_RELAY_PASSWORD", this.SMTP_RELAY_PASSWORD.Text);
            sys.SetSetting("SMTP_RELAY_SECURE", this.SMTP_RELAY_SECURE.Checked);
            sys.SetSetting("EMAIL_FROM_NAME", this.EMAIL_FROM_NAME.Text);
            sys.SetSetting("EMAIL_FROM_ADDRESS", this.EMAIL_FROM_ADDRESS.Text);

            List_NotificationGroups groups = List_NotificationGroups.GetList();
            // If no notification group exists, no email or SMS notification is created at all, but
            // the settings and the credential are still saved.
            if (groups.Count>0)
            {
                NotificationGroup group = groups[0];
                if (chkEmail.Checked)
                {
                    // The notification is saved before its ID is read into the group, and the
                    // group is saved after both branches so it stores the added IDs.
                    NotificationEmail email = new NotificationEmail();
                    email.Name = "Default Email Notification";
                    email.EmailAddress = txtEmail.Text;
                    email.Save();
                    group.NotificationIDs.Add(email.ID);
                }
                if (chkSMS.Checked)
                {
                    NotificationSMS sms = new NotificationSMS();
                    sms.Name = "Default SMS Notification";
                    sms.PhoneNumber = txtCellPhone.Text;
                    // When SMS is checked, forward validation already required a carrier, so
                    // SelectedItem holds one of the DropdownItems added in the constructor.
                    sms.iCarrierID = ((DropdownItem)ddlCarrier.SelectedItem).Value;
                    sms.Save();
                    group.NotificationIDs.Add(sms.ID);
                }
                group.Save();
            }
            Credential credential = new Credential();
            credential.Name = "Default Password";
            credential.Username = txtUsername.Text;
            credential.Password = txtPassword.Text;
            credential.Save();

            // EditValue holds the value string of the chosen RadioGroupItem, not its description
            // text.
            CreateResourcesBy = (string)this.rgResourceCreationMethod.EditValue;
        }

	}
}
