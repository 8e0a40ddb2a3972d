/*
 * Base of the type-specific settings panels of a resource (PingSettings, HTTPSettings, ...). The
 * edit form, the import wizard and the discovery wizard place one below the CommonSettings panel
 * and hand both the resource (or several resources, for the panels that support it) through Init.
 * Subclass designers place their editors over the (hidden) txtDummy/lblDummyLabel pair and add
 * their validation rules to dxValidationProvider1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using OverseerLib;

namespace Overseer.ResourceSettings
{
    public partial class _ResourceSettingsEx : UserControl
    {
        protected Resource _CurrentResource = null;
        protected MultiSelectResourceList _CurrentResourceList = null;
        // Import and discovery fill the host/path boxes with _strReason and lock them
        protected bool _bForImportOrDiscovery = false;
        protected string _strReason = "";
        protected CommonSettings _CommonSettings = null;

        public DXValidationProvider dxValidationProvider1;
        protected TextEdit txtDummy;
        protected LabelControl lblDummyLabel;
        private System.ComponentModel.IContainer components = null;

        public _ResourceSettingsEx()
        {
            InitializeComponent();
        }

        public void Init(CommonSettings pCommonSettings, Resource pResource, bool pForImportOrDiscovery, string pReason)
        {
            _CommonSettings = pCommonSettings;
            _CurrentResource = pResource;
            _bForImportOrDiscovery = pForImportOrDiscovery;
            _strReason = pReason;
        }

        public void Init(CommonSettings pCommonSettings, MultiSelectResourceList pResourceList)
        {
            _CommonSettings = pCommonSettings;
            _CurrentResourceList = pResourceList;
        }

        /// <summary>
        /// Points the panel (and the common settings beside it) at a freshly loaded copy of the resource.
        /// </summary>
        public void UpdateResource(Resource pResource)
        {
            _CurrentResource = pResource;
            _CommonSettings.Init(pResource, _bForImportOrDiscovery);
        }

        /// <summary>
        /// Run dxValidationProvider validation rules
        /// </summary>
        public bool DXValidate()
        {
            return dxValidationProvider1.Validate();
        }

        #region Overridden by the panels
        public virtual bool SupportsMultiSelection
        {
            get { return false; }
        }

        public virtual Icon EditIcon
        {
            get { return null; }
        }

        public virtual string PasswordCaption
        {
            get { return "Password:"; }
        }

        public virtual void UpdateData(bool pSave)
        {
        }

        public virtual void RefreshButtons(object sender = null, EventArgs e = null)
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dxValidationProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.txtDummy = new DevExpress.XtraEditors.TextEdit();
            this.lblDummyLabel = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDummy
            // 
            this.txtDummy.Location = new System.Drawing.Point(134, 3);
            this.txtDummy.Name = "txtDummy";
            this.txtDummy.Size = new System.Drawing.Size(250, 20);
            this.txtDummy.TabIndex = 0;
            this.txtDummy.Visible = false;
            // 
            // lblDummyLabel
            // 
            this.lblDummyLabel.Location = new System.Drawing.Point(9, 6);
            this.lblDummyLabel.Name = "lblDummyLabel";
            this.lblDummyLabel.Size = new System.Drawing.Size(60, 13);
            this.lblDummyLabel.TabIndex = 1;
            this.lblDummyLabel.Text = "Dummy Label";
            this.lblDummyLabel.Visible = false;
            // 
            // _ResourceSettingsEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblDummyLabel);
            this.Controls.Add(this.txtDummy);
            this.Name = "_ResourceSettingsEx";
            this.Size = new System.Drawing.Size(393, 200);
            ((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
