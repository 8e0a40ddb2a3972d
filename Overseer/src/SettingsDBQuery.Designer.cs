namespace Overseer
{
    using System;
    
    
    public partial class SettingsDBQuery : Overseer.ResourceSettings
    {
        
        public DevExpress.XtraEditors.CheckEdit chkFailScalarResult;
        
        public DevExpress.XtraEditors.SpinEdit spnResponseTime;
        
        public DevExpress.XtraEditors.TextEdit txtScalarValue;
        
        public DevExpress.XtraEditors.MemoEdit txtSQLQuery;
        
        public DevExpress.XtraEditors.SimpleButton btnQueryZoom;
        
        public DevExpress.XtraEditors.CheckEdit chkFailResponseTime;
        
        public DevExpress.XtraEditors.ComboBoxEdit ddlScalarCompare;
        
        public DevExpress.XtraEditors.LabelControl labelControl5;
        
        public DevExpress.XtraEditors.ComboBoxEdit ddlDatabaseType;
        
        public DevExpress.XtraEditors.LabelControl labelControl1;
        
        private DevExpress.XtraEditors.PanelControl pnlODBC;
        
        public DevExpress.XtraEditors.LabelControl labelControl6;
        
        public DevExpress.XtraEditors.TextEdit txtDSNName;
        
        public DevExpress.XtraEditors.LabelControl labelControl7;
        
        public DevExpress.XtraEditors.LabelControl labelControl8;
        
        private DevExpress.XtraEditors.PanelControl pnlMSSQL;
        
        public DevExpress.XtraEditors.LabelControl labelControl9;
        
        public DevExpress.XtraEditors.ComboBoxEdit ddlMSSQLAuthentication;
        
        public DevExpress.XtraEditors.LabelControl labelControl2;
        
        public DevExpress.XtraEditors.TextEdit txtServerName;
        
        public DevExpress.XtraEditors.TextEdit txtDSNPassword;
        
        public DevExpress.XtraEditors.TextEdit txtDSNUsername;
        
        public GetPassword getPassword;
        
        public DevExpress.XtraEditors.LabelControl labelControl3;
        
        public DevExpress.XtraEditors.TextEdit txtDatabaseName;
        
        private System.ComponentModel.IContainer components = null;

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
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule3 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule4 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.chkFailScalarResult = new DevExpress.XtraEditors.CheckEdit();
            this.spnResponseTime = new DevExpress.XtraEditors.SpinEdit();
            this.txtScalarValue = new DevExpress.XtraEditors.TextEdit();
            this.txtSQLQuery = new DevExpress.XtraEditors.MemoEdit();
            this.btnQueryZoom = new DevExpress.XtraEditors.SimpleButton();
            this.chkFailResponseTime = new DevExpress.XtraEditors.CheckEdit();
            this.ddlScalarCompare = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.ddlDatabaseType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pnlODBC = new DevExpress.XtraEditors.PanelControl();
            this.txtDSNPassword = new DevExpress.XtraEditors.TextEdit();
            this.txtDSNUsername = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtDSNName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.pnlMSSQL = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtDatabaseName = new DevExpress.XtraEditors.TextEdit();
            this.getPassword = new Overseer.GetPassword();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.ddlMSSQLAuthentication = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtServerName = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFailScalarResult.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnResponseTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScalarValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSQLQuery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFailResponseTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlScalarCompare.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDatabaseType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlODBC)).BeginInit();
            this.pnlODBC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDSNPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDSNUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDSNName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMSSQL)).BeginInit();
            this.pnlMSSQL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatabaseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlMSSQLAuthentication.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // dxValidationProvider
            // 
            this.dxValidationProvider.ValidateHiddenControls = false;
            // 
            // chkFailScalarResult
            // 
            this.chkFailScalarResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkFailScalarResult.Location = new System.Drawing.Point(5, 207);
            this.chkFailScalarResult.Name = "chkFailScalarResult";
            this.chkFailScalarResult.Properties.AutoWidth = true;
            this.chkFailScalarResult.Properties.Caption = "Fail if scalar result:";
            this.chkFailScalarResult.Size = new System.Drawing.Size(113, 19);
            this.chkFailScalarResult.TabIndex = 7;
            this.chkFailScalarResult.CheckedChanged += new System.EventHandler(this.RefreshButtons_Event);
            // 
            // spnResponseTime
            // 
            this.spnResponseTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.spnResponseTime.EditValue = new decimal(new int[] {
                        0,
                        0,
                        0,
                        0});
            this.spnResponseTime.Location = new System.Drawing.Point(141, 232);
            this.spnResponseTime.Name = "spnResponseTime";
            this.spnResponseTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnResponseTime.Properties.DisplayFormat.FormatString = "####0ms";
            this.spnResponseTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.spnResponseTime.Properties.EditFormat.FormatString = "####0ms";
            this.spnResponseTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.spnResponseTime.Properties.Increment = new decimal(new int[] {
                        25,
                        0,
                        0,
                        0});
            this.spnResponseTime.Properties.IsFloatValue = false;
            this.spnResponseTime.Properties.Mask.EditMask = "####0ms";
            this.spnResponseTime.Properties.MaxValue = new decimal(new int[] {
                        30000,
                        0,
                        0,
                        0});
            this.spnResponseTime.Size = new System.Drawing.Size(70, 20);
            this.spnResponseTime.TabIndex = 11;
            // 
            // txtScalarValue
            // 
            this.txtScalarValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtScalarValue.Location = new System.Drawing.Point(227, 206);
            this.txtScalarValue.Name = "txtScalarValue";
            this.txtScalarValue.Size = new System.Drawing.Size(129, 20);
            this.txtScalarValue.TabIndex = 9;
            // 
            // txtSQLQuery
            // 
            this.txtSQLQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSQLQuery.Location = new System.Drawing.Point(141, 136);
            this.txtSQLQuery.Name = "txtSQLQuery";
            this.txtSQLQuery.Size = new System.Drawing.Size(180, 64);
            this.txtSQLQuery.TabIndex = 5;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "SQL Query is required";
            this.dxValidationProvider.SetValidationRule(this.txtSQLQuery, conditionValidationRule1);
            // 
            // btnQueryZoom
            // 
            this.btnQueryZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnQueryZoom.ImageIndex = 8;
            this.btnQueryZoom.Location = new System.Drawing.Point(331, 136);
            this.btnQueryZoom.Name = "btnQueryZoom";
            this.btnQueryZoom.Size = new System.Drawing.Size(27, 23);
            this.btnQueryZoom.TabIndex = 6;
            this.btnQueryZoom.Text = "...";
            this.btnQueryZoom.Click += new System.EventHandler(this.btnQueryZoom_Click);
            // 
            // chkFailResponseTime
            // 
            this.chkFailResponseTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chkFailResponseTime.Location = new System.Drawing.Point(5, 232);
            this.chkFailResponseTime.Name = "chkFailResponseTime";
            this.chkFailResponseTime.Properties.AutoWidth = true;
            this.chkFailResponseTime.Properties.Caption = "Fail if slower than:";
            this.chkFailResponseTime.Size = new System.Drawing.Size(111, 19);
            this.chkFailResponseTime.TabIndex = 10;
            this.chkFailResponseTime.CheckedChanged += new System.EventHandler(this.RefreshButtons_Event);
            // 
            // ddlScalarCompare
            // 
            this.ddlScalarCompare.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ddlScalarCompare.Location = new System.Drawing.Point(141, 206);
            this.ddlScalarCompare.Name = "ddlScalarCompare";
            this.ddlScalarCompare.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlScalarCompare.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlScalarCompare.Size = new System.Drawing.Size(80, 20);
            this.ddlScalarCompare.TabIndex = 8;
            // 
            // labelControl5
            // 
            this.labelControl5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl5.Location = new System.Drawing.Point(7, 137);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(56, 13);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "SQL Query:";
            // 
            // ddlDatabaseType
            // 
            this.ddlDatabaseType.Location = new System.Drawing.Point(141, 3);
            this.ddlDatabaseType.Name = "ddlDatabaseType";
            this.ddlDatabaseType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlDatabaseType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlDatabaseType.Size = new System.Drawing.Size(180, 20);
            this.ddlDatabaseType.TabIndex = 1;
            this.ddlDatabaseType.SelectedIndexChanged += new System.EventHandler(this.RefreshButtons_Event);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(7, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(77, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Database Type:";
            // 
            // pnlODBC
            // 
            this.pnlODBC.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlODBC.Appearance.Options.UseBackColor = true;
            this.pnlODBC.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlODBC.Controls.Add(this.txtDSNPassword);
            this.pnlODBC.Controls.Add(this.txtDSNUsername);
            this.pnlODBC.Controls.Add(this.labelControl6);
            this.pnlODBC.Controls.Add(this.txtDSNName);
            this.pnlODBC.Controls.Add(this.labelControl7);
            this.pnlODBC.Controls.Add(this.labelControl8);
            this.pnlODBC.Location = new System.Drawing.Point(2, 26);
            this.pnlODBC.Name = "pnlODBC";
            this.pnlODBC.Size = new System.Drawing.Size(361, 81);
            this.pnlODBC.TabIndex = 2;
            // 
            // txtDSNPassword
            // 
            this.txtDSNPassword.Location = new System.Drawing.Point(139, 55);
            this.txtDSNPassword.Name = "txtDSNPassword";
            this.txtDSNPassword.Properties.PasswordChar = '*';
            this.txtDSNPassword.Size = new System.Drawing.Size(215, 20);
            this.txtDSNPassword.TabIndex = 5;
            // 
            // txtDSNUsername
            // 
            this.txtDSNUsername.Location = new System.Drawing.Point(139, 29);
            this.txtDSNUsername.Name = "txtDSNUsername";
            this.txtDSNUsername.Size = new System.Drawing.Size(215, 20);
            this.txtDSNUsername.TabIndex = 3;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(5, 6);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(85, 13);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "ODBC DSN Name:";
            // 
            // txtDSNName
            // 
            this.txtDSNName.Location = new System.Drawing.Point(139, 3);
            this.txtDSNName.Name = "txtDSNName";
            this.txtDSNName.Size = new System.Drawing.Size(215, 20);
            this.txtDSNName.TabIndex = 1;
            conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule3.ErrorText = "DSN Name is required";
            this.dxValidationProvider.SetValidationRule(this.txtDSNName, conditionValidationRule3);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(5, 32);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(83, 13);
            this.labelControl7.TabIndex = 2;
            this.labelControl7.Text = "ODBC Username:";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(5, 58);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(81, 13);
            this.labelControl8.TabIndex = 4;
            this.labelControl8.Text = "ODBC Password:";
            // 
            // pnlMSSQL
            // 
            this.pnlMSSQL.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlMSSQL.Appearance.Options.UseBackColor = true;
            this.pnlMSSQL.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMSSQL.Controls.Add(this.labelControl3);
            this.pnlMSSQL.Controls.Add(this.txtDatabaseName);
            this.pnlMSSQL.Controls.Add(this.getPassword);
            this.pnlMSSQL.Controls.Add(this.labelControl9);
            this.pnlMSSQL.Controls.Add(this.ddlMSSQLAuthentication);
            this.pnlMSSQL.Controls.Add(this.labelControl2);
            this.pnlMSSQL.Controls.Add(this.txtServerName);
            this.pnlMSSQL.Location = new System.Drawing.Point(2, 26);
            this.pnlMSSQL.Name = "pnlMSSQL";
            this.pnlMSSQL.Size = new System.Drawing.Size(361, 107);
            this.pnlMSSQL.TabIndex = 3;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(5, 86);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(80, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Database Name:";
            // 
            // txtDatabaseName
            // 
            this.txtDatabaseName.Location = new System.Drawing.Point(139, 83);
            this.txtDatabaseName.Name = "txtDatabaseName";
            this.txtDatabaseName.Size = new System.Drawing.Size(215, 20);
            this.txtDatabaseName.TabIndex = 6;
            conditionValidationRule4.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule4.ErrorText = "Database Name is required";
            this.dxValidationProvider.SetValidationRule(this.txtDatabaseName, conditionValidationRule4);
            // 
            // getPassword
            // 
            this.getPassword.BackColor = System.Drawing.Color.Transparent;
            this.getPassword.Location = new System.Drawing.Point(5, 54);
            this.getPassword.Name = "getPassword";
            this.getPassword.Size = new System.Drawing.Size(351, 23);
            this.getPassword.TabIndex = 4;
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(5, 6);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(101, 13);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "Authentication Type:";
            // 
            // ddlMSSQLAuthentication
            // 
            this.ddlMSSQLAuthentication.Location = new System.Drawing.Point(139, 3);
            this.ddlMSSQLAuthentication.Name = "ddlMSSQLAuthentication";
            this.ddlMSSQLAuthentication.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlMSSQLAuthentication.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlMSSQLAuthentication.Size = new System.Drawing.Size(180, 20);
            this.ddlMSSQLAuthentication.TabIndex = 1;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(5, 32);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(66, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Server Name:";
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new System.Drawing.Point(139, 29);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(215, 20);
            this.txtServerName.TabIndex = 3;
            conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule2.ErrorText = "Server Name is required";
            this.dxValidationProvider.SetValidationRule(this.txtServerName, conditionValidationRule2);
            // 
            // SettingsDBQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlMSSQL);
            this.Controls.Add(this.pnlODBC);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.ddlDatabaseType);
            this.Controls.Add(this.chkFailScalarResult);
            this.Controls.Add(this.spnResponseTime);
            this.Controls.Add(this.txtScalarValue);
            this.Controls.Add(this.txtSQLQuery);
            this.Controls.Add(this.btnQueryZoom);
            this.Controls.Add(this.chkFailResponseTime);
            this.Controls.Add(this.ddlScalarCompare);
            this.Controls.Add(this.labelControl5);
            this.Name = "SettingsDBQuery";
            this.Size = new System.Drawing.Size(366, 258);
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFailScalarResult.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnResponseTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScalarValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSQLQuery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFailResponseTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlScalarCompare.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDatabaseType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlODBC)).EndInit();
            this.pnlODBC.ResumeLayout(false);
            this.pnlODBC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDSNPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDSNUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDSNName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMSSQL)).EndInit();
            this.pnlMSSQL.ResumeLayout(false);
            this.pnlMSSQL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatabaseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlMSSQLAuthentication.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
