/*
 * A settings panel for process-monitor resources that collects a machine name, a password choice,
 * a process name and a fail condition. The fail condition can carry an instance count or a memory
 * threshold in KB. RefreshButtons enables each spinner only for the conditions that use it. The
 * select button asks the local Overseer service, over .NET Remoting, for the process list of the
 * named machine. It then shows it in a SelectProcess dialog and copies the chosen name into the
 * process-name box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Remoting;
using System.Windows.Forms;
using OverseerLib;

namespace Overseer
{
  public class SettingsProcessMonitor : ResourceSettings
  {
    private DevExpress.XtraEditors.LabelControl labelControl8;
    public DevExpress.XtraEditors.SpinEdit spnMemoryUsage;
    public DevExpress.XtraEditors.SpinEdit spnInstances;
    public DevExpress.XtraEditors.RadioGroup rgFailIf;
    public GroupBox groupBox1;
    public DevExpress.XtraEditors.TextEdit txtMachineName;
    public DevExpress.XtraEditors.SimpleButton btnSelectProcess;
    public DevExpress.XtraEditors.TextEdit txtProcessName;
    public DevExpress.XtraEditors.LabelControl labelControl5;
    public DevExpress.XtraEditors.LabelControl labelControl7;
    /// <summary>
    /// Supplies the selected password ID, which is sent with the machine name when the process list
    /// is requested.
    /// </summary>
    public GetPassword getPassword;
    
    private System.ComponentModel.IContainer components = null;

    public SettingsProcessMonitor()
    {
      InitializeComponent();

      rgFailIf.SelectedIndex = 0;
    }


    public override ResourceType resourceType
    {
      get { return ResourceType.ProcessMonitor; }
    }

    protected override void RefreshButtons_Event( object sender, EventArgs e )
    {
      base.RefreshButtons_Event( sender, e );
    }

    public override void RefreshButtons()
    {
      base.RefreshButtons();

      // EditValue holds the boxed int value of the selected radio item, from 0 to 5, which is cast
      // directly to the enum.
      ResourceProcessMonitor.FailType failIf = (ResourceProcessMonitor.FailType) rgFailIf.EditValue;

      spnInstances.Enabled = ( ResourceProcessMonitor.FailType.MoreThan == failIf ) ||
                             ( ResourceProcessMonitor.FailType.NotExactly == failIf ) ||
                             ( ResourceProcessMonitor.FailType.LessThan == failIf );

      spnMemoryUsage.Enabled = ( ResourceProcessMonitor.FailType.MemoryUsageExceed == failIf );
    }
    private void btnSelectProcess_Click( object sender, EventArgs e )
    {
      try
      {
        // Activator.GetObject only builds a proxy, so a missing service surfaces on the
        // GetProcessList call and is caught below.
        ICommunicatorInterface iCommunicator = (ICommunicatorInterface) Activator.GetObject( typeof ( ICommunicatorInterface ) ,
                                                                          String.Format( "tcp://localhost:12345/ServiceCommunicator" ) );

        using( SelectProcess selectProcess = new SelectProcess() )
        {
          selectProcess.lstMasterProcessList = iCommunicator.GetProcessList( txtMachineName.Text, getPassword.GetSelectedPasswordID());

          // The name is copied only when the dialog returns OK, so cancelling leaves the typed
          // process name unchanged.
          if( DialogResult.OK == selectProcess.ShowDialog() )
          {
            txtProcessName.Text = selectProcess.SelectedProcessEntry.Name;
          }
        }
      }
      catch ( System.Exception ex )
      {
        // Any failure, whether from the remote call or the dialog, is logged in full and reported
        // to the user with one generic message.
        OverseerLog.Write( "btnSelectProcess_Click Exception:{0}" , ex.ToString() );
        MessageBox.Show( this , "Unable to communicate with Overseer service");
      }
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
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
      this.spnMemoryUsage = new DevExpress.XtraEditors.SpinEdit();
      this.spnInstances = new DevExpress.XtraEditors.SpinEdit();
      this.rgFailIf = new DevExpress.XtraEditors.RadioGroup();
      this.txtMachineName = new DevExpress.XtraEditors.TextEdit();
      this.btnSelectProcess = new DevExpress.XtraEditors.SimpleButton();
      this.txtProcessName = new DevExpress.XtraEditors.TextEdit();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
      this.getPassword = new Overseer.GetPassword();
      ( (System.ComponentModel.ISupportInitialize)( this.dxValidationProvider ) ).BeginInit();
      this.groupBox1.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.spnMemoryUsage.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.spnInstances.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.rgFailIf.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.txtMachineName.Properties ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.txtProcessName.Properties ) ).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add( this.labelControl8 );
      this.groupBox1.Controls.Add( this.spnMemoryUsage );
      this.groupBox1.Controls.Add( this.spnInstances );
      this.groupBox1.Controls.Add( this.rgFailIf );
      this.groupBox1.Location = new System.Drawing.Point(7, 84);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(264, 144);
      this.groupBox1.TabIndex = 6;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Fail If:";
      // 
      // labelControl8
      // 
      this.labelControl8.Location = new System.Drawing.Point(169, 78);
      this.labelControl8.Name = "labelControl8";
      this.labelControl8.Size = new System.Drawing.Size(84, 13);
      this.labelControl8.TabIndex = 2;
      this.labelControl8.Text = "instances running";
      // 
      // spnMemoryUsage
      // 
      this.spnMemoryUsage.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spnMemoryUsage.Location = new System.Drawing.Point(145, 114);
      this.spnMemoryUsage.Name = "spnMemoryUsage";
      this.spnMemoryUsage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spnMemoryUsage.Properties.DisplayFormat.FormatString = "#######0KB";
      this.spnMemoryUsage.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.spnMemoryUsage.Properties.EditFormat.FormatString = "#######0KB";
      this.spnMemoryUsage.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.spnMemoryUsage.Properties.Increment = new decimal(new int[] {
            250,
            0,
            0,
            0});
      this.spnMemoryUsage.Properties.IsFloatValue = false;
      this.spnMemoryUsage.Properties.Mask.EditMask = "#######0KB";
      this.spnMemoryUsage.Properties.MaxValue = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
      this.spnMemoryUsage.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spnMemoryUsage.Size = new System.Drawing.Size(75, 20);
      this.spnMemoryUsage.TabIndex = 2;
      // 
      // spnInstances
      // 
      this.spnInstances.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spnInstances.Location = new System.Drawing.Point(88, 75);
      this.spnInstances.Name = "spnInstances";
      this.spnInstances.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
      this.spnInstances.Properties.IsFloatValue = false;
      this.spnInstances.Properties.Mask.EditMask = "N00";
      this.spnInstances.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.spnInstances.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
      this.spnInstances.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.spnInstances.Size = new System.Drawing.Size(75, 20);
      this.spnInstances.TabIndex = 1;
      // 
      // rgFailIf
      // 
      this.rgFailIf.EditValue = ( (object)( 0 ) );
      this.rgFailIf.Location = new System.Drawing.Point(6, 14);
      this.rgFailIf.Name = "rgFailIf";
      this.rgFailIf.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.rgFailIf.Properties.Appearance.Options.UseBackColor = true;
      this.rgFailIf.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.rgFailIf.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem( 0, "Process is not running" ),
            new DevExpress.XtraEditors.Controls.RadioGroupItem( 1, "Process is running" ),
            new DevExpress.XtraEditors.Controls.RadioGroupItem( 2, "More Than" ),
            new DevExpress.XtraEditors.Controls.RadioGroupItem( 3, "Not Exactly" ),
            new DevExpress.XtraEditors.Controls.RadioGroupItem( 4, "Less than" ),
            new DevExpress.XtraEditors.Controls.RadioGroupItem( 5, "Memory usage exceeds" )} );
      this.rgFailIf.Size = new System.Drawing.Size(252, 124);
      this.rgFailIf.TabIndex = 0;
      this.rgFailIf.SelectedIndexChanged += new System.EventHandler(this.RefreshButtons_Event);
      // 
      // txtMachineName
      // 
      this.txtMachineName.Location = new System.Drawing.Point(141, 5);
      this.txtMachineName.Name = "txtMachineName";
      this.txtMachineName.Size = new System.Drawing.Size(215, 20);
      this.txtMachineName.TabIndex = 1;
      // 
      // btnSelectProcess
      // 
      this.btnSelectProcess.Image = global::Overseer.Properties.Resources.window_16;
      this.btnSelectProcess.Location = new System.Drawing.Point(331, 56);
      this.btnSelectProcess.Name = "btnSelectProcess";
      this.btnSelectProcess.Size = new System.Drawing.Size(27, 23);
      this.btnSelectProcess.TabIndex = 5;
      this.btnSelectProcess.Click += new System.EventHandler(this.btnSelectProcess_Click);
      // 
      // txtProcessName
      // 
      this.txtProcessName.Location = new System.Drawing.Point(141, 58);
      this.txtProcessName.Name = "txtProcessName";
      this.txtProcessName.Size = new System.Drawing.Size(180, 20);
      this.txtProcessName.TabIndex = 4;
      conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
      conditionValidationRule1.ErrorText = "Process Name is required";
      this.dxValidationProvider.SetValidationRule(this.txtProcessName, conditionValidationRule1);
      // 
      // labelControl5
      // 
      this.labelControl5.Location = new System.Drawing.Point(7, 7);
      this.labelControl5.Name = "labelControl5";
      this.labelControl5.Size = new System.Drawing.Size(73, 13);
      this.labelControl5.TabIndex = 0;
      this.labelControl5.Text = "Machine Name:";
      // 
      // labelControl7
      // 
      this.labelControl7.Location = new System.Drawing.Point(7, 60);
      this.labelControl7.Name = "labelControl7";
      this.labelControl7.Size = new System.Drawing.Size(71, 13);
      this.labelControl7.TabIndex = 3;
      this.labelControl7.Text = "Process Name:";
      // 
      // getPassword
      // 
      this.getPassword.Location = new System.Drawing.Point(7, 31);
      this.getPassword.Name = "getPassword";
      this.getPassword.Size = new System.Drawing.Size(351, 23);
      this.getPassword.TabIndex = 2;
      // 
      // SettingsProcessMonitor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.getPassword);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.txtMachineName);
      this.Controls.Add(this.btnSelectProcess);
      this.Controls.Add(this.txtProcessName);
      this.Controls.Add(this.labelControl5);
      this.Controls.Add(this.labelControl7);
      this.Name = "SettingsProcessMonitor";
      this.Size = new System.Drawing.Size(366, 231);
      ( (System.ComponentModel.ISupportInitialize)( this.dxValidationProvider ) ).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.spnMemoryUsage.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.spnInstances.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.rgFailIf.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.txtMachineName.Properties ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.txtProcessName.Properties ) ).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
    
  }
}
