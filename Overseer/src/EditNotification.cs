/*
 * Edits a Notification's name, type and sending limit, plus fields for its type: an email address,
 * or a phone number and carrier. The constructor fills the three dropdowns from enums and the
 * carrier list, calls Init, and then sets the enabled state of the limit controls. UpdateData
 * copies values between the controls and the data item in either direction; when loading, it first
 * calls SwitchType so that the object class and the visible settings tab match the item's type.
 * Choosing a type in the dropdown can replace _DataItem with an object of a different class while
 * the form is open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;

using PelviTra;
using NorroVio;
using OverseerLib;
using OverseerLib.Notifications;

namespace Overseer
{
	/// <summary>
	/// Form for editing a notification.
	/// </summary>
	public class EditNotification : OverseerEditFormTabbed
	{
		#region Designer Controls
		private DevExpress.XtraEditors.TextEdit txtName;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.ComboBoxEdit ddlType;
		protected DevExpress.XtraEditors.SimpleButton cmdTest;
		private DevExpress.XtraEditors.TextEdit txtEmailAddress;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.TextEdit txtPhoneNumber;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.ComboBoxEdit ddlCarriers;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.ComboBoxEdit ddlLimitMeasure;
		private DevExpress.XtraEditors.SpinEdit spnLimitMeasure;
		private DevExpress.XtraEditors.CheckEdit chkLimit;
		private DevExpress.XtraTab.XtraTabPage pgLimits;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraTab.XtraTabControl pfNotificationSettings;
		private DevExpress.XtraTab.XtraTabPage pgEmail;
		private DevExpress.XtraTab.XtraTabPage pgSMS;
		#endregion

		/// <summary>
		/// Casts the base class's data item on each access, so it always returns the object that
		/// SwitchType most recently stored in _DataItem.
		/// </summary>
		private Notification _Notification { get { return (Notification)_DataItem; } }

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Constructor
		/// <summary>
		/// Constructs the Edit Notification Form object, assigns and initializes the 
		/// associated notification
		/// </summary>
		public EditNotification(DataEditableItem pNotification)
		{
			InitializeComponent();

			// Initialize the notification type lookup list
			foreach(NotificationType vNotificationType in Enum.GetValues(typeof(NotificationType)))
				ddlType.Properties.Items.Add(new DropdownItem(NotificationTypes.GetTypeName(vNotificationType),(int)vNotificationType));

			// Each carrier item stores the carrier ID as its int value. UpdateData binds that
			// value to iCarrierID.
			foreach(CellPhoneCarrierList.CellPhoneCarrier vCarrier in new CellPhoneCarrierList().SortedList)
				ddlCarriers.Properties.Items.Add(new DropdownItem(vCarrier.Name,(int)vCarrier.CarrierID));

			foreach(Notification.LimitMeasureValue vMeasure in Enum.GetValues(typeof(Notification.LimitMeasureValue)))
				ddlLimitMeasure.Properties.Items.Add(new DropdownItem(Notification.GetLimitMeasureName(vMeasure),(int)vMeasure));

			// Hide the tab headers
			pfNotificationSettings.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

			// Finish the init
			Init(pNotification);
			// Called directly with null arguments so the limit spinner and unit dropdown match the
			// checkbox state after Init.
			RefreshButtons(null,null);
		}
		#endregion

		/// <summary>
		/// With bSave true, control values are written into the data item; with false, the controls
		/// are filled from it. The common fields are handled first, the type-specific fields next,
		/// and base.UpdateData runs last.
		/// </summary>
		public override void UpdateData(bool bSave)
		{
			// First save the notification's main settings
			DX_StringTextEdit(bSave,txtName,"Name");
			DX_IntDropdown(bSave,ddlType,"Type");
			DX_BoolCheckbox(bSave,chkLimit,"Limit");
			DX_IntSpinEdit(bSave,spnLimitMeasure,"LimitValue");
			DX_IntDropdown(bSave,ddlLimitMeasure,"LimitMeasure");

			// Make sure we've got the right notification type so we save the right fields
			// switch to the data fom the current data item if we're saving the data
			if (!bSave)
				SwitchType(_Notification.Type);
			switch(_Notification.Type)
			{
					// Email notification
				case NotificationType.Email:
					DX_StringTextEdit(bSave,txtEmailAddress,"EmailAddress");
					break;

					// SMS notification
				case NotificationType.SMS:
					DX_StringTextEdit(bSave,txtPhoneNumber,"PhoneNumber");
					DX_IntDropdown(bSave,ddlCarriers,"iCarrierID");
					break;

				// Other types have no extra fields on this form.
				default:
					break;
			}

			// Call the base data update routine
			base.UpdateData(bSave);
		}

		/// <summary>
		/// Wired to chkLimit.CheckedChanged. The limit value and its unit can be edited only while
		/// the checkbox is ticked.
		/// </summary>
		private void RefreshButtons(object sender, EventArgs e)
		{
			spnLimitMeasure.Enabled = chkLimit.Checked;
			ddlLimitMeasure.Enabled = chkLimit.Checked;
		}

		private void SwitchType(NotificationType pType)
		{
			// The item is replaced only when its runtime class differs from the class mapped to
			// pType, so choosing the same type again keeps the current object and its values.
			if (_Notification.GetType() != NotificationTypes.GetObjectType(pType))
				_DataItem = _Notification.SwitchType(pType);

			// Reads Type from the possibly replaced item. A type with no matching tab leaves the
			// current page selected.
			switch(_Notification.Type)
			{
					// Email notification
				case NotificationType.Email:
					pfNotificationSettings.SelectedTabPage = pgEmail;
					break;

					// SMS notification
				case NotificationType.SMS:
					pfNotificationSettings.SelectedTabPage = pgSMS;
					break;

				default:
					break;
			}

		}

		/// <summary>
		/// Writes the controls into the data item only after validation passes, then sends a test
		/// through the notification's sender stamped with the current time. The result's bSuccess
		/// flag chooses between the success message and the error text.
		/// </summary>
		private void cmdTest_Click(object sender, EventArgs e)
		{
			if (dxValidator.Validate())
			{
				UpdateData(true);
                NotificationSendResult vSenderResult = _Notification.GetSender(null, null, null).Send(true, null, DateTime.Now);

				if (vSenderResult.bSuccess)
					MessageBox.Show(this,"Test Sent Successfully");
				else
					MessageBox.Show(this,string.Format("Test Failed:\r\n{0}",vSenderResult.strError));
			}
		}

		private void ddlType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Each type item holds the enum's int value, which is cast back to NotificationType
			// here.
			SwitchType((NotificationType)((DropdownItem)ddlType.SelectedItem).Value);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditNotification));
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.txtName = new DevExpress.XtraEditors.TextEdit();
			this.ddlType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.cmdTest = new DevExpress.XtraEditors.SimpleButton();
			this.txtEmailAddress = new DevExpress.XtraEditors.TextEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.ddlCarriers = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.txtPhoneNumber = new DevExpress.XtraEditors.TextEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.chkLimit = new DevExpress.XtraEditors.CheckEdit();
			this.spnLimitMeasure = new DevExpress.XtraEditors.SpinEdit();
			this.ddlLimitMeasure = new DevExpress.XtraEditors.ComboBoxEdit();
			this.pgLimits = new DevExpress.XtraTab.XtraTabPage();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.pfNotificationSettings = new DevExpress.XtraTab.XtraTabControl();
			this.pgEmail = new DevExpress.XtraTab.XtraTabPage();
			this.pgSMS = new DevExpress.XtraTab.XtraTabPage();
			((System.ComponentModel.ISupportInitialize)(this.dxValidator)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).BeginInit();
			this.pfPropertyPages.SuspendLayout();
			this.pgPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmailAddress.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlCarriers.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPhoneNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkLimit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnLimitMeasure.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlLimitMeasure.Properties)).BeginInit();
			this.pgLimits.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pfNotificationSettings)).BeginInit();
			this.pfNotificationSettings.SuspendLayout();
			this.pgEmail.SuspendLayout();
			this.pgSMS.SuspendLayout();
			this.SuspendLayout();
			// 
			// dxValidator
			// 
			this.dxValidator.ValidateHiddenControls = false;
			// 
			// cmdCancel
			// 
			this.cmdCancel.TabIndex = 3;
			// 
			// cmdSave
			// 
			this.cmdSave.TabIndex = 2;
			// 
			// pfPropertyPages
			// 
			this.pfPropertyPages.AppearancePage.PageClient.Options.UseBorderColor = true;
			this.pfPropertyPages.TabIndex = 0;
			this.pfPropertyPages.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgLimits});
			this.pfPropertyPages.Controls.SetChildIndex(this.pgLimits, 0);
			this.pfPropertyPages.Controls.SetChildIndex(this.pgPage1, 0);
			// 
			// pgPage1
			// 
			this.pgPage1.Controls.Add(this.pfNotificationSettings);
			this.pgPage1.Controls.Add(this.cmdTest);
			this.pgPage1.Controls.Add(this.labelControl2);
			this.pgPage1.Controls.Add(this.ddlType);
			this.pgPage1.Controls.Add(this.txtName);
			this.pgPage1.Controls.Add(this.labelControl1);
			// 
			// propertyTree
			// 
			this.propertyTree.ParentNodeCaption = "Notification Details";
			this.propertyTree.TabIndex = 0;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(35, 101);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(31, 13);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Name:";
			// 
			// txtName
			// 
			this.txtName.EditValue = "";
			this.txtName.Location = new System.Drawing.Point(100, 98);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(250, 20);
			this.txtName.TabIndex = 0;
			// 
			// ddlType
			// 
			this.ddlType.Location = new System.Drawing.Point(100, 124);
			this.ddlType.Name = "ddlType";
			this.ddlType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ddlType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ddlType.Size = new System.Drawing.Size(128, 20);
			this.ddlType.TabIndex = 2;
			this.ddlType.SelectedIndexChanged += new System.EventHandler(this.ddlType_SelectedIndexChanged);
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(35, 127);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(28, 13);
			this.labelControl2.TabIndex = 1;
			this.labelControl2.Text = "Type:";
			// 
			// cmdTest
			// 
			this.cmdTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdTest.Image = global::Overseer.Properties.Resources.ok_16;
			this.cmdTest.ImageIndex = 9;
			this.cmdTest.Location = new System.Drawing.Point(321, 302);
			this.cmdTest.Name = "cmdTest";
			this.cmdTest.Size = new System.Drawing.Size(75, 23);
			this.cmdTest.TabIndex = 8;
			this.cmdTest.Text = "Test";
			this.cmdTest.Click += new System.EventHandler(this.cmdTest_Click);
			// 
			// txtEmailAddress
			// 
			this.txtEmailAddress.EditValue = "";
			this.txtEmailAddress.Location = new System.Drawing.Point(97, 3);
			this.txtEmailAddress.Name = "txtEmailAddress";
			this.txtEmailAddress.Size = new System.Drawing.Size(250, 20);
			this.txtEmailAddress.TabIndex = 1;
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(32, 6);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(43, 13);
			this.labelControl3.TabIndex = 0;
			this.labelControl3.Text = "Address:";
			// 
			// ddlCarriers
			// 
			this.ddlCarriers.Location = new System.Drawing.Point(97, 29);
			this.ddlCarriers.Name = "ddlCarriers";
			this.ddlCarriers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ddlCarriers.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ddlCarriers.Size = new System.Drawing.Size(153, 20);
			this.ddlCarriers.TabIndex = 3;
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(32, 32);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(37, 13);
			this.labelControl5.TabIndex = 2;
			this.labelControl5.Text = "Carrier:";
			// 
			// txtPhoneNumber
			// 
			this.txtPhoneNumber.EditValue = "";
			this.txtPhoneNumber.Location = new System.Drawing.Point(97, 3);
			this.txtPhoneNumber.Name = "txtPhoneNumber";
			this.txtPhoneNumber.Size = new System.Drawing.Size(153, 20);
			this.txtPhoneNumber.TabIndex = 1;
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(32, 6);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(45, 13);
			this.labelControl4.TabIndex = 0;
			this.labelControl4.Text = "Phone #:";
			// 
			// chkLimit
			// 
			this.chkLimit.Location = new System.Drawing.Point(22, 154);
			this.chkLimit.Name = "chkLimit";
			this.chkLimit.Properties.AutoWidth = true;
			this.chkLimit.Properties.Caption = "Globally limit notifications sent to";
			this.chkLimit.Size = new System.Drawing.Size(179, 19);
			this.chkLimit.TabIndex = 0;
			this.chkLimit.CheckedChanged += new System.EventHandler(this.RefreshButtons);
			// 
			// spnLimitMeasure
			// 
			this.spnLimitMeasure.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spnLimitMeasure.Location = new System.Drawing.Point(203, 154);
			this.spnLimitMeasure.Name = "spnLimitMeasure";
			this.spnLimitMeasure.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spnLimitMeasure.Properties.IsFloatValue = false;
			this.spnLimitMeasure.Properties.Mask.EditMask = "N00";
			this.spnLimitMeasure.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.spnLimitMeasure.Size = new System.Drawing.Size(46, 20);
			this.spnLimitMeasure.TabIndex = 1;
			// 
			// ddlLimitMeasure
			// 
			this.ddlLimitMeasure.Location = new System.Drawing.Point(255, 154);
			this.ddlLimitMeasure.Name = "ddlLimitMeasure";
			this.ddlLimitMeasure.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ddlLimitMeasure.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ddlLimitMeasure.Size = new System.Drawing.Size(122, 20);
			this.ddlLimitMeasure.TabIndex = 2;
			// 
			// pgLimits
			// 
			this.pgLimits.Controls.Add(this.labelControl6);
			this.pgLimits.Controls.Add(this.ddlLimitMeasure);
			this.pgLimits.Controls.Add(this.spnLimitMeasure);
			this.pgLimits.Controls.Add(this.chkLimit);
			this.pgLimits.Name = "pgLimits";
			this.pgLimits.Size = new System.Drawing.Size(399, 328);
			this.pgLimits.Text = "Limits";
			// 
			// labelControl6
			// 
			this.labelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
			this.labelControl6.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.labelControl6.Location = new System.Drawing.Point(3, 275);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(393, 50);
			this.labelControl6.TabIndex = 3;
			this.labelControl6.Text = resources.GetString("labelControl6.Text");
			// 
			// pfNotificationSettings
			// 
			this.pfNotificationSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pfNotificationSettings.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pfNotificationSettings.Location = new System.Drawing.Point(3, 150);
			this.pfNotificationSettings.Name = "pfNotificationSettings";
			this.pfNotificationSettings.PaintStyleName = "Flat";
			this.pfNotificationSettings.SelectedTabPage = this.pgEmail;
			this.pfNotificationSettings.Size = new System.Drawing.Size(393, 81);
			this.pfNotificationSettings.TabIndex = 3;
			this.pfNotificationSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgEmail,
            this.pgSMS});
			// 
			// pgEmail
			// 
			this.pgEmail.Controls.Add(this.txtEmailAddress);
			this.pgEmail.Controls.Add(this.labelControl3);
			this.pgEmail.Name = "pgEmail";
			this.pgEmail.Size = new System.Drawing.Size(393, 59);
			this.pgEmail.Text = "Email";
			// 
			// pgSMS
			// 
			this.pgSMS.Controls.Add(this.ddlCarriers);
			this.pgSMS.Controls.Add(this.txtPhoneNumber);
			this.pgSMS.Controls.Add(this.labelControl5);
			this.pgSMS.Controls.Add(this.labelControl4);
			this.pgSMS.Name = "pgSMS";
			this.pgSMS.Size = new System.Drawing.Size(393, 59);
			this.pgSMS.Text = "SMS";
			// 
			// EditNotification
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(634, 412);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "EditNotification";
			this.Text = "Edit Notification";
			((System.ComponentModel.ISupportInitialize)(this.dxValidator)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pfPropertyPages)).EndInit();
			this.pfPropertyPages.ResumeLayout(false);
			this.pgPage1.ResumeLayout(false);
			this.pgPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmailAddress.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlCarriers.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPhoneNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkLimit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnLimitMeasure.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlLimitMeasure.Properties)).EndInit();
			this.pgLimits.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pfNotificationSettings)).EndInit();
			this.pfNotificationSettings.ResumeLayout(false);
			this.pgEmail.ResumeLayout(false);
			this.pgEmail.PerformLayout();
			this.pgSMS.ResumeLayout(false);
			this.pgSMS.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
