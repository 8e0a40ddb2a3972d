namespace Overseer.ResourceSettings
{
    partial class CommonSettings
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
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule3 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule4 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ddlPasswords = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ddlSchedule = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.ddlNotificationGroup = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ddlGroups = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.btnPasswordManager = new DevExpress.XtraEditors.SimpleButton();
            this.cmdGroups = new DevExpress.XtraEditors.SimpleButton();
            this.cmdSchedules = new DevExpress.XtraEditors.SimpleButton();
            this.cmdNotificationGroups = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ddlPasswords.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSchedule.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlNotificationGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlGroups.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(31, 13);
            this.labelControl1.TabIndex = 14;
            this.labelControl1.Text = "Name:";
            // 
            // ddlPasswords
            // 
            this.ddlPasswords.Location = new System.Drawing.Point(134, 107);
            this.ddlPasswords.Name = "ddlPasswords";
            this.ddlPasswords.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlPasswords.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlPasswords.Size = new System.Drawing.Size(217, 20);
            this.ddlPasswords.TabIndex = 26;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(134, 3);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(250, 20);
            this.txtName.TabIndex = 15;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Name is required";
            this.dxValidationProvider1.SetValidationRule(this.txtName, conditionValidationRule1);
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(9, 110);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(50, 13);
            this.lblPassword.TabIndex = 25;
            this.lblPassword.Text = "Password:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(9, 58);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(47, 13);
            this.labelControl2.TabIndex = 19;
            this.labelControl2.Text = "Schedule:";
            // 
            // ddlSchedule
            // 
            this.ddlSchedule.Location = new System.Drawing.Point(134, 55);
            this.ddlSchedule.Name = "ddlSchedule";
            this.ddlSchedule.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlSchedule.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlSchedule.Size = new System.Drawing.Size(217, 20);
            this.ddlSchedule.TabIndex = 20;
            conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = "Schedule is required";
            this.dxValidationProvider1.SetValidationRule(this.ddlSchedule, conditionValidationRule2);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(9, 84);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(90, 13);
            this.labelControl3.TabIndex = 22;
            this.labelControl3.Text = "Notification Group:";
            // 
            // ddlNotificationGroup
            // 
            this.ddlNotificationGroup.Location = new System.Drawing.Point(134, 81);
            this.ddlNotificationGroup.Name = "ddlNotificationGroup";
            this.ddlNotificationGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlNotificationGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlNotificationGroup.Size = new System.Drawing.Size(217, 20);
            this.ddlNotificationGroup.TabIndex = 23;
            conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule3.ErrorText = "Notification Group is Required";
            this.dxValidationProvider1.SetValidationRule(this.ddlNotificationGroup, conditionValidationRule3);
            // 
            // ddlGroups
            // 
            this.ddlGroups.Location = new System.Drawing.Point(134, 29);
            this.ddlGroups.Name = "ddlGroups";
            this.ddlGroups.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlGroups.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlGroups.Size = new System.Drawing.Size(217, 20);
            this.ddlGroups.TabIndex = 17;
            conditionValidationRule4.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule4.ErrorText = "Group is required";
            this.dxValidationProvider1.SetValidationRule(this.ddlGroups, conditionValidationRule4);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(9, 32);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(33, 13);
            this.labelControl4.TabIndex = 16;
            this.labelControl4.Text = "Group:";
            // 
            // btnPasswordManager
            // 
            this.btnPasswordManager.Image = global::Overseer.Properties.Resources.password_16;
            this.btnPasswordManager.Location = new System.Drawing.Point(357, 104);
            this.btnPasswordManager.Name = "btnPasswordManager";
            this.btnPasswordManager.Size = new System.Drawing.Size(27, 23);
            this.btnPasswordManager.TabIndex = 27;
            this.btnPasswordManager.Click += new System.EventHandler(this.btnPasswordManager_Click);
            // 
            // cmdGroups
            // 
            this.cmdGroups.Image = global::Overseer.Properties.Resources.ResourceGroup_16;
            this.cmdGroups.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.cmdGroups.Location = new System.Drawing.Point(357, 26);
            this.cmdGroups.Name = "cmdGroups";
            this.cmdGroups.Size = new System.Drawing.Size(27, 23);
            this.cmdGroups.TabIndex = 18;
            this.cmdGroups.Click += new System.EventHandler(this.cmdGroups_Click);
            // 
            // cmdSchedules
            // 
            this.cmdSchedules.Image = global::Overseer.Properties.Resources.schedule_16;
            this.cmdSchedules.ImageIndex = 5;
            this.cmdSchedules.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.cmdSchedules.Location = new System.Drawing.Point(357, 52);
            this.cmdSchedules.Name = "cmdSchedules";
            this.cmdSchedules.Size = new System.Drawing.Size(27, 23);
            this.cmdSchedules.TabIndex = 21;
            this.cmdSchedules.Click += new System.EventHandler(this.cmdSchedules_Click);
            // 
            // cmdNotificationGroups
            // 
            this.cmdNotificationGroups.Image = global::Overseer.Properties.Resources.notificationgroup_16;
            this.cmdNotificationGroups.ImageIndex = 6;
            this.cmdNotificationGroups.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.cmdNotificationGroups.Location = new System.Drawing.Point(357, 78);
            this.cmdNotificationGroups.Name = "cmdNotificationGroups";
            this.cmdNotificationGroups.Size = new System.Drawing.Size(27, 23);
            this.cmdNotificationGroups.TabIndex = 24;
            this.cmdNotificationGroups.Click += new System.EventHandler(this.cmdNotificationGroups_Click);
            // 
            // CommonSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.ddlPasswords);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.btnPasswordManager);
            this.Controls.Add(this.ddlSchedule);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.ddlNotificationGroup);
            this.Controls.Add(this.cmdGroups);
            this.Controls.Add(this.cmdSchedules);
            this.Controls.Add(this.ddlGroups);
            this.Controls.Add(this.cmdNotificationGroups);
            this.Controls.Add(this.labelControl4);
            this.Name = "CommonSettings";
            this.Size = new System.Drawing.Size(393, 131);
            ((System.ComponentModel.ISupportInitialize)(this.ddlPasswords.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlSchedule.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlNotificationGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlGroups.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.ComboBoxEdit ddlPasswords;
        public DevExpress.XtraEditors.TextEdit txtName;
        public DevExpress.XtraEditors.LabelControl lblPassword;
        public DevExpress.XtraEditors.LabelControl labelControl2;
        public DevExpress.XtraEditors.SimpleButton btnPasswordManager;
        public DevExpress.XtraEditors.ComboBoxEdit ddlSchedule;
        public DevExpress.XtraEditors.LabelControl labelControl3;
        public DevExpress.XtraEditors.ComboBoxEdit ddlNotificationGroup;
        public DevExpress.XtraEditors.SimpleButton cmdGroups;
        public DevExpress.XtraEditors.SimpleButton cmdSchedules;
        public DevExpress.XtraEditors.ComboBoxEdit ddlGroups;
        public DevExpress.XtraEditors.SimpleButton cmdNotificationGroups;
        public DevExpress.XtraEditors.LabelControl labelControl4;
        public DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1;
    }
}
