namespace Overseer.ResourceSettings
{
    partial class PingSettings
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
            }//if
            base.Dispose(disposing);
        }//Dispose

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.spnLatency = new DevExpress.XtraEditors.SpinEdit();
            this.txtHost = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.spnLossTolerancePercent = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.spnCount = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.rbUnreachable = new DevExpress.XtraEditors.CheckEdit();
            this.rbLatency = new DevExpress.XtraEditors.CheckEdit();
            this.gbFailIf = new System.Windows.Forms.GroupBox();
            this.rbReachable = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLatency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLossTolerancePercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUnreachable.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbLatency.Properties)).BeginInit();
            this.gbFailIf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbReachable.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // spnLatency
            // 
            this.spnLatency.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnLatency.Location = new System.Drawing.Point(146, 44);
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
            this.spnLatency.TabIndex = 2;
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
            // spnLossTolerancePercent
            // 
            this.spnLossTolerancePercent.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnLossTolerancePercent.Location = new System.Drawing.Point(134, 53);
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
            this.labelControl6.Location = new System.Drawing.Point(9, 31);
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
            this.spnCount.Location = new System.Drawing.Point(134, 28);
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
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(9, 56);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(89, 13);
            this.labelControl7.TabIndex = 4;
            this.labelControl7.Text = "Loss Tolerance %:";
            // 
            // rbUnreachable
            // 
            this.rbUnreachable.Location = new System.Drawing.Point(6, 19);
            this.rbUnreachable.Name = "rbUnreachable";
            this.rbUnreachable.Properties.AutoWidth = true;
            this.rbUnreachable.Properties.Caption = "Host is Unreachable";
            this.rbUnreachable.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbUnreachable.Properties.RadioGroupIndex = 0;
            this.rbUnreachable.Size = new System.Drawing.Size(118, 19);
            this.rbUnreachable.TabIndex = 0;
            this.rbUnreachable.TabStop = false;
            // 
            // rbLatency
            // 
            this.rbLatency.Location = new System.Drawing.Point(6, 44);
            this.rbLatency.Name = "rbLatency";
            this.rbLatency.Properties.AutoWidth = true;
            this.rbLatency.Properties.Caption = "Latency is higher than:";
            this.rbLatency.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbLatency.Properties.RadioGroupIndex = 0;
            this.rbLatency.Size = new System.Drawing.Size(133, 19);
            this.rbLatency.TabIndex = 1;
            this.rbLatency.TabStop = false;
            // 
            // gbFailIf
            // 
            this.gbFailIf.Controls.Add(this.rbReachable);
            this.gbFailIf.Controls.Add(this.rbUnreachable);
            this.gbFailIf.Controls.Add(this.rbLatency);
            this.gbFailIf.Controls.Add(this.spnLatency);
            this.gbFailIf.Location = new System.Drawing.Point(9, 79);
            this.gbFailIf.Name = "gbFailIf";
            this.gbFailIf.Size = new System.Drawing.Size(225, 93);
            this.gbFailIf.TabIndex = 6;
            this.gbFailIf.TabStop = false;
            this.gbFailIf.Text = "Fail if";
            // 
            // rbReachable
            // 
            this.rbReachable.Location = new System.Drawing.Point(6, 69);
            this.rbReachable.Name = "rbReachable";
            this.rbReachable.Properties.AutoWidth = true;
            this.rbReachable.Properties.Caption = "Host is Reachable";
            this.rbReachable.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbReachable.Properties.RadioGroupIndex = 0;
            this.rbReachable.Size = new System.Drawing.Size(108, 19);
            this.rbReachable.TabIndex = 3;
            this.rbReachable.TabStop = false;
            // 
            // PingSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbFailIf);
            this.Controls.Add(this.txtHost);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.spnLossTolerancePercent);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.spnCount);
            this.Controls.Add(this.labelControl7);
            this.Name = "PingSettings";
            this.Load += new System.EventHandler(this.PingSettings_Load);
            this.Controls.SetChildIndex(this.txtDummy, 0);
            this.Controls.SetChildIndex(this.lblDummyLabel, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.spnCount, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.spnLossTolerancePercent, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.txtHost, 0);
            this.Controls.SetChildIndex(this.gbFailIf, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLatency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLossTolerancePercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbUnreachable.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbLatency.Properties)).EndInit();
            this.gbFailIf.ResumeLayout(false);
            this.gbFailIf.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbReachable.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }//InitializeComponent

        #endregion

        public DevExpress.XtraEditors.SpinEdit spnLatency;
        public DevExpress.XtraEditors.TextEdit txtHost;
        public DevExpress.XtraEditors.LabelControl labelControl5;
        public DevExpress.XtraEditors.SpinEdit spnLossTolerancePercent;
        public DevExpress.XtraEditors.LabelControl labelControl6;
        public DevExpress.XtraEditors.SpinEdit spnCount;
        public DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.CheckEdit rbUnreachable;
        private DevExpress.XtraEditors.CheckEdit rbLatency;
        private System.Windows.Forms.GroupBox gbFailIf;
        private DevExpress.XtraEditors.CheckEdit rbReachable;



    }//PingSettings
}//Overseer.ResourceSettings
