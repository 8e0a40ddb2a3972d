/*
 * A settings panel for ping resources that collects host, count, loss tolerance, fail condition
 * and latency limit. SetResourceSettings copies these control values onto the resource it is
 * given. The fail-condition radio group's SelectedIndexChanged is wired to RefreshButtons_Event,
 * and RefreshButtons keeps the latency spinner usable only when the latency condition is chosen.
 */
using System;
using System.Drawing;
using System.Runtime.Remoting;
using System.Windows.Forms;
using OverseerLib;

namespace Overseer
{
  public class SettingsPing : ResourceSettings
  {
    private DevExpress.XtraEditors.LabelControl labelControl8;
    public DevExpress.XtraEditors.SpinEdit spnLatency;
    public DevExpress.XtraEditors.TextEdit txtHost;
    public DevExpress.XtraEditors.RadioGroup rgFailIf;
    public DevExpress.XtraEditors.SpinEdit spnLossTolerancePercent;
    public DevExpress.XtraEditors.SpinEdit spnCount;
    public DevExpress.XtraEditors.LabelControl labelControl5;
    public DevExpress.XtraEditors.LabelControl labelControl6;
    public DevExpress.XtraEditors.LabelControl labelControl7;
    private System.ComponentModel.IContainer components = null;

    public SettingsPing()
    {
      InitializeComponent();

      rgFailIf.SelectedIndex = 0; ;
    }


    public override ResourceType resourceType
    {
      get { return ResourceType.Ping; }
    }

    public override void SetResourceSettings( Resource pResource, string pFromFile )
    {
      // The cast throws InvalidCastException if the resource passed in is not a ResourcePing.
      ResourcePing lResource = (ResourcePing) pResource;

      // Host comes from the txtHost text box.
      lResource.Host = txtHost.Text;
      // Spin editors hold decimal EditValues, so Convert.ToInt32 turns them into the integer
      // fields the resource stores.
      lResource.Count = Convert.ToInt32( spnCount.EditValue );
      lResource.TolerancePercent = Convert.ToInt32( spnLossTolerancePercent.EditValue );
      lResource.FailIf = (ResourcePing.FailType) rgFailIf.EditValue;
      lResource.Latency = Convert.ToInt32( spnLatency.EditValue );
    }

    protected override void RefreshButtons_Event( object sender, EventArgs e )
    {
      base.RefreshButtons_Event( sender, e );
    }

    public override void RefreshButtons()
    {
      // The "Latency is higher than:" item has value 1, so choosing "Host is Unreachable" (0)
      // disables the latency spinner.
      spnLatency.Enabled = 1 == Convert.ToInt32( rgFailIf.EditValue );

      base.RefreshButtons();
    }

