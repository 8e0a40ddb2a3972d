/*
 * Shows a settings dialog for the application's stored settings. The tree on the left chooses
 * which of three tab pages is visible, and the tab headers are hidden at runtime. Each editor is
 * tied by a setting-name string to a value read and written through the OverseerApp singleton.
 * Options_Load builds the tree, fills the skin list and calls UpdateData(false) to copy stored
 * values into the controls. OK and Apply call UpdateData(true) to write them back. Each editor's
 * change event runs MakeDirty, which enables Apply and refreshes which highlight and logging
 * controls are enabled.
 */
namespace Overseer
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using OverseerSkin = PelviTra.AppSkin;
	/// <summary>
	/// Summary description for Options.
	/// </summary>
	public class Options : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Backing field for _dirty; set it through the property so the Apply button stays in step.
		/// </summary>
		private bool __dirty = false;
		private DevExpress.XtraTab.XtraTabControl OptionsTabs;
		private DevExpress.XtraTab.XtraTabPage GeneralSettings_General;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnApply;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colName;
		private DevExpress.XtraTab.XtraTabPage GeneralSettings_Email;
		private PelviTra.SimpleTreeControl PropertyTree;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.TextEdit SMTP_RELAY_PASSWORD;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.TextEdit SMTP_RELAY_USERNAME;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.TextEdit SMTP_RELAY_SERVER_PORT;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.TextEdit SMTP_RELAY_SERVER;
		private DevExpress.XtraEditors.LabelControl lblSMTPServer;
		private DevExpress.XtraEditors.CheckEdit USE_DELIVERY_AGENT;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.TextEdit EMAIL_FROM_NAME;
		private DevExpress.XtraEditors.TextEdit EMAIL_FROM_ADDRESS;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.ComboBoxEdit OVERSEER_SKIN;
		private DevExpress.XtraEditors.CheckEdit DISABLED_GRAY;
		private DevExpress.XtraEditors.ColorEdit HIGHLIGHT_ONLINE_COLOR;
		private DevExpress.XtraEditors.ColorEdit HIGHLIGHT_OFFLINE_COLOR;
		private DevExpress.XtraEditors.CheckEdit HIGHLIGHT_ONLINE;
		private DevExpress.XtraEditors.CheckEdit HIGHLIGHT_OFFLINE;
		private DevExpress.XtraTab.XtraTabPage GeneralSettings_Logging;
		private DevExpress.XtraEditors.GroupControl groupControl6;
		private DevExpress.XtraEditors.GroupControl groupControl7;
		private DevExpress.XtraEditors.SpinEdit LOG_RETENTION_DAYS;
		private DevExpress.XtraEditors.LabelControl labelControl14;
		private DevExpress.XtraEditors.LabelControl labelControl15;
		private DevExpress.XtraEditors.TextEdit EXTERNAL_LOG_TEXTFILE;
		private DevExpress.XtraEditors.RadioGroup EXTERNAL_LOGGING_SETTING;
		private DevExpress.XtraEditors.LabelControl labelControl17;
		private DevExpress.XtraEditors.LabelControl labelControl16;
		private DevExpress.XtraEditors.TextEdit EXTERNAL_LOG_DSN_PASSWORD;
		private DevExpress.XtraEditors.TextEdit EXTERNAL_LOG_DSN_USERNAME;
		private DevExpress.XtraEditors.CheckEdit EXTERNAL_LOG_RECOVERY;
		private DevExpress.XtraEditors.CheckEdit EXTERNAL_LOG_FAILURE;
		private DevExpress.XtraEditors.CheckEdit EXTERNAL_LOG_SUCCESS;
		private DevExpress.XtraEditors.LabelControl labelControl18;
		private DevExpress.XtraEditors.TextEdit EXTERNAL_LOG_DSN_NAME;
		private DevExpress.XtraEditors.GroupControl groupControl8;
		private DevExpress.XtraEditors.CheckEdit SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS;
		private DevExpress.XtraEditors.CheckEdit SMTP_RELAY_SECURE;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Values are cast to int and used as tab page indexes, so their order must match the
		/// TabPages.AddRange order: General 0, Email 1, Logging 2. The tree's display order
		/// (Logging before Email) does not matter, because each node carries its own tag.
		/// </summary>
		private enum OptionsTabNames
		{
			GeneralSettings_General,
			GeneralSettings_EmailSettings,
			GeneralSettings_Logging
		}

		public Options()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void Options_Load(object sender, System.EventArgs e)
		{
			// The designer shows the headers, but at runtime the tree is the only way to switch
			// pages.
			OptionsTabs.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

			DevExpress.XtraTreeList.Nodes.TreeListNode myNode;
			DevExpress.XtraTreeList.Nodes.TreeListNode topNode;

			topNode = PropertyTree.AppendNode(null, null);
			topNode.SetValue("name", "General Settings");
			// The parent node is tagged with the General page, so clicking it shows the same page
			// as its first child.
			topNode.Tag = OptionsTabNames.GeneralSettings_General;

			myNode = PropertyTree.AppendNode(null, topNode);
			myNode.SetValue("name", "General");
			myNode.Tag = OptionsTabNames.GeneralSettings_General;

			myNode = PropertyTree.AppendNode(null, topNode);
			myNode.SetValue("name", "Logging");
			myNode.Tag = OptionsTabNames.GeneralSettings_Logging;

			myNode = PropertyTree.AppendNode(null, topNode);
			myNode.SetValue("name", "Email Settings");
			myNode.Tag = OptionsTabNames.GeneralSettings_EmailSettings;

			// Focusing the first child raises AfterFocusNode, which selects the General page when
			// the dialog opens.
			PropertyTree.SetFocusedNode(PropertyTree.Nodes[0].Nodes[0]);

			// The skin list must be filled before UpdateData(false), or setting SelectedItem to
			// the stored skin has nothing to match.
			OVERSEER_SKIN.Properties.Items.AddRange(OverseerLookAndFeel.GetSkins());

			// Loading values into the controls fires their change events, which run MakeDirty;
			// UpdateData ends by clearing _dirty, so Apply starts disabled.
			UpdateData(false);	// initialize the controls
			UpdateButtons();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Settings are written before closing. btnOK also carries DialogResult.OK for a caller
			// that used ShowDialog.
			UpdateData(true);

			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Nothing is written, so any edits made since the last Apply are lost.
			this.Close();
		}

		private bool _dirty
		{
			get { return __dirty; }
			set 
			{ 
				// Apply is enabled exactly while there are unsaved edits.
				__dirty = value;
				btnApply.Enabled = value;
			}
		}

		private void MakeDirty(object sender, System.EventArgs e)
		{
			_dirty = true;
			UpdateButtons();
		}

		/// <summary>
		/// Enables editors according to the current check boxes and logging mode. Mode 0 disables
		/// all the external logging fields. Mode 1 enables the text file and the three Log check
		/// boxes. Mode 2 enables the DSN name, username and password and the same check boxes.
		/// Convert.ToInt32 of a null EditValue gives 0, which is treated as no logging.
		/// </summary>
		protected void UpdateButtons()
		{
			HIGHLIGHT_ONLINE_COLOR.Enabled = HIGHLIGHT_ONLINE.Checked;
			HIGHLIGHT_OFFLINE_COLOR.Enabled = HIGHLIGHT_OFFLINE.Checked;

			EXTERNAL_LOG_TEXTFILE.Enabled = 1 == Convert.ToInt32(EXTERNAL_LOGGING_SETTING.EditValue); 
			
			EXTERNAL_LOG_DSN_NAME.Enabled = 2 == Convert.ToInt32(EXTERNAL_LOGGING_SETTING.EditValue);
			EXTERNAL_LOG_DSN_USERNAME.Enabled = 2 == Convert.ToInt32(EXTERNAL_LOGGING_SETTING.EditValue);
			EXTERNAL_LOG_DSN_PASSWORD.Enabled = 2 == Convert.ToInt32(EXTERNAL_LOGGING_SETTING.EditValue);

			EXTERNAL_LOG_SUCCESS.Enabled = Convert.ToInt32(EXTERNAL_LOGGING_SETTING.EditValue) > 0;
			EXTERNAL_LOG_FAILURE.Enabled = Convert.ToInt32(EXTERNAL_LOGGING_SETTING.EditValue) > 0;
			EXTERNAL_LOG_RECOVERY.Enabled = Convert.ToInt32(EXTERNAL_LOGGING_SETTING.EditValue) > 0;
		}

		/// <summary>
		/// bSave true copies controls into settings, and false copies settings into controls. The
		/// same list of control and setting-name pairs serves both directions, so a new setting
		/// needs one line here.
		/// </summary>
		private void UpdateData(bool bSave)
		{
			OverseerLib.OverseerApp app = OverseerLib.OverseerApp.GetInstance();

			if (bSave)
			{
				// The skin is stored by name and applied at once, so the look changes on Apply
				// without reopening the dialog.
				app.SetSetting("OVERSEER_SKIN", ((OverseerSkin)OVERSEER_SKIN.SelectedItem).SkinName);
				OverseerLookAndFeel.CurrentSkin = (OverseerSkin)OVERSEER_SKIN.SelectedItem;
			}
			else
			{
				// FindSkin maps the stored name back to a skin object from the list loaded in
				// Options_Load.
				OVERSEER_SKIN.SelectedItem = OverseerLookAndFeel.FindSkin(app.GetSetting("OVERSEER_SKIN"));
			}
			UpdateCheckbox(HIGHLIGHT_ONLINE, "HIGHLIGHT_ONLINE", bSave);
			UpdateColorBox(HIGHLIGHT_ONLINE_COLOR, "HIGHLIGHT_ONLINE_COLOR", bSave);
			UpdateCheckbox(HIGHLIGHT_OFFLINE, "HIGHLIGHT_OFFLINE", bSave);
			UpdateColorBox(HIGHLIGHT_OFFLINE_COLOR, "HIGHLIGHT_OFFLINE_COLOR", bSave);
			UpdateCheckbox(DISABLED_GRAY, "DISABLED_GRAY", bSave);

			UpdateCheckbox(SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS, "SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS", bSave);

			UpdateTextBox(SMTP_RELAY_SERVER, "SMTP_RELAY_SERVER", bSave);
			UpdateTextBox(SMTP_RELAY_SERVER_PORT, "SMTP_RELAY_SERVER_PORT", bSave);
			UpdateTextBox(SMTP_RELAY_USERNAME, "SMTP_RELAY_USERNAME", bSave);
			UpdateTextBox(SMTP_RELAY_PASSWORD, "SMTP_RELAY_PASSWORD", bSave);
			UpdateCheckbox(SMTP_RELAY_SECURE, "SMTP_RELAY_SECURE", bSave);
			UpdateCheckbox(USE_DELIVERY_AGENT, "USE_DELIVERY_AGENT", bSave);
			UpdateTextBox(EMAIL_FROM_NAME, "EMAIL_FROM_NAME", bSave);
			UpdateTextBox(EMAIL_FROM_ADDRESS, "EMAIL_FROM_ADDRESS", bSave);

			UpdateSpinEdit(LOG_RETENTION_DAYS, "LOG_RETENTION_DAYS", bSave);
			UpdateRadioBox(EXTERNAL_LOGGING_SETTING, "EXTERNAL_LOGGING_SETTING", bSave);
			UpdateTextBox(EXTERNAL_LOG_TEXTFILE, "EXTERNAL_LOG_TEXTFILE", bSave);

			UpdateTextBox(EXTERNAL_LOG_DSN_NAME, "EXTERNAL_LOG_DSN_NAME", bSave);
			UpdateTextBox(EXTERNAL_LOG_DSN_USERNAME, "EXTERNAL_LOG_DSN_USERNAME", bSave);
			UpdateTextBox(EXTERNAL_LOG_DSN_PASSWORD, "EXTERNAL_LOG_DSN_PASSWORD", bSave);
			UpdateCheckbox(EXTERNAL_LOG_SUCCESS, "EXTERNAL_LOG_SUCCESS", bSave);
			UpdateCheckbox(EXTERNAL_LOG_FAILURE, "EXTERNAL_LOG_FAILURE", bSave);
			UpdateCheckbox(EXTERNAL_LOG_RECOVERY, "EXTERNAL_LOG_RECOVERY", bSave);

			// Runs after every load or save, which clears the dirty flags set by the control
			// events above and disables Apply.
			_dirty = false;
		}

		private void UpdateSpinEdit(DevExpress.XtraEditors.SpinEdit pSpinEdit, string pSetting, bool bSave)
		{
			if (bSave)
			{
				// The spin editor's EditValue is a decimal (IsFloatValue is false), so
				// Convert.ToInt32 stores it as a whole number.
				OverseerLib.OverseerApp.GetInstance().SetSetting(pSetting, Convert.ToInt32(pSpinEdit.EditValue));
			}
			else
			{
				pSpinEdit.EditValue = OverseerLib.OverseerApp.GetInstance().GetSettingInt(pSetting);
			}
		}


		private void UpdateRadioBox(DevExpress.XtraEditors.RadioGroup pRadioGroup, string pSetting, bool bSave)
		{
			if (bSave)
			{
				// The radio items carry the values 0, 1 and 2, so the mode is stored as that
				// integer; UpdateButtons reads the same values.
				OverseerLib.OverseerApp.GetInstance().SetSetting(pSetting, Convert.ToInt32(pRadioGroup.EditValue));
			}
			else
			{
				pRadioGroup.EditValue = OverseerLib.OverseerApp.GetInstance().GetSettingInt(pSetting);
			}
		}

		private void UpdateTextBox(DevExpress.XtraEditors.TextEdit pTextEdit, string pSetting, bool bSave)
		{
			if (bSave)
			{
				OverseerLib.OverseerApp.GetInstance().SetSetting(pSetting, pTextEdit.Text);
			}
			else
			{
				pTextEdit.Text = OverseerLib.OverseerApp.GetInstance().GetSetting(pSetting);
			}
		}


		private void UpdateCheckbox(DevExpress.XtraEditors.CheckEdit pCheckEdit, string pSetting, bool bSave)
		{
			if (bSave)
			{
				// Check boxes are stored as booleans and read back with GetSettingBool.
				OverseerLib.OverseerApp.GetInstance().SetSetting(pSetting, pCheckEdit.Checked);
			}
			else
			{
				pCheckEdit.Checked = OverseerLib.OverseerApp.GetInstance().GetSettingBool(pSetting);
			}
		}

		private void UpdateColorBox(DevExpress.XtraEditors.ColorEdit pColorEdit, string pSetting, bool bSave)
		{
			if (bSave)
			{
				// Both color editors set StoreColorAsInteger, so EditValue holds an int and the
				// direct cast matches what GetSettingInt loads.
				OverseerLib.OverseerApp.GetInstance().SetSetting(pSetting, (int)pColorEdit.EditValue);
			}
			else
			{
				pColorEdit.EditValue = OverseerLib.OverseerApp.GetInstance().GetSettingInt(pSetting);
			}
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// Saving also clears _dirty, so Apply disables itself until the next edit.
			UpdateData(true);
		}

		private void PropertyTree_AfterFocusNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
		{
			// Nodes without a tag select no page; every node built in Options_Load has one.
			if (null == e.Node.Tag)
			{return;}

			// The enum tag's numeric value is the page index, for example GeneralSettings_Logging
			// selects page 2.
			OptionsTabs.SelectedTabPageIndex = (int)e.Node.Tag;
		}

		private void Options_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a call from Dispose() releases the designer's component container; a finalizer
			// call skips it.
			if( disposing )
			{
				if (components != null) 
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Options));
			this.OptionsTabs = new DevExpress.XtraTab.XtraTabControl();
			this.GeneralSettings_General = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl8 = new DevExpress.XtraEditors.GroupControl();
			this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS = new DevExpress.XtraEditors.CheckEdit();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.DISABLED_GRAY = new DevExpress.XtraEditors.CheckEdit();
			this.HIGHLIGHT_ONLINE_COLOR = new DevExpress.XtraEditors.ColorEdit();
			this.HIGHLIGHT_OFFLINE_COLOR = new DevExpress.XtraEditors.ColorEdit();
			this.HIGHLIGHT_ONLINE = new DevExpress.XtraEditors.CheckEdit();
			this.HIGHLIGHT_OFFLINE = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.OVERSEER_SKIN = new DevExpress.XtraEditors.ComboBoxEdit();
			this.GeneralSettings_Email = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.EMAIL_FROM_NAME = new DevExpress.XtraEditors.TextEdit();
			this.EMAIL_FROM_ADDRESS = new DevExpress.XtraEditors.TextEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.SMTP_RELAY_SECURE = new DevExpress.XtraEditors.CheckEdit();
			this.USE_DELIVERY_AGENT = new DevExpress.XtraEditors.CheckEdit();
			this.SMTP_RELAY_PASSWORD = new DevExpress.XtraEditors.TextEdit();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.SMTP_RELAY_USERNAME = new DevExpress.XtraEditors.TextEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.SMTP_RELAY_SERVER_PORT = new DevExpress.XtraEditors.TextEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.SMTP_RELAY_SERVER = new DevExpress.XtraEditors.TextEdit();
			this.lblSMTPServer = new DevExpress.XtraEditors.LabelControl();
			this.GeneralSettings_Logging = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl7 = new DevExpress.XtraEditors.GroupControl();
			this.LOG_RETENTION_DAYS = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
			this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
			this.EXTERNAL_LOG_DSN_NAME = new DevExpress.XtraEditors.TextEdit();
			this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
			this.EXTERNAL_LOG_DSN_PASSWORD = new DevExpress.XtraEditors.TextEdit();
			this.EXTERNAL_LOG_DSN_USERNAME = new DevExpress.XtraEditors.TextEdit();
			this.EXTERNAL_LOG_RECOVERY = new DevExpress.XtraEditors.CheckEdit();
			this.EXTERNAL_LOG_FAILURE = new DevExpress.XtraEditors.CheckEdit();
			this.EXTERNAL_LOG_SUCCESS = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.EXTERNAL_LOG_TEXTFILE = new DevExpress.XtraEditors.TextEdit();
			this.EXTERNAL_LOGGING_SETTING = new DevExpress.XtraEditors.RadioGroup();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnApply = new DevExpress.XtraEditors.SimpleButton();
			this.PropertyTree = new PelviTra.SimpleTreeControl();
			this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			((System.ComponentModel.ISupportInitialize)(this.OptionsTabs)).BeginInit();
			this.OptionsTabs.SuspendLayout();
			this.GeneralSettings_General.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl8)).BeginInit();
			this.groupControl8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DISABLED_GRAY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HIGHLIGHT_ONLINE_COLOR.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HIGHLIGHT_OFFLINE_COLOR.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HIGHLIGHT_ONLINE.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.HIGHLIGHT_OFFLINE.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OVERSEER_SKIN.Properties)).BeginInit();
			this.GeneralSettings_Email.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.EMAIL_FROM_NAME.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EMAIL_FROM_ADDRESS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_SECURE.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.USE_DELIVERY_AGENT.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_PASSWORD.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_USERNAME.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_SERVER_PORT.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_SERVER.Properties)).BeginInit();
			this.GeneralSettings_Logging.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).BeginInit();
			this.groupControl7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LOG_RETENTION_DAYS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
			this.groupControl6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_DSN_NAME.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_DSN_PASSWORD.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_DSN_USERNAME.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_RECOVERY.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_FAILURE.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_SUCCESS.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_TEXTFILE.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOGGING_SETTING.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PropertyTree)).BeginInit();
			this.SuspendLayout();
			// 
			// OptionsTabs
			// 
			this.OptionsTabs.AppearancePage.PageClient.Options.UseBorderColor = true;
			this.OptionsTabs.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.OptionsTabs.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.OptionsTabs.Location = new System.Drawing.Point(228, 12);
			this.OptionsTabs.Name = "OptionsTabs";
			this.OptionsTabs.PaintStyleName = "Flat";
			this.OptionsTabs.SelectedTabPage = this.GeneralSettings_General;
			this.OptionsTabs.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
			this.OptionsTabs.Size = new System.Drawing.Size(484, 350);
			this.OptionsTabs.TabIndex = 1;
			this.OptionsTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
																						this.GeneralSettings_General,
																						this.GeneralSettings_Email,
																						this.GeneralSettings_Logging});
			// 
			// GeneralSettings_General
			// 
			this.GeneralSettings_General.Appearance.PageClient.Options.UseBorderColor = true;
			this.GeneralSettings_General.Controls.Add(this.groupControl8);
			this.GeneralSettings_General.Controls.Add(this.groupControl3);
			this.GeneralSettings_General.Name = "GeneralSettings_General";
			this.GeneralSettings_General.Size = new System.Drawing.Size(482, 326);
			this.GeneralSettings_General.Text = "General:General";
			// 
			// groupControl8
			// 
			this.groupControl8.Controls.Add(this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS);
			this.groupControl8.Location = new System.Drawing.Point(48, 165);
			this.groupControl8.Name = "groupControl8";
			this.groupControl8.Size = new System.Drawing.Size(389, 63);
			this.groupControl8.TabIndex = 17;
			this.groupControl8.Text = "Other Settings";
			// 
			// SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS
			// 
			this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS.Location = new System.Drawing.Point(10, 28);
			this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS.Name = "SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS";
			this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS.Properties.AutoWidth = true;
			this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS.Properties.Caption = "Send recovery notifications even if failure notification was never sent";
			this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS.Size = new System.Drawing.Size(356, 19);
			this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS.TabIndex = 16;
			this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS.CheckedChanged += new System.EventHandler(this.MakeDirty);
			// 
			// groupControl3
			// 
			this.groupControl3.Controls.Add(this.DISABLED_GRAY);
			this.groupControl3.Controls.Add(this.HIGHLIGHT_ONLINE_COLOR);
			this.groupControl3.Controls.Add(this.HIGHLIGHT_OFFLINE_COLOR);
			this.groupControl3.Controls.Add(this.HIGHLIGHT_ONLINE);
			this.groupControl3.Controls.Add(this.HIGHLIGHT_OFFLINE);
			this.groupControl3.Controls.Add(this.labelControl1);
			this.groupControl3.Controls.Add(this.OVERSEER_SKIN);
			this.groupControl3.Location = new System.Drawing.Point(62, 15);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.Size = new System.Drawing.Size(360, 128);
			this.groupControl3.TabIndex = 4;
			this.groupControl3.Text = "Display Settings";
			// 
			// DISABLED_GRAY
			// 
			this.DISABLED_GRAY.Location = new System.Drawing.Point(8, 103);
			this.DISABLED_GRAY.Name = "DISABLED_GRAY";
			this.DISABLED_GRAY.Properties.AutoWidth = true;
			this.DISABLED_GRAY.Properties.Caption = "Show Disabled Resources in gray";
			this.DISABLED_GRAY.Size = new System.Drawing.Size(181, 19);
			this.DISABLED_GRAY.TabIndex = 16;
			this.DISABLED_GRAY.CheckedChanged += new System.EventHandler(this.MakeDirty);
			// 
			// HIGHLIGHT_ONLINE_COLOR
			// 
			this.HIGHLIGHT_ONLINE_COLOR.EditValue = System.Drawing.Color.Empty;
			this.HIGHLIGHT_ONLINE_COLOR.Location = new System.Drawing.Point(211, 77);
			this.HIGHLIGHT_ONLINE_COLOR.Name = "HIGHLIGHT_ONLINE_COLOR";
			this.HIGHLIGHT_ONLINE_COLOR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																															new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.HIGHLIGHT_ONLINE_COLOR.Properties.StoreColorAsInteger = true;
			this.HIGHLIGHT_ONLINE_COLOR.Size = new System.Drawing.Size(139, 20);
			this.HIGHLIGHT_ONLINE_COLOR.TabIndex = 15;
			this.HIGHLIGHT_ONLINE_COLOR.EditValueChanged += new System.EventHandler(this.MakeDirty);
			// 
			// HIGHLIGHT_OFFLINE_COLOR
			// 
			this.HIGHLIGHT_OFFLINE_COLOR.EditValue = System.Drawing.Color.Empty;
			this.HIGHLIGHT_OFFLINE_COLOR.Location = new System.Drawing.Point(211, 51);
			this.HIGHLIGHT_OFFLINE_COLOR.Name = "HIGHLIGHT_OFFLINE_COLOR";
			this.HIGHLIGHT_OFFLINE_COLOR.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																															new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.HIGHLIGHT_OFFLINE_COLOR.Properties.StoreColorAsInteger = true;
			this.HIGHLIGHT_OFFLINE_COLOR.Size = new System.Drawing.Size(139, 20);
			this.HIGHLIGHT_OFFLINE_COLOR.TabIndex = 14;
			this.HIGHLIGHT_OFFLINE_COLOR.EditValueChanged += new System.EventHandler(this.MakeDirty);
			// 
			// HIGHLIGHT_ONLINE
			// 
			this.HIGHLIGHT_ONLINE.Location = new System.Drawing.Point(8, 78);
			this.HIGHLIGHT_ONLINE.Name = "HIGHLIGHT_ONLINE";
			this.HIGHLIGHT_ONLINE.Properties.AutoWidth = true;
			this.HIGHLIGHT_ONLINE.Properties.Caption = "Highlight Resources that are online:";
			this.HIGHLIGHT_ONLINE.Size = new System.Drawing.Size(194, 19);
			this.HIGHLIGHT_ONLINE.TabIndex = 13;
			this.HIGHLIGHT_ONLINE.CheckedChanged += new System.EventHandler(this.MakeDirty);
			// 
			// HIGHLIGHT_OFFLINE
			// 
			this.HIGHLIGHT_OFFLINE.AllowDrop = true;
			this.HIGHLIGHT_OFFLINE.Location = new System.Drawing.Point(8, 51);
			this.HIGHLIGHT_OFFLINE.Name = "HIGHLIGHT_OFFLINE";
			this.HIGHLIGHT_OFFLINE.Properties.AutoWidth = true;
			this.HIGHLIGHT_OFFLINE.Properties.Caption = "Highlight Resources that are offline:";
			this.HIGHLIGHT_OFFLINE.Size = new System.Drawing.Size(196, 19);
			this.HIGHLIGHT_OFFLINE.TabIndex = 12;
			this.HIGHLIGHT_OFFLINE.CheckedChanged += new System.EventHandler(this.MakeDirty);
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(10, 28);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(60, 13);
			this.labelControl1.TabIndex = 5;
			this.labelControl1.Text = "Display Skin:";
			// 
			// OVERSEER_SKIN
			// 
			this.OVERSEER_SKIN.Location = new System.Drawing.Point(90, 25);
			this.OVERSEER_SKIN.Name = "OVERSEER_SKIN";
			this.OVERSEER_SKIN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												   new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.OVERSEER_SKIN.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.OVERSEER_SKIN.Size = new System.Drawing.Size(260, 20);
			this.OVERSEER_SKIN.TabIndex = 4;
			this.OVERSEER_SKIN.SelectedIndexChanged += new System.EventHandler(this.MakeDirty);
			// 
			// GeneralSettings_Email
			// 
			this.GeneralSettings_Email.Controls.Add(this.groupControl2);
			this.GeneralSettings_Email.Controls.Add(this.groupControl1);
			this.GeneralSettings_Email.Name = "GeneralSettings_Email";
			this.GeneralSettings_Email.Size = new System.Drawing.Size(482, 326);
			this.GeneralSettings_Email.Text = "General:Email Options";
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.EMAIL_FROM_NAME);
			this.groupControl2.Controls.Add(this.EMAIL_FROM_ADDRESS);
			this.groupControl2.Controls.Add(this.labelControl3);
			this.groupControl2.Controls.Add(this.labelControl2);
			this.groupControl2.Location = new System.Drawing.Point(57, 206);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(360, 83);
			this.groupControl2.TabIndex = 1;
			this.groupControl2.Text = "Notification Emails";
			// 
			// EMAIL_FROM_NAME
			// 
			this.EMAIL_FROM_NAME.Location = new System.Drawing.Point(100, 25);
			this.EMAIL_FROM_NAME.Name = "EMAIL_FROM_NAME";
			this.EMAIL_FROM_NAME.Size = new System.Drawing.Size(250, 20);
			this.EMAIL_FROM_NAME.TabIndex = 1;
			this.EMAIL_FROM_NAME.EditValueChanged += new System.EventHandler(this.MakeDirty);
			// 
			// EMAIL_FROM_ADDRESS
			// 
			this.EMAIL_FROM_ADDRESS.Location = new System.Drawing.Point(100, 51);
			this.EMAIL_FROM_ADDRESS.Name = "EMAIL_FROM_ADDRESS";
			this.EMAIL_FROM_ADDRESS.Size = new System.Drawing.Size(250, 20);
			this.EMAIL_FROM_ADDRESS.TabIndex = 3;
			this.EMAIL_FROM_ADDRESS.EditValueChanged += new System.EventHandler(this.MakeDirty);
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(10, 26);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(58, 13);
			this.labelControl3.TabIndex = 0;
			this.labelControl3.Text = "From Name:";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(10, 54);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(70, 13);
			this.labelControl2.TabIndex = 2;
			this.labelControl2.Text = "From Address:";
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.SMTP_RELAY_SECURE);
			this.groupControl1.Controls.Add(this.USE_DELIVERY_AGENT);
			this.groupControl1.Controls.Add(this.SMTP_RELAY_PASSWORD);
			this.groupControl1.Controls.Add(this.labelControl6);
			this.groupControl1.Controls.Add(this.SMTP_RELAY_USERNAME);
			this.groupControl1.Controls.Add(this.labelControl5);
			this.groupControl1.Controls.Add(this.SMTP_RELAY_SERVER_PORT);
			this.groupControl1.Controls.Add(this.labelControl4);
			this.groupControl1.Controls.Add(this.SMTP_RELAY_SERVER);
			this.groupControl1.Controls.Add(this.lblSMTPServer);
			this.groupControl1.Location = new System.Drawing.Point(57, 29);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(360, 158);
			this.groupControl1.TabIndex = 0;
			this.groupControl1.Text = "SMTP Relay Server";
			// 
			// SMTP_RELAY_SECURE
			// 
			this.SMTP_RELAY_SECURE.Location = new System.Drawing.Point(156, 52);
			this.SMTP_RELAY_SECURE.Name = "SMTP_RELAY_SECURE";
			this.SMTP_RELAY_SECURE.Properties.Caption = "Use TLS/SSL";
			this.SMTP_RELAY_SECURE.Size = new System.Drawing.Size(169, 19);
			this.SMTP_RELAY_SECURE.TabIndex = 4;
			this.SMTP_RELAY_SECURE.ToolTip = "The SMTP delivery agent attempts to send Email notifications directly to destinat" +
				"ion Email servers when possible by looking up \'MX\' records for the Email address" +
				".";
			this.SMTP_RELAY_SECURE.EditValueChanged += new System.EventHandler(this.MakeDirty);
			// 
			// USE_DELIVERY_AGENT
			// 
			this.USE_DELIVERY_AGENT.Location = new System.Drawing.Point(8, 129);
			this.USE_DELIVERY_AGENT.Name = "USE_DELIVERY_AGENT";
			this.USE_DELIVERY_AGENT.Properties.Caption = "Use built-in SMTP delivery agent as backup";
			this.USE_DELIVERY_AGENT.Size = new System.Drawing.Size(333, 19);
			this.USE_DELIVERY_AGENT.TabIndex = 9;
			this.USE_DELIVERY_AGENT.ToolTip = "The SMTP delivery agent attempts to send Email notifications directly to destinat" +
				"ion Email servers when possible by looking up \'MX\' records for the Email address" +
				".";
			this.USE_DELIVERY_AGENT.EditValueChanged += new System.EventHandler(this.MakeDirty);
			// 
			// SMTP_RELAY_PASSWORD
			// 
			this.SMTP_RELAY_PASSWORD.Location = new System.Drawing.Point(100, 103);
			this.SMTP_RELAY_PASSWORD.Name = "SMTP_RELAY_PASSWORD";
			this.SMTP_RELAY_PASSWORD.Properties.PasswordChar = '*';
			this.SMTP_RELAY_PASSWORD.Size = new System.Drawing.Size(150, 20);
			this.SMTP_RELAY_PASSWORD.TabIndex = 8;
			this.SMTP_RELAY_PASSWORD.EditValueChanged += new System.EventHandler(this.MakeDirty);
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(10, 106);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(50, 13);
			this.labelControl6.TabIndex = 7;
			this.labelControl6.Text = "Password:";
			// 
			// SMTP_RELAY_USERNAME
			// 
			this.SMTP_RELAY_USERNAME.Location = new System.Drawing.Point(100, 77);
			this.SMTP_RELAY_USERNAME.Name = "SMTP_RELAY_USERNAME";
			this.SMTP_RELAY_USERNAME.Size = new System.Drawing.Size(150, 20);
			this.SMTP_RELAY_USERNAME.TabIndex = 6;
			this.SMTP_RELAY_USERNAME.EditValueChanged += new System.EventHandler(this.MakeDirty);
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(10, 80);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(52, 13);
			this.labelControl5.TabIndex = 5;
			this.labelControl5.Text = "Username:";
			// 
			// SMTP_RELAY_SERVER_PORT
			// 
			this.SMTP_RELAY_SERVER_PORT.Location = new System.Drawing.Point(100, 51);
			this.SMTP_RELAY_SERVER_PORT.Name = "SMTP_RELAY_SERVER_PORT";
			this.SMTP_RELAY_SERVER_PORT.Size = new System.Drawing.Size(50, 20);
			this.SMTP_RELAY_SERVER_PORT.TabIndex = 3;
			this.SMTP_RELAY_SERVER_PORT.EditValueChanged += new System.EventHandler(this.MakeDirty);
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(10, 54);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(59, 13);
			this.labelControl4.TabIndex = 2;
			this.labelControl4.Text = "Server Port:";
			// 
			// SMTP_RELAY_SERVER
			// 
			this.SMTP_RELAY_SERVER.Location = new System.Drawing.Point(100, 25);
			this.SMTP_RELAY_SERVER.Name = "SMTP_RELAY_SERVER";
			this.SMTP_RELAY_SERVER.Size = new System.Drawing.Size(250, 20);
			this.SMTP_RELAY_SERVER.TabIndex = 1;
			this.SMTP_RELAY_SERVER.EditValueChanged += new System.EventHandler(this.MakeDirty);
			// 
			// lblSMTPServer
			// 
			this.lblSMTPServer.Location = new System.Drawing.Point(10, 28);
			this.lblSMTPServer.Name = "lblSMTPServer";
			this.lblSMTPServer.Size = new System.Drawing.Size(66, 13);
			this.lblSMTPServer.TabIndex = 0;
			this.lblSMTPServer.Text = "Relay Server:";
			// 
			// GeneralSettings_Logging
			// 
			this.GeneralSettings_Logging.Controls.Add(this.groupControl7);
			this.GeneralSettings_Logging.Controls.Add(this.groupControl6);
			this.GeneralSettings_Logging.Name = "GeneralSettings_Logging";
			this.GeneralSettings_Logging.Size = new System.Drawing.Size(482, 326);
			this.GeneralSettings_Logging.Text = "General:Logging";
			// 
			// groupControl7
			// 
			this.groupControl7.Controls.Add(this.LOG_RETENTION_DAYS);
			this.groupControl7.Controls.Add(this.labelControl14);
			this.groupControl7.Location = new System.Drawing.Point(147, 18);
			this.groupControl7.Name = "groupControl7";
			this.groupControl7.Size = new System.Drawing.Size(191, 58);
			this.groupControl7.TabIndex = 1;
			this.groupControl7.Text = "Logging Settings";
			// 
			// LOG_RETENTION_DAYS
			// 
			this.LOG_RETENTION_DAYS.EditValue = new System.Decimal(new int[] {
																				 0,
																				 0,
																				 0,
																				 0});
			this.LOG_RETENTION_DAYS.Location = new System.Drawing.Point(110, 23);
			this.LOG_RETENTION_DAYS.Name = "LOG_RETENTION_DAYS";
			this.LOG_RETENTION_DAYS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																														new DevExpress.XtraEditors.Controls.EditorButton()});
			this.LOG_RETENTION_DAYS.Properties.IsFloatValue = false;
			this.LOG_RETENTION_DAYS.Properties.Mask.EditMask = "N00";
			this.LOG_RETENTION_DAYS.Size = new System.Drawing.Size(70, 20);
			this.LOG_RETENTION_DAYS.TabIndex = 1;
			this.LOG_RETENTION_DAYS.EditValueChanged += new System.EventHandler(this.MakeDirty);
			// 
			// labelControl14
			// 
			this.labelControl14.Location = new System.Drawing.Point(5, 26);
			this.labelControl14.Name = "labelControl14";
			this.labelControl14.Size = new System.Drawing.Size(98, 13);
			this.labelControl14.TabIndex = 0;
			this.labelControl14.Text = "Log Retention Days:";
			// 
			// groupControl6
			// 
			this.groupControl6.Controls.Add(this.labelControl18);
			this.groupControl6.Controls.Add(this.EXTERNAL_LOG_DSN_NAME);
			this.groupControl6.Controls.Add(this.labelControl17);
			this.groupControl6.Controls.Add(this.labelControl16);
			this.groupControl6.Controls.Add(this.EXTERNAL_LOG_DSN_PASSWORD);
			this.groupControl6.Controls.Add(this.EXTERNAL_LOG_DSN_USERNAME);
			this.groupControl6.Controls.Add(this.EXTERNAL_LOG_RECOVERY);
			this.groupControl6.Controls.Add(this.EXTERNAL_LOG_FAILURE);
			this.groupControl6.Controls.Add(this.EXTERNAL_LOG_SUCCESS);
			this.groupControl6.Controls.Add(this.labelControl15);
			this.groupControl6.Controls.Add(this.EXTERNAL_LOG_TEXTFILE);
			this.groupControl6.Controls.Add(this.EXTERNAL_LOGGING_SETTING);
			this.groupControl6.Location = new System.Drawing.Point(86, 82);
			this.groupControl6.Name = "groupControl6";
			this.groupControl6.Size = new System.Drawing.Size(312, 228);
			this.groupControl6.TabIndex = 0;
			this.groupControl6.Text = "External Logging";
			// 
			// labelControl18
			// 
			this.labelControl18.Appearance.Font = new System.Drawing.Font("Tahoma", 6F);
			this.labelControl18.Appearance.Options.UseFont = true;
			this.labelControl18.Location = new System.Drawing.Point(25, 136);
			this.labelControl18.Name = "labelControl18";
			this.labelControl18.Size = new System.Drawing.Size(138, 10);
			this.labelControl18.TabIndex = 11;
			this.labelControl18.Text = "i.e. \"OverseerLog\". See help for details.";
			// 
			// EXTERNAL_LOG_DSN_NAME
			// 
			this.EXTERNAL_LOG_DSN_NAME.Location = new System.Drawing.Point(25, 114);
			this.EXTERNAL_LOG_DSN_NAME.Name = "EXTERNAL_LOG_DSN_NAME";
			this.EXTERNAL_LOG_DSN_NAME.Size = new System.Drawing.Size(194, 20);
			this.EXTERNAL_LOG_DSN_NAME.TabIndex = 10;
			this.EXTERNAL_LOG_DSN_NAME.TextChanged += new System.EventHandler(this.MakeDirty);
			// 
			// labelControl17
			// 
			this.labelControl17.Location = new System.Drawing.Point(25, 181);
			this.labelControl17.Name = "labelControl17";
			this.labelControl17.Size = new System.Drawing.Size(50, 13);
			this.labelControl17.TabIndex = 9;
			this.labelControl17.Text = "Password:";
			// 
			// labelControl16
			// 
			this.labelControl16.Location = new System.Drawing.Point(25, 155);
			this.labelControl16.Name = "labelControl16";
			this.labelControl16.Size = new System.Drawing.Size(52, 13);
			this.labelControl16.TabIndex = 8;
			this.labelControl16.Text = "Username:";
			// 
			// EXTERNAL_LOG_DSN_PASSWORD
			// 
			this.EXTERNAL_LOG_DSN_PASSWORD.Location = new System.Drawing.Point(83, 178);
			this.EXTERNAL_LOG_DSN_PASSWORD.Name = "EXTERNAL_LOG_DSN_PASSWORD";
			this.EXTERNAL_LOG_DSN_PASSWORD.Properties.PasswordChar = '*';
			this.EXTERNAL_LOG_DSN_PASSWORD.Size = new System.Drawing.Size(100, 20);
			this.EXTERNAL_LOG_DSN_PASSWORD.TabIndex = 7;
			this.EXTERNAL_LOG_DSN_PASSWORD.TextChanged += new System.EventHandler(this.MakeDirty);
			// 
			// EXTERNAL_LOG_DSN_USERNAME
			// 
			this.EXTERNAL_LOG_DSN_USERNAME.Location = new System.Drawing.Point(83, 152);
			this.EXTERNAL_LOG_DSN_USERNAME.Name = "EXTERNAL_LOG_DSN_USERNAME";
			this.EXTERNAL_LOG_DSN_USERNAME.Size = new System.Drawing.Size(100, 20);
			this.EXTERNAL_LOG_DSN_USERNAME.TabIndex = 6;
			this.EXTERNAL_LOG_DSN_USERNAME.TextChanged += new System.EventHandler(this.MakeDirty);
			// 
			// EXTERNAL_LOG_RECOVERY
			// 
			this.EXTERNAL_LOG_RECOVERY.Location = new System.Drawing.Point(210, 204);
			this.EXTERNAL_LOG_RECOVERY.Name = "EXTERNAL_LOG_RECOVERY";
			this.EXTERNAL_LOG_RECOVERY.Properties.AutoWidth = true;
			this.EXTERNAL_LOG_RECOVERY.Properties.Caption = "Log Recovery";
			this.EXTERNAL_LOG_RECOVERY.Size = new System.Drawing.Size(89, 19);
			this.EXTERNAL_LOG_RECOVERY.TabIndex = 5;
			this.EXTERNAL_LOG_RECOVERY.CheckedChanged += new System.EventHandler(this.MakeDirty);
			// 
			// EXTERNAL_LOG_FAILURE
			// 
			this.EXTERNAL_LOG_FAILURE.Location = new System.Drawing.Point(103, 204);
			this.EXTERNAL_LOG_FAILURE.Name = "EXTERNAL_LOG_FAILURE";
			this.EXTERNAL_LOG_FAILURE.Properties.AutoWidth = true;
			this.EXTERNAL_LOG_FAILURE.Properties.Caption = "Log Failures";
			this.EXTERNAL_LOG_FAILURE.Size = new System.Drawing.Size(80, 19);
			this.EXTERNAL_LOG_FAILURE.TabIndex = 4;
			this.EXTERNAL_LOG_FAILURE.CheckedChanged += new System.EventHandler(this.MakeDirty);
			// 
			// EXTERNAL_LOG_SUCCESS
			// 
			this.EXTERNAL_LOG_SUCCESS.Location = new System.Drawing.Point(5, 204);
			this.EXTERNAL_LOG_SUCCESS.Name = "EXTERNAL_LOG_SUCCESS";
			this.EXTERNAL_LOG_SUCCESS.Properties.AutoWidth = true;
			this.EXTERNAL_LOG_SUCCESS.Properties.Caption = "Log Success";
			this.EXTERNAL_LOG_SUCCESS.Size = new System.Drawing.Size(81, 19);
			this.EXTERNAL_LOG_SUCCESS.TabIndex = 3;
			this.EXTERNAL_LOG_SUCCESS.CheckedChanged += new System.EventHandler(this.MakeDirty);
			// 
			// labelControl15
			// 
			this.labelControl15.Appearance.Font = new System.Drawing.Font("Tahoma", 6F);
			this.labelControl15.Appearance.Options.UseFont = true;
			this.labelControl15.Location = new System.Drawing.Point(105, 83);
			this.labelControl15.Name = "labelControl15";
			this.labelControl15.Size = new System.Drawing.Size(154, 10);
			this.labelControl15.TabIndex = 2;
			this.labelControl15.Text = "i.e. C:\\Program Files\\Overseer\\Overseer.log";
			// 
			// EXTERNAL_LOG_TEXTFILE
			// 
			this.EXTERNAL_LOG_TEXTFILE.Location = new System.Drawing.Point(105, 61);
			this.EXTERNAL_LOG_TEXTFILE.Name = "EXTERNAL_LOG_TEXTFILE";
			this.EXTERNAL_LOG_TEXTFILE.Size = new System.Drawing.Size(194, 20);
			this.EXTERNAL_LOG_TEXTFILE.TabIndex = 1;
			this.EXTERNAL_LOG_TEXTFILE.TextChanged += new System.EventHandler(this.MakeDirty);
			// 
			// EXTERNAL_LOGGING_SETTING
			// 
			this.EXTERNAL_LOGGING_SETTING.Location = new System.Drawing.Point(5, 23);
			this.EXTERNAL_LOGGING_SETTING.Name = "EXTERNAL_LOGGING_SETTING";
			this.EXTERNAL_LOGGING_SETTING.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.EXTERNAL_LOGGING_SETTING.Properties.Appearance.Options.UseBackColor = true;
			this.EXTERNAL_LOGGING_SETTING.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.EXTERNAL_LOGGING_SETTING.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
																															new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "No External Logging"),
																															new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Log to text file:"),
																															new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Log to ODBC Data Source:")});
			this.EXTERNAL_LOGGING_SETTING.Size = new System.Drawing.Size(249, 98);
			this.EXTERNAL_LOGGING_SETTING.TabIndex = 0;
			this.EXTERNAL_LOGGING_SETTING.SelectedIndexChanged += new System.EventHandler(this.MakeDirty);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(475, 369);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(556, 369);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(637, 369);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 23);
			this.btnApply.TabIndex = 5;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// PropertyTree
			// 
			this.PropertyTree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
																										this.colName});
			this.PropertyTree.Location = new System.Drawing.Point(12, 12);
			this.PropertyTree.Name = "PropertyTree";
			this.PropertyTree.OptionsBehavior.Editable = false;
			this.PropertyTree.OptionsView.ShowColumns = false;
			this.PropertyTree.OptionsView.ShowHorzLines = false;
			this.PropertyTree.OptionsView.ShowIndicator = false;
			this.PropertyTree.Size = new System.Drawing.Size(210, 350);
			this.PropertyTree.TabIndex = 6;
			this.PropertyTree.AfterFocusNode += new DevExpress.XtraTreeList.NodeEventHandler(this.PropertyTree_AfterFocusNode);
			// 
			// colName
			// 
			this.colName.Caption = "treeListColumn1";
			this.colName.FieldName = "name";
			this.colName.Name = "colName";
			this.colName.Visible = true;
			this.colName.VisibleIndex = 1;
			// 
			// Options
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(724, 404);
			this.Controls.Add(this.PropertyTree);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.OptionsTabs);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Options";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.Load += new System.EventHandler(this.Options_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Options_Paint);
			((System.ComponentModel.ISupportInitialize)(this.OptionsTabs)).EndInit();
			this.OptionsTabs.ResumeLayout(false);
			this.GeneralSettings_General.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl8)).EndInit();
			this.groupControl8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.groupControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.DISABLED_GRAY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HIGHLIGHT_ONLINE_COLOR.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HIGHLIGHT_OFFLINE_COLOR.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HIGHLIGHT_ONLINE.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.HIGHLIGHT_OFFLINE.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OVERSEER_SKIN.Properties)).EndInit();
			this.GeneralSettings_Email.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.EMAIL_FROM_NAME.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EMAIL_FROM_ADDRESS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_SECURE.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.USE_DELIVERY_AGENT.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_PASSWORD.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_USERNAME.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_SERVER_PORT.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SMTP_RELAY_SERVER.Properties)).EndInit();
			this.GeneralSettings_Logging.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl7)).EndInit();
			this.groupControl7.ResumeLayout(false);
			this.groupControl7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LOG_RETENTION_DAYS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
			this.groupControl6.ResumeLayout(false);
			this.groupControl6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_DSN_NAME.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_DSN_PASSWORD.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_DSN_USERNAME.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_RECOVERY.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_FAILURE.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_SUCCESS.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOG_TEXTFILE.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EXTERNAL_LOGGING_SETTING.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PropertyTree)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
