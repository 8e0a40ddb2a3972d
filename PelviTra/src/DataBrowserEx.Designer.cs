namespace PelviTra
{
    partial class DataBrowserEx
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpSearch = new System.Windows.Forms.GroupBox();
            this.btnRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.btnReset = new DevExpress.XtraEditors.SimpleButton();
            this.txtSearchValue = new DevExpress.XtraEditors.TextEdit();
            this.ddlFields = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pnlDateTimes = new DevExpress.XtraEditors.PanelControl();
            this.lblDateRangeSeparator = new DevExpress.XtraEditors.LabelControl();
            this.deEnd = new DevExpress.XtraEditors.DateEdit();
            this.deStart = new DevExpress.XtraEditors.DateEdit();
            this.grpRecords = new System.Windows.Forms.GroupBox();
            this.btnEdit = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.grdDataBrowser = new DevExpress.XtraGrid.GridControl();
            this.gvDataBrowser = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.grpSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFields.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDateTimes)).BeginInit();
            this.pnlDateTimes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties)).BeginInit();
            this.grpRecords.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDataBrowser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDataBrowser)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSearch
            // 
            this.grpSearch.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.grpSearch.Controls.Add(this.btnRefresh);
            this.grpSearch.Controls.Add(this.btnReset);
            this.grpSearch.Controls.Add(this.txtSearchValue);
            this.grpSearch.Controls.Add(this.ddlFields);
            this.grpSearch.Controls.Add(this.labelControl2);
            this.grpSearch.Controls.Add(this.labelControl1);
            this.grpSearch.Controls.Add(this.pnlDateTimes);
            this.grpSearch.Location = new System.Drawing.Point(128, 5);
            this.grpSearch.Name = "grpSearch";
            this.grpSearch.Size = new System.Drawing.Size(329, 105);
            this.grpSearch.TabIndex = 4;
            this.grpSearch.TabStop = false;
            this.grpSearch.Text = "Search";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRefresh.Location = new System.Drawing.Point(110, 73);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(98, 26);
            this.btnRefresh.TabIndex = 11;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnReset
            // 
            this.btnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReset.Location = new System.Drawing.Point(6, 73);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(98, 26);
            this.btnReset.TabIndex = 10;
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // txtSearchValue
            // 
            this.txtSearchValue.Location = new System.Drawing.Point(100, 20);
            this.txtSearchValue.Name = "txtSearchValue";
            this.txtSearchValue.Size = new System.Drawing.Size(215, 20);
            this.txtSearchValue.TabIndex = 1;
            this.txtSearchValue.EditValueChanged += new System.EventHandler(this.RefreshTimer);
            // 
            // ddlFields
            // 
            this.ddlFields.Location = new System.Drawing.Point(100, 46);
            this.ddlFields.Name = "ddlFields";
            this.ddlFields.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlFields.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlFields.Size = new System.Drawing.Size(215, 20);
            this.ddlFields.TabIndex = 3;
            this.ddlFields.EditValueChanged += new System.EventHandler(this.RefreshTimer);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(6, 49);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(62, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Search Field:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(66, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Search Value:";
            // 
            // pnlDateTimes
            // 
            this.pnlDateTimes.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlDateTimes.Appearance.Options.UseBackColor = true;
            this.pnlDateTimes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlDateTimes.Controls.Add(this.lblDateRangeSeparator);
            this.pnlDateTimes.Controls.Add(this.deEnd);
            this.pnlDateTimes.Controls.Add(this.deStart);
            this.pnlDateTimes.Location = new System.Drawing.Point(100, 20);
            this.pnlDateTimes.Name = "pnlDateTimes";
            this.pnlDateTimes.Size = new System.Drawing.Size(215, 21);
            this.pnlDateTimes.TabIndex = 15;
            // 
            // lblDateRangeSeparator
            // 
            this.lblDateRangeSeparator.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblDateRangeSeparator.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDateRangeSeparator.Location = new System.Drawing.Point(100, 3);
            this.lblDateRangeSeparator.Name = "lblDateRangeSeparator";
            this.lblDateRangeSeparator.Size = new System.Drawing.Size(10, 13);
            this.lblDateRangeSeparator.TabIndex = 17;
            this.lblDateRangeSeparator.Text = "-";
            // 
            // deEnd
            // 
            this.deEnd.EditValue = null;
            this.deEnd.Location = new System.Drawing.Point(110, 0);
            this.deEnd.Name = "deEnd";
            this.deEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deEnd.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deEnd.Size = new System.Drawing.Size(100, 20);
            this.deEnd.TabIndex = 16;
            this.deEnd.DateTimeChanged += new System.EventHandler(this.RefreshTimer);
            // 
            // deStart
            // 
            this.deStart.EditValue = null;
            this.deStart.Location = new System.Drawing.Point(0, 0);
            this.deStart.Name = "deStart";
            this.deStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deStart.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.deStart.Size = new System.Drawing.Size(100, 20);
            this.deStart.TabIndex = 15;
            this.deStart.DateTimeChanged += new System.EventHandler(this.RefreshTimer);
            // 
            // grpRecords
            // 
            this.grpRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpRecords.Controls.Add(this.btnEdit);
            this.grpRecords.Controls.Add(this.btnDelete);
            this.grpRecords.Controls.Add(this.btnAdd);
            this.grpRecords.Controls.Add(this.grdDataBrowser);
            this.grpRecords.Location = new System.Drawing.Point(5, 116);
            this.grpRecords.Name = "grpRecords";
            this.grpRecords.Size = new System.Drawing.Size(574, 312);
            this.grpRecords.TabIndex = 5;
            this.grpRecords.TabStop = false;
            this.grpRecords.Text = "Records";
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnEdit.Image = global::PelviTra.Properties.Resources.hand_16;
            this.btnEdit.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnEdit.Location = new System.Drawing.Point(245, 283);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 5;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDelete.Image = global::PelviTra.Properties.Resources.close_b_16;
            this.btnDelete.ImageIndex = 1;
            this.btnDelete.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnDelete.Location = new System.Drawing.Point(326, 283);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnAdd.Image = global::PelviTra.Properties.Resources.add_16;
            this.btnAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnAdd.Location = new System.Drawing.Point(164, 283);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // grdDataBrowser
            // 
            this.grdDataBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDataBrowser.Location = new System.Drawing.Point(6, 20);
            this.grdDataBrowser.MainView = this.gvDataBrowser;
            this.grdDataBrowser.Name = "grdDataBrowser";
            this.grdDataBrowser.Size = new System.Drawing.Size(560, 257);
            this.grdDataBrowser.TabIndex = 0;
            this.grdDataBrowser.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDataBrowser});
            this.grdDataBrowser.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.grdDataBrowser_ProcessGridKey);
            // 
            // gvDataBrowser
            // 
            this.gvDataBrowser.ActiveFilterEnabled = false;
            this.gvDataBrowser.GridControl = this.grdDataBrowser;
            this.gvDataBrowser.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.gvDataBrowser.Name = "gvDataBrowser";
            this.gvDataBrowser.OptionsBehavior.AutoExpandAllGroups = true;
            this.gvDataBrowser.OptionsBehavior.Editable = false;
            this.gvDataBrowser.OptionsCustomization.AllowColumnMoving = false;
            this.gvDataBrowser.OptionsDetail.AllowZoomDetail = false;
            this.gvDataBrowser.OptionsDetail.ShowDetailTabs = false;
            this.gvDataBrowser.OptionsDetail.SmartDetailExpand = false;
            this.gvDataBrowser.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvDataBrowser.OptionsSelection.UseIndicatorForSelection = false;
            this.gvDataBrowser.OptionsView.ShowDetailButtons = false;
            this.gvDataBrowser.OptionsView.ShowGroupPanel = false;
            this.gvDataBrowser.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvDataBrowser.OptionsView.ShowIndicator = false;
            this.gvDataBrowser.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvDataBrowser.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvDataBrowser.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvDataBrowser_RowClick);
            this.gvDataBrowser.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvDataBrowser_FocusedRowChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Image = global::PelviTra.Properties.Resources.test_16;
            this.btnClose.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnClose.Location = new System.Drawing.Point(504, 434);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Interval = 200;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // DataBrowserEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(584, 462);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpSearch);
            this.Controls.Add(this.grpRecords);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataBrowserEx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Items";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DataBrowserEx_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataBrowserEx_FormClosing);
            this.Load += new System.EventHandler(this.DataBrowserEx_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DataBrowserEx_HelpRequested);
            this.grpSearch.ResumeLayout(false);
            this.grpSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSearchValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFields.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlDateTimes)).EndInit();
            this.pnlDateTimes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deStart.Properties)).EndInit();
            this.grpRecords.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDataBrowser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDataBrowser)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton btnRefresh;
        private DevExpress.XtraEditors.SimpleButton btnReset;
        protected DevExpress.XtraEditors.TextEdit txtSearchValue;
        protected DevExpress.XtraEditors.ComboBoxEdit ddlFields;
        protected DevExpress.XtraEditors.LabelControl labelControl2;
        protected DevExpress.XtraEditors.LabelControl labelControl1;
        public System.Windows.Forms.GroupBox grpRecords;
        public DevExpress.XtraGrid.GridControl grdDataBrowser;
        public DevExpress.XtraEditors.SimpleButton btnEdit;
        public DevExpress.XtraEditors.SimpleButton btnDelete;
        public DevExpress.XtraEditors.SimpleButton btnAdd;
        protected System.Windows.Forms.Timer tmrRefresh;
        public System.Windows.Forms.GroupBox grpSearch;
        public DevExpress.XtraEditors.SimpleButton btnClose;
        public DevExpress.XtraGrid.Views.Grid.GridView gvDataBrowser;
        private DevExpress.XtraEditors.PanelControl pnlDateTimes;
        private DevExpress.XtraEditors.LabelControl lblDateRangeSeparator;
        private DevExpress.XtraEditors.DateEdit deEnd;
        private DevExpress.XtraEditors.DateEdit deStart;

        protected virtual System.DateTime DefaultStartDate
        {
            get
            {
                return System.DateTime.Now.Date;
            }
        }


        protected virtual System.DateTime DefaultEndDate
        {
            get
            {
                return System.DateTime.Now.Date;
            }
        }
    }
}
