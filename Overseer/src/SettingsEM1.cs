/*
 * A settings panel for an EM1 resource: the user enters an EM1 address, picks a group and sensor
 * type, sets optional lower and upper failure limits, and may name a data CSV file. RefreshButtons
 * drives the panel: it reformats both limit spinners for the chosen sensor type, enables each
 * spinner from its check box, and reloads the group list when the address changes. The address
 * box's Leave event and both check boxes' CheckedChanged events call RefreshButtons_Event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using DevExpress.XtraEditors;

namespace Overseer
{
	public class SettingsEM1: ResourceSettings
	{
		public DevExpress.XtraEditors.LabelControl labelControl15;
		public DevExpress.XtraEditors.LabelControl labelControl5;
		public DevExpress.XtraEditors.LabelControl labelControl8;
		public DevExpress.XtraEditors.ComboBoxEdit ddlGroup;
		public DevExpress.XtraEditors.TextEdit txtDataLogFile;
		public DevExpress.XtraEditors.TextEdit txtEM1Address;
		public DevExpress.XtraEditors.SpinEdit spnUpperLimit;
		public DevExpress.XtraEditors.CheckEdit chkWarnBelow;
		public DevExpress.XtraEditors.SpinEdit spnLowerLimit;
		public DevExpress.XtraEditors.CheckEdit chkWarnAbove;
		public DevExpress.XtraEditors.ComboBoxEdit ddlSensorType;
		public DevExpress.XtraEditors.LabelControl labelControl6;
		public DevExpress.XtraEditors.LabelControl labelControl7;

		/// <summary>
		/// Last successfully loaded EM1 config, or null. Its Address detects a changed address, and
		/// its units feed the spinner formats.
		/// </summary>
		public OverseerLib.EM1Config config = null;
		private System.ComponentModel.IContainer components = null;

		public SettingsEM1()
		{
			InitializeComponent();
			// These item texts must match the case labels in RefreshButtons.
			ddlSensorType.Properties.Items.Add(new PelviTra.DropdownStringItem("Temperature", "Temperature"));
			ddlSensorType.Properties.Items.Add(new PelviTra.DropdownStringItem("Humidity", "Humidity"));
			ddlSensorType.Properties.Items.Add(new PelviTra.DropdownStringItem("Wetness", "Wetness"));
		}

		public override OverseerLib.ResourceType resourceType
		{
			get { return OverseerLib.ResourceType.EM1; }
		}

		protected override void RefreshButtons_Event(object sender, EventArgs e)
		{
			base.RefreshButtons_Event(sender, e);
		}

		public override void RefreshButtons()
		{
			base.RefreshButtons();

			string numeric_format = "##0";
			string temp_label = "ºF";
			// The backslash escapes %, which a .NET custom numeric format would otherwise treat as
			// multiply-by-100.
			string rh_label = "\\% RH";

			// Humidity and Wetness keep 0..100. Only Temperature widens this, to -999..999.
			int low = 0;
			int high = 100;

			// Update Formatting
			if (null != config)
			{
				temp_label = config.TempUnits;
				rh_label = config.RHUnits.Replace("%", "\\%");
			}

			if (null != ddlSensorType.EditValue)
			{
				switch (ddlSensorType.EditValue.ToString())
				{
					case "Temperature":
						numeric_format = string.Format("##0 {0}", temp_label);
						low = -999;
						high = 999;
						break;
					case "Humidity":
						numeric_format = string.Format("##0 {0}", rh_label);
						break;

					case "Wetness":
					default:
						numeric_format = "##0";
						break;
				}

				// Both spinners get the same range and format. With no config and Temperature
				// selected, each shows "##0 ºF" and accepts -999..999.
				foreach (DevExpress.XtraEditors.SpinEdit spin_edit in new DevExpress.XtraEditors.SpinEdit[] { spnLowerLimit, spnUpperLimit })
				{
					spin_edit.Properties.MinValue = low;
					spin_edit.Properties.MaxValue = high;
					spin_edit.Properties.EditFormat.FormatString = numeric_format;
					spin_edit.Properties.DisplayFormat.FormatString = numeric_format;
					spin_edit.Properties.EditMask = numeric_format;
				}
			}

			// Update enabled
			spnLowerLimit.Enabled = chkWarnBelow.Checked;
			spnUpperLimit.Enabled = chkWarnAbove.Checked;

			// Reloads only for non-empty text that differs from the loaded address, so unchanged
			// text does not reload on every event.
			if (txtEM1Address.Text.Length > 0 && txtEM1Address.Text != (config == null ? "" : config.Address))
			{
				try
				{
					// If this throws, config keeps its old value and the group list is left as it
					// was. The same text is then retried on the next refresh.
					config = new OverseerLib.EM1Config(txtEM1Address.Text);

					object prev_setting = ddlGroup.EditValue;

					ddlGroup.Properties.Items.Clear();
					foreach (OverseerLib.EM1Config.EM1Group g in config.Groups)
					{
						ddlGroup.Properties.Items.Add(new PelviTra.DropdownStringItem(g.Name, g.Name));
					}

					// The earlier group stays selected only if the new list still contains it.
					if (ddlGroup.Properties.Items.Contains(prev_setting))
					{
						ddlGroup.EditValue = prev_setting;
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(this, string.Format("Unable to load EM1 config:\n{0}", ex.Message));
				}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
			DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
			DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule3 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
			this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.ddlGroup = new DevExpress.XtraEditors.ComboBoxEdit();
			this.txtDataLogFile = new DevExpress.XtraEditors.TextEdit();
			this.txtEM1Address = new DevExpress.XtraEditors.TextEdit();
			this.spnUpperLimit = new DevExpress.XtraEditors.SpinEdit();
			this.chkWarnBelow = new DevExpress.XtraEditors.CheckEdit();
			this.spnLowerLimit = new DevExpress.XtraEditors.SpinEdit();
			this.chkWarnAbove = new DevExpress.XtraEditors.CheckEdit();
			this.ddlSensorType = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlGroup.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDataLogFile.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEM1Address.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnUpperLimit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWarnBelow.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnLowerLimit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWarnAbove.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlSensorType.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// labelControl15
			// 
			this.labelControl15.Appearance.Font = new System.Drawing.Font("Tahoma", 6F);
			this.labelControl15.Location = new System.Drawing.Point(141, 180);
			this.labelControl15.Name = "labelControl15";
			this.labelControl15.Size = new System.Drawing.Size(71, 10);
			this.labelControl15.TabIndex = 12;
			this.labelControl15.Text = "i.e. C:\\Data\\EM1.csv";
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(7, 7);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(66, 13);
			this.labelControl5.TabIndex = 0;
			this.labelControl5.Text = "EM1 Address:";
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(7, 157);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(114, 13);
			this.labelControl8.TabIndex = 10;
			this.labelControl8.Text = "Data CSV File(optional):";
			// 
			// ddlGroup
			// 
			this.ddlGroup.Location = new System.Drawing.Point(141, 34);
			this.ddlGroup.Name = "ddlGroup";
			this.ddlGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ddlGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ddlGroup.Size = new System.Drawing.Size(215, 20);
			this.ddlGroup.TabIndex = 3;
			conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
			conditionValidationRule1.ErrorText = "EM1 Group is required";
			this.dxValidationProvider.SetValidationRule(this.ddlGroup, conditionValidationRule1);
			// 
			// txtDataLogFile
			// 
			this.txtDataLogFile.Location = new System.Drawing.Point(141, 154);
			this.txtDataLogFile.Name = "txtDataLogFile";
			this.txtDataLogFile.Size = new System.Drawing.Size(215, 20);
			this.txtDataLogFile.TabIndex = 11;
			// 
			// txtEM1Address
			// 
			this.txtEM1Address.Location = new System.Drawing.Point(141, 4);
			this.txtEM1Address.Name = "txtEM1Address";
			this.txtEM1Address.Size = new System.Drawing.Size(215, 20);
			this.txtEM1Address.TabIndex = 1;
			conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
			conditionValidationRule2.ErrorText = "EM1 Address is required";
			this.dxValidationProvider.SetValidationRule(this.txtEM1Address, conditionValidationRule2);
			this.txtEM1Address.Leave += new System.EventHandler(this.RefreshButtons_Event);
			// 
			// spnUpperLimit
			// 
			this.spnUpperLimit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spnUpperLimit.Location = new System.Drawing.Point(141, 124);
			this.spnUpperLimit.Name = "spnUpperLimit";
			this.spnUpperLimit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spnUpperLimit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.spnUpperLimit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.spnUpperLimit.Properties.IsFloatValue = false;
			this.spnUpperLimit.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.spnUpperLimit.Properties.MinValue = new decimal(new int[] {
            999,
            0,
            0,
            -2147483648});
			this.spnUpperLimit.Size = new System.Drawing.Size(70, 20);
			this.spnUpperLimit.TabIndex = 9;
			// 
			// chkWarnBelow
			// 
			this.chkWarnBelow.Location = new System.Drawing.Point(5, 94);
			this.chkWarnBelow.Name = "chkWarnBelow";
			this.chkWarnBelow.Properties.AutoWidth = true;
			this.chkWarnBelow.Properties.Caption = "Fail if falls below:";
			this.chkWarnBelow.Size = new System.Drawing.Size(105, 19);
			this.chkWarnBelow.TabIndex = 6;
			this.chkWarnBelow.CheckedChanged += new System.EventHandler(this.RefreshButtons_Event);
			// 
			// spnLowerLimit
			// 
			this.spnLowerLimit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spnLowerLimit.Location = new System.Drawing.Point(141, 94);
			this.spnLowerLimit.Name = "spnLowerLimit";
			this.spnLowerLimit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spnLowerLimit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.spnLowerLimit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.spnLowerLimit.Properties.IsFloatValue = false;
			this.spnLowerLimit.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.spnLowerLimit.Properties.MinValue = new decimal(new int[] {
            999,
            0,
            0,
            -2147483648});
			this.spnLowerLimit.Size = new System.Drawing.Size(70, 20);
			this.spnLowerLimit.TabIndex = 7;
			// 
			// chkWarnAbove
			// 
			this.chkWarnAbove.Location = new System.Drawing.Point(5, 124);
			this.chkWarnAbove.Name = "chkWarnAbove";
			this.chkWarnAbove.Properties.AutoWidth = true;
			this.chkWarnAbove.Properties.Caption = "Fail if exceeds:";
			this.chkWarnAbove.Size = new System.Drawing.Size(95, 19);
			this.chkWarnAbove.TabIndex = 8;
			this.chkWarnAbove.CheckedChanged += new System.EventHandler(this.RefreshButtons_Event);
			// 
			// ddlSensorType
			// 
			this.ddlSensorType.Location = new System.Drawing.Point(141, 64);
			this.ddlSensorType.Name = "ddlSensorType";
			this.ddlSensorType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ddlSensorType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ddlSensorType.Size = new System.Drawing.Size(215, 20);
			this.ddlSensorType.TabIndex = 5;
			conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
			conditionValidationRule3.ErrorText = "Sensor Type is required";
			this.dxValidationProvider.SetValidationRule(this.ddlSensorType, conditionValidationRule3);
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(7, 37);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(56, 13);
			this.labelControl6.TabIndex = 2;
			this.labelControl6.Text = "EM1 Group:";
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(7, 67);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(64, 13);
			this.labelControl7.TabIndex = 4;
			this.labelControl7.Text = "Sensor Type:";
			// 
			// SettingsEM1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.labelControl15);
			this.Controls.Add(this.labelControl5);
			this.Controls.Add(this.labelControl8);
			this.Controls.Add(this.ddlGroup);
			this.Controls.Add(this.txtDataLogFile);
			this.Controls.Add(this.txtEM1Address);
			this.Controls.Add(this.spnUpperLimit);
			this.Controls.Add(this.chkWarnBelow);
			this.Controls.Add(this.spnLowerLimit);
			this.Controls.Add(this.chkWarnAbove);
			this.Controls.Add(this.ddlSensorType);
			this.Controls.Add(this.labelControl6);
			this.Controls.Add(this.labelControl7);
			this.Name = "SettingsEM1";
			this.Size = new System.Drawing.Size(366, 192);
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlGroup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDataLogFile.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEM1Address.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnUpperLimit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWarnBelow.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnLowerLimit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkWarnAbove.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlSensorType.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