    #region Designer Generated
    protected override void Dispose( bool disposing )
    {
      if( disposing && ( components != null ) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent()
    {
      DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
      DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
      this.spnLatency = new DevExpress.XtraEditors.SpinEdit();
      this.txtHost = new DevExpress.XtraEditors.TextEdit();
      this.rgFailIf = new DevExpress.XtraEditors.RadioGroup();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      this.spnLossTolerancePercent = new DevExpress.XtraEditors.SpinEdit();
      this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
      this.spnCount = new DevExpress.XtraEditors.SpinEdit();
      this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
      ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spnLatency.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtHost.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.rgFailIf.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spnLossTolerancePercent.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spnCount.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // spnLatency
      // 
      this.spnLatency.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spnLatency.Location = new System.Drawing.Point(276, 114);
      this.spnLatency.Name = "spnLatency";
      this.spnLatency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spnLatency.Properties.DisplayFormat.FormatString = "####0ms";
      this.spnLatency.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.spnLatency.Properties.EditFormat.FormatString = "####0ms";
      this.spnLatency.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.spnLatency.Properties.Increment = new decimal(new int[] {
            25,
            0,
            0,
            0});
      this.spnLatency.Properties.IsFloatValue = false;
      this.spnLatency.Properties.Mask.EditMask = "####0ms";
      this.spnLatency.Properties.MaxValue = new decimal(new int[] {
            30000,
            0,
            0,
            0});
      this.spnLatency.Size = new System.Drawing.Size(70, 20);
      this.spnLatency.TabIndex = 8;
      // 
      // txtHost
      // 
      this.txtHost.Location = new System.Drawing.Point(141, 4);
      this.txtHost.Name = "txtHost";
      this.txtHost.Size = new System.Drawing.Size(180, 20);
      this.txtHost.TabIndex = 1;
      conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
      conditionValidationRule1.ErrorText = "Host is required";
      this.dxValidationProvider.SetValidationRule(this.txtHost, conditionValidationRule1);
      // 
      // rgFailIf
      // 
      this.rgFailIf.EditValue = ( (object)( 0 ) );
      this.rgFailIf.Location = new System.Drawing.Point(141, 85);
      this.rgFailIf.Name = "rgFailIf";
      this.rgFailIf.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.rgFailIf.Properties.Appearance.Options.UseBackColor = true;
      this.rgFailIf.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem( 0, "Host is Unreachable" ),
            new DevExpress.XtraEditors.Controls.RadioGroupItem( 1, "Latency is higher than:" )} );
      this.rgFailIf.Size = new System.Drawing.Size(215, 56);
      this.rgFailIf.TabIndex = 7;
      this.rgFailIf.SelectedIndexChanged += new System.EventHandler(this.RefreshButtons_Event);
      // 
      // labelControl5
      // 
      this.labelControl5.Location = new System.Drawing.Point(7, 7);
      this.labelControl5.Name = "labelControl5";
      this.labelControl5.Size = new System.Drawing.Size(26, 13);
      this.labelControl5.TabIndex = 0;
      this.labelControl5.Text = "Host:";
      // 
      // spnLossTolerancePercent
      // 
      this.spnLossTolerancePercent.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.spnLossTolerancePercent.Location = new System.Drawing.Point(141, 54);
      this.spnLossTolerancePercent.Name = "spnLossTolerancePercent";
      this.spnLossTolerancePercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spnLossTolerancePercent.Properties.IsFloatValue = false;
      this.spnLossTolerancePercent.Properties.Mask.EditMask = "P0";
      this.spnLossTolerancePercent.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.spnLossTolerancePercent.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
      this.spnLossTolerancePercent.Size = new System.Drawing.Size(75, 20);
      this.spnLossTolerancePercent.TabIndex = 5;
      // 
      // labelControl6
      // 
      this.labelControl6.Location = new System.Drawing.Point(7, 32);
      this.labelControl6.Name = "labelControl6";
      this.labelControl6.Size = new System.Drawing.Size(33, 13);
      this.labelControl6.TabIndex = 2;
      this.labelControl6.Text = "Count:";
      // 
      // spnCount
      // 
      this.spnCount.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spnCount.Location = new System.Drawing.Point(141, 29);
      this.spnCount.Name = "spnCount";
      this.spnCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spnCount.Properties.IsFloatValue = false;
      this.spnCount.Properties.Mask.EditMask = "N00";
      this.spnCount.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
      this.spnCount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spnCount.Size = new System.Drawing.Size(75, 20);
      this.spnCount.TabIndex = 3;
      conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.Greater;
      conditionValidationRule2.ErrorText = "Count must be greater than 0";
      conditionValidationRule2.Value1 = "0";
      this.dxValidationProvider.SetValidationRule(this.spnCount, conditionValidationRule2);
      // 
      // labelControl7
      // 
      this.labelControl7.Location = new System.Drawing.Point(7, 57);
      this.labelControl7.Name = "labelControl7";
      this.labelControl7.Size = new System.Drawing.Size(89, 13);
      this.labelControl7.TabIndex = 4;
      this.labelControl7.Text = "Loss Tolerance %:";
      // 
      // labelControl8
      // 
      this.labelControl8.Location = new System.Drawing.Point(7, 87);
      this.labelControl8.Name = "labelControl8";
      this.labelControl8.Size = new System.Drawing.Size(31, 13);
      this.labelControl8.TabIndex = 6;
      this.labelControl8.Text = "Fail If:";
      // 
      // SettingsPing
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.spnLatency);
      this.Controls.Add(this.txtHost);
      this.Controls.Add(this.rgFailIf);
      this.Controls.Add(this.labelControl5);
      this.Controls.Add(this.spnLossTolerancePercent);
      this.Controls.Add(this.labelControl6);
      this.Controls.Add(this.spnCount);
      this.Controls.Add(this.labelControl7);
      this.Controls.Add(this.labelControl8);
      this.Name = "SettingsPing";
      this.Size = new System.Drawing.Size(366, 148);
      ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spnLatency.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.txtHost.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.rgFailIf.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spnLossTolerancePercent.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spnCount.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    
  }
}
