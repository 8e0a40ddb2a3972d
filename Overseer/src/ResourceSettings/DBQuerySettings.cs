/*
 * Settings panel for a database query resource. It picks an ODBC or MS SQL connection, holds the
 * SQL text, and sets two optional failure rules: one on the scalar result and one on response
 * time. The constructor fills the dropdowns, and the Load handler wires change events to
 * RefreshButtons. RefreshButtons shows the connection page for the chosen type and enables the
 * inputs that depend on each checkbox. UpdateData pairs every control with a property name and
 * passes pSave through, either for one resource or for the whole selected list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Overseer.Properties;
using OverseerLib;
using PelviTra;
using System.Drawing;

namespace Overseer.ResourceSettings
{
    public class DBQuerySettings : _ResourceSettingsEx
    {
        private readonly IContainer components = null;

        public DBQuerySettings()
        {
            InitializeComponent();

            // Each item stores the enum member cast to int, and RefreshButtons casts it back, so
            // every item value must be a valid _DBType member.
            ddlDatabaseType.Properties.Items.Add(new DropdownItem("ODBC", (int) ResourceDBQuery._DBType.ODBC));
            ddlDatabaseType.Properties.Items.Add(new DropdownItem("MSSQL", (int) ResourceDBQuery._DBType.MSSQL));

            // Login types are stored as ints as well, which fits the DX_IntDropdown exchange on
            // the SQLLoginType property.
            ddlMSSQLAuthentication.Properties.Items.Add(new DropdownItem("SQL Server",
                                                                          (int)
                                                                          ResourceDBQuery._MSSQLLoginType.
                                                                              SQLServerAuthentication));
            ddlMSSQLAuthentication.Properties.Items.Add(new DropdownItem("Windows Integrated",
                                                                         (int)
                                                                         ResourceDBQuery._MSSQLLoginType.
                                                                             WindowsIntegratedAuthentication));

            // Display text and stored value are the same string, so FailScalarOp holds the
            // operator text itself, e.g. ">=".
            ddlScalarCompare.Properties.Items.Add(new DropdownStringItem("=", "="));
            ddlScalarCompare.Properties.Items.Add(new DropdownStringItem("!=", "!="));
            ddlScalarCompare.Properties.Items.Add(new DropdownStringItem(">", ">"));
            ddlScalarCompare.Properties.Items.Add(new DropdownStringItem("<", "<"));
            ddlScalarCompare.Properties.Items.Add(new DropdownStringItem(">=", ">="));
            ddlScalarCompare.Properties.Items.Add(new DropdownStringItem("<=", "<="));

            // Anchoring on all four sides makes the panel stretch with its host.
            Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }

        /// <summary>
        /// Returning true lets this editor serve several resources at once; UpdateData handles that
        /// case through its list branch.
        /// </summary>
        public override bool SupportsMultiSelection
        {
            get { return true; }
        }

        public override Icon EditIcon
        {
            get { return Resources.dbquery; }
        }

        /// <summary>
        /// A direct cast: a resource of another type throws InvalidCastException, while null passes
        /// through as null.
        /// </summary>
        private ResourceDBQuery _DBQueryResource
        {
            get { return (ResourceDBQuery) _CurrentResource; }
        }
        /// <summary>
        /// The optional sender and args give this method the EventHandler shape, so it can be
        /// subscribed in the Load handler and also called with no arguments.
        /// </summary>
        public override void RefreshButtons(object sender = null, EventArgs e = null)
        {
            // Expects an item to be selected in ddlDatabaseType. A value matching neither case
            // leaves the page already shown.
            switch ((ResourceDBQuery._DBType) ((DropdownItem) ddlDatabaseType.SelectedItem).Value)
            {
                case ResourceDBQuery._DBType.ODBC:
                    pfDBType.ShowPage(pgODBC);
                    break;
                case ResourceDBQuery._DBType.MSSQL:
                    pfDBType.ShowPage(pgMSSQL);
                    break;
            }

            // The dependent inputs are only disabled when their checkbox is cleared; their values
            // stay in place and are still exchanged by UpdateData.
            ddlScalarCompare.Enabled = chkFailScalarResult.Checked;
            txtScalarValue.Enabled = chkFailScalarResult.Checked;
            spnResponseTime.Enabled = chkFailResponseTime.Checked;
        }
        public override void UpdateData(bool pSave)
        {
            // A null list means a single resource is being edited. Otherwise each property is
            // exchanged across every selected resource by name.
            if (_CurrentResourceList == null)
            {
                DXPropertyExchange.DX_IntDropdown(pSave, ddlDatabaseType, "DBType", _DBQueryResource);
                DXPropertyExchange.DX_StringTextEdit(pSave, txtDSNName, "DSNName", _DBQueryResource);
                DXPropertyExchange.DX_StringTextEdit(pSave, txtDSNUsername, "DSNUserName", _DBQueryResource);
                DXPropertyExchange.DX_StringTextEdit(pSave, txtDSNPassword, "DSNPassword", _DBQueryResource);
                DXPropertyExchange.DX_IntDropdown(pSave, ddlMSSQLAuthentication, "SQLLoginType", _DBQueryResource);
                DXPropertyExchange.DX_StringTextEdit(pSave, txtServerName, "ServerName", _DBQueryResource);
                DXPropertyExchange.DX_StringTextEdit(pSave, txtDatabaseName, "DatabaseName", _DBQueryResource);
                DXPropertyExchange.DX_StringTextEdit(pSave, txtSQLQuery, "SQLQuery", _DBQueryResource);
                DXPropertyExchange.DX_BoolCheckbox(pSave, chkFailScalarResult, "FailScalar", _DBQueryResource);
                DXPropertyExchange.DX_StringDropdown(pSave, ddlScalarCompare, "FailScalarOp", _DBQueryResource);
                DXPropertyExchange.DX_StringTextEdit(pSave, txtScalarValue, "FailScalarValue", _DBQueryResource);
                DXPropertyExchange.DX_BoolCheckbox(pSave, chkFailResponseTime, "FailSlow", _DBQueryResource);
                DXPropertyExchange.DX_IntSpinEdit(pSave, spnResponseTime, "SlowLimit", _DBQueryResource);
            }
            else
            {
                _CurrentResourceList.DX_IntDropdownMultiSelect(pSave, ddlDatabaseType, "DBType");
                _CurrentResourceList.DX_StringTextEditMultiSelect(pSave, txtDSNName, "DSNName");
                _CurrentResourceList.DX_StringTextEditMultiSelect(pSave, txtDSNUsername, "DSNUserName");
                _CurrentResourceList.DX_StringTextEditMultiSelect(pSave, txtDSNPassword, "DSNPassword");
                _CurrentResourceList.DX_IntDropdownMultiSelect(pSave, ddlMSSQLAuthentication, "SQLLoginType");
                _CurrentResourceList.DX_StringTextEditMultiSelect(pSave, txtServerName, "ServerName");
                _CurrentResourceList.DX_StringTextEditMultiSelect(pSave, txtDatabaseName, "DatabaseName");
                _CurrentResourceList.DX_StringTextEditMultiSelect(pSave, txtSQLQuery, "SQLQuery");
                _CurrentResourceList.DX_BoolCheckboxMultiSelect(pSave, chkFailScalarResult, "FailScalar");
                _CurrentResourceList.DX_StringDropdownMultiSelect(pSave, ddlScalarCompare, "FailScalarOp", true);
                _CurrentResourceList.DX_StringTextEditMultiSelect(pSave, txtScalarValue, "FailScalarValue");
                _CurrentResourceList.DX_BoolCheckboxMultiSelect(pSave, chkFailResponseTime, "FailSlow");
                _CurrentResourceList.DX_IntSpinEditMultiSelect(pSave, spnResponseTime, "SlowLimit");
            }
        }

        /// <summary>
        /// These handlers are attached after the constructor has filled the dropdowns, so changing
        /// the database type or either checkbox re-runs RefreshButtons.
        /// </summary>
        private void DBQuerySettings_Load(object sender, EventArgs e)
        {
            ddlDatabaseType.SelectedIndexChanged += RefreshButtons;
            chkFailResponseTime.CheckedChanged += RefreshButtons;
            chkFailScalarResult.CheckedChanged += RefreshButtons;

            // Sets the page client area of the hidden tab view to white.
            pfDBType.AppearancePage.PageClient.BackColor = Color.White;
        }
        /// <summary>
        /// Releases the components container when it is set, then lets the base class dispose the
        /// controls.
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
        /// Builds two tabs. The connection tab holds the type dropdown above pfDBType, whose ODBC
        /// and MS SQL pages RefreshButtons switches between. The query tab holds the memo, which
        /// dxValidationProvider1 requires to be non-blank, and the response-time spinner: whole
        /// numbers, steps of 25, at most 30000, shown with an "ms" suffix.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBQuerySettings));
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.tcDBQuery = new DevExpress.XtraTab.XtraTabControl();
            this.pgConnection = new DevExpress.XtraTab.XtraTabPage();
            this.pfDBType = new PelviTra.HiddenTabView();
            this.pgODBC = new DevExpress.XtraTab.XtraTabPage();
            this.txtDSNPassword = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtDSNUsername = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txtDSNName = new DevExpress.XtraEditors.TextEdit();
            this.pgMSSQL = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtServerName = new DevExpress.XtraEditors.TextEdit();
            this.txtDatabaseName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.ddlMSSQLAuthentication = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ddlDatabaseType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pgSQLQuery = new DevExpress.XtraTab.XtraTabPage();
            this.txtSQLQuery = new DevExpress.XtraEditors.MemoEdit();
            this.chkFailScalarResult = new DevExpress.XtraEditors.CheckEdit();
            this.spnResponseTime = new DevExpress.XtraEditors.SpinEdit();
            this.txtScalarValue = new DevExpress.XtraEditors.TextEdit();
            this.ddlScalarCompare = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkFailResponseTime = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcDBQuery)).BeginInit();
            this.tcDBQuery.SuspendLayout();
            this.pgConnection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pfDBType)).BeginInit();
            this.pfDBType.SuspendLayout();
            this.pgODBC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDSNPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDSNUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDSNName.Properties)).BeginInit();
            this.pgMSSQL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatabaseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlMSSQLAuthentication.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDatabaseType.Properties)).BeginInit();
            this.pgSQLQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSQLQuery.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFailScalarResult.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnResponseTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScalarValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlScalarCompare.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFailResponseTime.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tcDBQuery
            // 
            this.tcDBQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcDBQuery.Location = new System.Drawing.Point(0, 3);
            this.tcDBQuery.Name = "tcDBQuery";
            this.tcDBQuery.SelectedTabPage = this.pgConnection;
            this.tcDBQuery.Size = new System.Drawing.Size(393, 189);
            this.tcDBQuery.TabIndex = 4;
            this.tcDBQuery.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgConnection,
            this.pgSQLQuery});
            // 
            // pgConnection
            // 
            this.pgConnection.Controls.Add(this.pfDBType);
            this.pgConnection.Controls.Add(this.labelControl1);
            this.pgConnection.Controls.Add(this.ddlDatabaseType);
            this.pgConnection.Name = "pgConnection";
            this.pgConnection.Size = new System.Drawing.Size(387, 161);
            this.pgConnection.Text = "Connection";
            // 
            // pfDBType
            // 
            this.pfDBType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pfDBType.AppearancePage.PageClient.Image = ((System.Drawing.Image)(resources.GetObject("pfDBType.AppearancePage.PageClient.Image")));
            this.pfDBType.AppearancePage.PageClient.Options.UseImage = true;
            this.pfDBType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pfDBType.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pfDBType.Location = new System.Drawing.Point(0, 25);
            this.pfDBType.Name = "pfDBType";
            this.pfDBType.PaintStyleName = "Flat";
            this.pfDBType.SelectedTabPage = this.pgODBC;
            this.pfDBType.Size = new System.Drawing.Size(383, 103);
            this.pfDBType.TabIndex = 7;
            this.pfDBType.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgODBC,
            this.pgMSSQL});
            // 
            // pgODBC
            // 
            this.pgODBC.Controls.Add(this.txtDSNPassword);
            this.pgODBC.Controls.Add(this.labelControl6);
            this.pgODBC.Controls.Add(this.txtDSNUsername);
            this.pgODBC.Controls.Add(this.labelControl8);
            this.pgODBC.Controls.Add(this.labelControl7);
            this.pgODBC.Controls.Add(this.txtDSNName);
            this.pgODBC.Name = "pgODBC";
            this.pgODBC.Size = new System.Drawing.Size(383, 81);
            this.pgODBC.Text = "ODBC";
            // 
            // txtDSNPassword
            // 
            this.txtDSNPassword.Location = new System.Drawing.Point(133, 58);
            this.txtDSNPassword.Name = "txtDSNPassword";
            this.txtDSNPassword.Properties.PasswordChar = '*';
            this.txtDSNPassword.Size = new System.Drawing.Size(200, 20);
            this.txtDSNPassword.TabIndex = 5;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(8, 9);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(85, 13);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "ODBC DSN Name:";
            // 
            // txtDSNUsername
            // 
            this.txtDSNUsername.Location = new System.Drawing.Point(133, 32);
            this.txtDSNUsername.Name = "txtDSNUsername";
            this.txtDSNUsername.Size = new System.Drawing.Size(200, 20);
            this.txtDSNUsername.TabIndex = 3;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(8, 61);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(81, 13);
            this.labelControl8.TabIndex = 4;
            this.labelControl8.Text = "ODBC Password:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(8, 35);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(83, 13);
            this.labelControl7.TabIndex = 2;
            this.labelControl7.Text = "ODBC Username:";
            // 
            // txtDSNName
            // 
            this.txtDSNName.Location = new System.Drawing.Point(133, 6);
            this.txtDSNName.Name = "txtDSNName";
            this.txtDSNName.Size = new System.Drawing.Size(200, 20);
            this.txtDSNName.TabIndex = 1;
            // 
            // pgMSSQL
            // 
            this.pgMSSQL.Controls.Add(this.labelControl3);
            this.pgMSSQL.Controls.Add(this.txtServerName);
            this.pgMSSQL.Controls.Add(this.txtDatabaseName);
            this.pgMSSQL.Controls.Add(this.labelControl2);
            this.pgMSSQL.Controls.Add(this.labelControl9);
            this.pgMSSQL.Controls.Add(this.ddlMSSQLAuthentication);
            this.pgMSSQL.Name = "pgMSSQL";
            this.pgMSSQL.Size = new System.Drawing.Size(383, 81);
            this.pgMSSQL.Text = "MS SQL";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 61);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(80, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Database Name:";
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new System.Drawing.Point(133, 32);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(200, 20);
            this.txtServerName.TabIndex = 3;
            // 
            // txtDatabaseName
            // 
            this.txtDatabaseName.Location = new System.Drawing.Point(133, 58);
            this.txtDatabaseName.Name = "txtDatabaseName";
            this.txtDatabaseName.Size = new System.Drawing.Size(200, 20);
            this.txtDatabaseName.TabIndex = 6;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 35);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(66, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Server Name:";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(8, 9);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(101, 13);
            this.labelControl9.TabIndex = 0;
            this.labelControl9.Text = "Authentication Type:";
            // 
            // ddlMSSQLAuthentication
            // 
            this.ddlMSSQLAuthentication.Location = new System.Drawing.Point(133, 6);
            this.ddlMSSQLAuthentication.Name = "ddlMSSQLAuthentication";
            this.ddlMSSQLAuthentication.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlMSSQLAuthentication.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlMSSQLAuthentication.Size = new System.Drawing.Size(200, 20);
            this.ddlMSSQLAuthentication.TabIndex = 1;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelControl1.Location = new System.Drawing.Point(8, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(77, 13);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "Database Type:";
            // 
            // ddlDatabaseType
            // 
            this.ddlDatabaseType.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ddlDatabaseType.Location = new System.Drawing.Point(133, 3);
            this.ddlDatabaseType.Name = "ddlDatabaseType";
            this.ddlDatabaseType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlDatabaseType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlDatabaseType.Size = new System.Drawing.Size(200, 20);
            this.ddlDatabaseType.TabIndex = 6;
            // 
            // pgSQLQuery
            // 
            this.pgSQLQuery.Controls.Add(this.txtSQLQuery);
            this.pgSQLQuery.Controls.Add(this.chkFailScalarResult);
            this.pgSQLQuery.Controls.Add(this.spnResponseTime);
            this.pgSQLQuery.Controls.Add(this.txtScalarValue);
            this.pgSQLQuery.Controls.Add(this.ddlScalarCompare);
            this.pgSQLQuery.Controls.Add(this.chkFailResponseTime);
            this.pgSQLQuery.Name = "pgSQLQuery";
            this.pgSQLQuery.Size = new System.Drawing.Size(387, 161);
            this.pgSQLQuery.Text = "SQL Query";
            // 
            // txtSQLQuery
            // 
            this.txtSQLQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSQLQuery.Location = new System.Drawing.Point(3, 4);
            this.txtSQLQuery.Name = "txtSQLQuery";
            this.txtSQLQuery.Size = new System.Drawing.Size(380, 101);
            this.txtSQLQuery.TabIndex = 12;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "SQL Query is required";
            this.dxValidationProvider1.SetValidationRule(this.txtSQLQuery, conditionValidationRule1);
            // 
            // chkFailScalarResult
            // 
            this.chkFailScalarResult.Anchor = AnchorStyles.Bottom;
            this.chkFailScalarResult.Location = new System.Drawing.Point(6, 111);
            this.chkFailScalarResult.Name = "chkFailScalarResult";
            this.chkFailScalarResult.Properties.AutoWidth = true;
            this.chkFailScalarResult.Properties.Caption = "Fail if scalar result:";
            this.chkFailScalarResult.Size = new System.Drawing.Size(113, 19);
            this.chkFailScalarResult.TabIndex = 14;
            // 
            // spnResponseTime
            // 
            this.spnResponseTime.Anchor = AnchorStyles.Bottom;
            this.spnResponseTime.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnResponseTime.Location = new System.Drawing.Point(168, 135);
            this.spnResponseTime.Name = "spnResponseTime";
            this.spnResponseTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnResponseTime.Properties.DisplayFormat.FormatString = "####0ms";
            this.spnResponseTime.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spnResponseTime.Properties.EditFormat.FormatString = "####0ms";
            this.spnResponseTime.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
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
            this.spnResponseTime.TabIndex = 18;
            // 
            // txtScalarValue
            // 
            this.txtScalarValue.Anchor = AnchorStyles.Bottom;
            this.txtScalarValue.Location = new System.Drawing.Point(254, 111);
            this.txtScalarValue.Name = "txtScalarValue";
            this.txtScalarValue.Size = new System.Drawing.Size(129, 20);
            this.txtScalarValue.TabIndex = 16;
            // 
            // ddlScalarCompare
            // 
            this.ddlScalarCompare.Anchor = AnchorStyles.Bottom;
            this.ddlScalarCompare.Location = new System.Drawing.Point(168, 111);
            this.ddlScalarCompare.Name = "ddlScalarCompare";
            this.ddlScalarCompare.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlScalarCompare.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlScalarCompare.Size = new System.Drawing.Size(80, 20);
            this.ddlScalarCompare.TabIndex = 15;
            // 
            // chkFailResponseTime
            // 
            this.chkFailResponseTime.Anchor = AnchorStyles.Bottom;
            this.chkFailResponseTime.Location = new System.Drawing.Point(6, 136);
            this.chkFailResponseTime.Name = "chkFailResponseTime";
            this.chkFailResponseTime.Properties.AutoWidth = true;
            this.chkFailResponseTime.Properties.Caption = "Fail if slower than:";
            this.chkFailResponseTime.Size = new System.Drawing.Size(111, 19);
            this.chkFailResponseTime.TabIndex = 17;
            // 
            // DBQuerySettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcDBQuery);
            this.Name = "DBQuerySettings";
            this.Load += new System.EventHandler(this.DBQuerySettings_Load);
            this.Controls.SetChildIndex(this.tcDBQuery, 0);
            this.Controls.SetChildIndex(this.txtDummy, 0);
            this.Controls.SetChildIndex(this.lblDummyLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcDBQuery)).EndInit();
            this.tcDBQuery.ResumeLayout(false);
            this.pgConnection.ResumeLayout(false);
            this.pgConnection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pfDBType)).EndInit();
            this.pfDBType.ResumeLayout(false);
            this.pgODBC.ResumeLayout(false);
            this.pgODBC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDSNPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDSNUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDSNName.Properties)).EndInit();
            this.pgMSSQL.ResumeLayout(false);
            this.pgMSSQL.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDatabaseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlMSSQLAuthentication.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDatabaseType.Properties)).EndInit();
            this.pgSQLQuery.ResumeLayout(false);
            this.pgSQLQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSQLQuery.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFailScalarResult.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnResponseTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScalarValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlScalarCompare.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFailResponseTime.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Variables
        private XtraTabControl tcDBQuery;
        private XtraTabPage pgConnection;
        private XtraTabPage pgSQLQuery;
        /// <summary>
        /// Its pages are shown only through ShowPage in RefreshButtons, not by user tab clicks.
        /// </summary>
        private HiddenTabView pfDBType;
        private XtraTabPage pgODBC;
        /// <summary>
        /// Masked with '*' and exchanged as the DSNPassword property.
        /// </summary>
        public TextEdit txtDSNPassword;
        public LabelControl labelControl6;
        public TextEdit txtDSNUsername;
        public LabelControl labelControl8;
        public LabelControl labelControl7;
        public TextEdit txtDSNName;
        private XtraTabPage pgMSSQL;
        public LabelControl labelControl3;
        public TextEdit txtServerName;
        public TextEdit txtDatabaseName;
        public LabelControl labelControl2;
        public LabelControl labelControl9;
        public ComboBoxEdit ddlMSSQLAuthentication;
        public LabelControl labelControl1;
        public ComboBoxEdit ddlDatabaseType;
        public MemoEdit txtSQLQuery;
        public CheckEdit chkFailScalarResult;
        /// <summary>
        /// Integer milliseconds, exchanged as SlowLimit and enabled only while chkFailResponseTime
        /// is checked.
        /// </summary>
        public SpinEdit spnResponseTime;
        public TextEdit txtScalarValue;
        public ComboBoxEdit ddlScalarCompare;
        public CheckEdit chkFailResponseTime;
        #endregion
    }
}
