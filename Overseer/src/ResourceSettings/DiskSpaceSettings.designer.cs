namespace Overseer.ResourceSettings
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using OverseerLib;
    using PelviTra;
    using NorroVio;
    using Overseer.Properties;

    public partial class DiskSpaceSettings: _ResourceSettingsEx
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

#region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.gbFailIf = new System.Windows.Forms.GroupBox();
            this.rbMegabytes = new DevExpress.XtraEditors.CheckEdit();
            this.rbPercentage = new DevExpress.XtraEditors.CheckEdit();
            this.spnMegabytes = new DevExpress.XtraEditors.SpinEdit();
            this.spnPercent = new DevExpress.XtraEditors.SpinEdit();
            this.txtPath = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            this.gbFailIf.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbMegabytes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPercentage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnMegabytes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // gbFailIf
            // 
            this.gbFailIf.Controls.Add(this.rbMegabytes);
            this.gbFailIf.Controls.Add(this.rbPercentage);
            this.gbFailIf.Controls.Add(this.spnMegabytes);
            this.gbFailIf.Controls.Add(this.spnPercent);
            this.gbFailIf.Location = new System.Drawing.Point(9, 45);
            this.gbFailIf.Name = "gbFailIf";
            this.gbFailIf.Size = new System.Drawing.Size(241, 72);
            this.gbFailIf.TabIndex = 8;
            this.gbFailIf.TabStop = false;
            this.gbFailIf.Text = "Fail if free disk space drops below";
            // 
            // rbMegabytes
            // 
            this.rbMegabytes.Location = new System.Drawing.Point(6, 45);
            this.rbMegabytes.Name = "rbMegabytes";
            this.rbMegabytes.Properties.AutoWidth = true;
            this.rbMegabytes.Properties.Caption = "Megabytes(MB):";
            this.rbMegabytes.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.rbMegabytes.Properties.RadioGroupIndex = 0;
            this.rbMegabytes.Size = new System.Drawing.Size(102, 19);
            this.rbMegabytes.TabIndex = 4;
            this.rbMegabytes.TabStop = false;
            // 
            // rbPercentage
            // 
            this.rbPercentage.Location = new System.Drawing.Point(6, 19);
            this.rbPercentage.Name = "rbPercentage";
            this.rbPercentage.Properties.AutoWidth = true;
            this.rbPercentage.Properties.Caption = "Percentage of Total Disk:";
            this.rbPercentage.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.rbPercentage.Properties.RadioGroupIndex = 0;
            this.rbPercentage.Size = new System.Drawing.Size(144, 19);
            this.rbPercentage.TabIndex = 3;
            this.rbPercentage.TabStop = false;
            // 
            // spnMegabytes
            // 
            this.spnMegabytes.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnMegabytes.Location = new System.Drawing.Point(156, 45);
            this.spnMegabytes.Name = "spnMegabytes";
            this.spnMegabytes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnMegabytes.Properties.IsFloatValue = false;
            this.spnMegabytes.Properties.Mask.EditMask = "N00";
            this.spnMegabytes.Properties.MaxValue = new decimal(new int[] {
            999999999,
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
            this.spnPercent.Location = new System.Drawing.Point(156, 19);
            this.spnPercent.Name = "spnPercent";
            this.spnPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnPercent.Properties.EditFormat.FormatString = "P0";
            this.spnPercent.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spnPercent.Properties.IsFloatValue = false;
            this.spnPercent.Properties.Mask.EditMask = "P0";
            this.spnPercent.Properties.Mask.UseMaskAsDisplayFormat = true;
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
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(134, 3);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(250, 20);
            this.txtPath.TabIndex = 6;
            conditionValidationRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule.ErrorText = "Path is required";
            this.dxValidationProvider1.SetValidationRule(this.txtPath, conditionValidationRule);
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 6F);
            this.labelControl7.Location = new System.Drawing.Point(134, 29);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(52, 10);
            this.labelControl7.TabIndex = 7;
            this.labelControl7.Text = "i.e. \\\\server\\c$";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(9, 6);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(26, 13);
            this.labelControl5.TabIndex = 5;
            this.labelControl5.Text = "Path:";
            // 
            // DiskSpaceSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbFailIf);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl5);
            this.Name = "DiskSpaceSettings";
            this.Load += new System.EventHandler(this.DiskSpaceSettings_Load);
            this.Controls.SetChildIndex(this.txtDummy, 0);
            this.Controls.SetChildIndex(this.lblDummyLabel, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.txtPath, 0);
            this.Controls.SetChildIndex(this.gbFailIf, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            this.gbFailIf.ResumeLayout(false);
            this.gbFailIf.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rbMegabytes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbPercentage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnMegabytes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPath.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public GroupBox gbFailIf;
        public SpinEdit spnMegabytes;
        public SpinEdit spnPercent;
        public TextEdit txtPath;
        private CheckEdit rbPercentage;
        private CheckEdit rbMegabytes;
        public LabelControl labelControl7;
        public LabelControl labelControl5;
    }
}
