/*
 * A settings panel for a disk-space resource, with a path box, the embedded password picker and a
 * choice of failing by percentage or by megabytes free. SetResourceSettings copies the control
 * values into a ResourceDiskSpace. RefreshButtons enables only the spin editor that matches the
 * chosen option. rgFailIf's SelectedIndexChanged is routed to RefreshButtons_Event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;


using OverseerLib;

namespace Overseer
{
	public class SettingsDiskSpace : Overseer.ResourceSettings
	{
        public GetPassword getPassword;
		public System.Windows.Forms.GroupBox groupBox1;
		public DevExpress.XtraEditors.TextEdit txtPath;
		public DevExpress.XtraEditors.LabelControl labelControl7;
		public DevExpress.XtraEditors.LabelControl labelControl5;
		public DevExpress.XtraEditors.SpinEdit spnMegabytes;
		public DevExpress.XtraEditors.SpinEdit spnPercent;
		public DevExpress.XtraEditors.RadioGroup rgFailIf;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public SettingsDiskSpace()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Index 0 is the percentage item, so the panel starts in percentage mode.
            rgFailIf.SelectedIndex = 0;
		}

        public override OverseerLib.ResourceType resourceType
        {
            get
            {
                return ResourceType.DiskSpace;
            }
        }

        public override void SetResourceSettings(OverseerLib.Resource pResource, string pFromFile)
        {
            // The cast throws InvalidCastException for any other resource type, so callers must
            // pass a ResourceDiskSpace.
            OverseerLib.ResourceDiskSpace resource = (OverseerLib.ResourceDiskSpace)pResource;

            // The path is taken from txtPath.
            resource.Path = txtPath.Text;
            resource.PasswordID = getPassword.GetSelectedPasswordID();
            // The radio items carry the int values 0 and 1, and EditValue holds the selected one
            // before it is cast to FailType.
            resource.FailIf = (OverseerLib.ResourceDiskSpace.FailType)rgFailIf.EditValue;
            // The designer limits these spin values to 1–999999 MB and 1–100 percent, with
            // IsFloatValue false, so the conversion sees whole numbers.
            resource.MegabytesFree = Convert.ToInt32( spnMegabytes.EditValue );
            resource.PercentFree = Convert.ToInt32( spnPercent.EditValue );
        }
        protected override void RefreshButtons_Event(object sender, EventArgs e)
        {
            base.RefreshButtons_Event(sender, e);
        }
        public override void RefreshButtons()
        {
            base.RefreshButtons();

            // With index 0 only spnPercent is editable, and with index 1 only spnMegabytes.
            this.spnPercent.Enabled = 0 == this.rgFailIf.SelectedIndex;
            this.spnMegabytes.Enabled = 1 == this.rgFailIf.SelectedIndex;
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.spnMegabytes = new DevExpress.XtraEditors.SpinEdit();
			this.spnPercent = new DevExpress.XtraEditors.SpinEdit();
			this.rgFailIf = new DevExpress.XtraEditors.RadioGroup();
            this.txtPath = new DevExpress.XtraEditors.TextEdit();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.getPassword = new Overseer.GetPassword();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spnMegabytes.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnPercent.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rgFailIf.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPath.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.spnMegabytes);
			this.groupBox1.Controls.Add(this.spnPercent);
			this.groupBox1.Controls.Add(this.rgFailIf);
			this.groupBox1.Location = new System.Drawing.Point(7, 74);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(250, 82);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Fail if free disk space drops below";
			// 
			// spnMegabytes
			// 
			this.spnMegabytes.EditValue = new decimal(new int[] {
																   1,
																   0,
																   0,
																   0});
			this.spnMegabytes.Location = new System.Drawing.Point(160, 50);
			this.spnMegabytes.Name = "spnMegabytes";
			this.spnMegabytes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												  new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spnMegabytes.Properties.IsFloatValue = false;
			this.spnMegabytes.Properties.Mask.EditMask = "N00";
			this.spnMegabytes.Properties.MaxValue = new decimal(new int[] {
																			  999999,
																			  0,
																			  0,
																			  0});
			this.spnMegabytes.Properties.MinValue = new decimal(new int[] {
																			  1,
																			  0,
																			  0,
																			  0});
			this.spnMegabytes.Size = new System.Drawing.Size(75, 20);
			this.spnMegabytes.TabIndex = 2;
			// 
			// spnPercent
			// 
			this.spnPercent.EditValue = new decimal(new int[] {
																  1,
																  0,
																  0,
																  0});
			this.spnPercent.Location = new System.Drawing.Point(160, 20);
			this.spnPercent.Name = "spnPercent";
			this.spnPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											   new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spnPercent.Properties.IsFloatValue = false;
			this.spnPercent.Properties.Mask.EditMask = "P0";
			this.spnPercent.Properties.MaxValue = new decimal(new int[] {
																			100,
																			0,
																			0,
																			0});
			this.spnPercent.Properties.MinValue = new decimal(new int[] {
																			1,
																			0,
																			0,
																			0});
			this.spnPercent.Size = new System.Drawing.Size(75, 20);
			this.spnPercent.TabIndex = 1;
			// 
			// rgFailIf
			// 
			this.rgFailIf.EditValue = 0;
			this.rgFailIf.Location = new System.Drawing.Point(6, 14);
			this.rgFailIf.Name = "rgFailIf";
			this.rgFailIf.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.rgFailIf.Properties.Appearance.Options.UseBackColor = true;
			this.rgFailIf.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.rgFailIf.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
																											 new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Percentage of Total Disk"),
																											 new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Megabytes(MB):")});
			this.rgFailIf.Size = new System.Drawing.Size(245, 60);
			this.rgFailIf.TabIndex = 0;
			this.rgFailIf.SelectedIndexChanged += new System.EventHandler(this.RefreshButtons_Event);
			// 
			// txtPath
			// 
            this.txtPath.Location = new System.Drawing.Point(141, 4);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new System.Drawing.Size(215, 20);
			this.txtPath.TabIndex = 1;
			conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
			conditionValidationRule1.ErrorText = "Path is required";
			this.dxValidationProvider.SetValidationRule(this.txtPath, conditionValidationRule1);
			// 
			// labelControl7
			// 
			this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 6F);
			this.labelControl7.Appearance.Options.UseFont = true;
			this.labelControl7.Location = new System.Drawing.Point(141, 27);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(52, 10);
			this.labelControl7.TabIndex = 2;
			this.labelControl7.Text = "i.e. \\\\server\\c$";
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(7, 7);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(26, 13);
			this.labelControl5.TabIndex = 0;
			this.labelControl5.Text = "Path:";
			// 
			// getPassword
			// 
			this.getPassword.Location = new System.Drawing.Point(7, 43);
			this.getPassword.Name = "getPassword";
			this.getPassword.TabIndex = 3;
			// 
			// SettingsDiskSpace
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.getPassword);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.txtPath);
			this.Controls.Add(this.labelControl7);
			this.Controls.Add(this.labelControl5);
			this.Name = "SettingsDiskSpace";
			this.Size = new System.Drawing.Size(366, 160);
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spnMegabytes.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnPercent.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rgFailIf.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPath.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
