namespace Overseer.ResourceSettings
{
    partial class EM1Settings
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
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule5 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ddlModel = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataLogFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEM1Address.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnUpperLimit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWarnBelow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLowerLimit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWarnAbove.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSensorType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlModel.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Font = new System.Drawing.Font("Tahoma", 6F);
            this.labelControl15.Location = new System.Drawing.Point(134, 186);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(71, 10);
            this.labelControl15.TabIndex = 14;
            this.labelControl15.Text = "i.e. C:\\Data\\EM1.csv";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(9, 33);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(66, 13);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "EM1 Address:";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(9, 163);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(114, 13);
            this.labelControl8.TabIndex = 12;
            this.labelControl8.Text = "Data CSV File(optional):";
            // 
            // ddlGroup
            // 
            this.ddlGroup.Location = new System.Drawing.Point(134, 56);
            this.ddlGroup.Name = "ddlGroup";
            this.ddlGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlGroup.Size = new System.Drawing.Size(250, 20);
            this.ddlGroup.TabIndex = 5;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "EM1 Group is required";
            this.dxValidationProvider1.SetValidationRule(this.ddlGroup, conditionValidationRule1);
            // 
            // txtDataLogFile
            // 
            this.txtDataLogFile.Location = new System.Drawing.Point(134, 160);
            this.txtDataLogFile.Name = "txtDataLogFile";
            this.txtDataLogFile.Size = new System.Drawing.Size(250, 20);
            this.txtDataLogFile.TabIndex = 13;
            // 
            // txtEM1Address
            // 
            this.txtEM1Address.Location = new System.Drawing.Point(134, 30);
            this.txtEM1Address.Name = "txtEM1Address";
            this.txtEM1Address.Size = new System.Drawing.Size(250, 20);
            this.txtEM1Address.TabIndex = 3;
            conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = "EM1 Address is required";
            this.dxValidationProvider1.SetValidationRule(this.txtEM1Address, conditionValidationRule2);
            // 
            // spnUpperLimit
            // 
            this.spnUpperLimit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnUpperLimit.Location = new System.Drawing.Point(134, 134);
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
            this.spnUpperLimit.TabIndex = 11;
            // 
            // chkWarnBelow
            // 
            this.chkWarnBelow.Location = new System.Drawing.Point(7, 108);
            this.chkWarnBelow.Name = "chkWarnBelow";
            this.chkWarnBelow.Properties.AutoWidth = true;
            this.chkWarnBelow.Properties.Caption = "Fail if falls below:";
            this.chkWarnBelow.Size = new System.Drawing.Size(105, 19);
            this.chkWarnBelow.TabIndex = 8;
            // 
            // spnLowerLimit
            // 
            this.spnLowerLimit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnLowerLimit.Location = new System.Drawing.Point(134, 108);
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
            this.spnLowerLimit.TabIndex = 9;
            // 
            // chkWarnAbove
            // 
            this.chkWarnAbove.Location = new System.Drawing.Point(7, 134);
            this.chkWarnAbove.Name = "chkWarnAbove";
            this.chkWarnAbove.Properties.AutoWidth = true;
            this.chkWarnAbove.Properties.Caption = "Fail if exceeds:";
            this.chkWarnAbove.Size = new System.Drawing.Size(95, 19);
            this.chkWarnAbove.TabIndex = 10;
            // 
            // ddlSensorType
            // 
            this.ddlSensorType.Location = new System.Drawing.Point(134, 82);
            this.ddlSensorType.Name = "ddlSensorType";
            this.ddlSensorType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlSensorType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlSensorType.Size = new System.Drawing.Size(250, 20);
            this.ddlSensorType.TabIndex = 7;
            conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule3.ErrorText = "Sensor type is required";
            this.dxValidationProvider1.SetValidationRule(this.ddlSensorType, conditionValidationRule3);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(9, 59);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(56, 13);
            this.labelControl6.TabIndex = 4;
            this.labelControl6.Text = "EM1 Group:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(9, 85);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(64, 13);
            this.labelControl7.TabIndex = 6;
            this.labelControl7.Text = "Sensor Type:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(96, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Sensatronics Model:";
            // 
            // ddlModel
            // 
            this.ddlModel.Location = new System.Drawing.Point(134, 5);
            this.ddlModel.Name = "ddlModel";
            this.ddlModel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlModel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlModel.Size = new System.Drawing.Size(250, 20);
            this.ddlModel.TabIndex = 1;
            conditionValidationRule5.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule5.ErrorText = "Sensatronics Model is required";
            this.dxValidationProvider1.SetValidationRule(this.ddlModel, conditionValidationRule5);
            this.ddlModel.SelectedValueChanged += new System.EventHandler(this.RefreshButtons);
            // 
            // EM1Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ddlModel);
            this.Controls.Add(this.labelControl1);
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
            this.Name = "EM1Settings";
            this.Load += new System.EventHandler(this.EM1Settings_Load);
            this.Controls.SetChildIndex(this.txtDummy, 0);
            this.Controls.SetChildIndex(this.lblDummyLabel, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.ddlSensorType, 0);
            this.Controls.SetChildIndex(this.chkWarnAbove, 0);
            this.Controls.SetChildIndex(this.spnLowerLimit, 0);
            this.Controls.SetChildIndex(this.chkWarnBelow, 0);
            this.Controls.SetChildIndex(this.spnUpperLimit, 0);
            this.Controls.SetChildIndex(this.txtEM1Address, 0);
            this.Controls.SetChildIndex(this.txtDataLogFile, 0);
            this.Controls.SetChildIndex(this.ddlGroup, 0);
            this.Controls.SetChildIndex(this.labelControl8, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.labelControl15, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.ddlModel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDataLogFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEM1Address.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnUpperLimit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWarnBelow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnLowerLimit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWarnAbove.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSensorType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlModel.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        public DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.ComboBoxEdit ddlModel;

    }
}
