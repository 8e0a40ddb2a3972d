/*
 * Edits the settings of a TCP socket resource: host, port, the fail condition, the response text
 * and the receive timeout. UpdateData moves values between the controls and the data, in the
 * direction set by pSave. The data is either one current resource or a list of selected resources.
 * RefreshButtons turns the response text and timeout controls on only while the response-text
 * option is checked. The Load handler hooks it to both option buttons. InitializeComponent limits
 * the port to 1–65535 and the timeout to 500–300000 ms in 500 ms steps, and makes host and port
 * required.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PelviTra;
using OverseerLib.Resources;
using Overseer.ResourceSettings;
using Overseer.Properties;

namespace Overseer.ResourceSettings
{
	public class TCPSocketSettings : _ResourceSettingsEx
	{
		public SpinEdit spnTimeout;
		public TextEdit txtHost;
		public LabelControl labelControl5;
		public LabelControl labelControl6;
		public SpinEdit spnPort;
		private CheckEdit rbDoesNotConnect;
		private CheckEdit rbResponseContainsText;
		private GroupBox gbFailIf;
		public TextEdit txtResponseText;
		public LabelControl lblReceiveTimeout;
		private System.ComponentModel.IContainer components = null;

		public TCPSocketSettings()
		{
			InitializeComponent();
		}

		public override bool SupportsMultiSelection
		{
			get
			{
				return true;
			}
		}

		public override Icon EditIcon
		{
			get
			{
				return Properties.Resources.port;
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException if _CurrentResource is not a ResourceTCPSocket.
		/// </summary>
		ResourceTCPSocket _TCPSocketResource
		{
			get { return (ResourceTCPSocket)_CurrentResource; }
		}

		public override string PasswordCaption
		{
			get { return ""; }
		}

		/// <summary>
		/// With pSave true, control values are written into the resources; with false, resource
		/// values are loaded into the controls. A null _CurrentResourceList means a single resource
		/// is edited through _TCPSocketResource.
		/// </summary>
		public override void UpdateData(bool pSave)
		{
			if (null == _CurrentResourceList)
			{
				// For import or discovery, the host box shows _strReason and is locked, and Host
				// is neither loaded nor saved.
				if (_bForImportOrDiscovery)
				{
					txtHost.Text = _strReason;
					txtHost.Properties.ReadOnly = true;
				}
				else
				{
					DXPropertyExchange.DX_StringTextEdit(pSave, txtHost, "Host", _TCPSocketResource);
				}
				DXPropertyExchange.DX_IntSpinEdit(pSave, spnPort, "Port", _TCPSocketResource);
				DXPropertyExchange.DX_StringTextEdit(pSave, txtResponseText, "ResponseText", _TCPSocketResource);
				DXPropertyExchange.DX_IntSpinEdit(pSave, spnTimeout, "ResponseTimeout", _TCPSocketResource);
				// If neither option is checked on save, FailIf keeps its previous value.
				if (pSave)
				{
					if (rbDoesNotConnect.Checked)
					{
						_TCPSocketResource.FailIf = ResourceTCPSocket.FailType.HostDoesNotConnect;
					}
					else if (rbResponseContainsText.Checked)
					{
						_TCPSocketResource.FailIf = ResourceTCPSocket.FailType.ResponseContainsText;
					}
				}
				else
				{
					rbDoesNotConnect.Checked = ResourceTCPSocket.FailType.HostDoesNotConnect == _TCPSocketResource.FailIf;
					rbResponseContainsText.Checked = ResourceTCPSocket.FailType.ResponseContainsText == _TCPSocketResource.FailIf;
				}
			}
			else
			{
				// In multi-select mode Host is never saved; the box only shows a locked
				// placeholder.
				txtHost.Text = "<<Multiple Values>>";
				txtHost.Properties.ReadOnly = true;
				_CurrentResourceList.DX_IntSpinEditMultiSelect(pSave, spnPort, "Port");
				_CurrentResourceList.DX_StringTextEditMultiSelect(pSave, txtResponseText, "ResponseText");
				_CurrentResourceList.DX_IntSpinEditMultiSelect(pSave, spnTimeout, "ResponseTimeout");
				if (pSave)
				{
					if (rbDoesNotConnect.Checked)
					{
						_CurrentResourceList.SetPropertyValue("FailIf", ResourceTCPSocket.FailType.HostDoesNotConnect);
					}
					else if (rbResponseContainsText.Checked)
					{
						_CurrentResourceList.SetPropertyValue("FailIf", ResourceTCPSocket.FailType.ResponseContainsText);
					}
				}
				else
				{
					// If the selected resources hold different FailIf values, both options keep
					// their current checked state.
					if (false == _CurrentResourceList.IsPropertyMultiValue("FailIf"))
					{
						ResourceTCPSocket.FailType failType = (ResourceTCPSocket.FailType)_CurrentResourceList.GetPropertyValue("FailIf");
						rbDoesNotConnect.Checked = (failType == ResourceTCPSocket.FailType.HostDoesNotConnect);
						rbResponseContainsText.Checked = (failType == ResourceTCPSocket.FailType.ResponseContainsText);
					}
				}
			}
		}

		/// <summary>
		/// The default null arguments let this be called directly as well as used as a
		/// CheckedChanged handler.
		/// </summary>
		public override void RefreshButtons(object sender = null, EventArgs e = null)
		{
			txtResponseText.Enabled = rbResponseContainsText.Checked;
			lblReceiveTimeout.Enabled = rbResponseContainsText.Checked;
			spnTimeout.Enabled = rbResponseContainsText.Checked;
		}

		private void TCPSocketSettings_Load(object sender, EventArgs e)
		{
			// Both options share RadioGroupIndex 0, and the handler reads only
			// rbResponseContainsText. So whichever button raises the event, the enabled state
			// comes out the same.
			rbDoesNotConnect.CheckedChanged += new EventHandler(this.RefreshButtons);
			rbResponseContainsText.CheckedChanged += new EventHandler(this.RefreshButtons);			
		}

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
		#region Component Designer generated code
		private void InitializeComponent()
		{
			DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
			DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
			this.spnTimeout = new DevExpress.XtraEditors.SpinEdit();
			this.txtHost = new DevExpress.XtraEditors.TextEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.spnPort = new DevExpress.XtraEditors.SpinEdit();
			this.rbDoesNotConnect = new DevExpress.XtraEditors.CheckEdit();
			this.rbResponseContainsText = new DevExpress.XtraEditors.CheckEdit();
			this.gbFailIf = new System.Windows.Forms.GroupBox();
			this.txtResponseText = new DevExpress.XtraEditors.TextEdit();
			this.lblReceiveTimeout = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnTimeout.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHost.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnPort.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbDoesNotConnect.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rbResponseContainsText.Properties)).BeginInit();
			this.gbFailIf.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtResponseText.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// spnTimeout
			// 
			this.spnTimeout.EditValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.spnTimeout.Location = new System.Drawing.Point(299, 70);
			this.spnTimeout.Name = "spnTimeout";
			this.spnTimeout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spnTimeout.Properties.DisplayFormat.FormatString = "#####0ms";
			this.spnTimeout.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.spnTimeout.Properties.EditFormat.FormatString = "#####0ms";
			this.spnTimeout.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.spnTimeout.Properties.Increment = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.spnTimeout.Properties.IsFloatValue = false;
			this.spnTimeout.Properties.Mask.EditMask = "#####0ms";
			this.spnTimeout.Properties.MaxValue = new decimal(new int[] {
            300000,
            0,
            0,
            0});
			this.spnTimeout.Properties.MinValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.spnTimeout.Size = new System.Drawing.Size(70, 20);
			this.spnTimeout.TabIndex = 4;
			// 
			// txtHost
			// 
			this.txtHost.Location = new System.Drawing.Point(134, 3);
			this.txtHost.Name = "txtHost";
			this.txtHost.Size = new System.Drawing.Size(250, 20);
			this.txtHost.TabIndex = 1;
			conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
			conditionValidationRule1.ErrorText = "Host is required";
			this.dxValidationProvider1.SetValidationRule(this.txtHost, conditionValidationRule1);
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(9, 6);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(26, 13);
			this.labelControl5.TabIndex = 0;
			this.labelControl5.Text = "Host:";
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(9, 31);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(57, 13);
			this.labelControl6.TabIndex = 2;
			this.labelControl6.Text = "TCP Port #:";
			// 
			// spnPort
			// 
			this.spnPort.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spnPort.Location = new System.Drawing.Point(134, 28);
			this.spnPort.Name = "spnPort";
			conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
			conditionValidationRule2.ErrorText = "Port is required";
			this.spnPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spnPort.Properties.IsFloatValue = false;
			this.spnPort.Properties.Mask.EditMask = "N00";
			this.spnPort.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.spnPort.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.spnPort.Size = new System.Drawing.Size(75, 20);
			this.spnPort.TabIndex = 3;
			this.dxValidationProvider1.SetValidationRule(this.spnPort, conditionValidationRule2);
			// 
			// rbDoesNotConnect
			// 
			this.rbDoesNotConnect.Location = new System.Drawing.Point(6, 19);
			this.rbDoesNotConnect.Name = "rbDoesNotConnect";
			this.rbDoesNotConnect.Properties.AutoWidth = true;
			this.rbDoesNotConnect.Properties.Caption = "Host does not connect";
			this.rbDoesNotConnect.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbDoesNotConnect.Properties.RadioGroupIndex = 0;
			this.rbDoesNotConnect.Size = new System.Drawing.Size(131, 19);
			this.rbDoesNotConnect.TabIndex = 0;
			this.rbDoesNotConnect.TabStop = false;
			// 
			// rbResponseContainsText
			// 
			this.rbResponseContainsText.Location = new System.Drawing.Point(6, 44);
			this.rbResponseContainsText.Name = "rbResponseContainsText";
			this.rbResponseContainsText.Properties.AutoWidth = true;
			this.rbResponseContainsText.Properties.Caption = "Response does not contain text:";
			this.rbResponseContainsText.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.rbResponseContainsText.Properties.RadioGroupIndex = 0;
			this.rbResponseContainsText.Size = new System.Drawing.Size(180, 19);
			this.rbResponseContainsText.TabIndex = 1;
			this.rbResponseContainsText.TabStop = false;
			// 
			// gbFailIf
			// 
			this.gbFailIf.Controls.Add(this.txtResponseText);
			this.gbFailIf.Controls.Add(this.lblReceiveTimeout);
			this.gbFailIf.Controls.Add(this.rbDoesNotConnect);
			this.gbFailIf.Controls.Add(this.rbResponseContainsText);
			this.gbFailIf.Controls.Add(this.spnTimeout);
			this.gbFailIf.Location = new System.Drawing.Point(9, 54);
			this.gbFailIf.Name = "gbFailIf";
			this.gbFailIf.Size = new System.Drawing.Size(375, 98);
			this.gbFailIf.TabIndex = 4;
			this.gbFailIf.TabStop = false;
			this.gbFailIf.Text = "Fail if";
			// 
			// txtResponseText
			// 
			this.txtResponseText.Location = new System.Drawing.Point(192, 44);
			this.txtResponseText.Name = "txtResponseText";
			this.txtResponseText.Size = new System.Drawing.Size(177, 20);
			this.txtResponseText.TabIndex = 2;
			// 
			// lblReceiveTimeout
			// 
			this.lblReceiveTimeout.Location = new System.Drawing.Point(194, 73);
			this.lblReceiveTimeout.Name = "lblReceiveTimeout";
			this.lblReceiveTimeout.Size = new System.Drawing.Size(83, 13);
			this.lblReceiveTimeout.TabIndex = 3;
			this.lblReceiveTimeout.Text = "Receive Timeout:";
			// 
			// TCPSocketSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbFailIf);
			this.Controls.Add(this.txtHost);
			this.Controls.Add(this.labelControl5);
			this.Controls.Add(this.labelControl6);
			this.Controls.Add(this.spnPort);
			this.Name = "TCPSocketSettings";
			this.Load += new System.EventHandler(this.TCPSocketSettings_Load);
			this.Controls.SetChildIndex(this.txtDummy, 0);
			this.Controls.SetChildIndex(this.lblDummyLabel, 0);
			this.Controls.SetChildIndex(this.spnPort, 0);
			this.Controls.SetChildIndex(this.labelControl6, 0);
			this.Controls.SetChildIndex(this.labelControl5, 0);
			this.Controls.SetChildIndex(this.txtHost, 0);
			this.Controls.SetChildIndex(this.gbFailIf, 0);
			((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnTimeout.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtHost.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnPort.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbDoesNotConnect.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rbResponseContainsText.Properties)).EndInit();
			this.gbFailIf.ResumeLayout(false);
			this.gbFailIf.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtResponseText.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
