/*
 * Edits the check settings of one FTP resource or of several at once: the site's URL, what makes
 * the check fail (unreachable, or the listing holding more or fewer entries than a count) and the
 * count, which is shown only for the two count conditions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OverseerLib;
using OverseerLib.Resources;
using NorroVio;
using PelviTra;

namespace Overseer.ResourceSettings
{
    /// <summary>
    /// Relies on the base class for _CurrentResource, _CurrentResourceList, _bForImportOrDiscovery
    /// and _strReason, which UpdateData reads to choose between the single-resource and the
    /// multi-resource branch.
    /// </summary>
    public class FTPSettings : _ResourceSettingsEx
    {
        public DevExpress.XtraEditors.TextEdit txtURL;
        public DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit ddlFailIf;
        public DevExpress.XtraEditors.LabelControl lblFileCount;
        public DevExpress.XtraEditors.SpinEdit spnFileCount;
        private System.ComponentModel.IContainer components = null;

        public FTPSettings()
        {
            InitializeComponent();

            // Each FailType value becomes one item that shows its description and carries its
            // integer value, which DX_IntDropdown exchanges with the resource's FailIf property.
            foreach (ResourceFTP.FailType failType in Enum.GetValues(typeof(ResourceFTP.FailType)))
                ddlFailIf.Properties.Items.Add(new DropdownItem(failType.GetDescription(), (int)failType));

            // Runs before FTPSettings_Load attaches RefreshButtons, so this first selection does
            // not toggle the count controls.
            ddlFailIf.SelectedIndex = 0;
        }

        public override bool SupportsMultiSelection
        {
            get { return true; }
        }

        public override Icon EditIcon
        {
            get { return Properties.Resources.ftp; }
        }

        public override string PasswordCaption
        {
            get { return "Password(if required):"; }
        }

        private ResourceFTP _FTPResource
        {
            // Casts the base's current resource, so a resource of any other type throws
            // InvalidCastException; only the single-resource branch of UpdateData reads it.
            get { return (ResourceFTP)_CurrentResource; }
        }

        public override void UpdateData(bool pSave)
        {
            if (_CurrentResourceList == null)
            {
                // In import or discovery mode the URL box displays _strReason and is locked, and
                // the URL is not exchanged in this method.
                if (_bForImportOrDiscovery)
                {
                    txtURL.Text = _strReason;
                    txtURL.Properties.ReadOnly = true;
                }
                else
                {
                    DXPropertyExchange.DX_StringTextEdit(pSave, txtURL, "URL", _FTPResource);
                }
                DXPropertyExchange.DX_IntDropdown(pSave, ddlFailIf, "FailIf", _FTPResource);
                DXPropertyExchange.DX_IntSpinEdit(pSave, spnFileCount, "FileCount", _FTPResource);
            }
            else
            {
                // Several resources have no single URL, so the box holds a locked placeholder that
                // is never exchanged, while FailIf and FileCount go through the list's
                // multi-select helpers.
                txtURL.Text = "<<Multiple Values>>";
                txtURL.Properties.ReadOnly = true;
                _CurrentResourceList.DX_IntDropdownMultiSelect(pSave, ddlFailIf, "FailIf");
                _CurrentResourceList.DX_IntSpinEditMultiSelect(pSave, spnFileCount, "FileCount");
            }
        }

        public override void RefreshButtons(object sender = null, EventArgs e = null)
        {
            // The count controls show for any selected item whose value is not Unreachable, and
            // hide when nothing is selected; for example, choosing Unreachable hides both
            // spnFileCount and its label.
            bool bCount = null != ddlFailIf.SelectedItem && ResourceFTP.FailType.Unreachable != (ResourceFTP.FailType)((DropdownItem)ddlFailIf.SelectedItem).Value;
            lblFileCount.Visible = bCount;
            spnFileCount.Visible = bCount;
        }

        private void FTPSettings_Load(object sender, EventArgs e)
        {
            ddlFailIf.SelectedIndexChanged += RefreshButtons;
        }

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
            this.txtURL = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ddlFailIf = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblFileCount = new DevExpress.XtraEditors.LabelControl();
            this.spnFileCount = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtURL
            // 
            this.txtURL.Location = new System.Drawing.Point(134, 3);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(250, 20);
            this.txtURL.TabIndex = 1;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "URL is Required";
            this.dxValidationProvider1.SetValidationRule(this.txtURL, conditionValidationRule1);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Address/URL:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(9, 32);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Fail if:";
            // 
            // ddlFailIf
            // 
            this.ddlFailIf.Location = new System.Drawing.Point(134, 29);
            this.ddlFailIf.Name = "ddlFailIf";
            this.ddlFailIf.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlFailIf.Size = new System.Drawing.Size(250, 20);
            this.ddlFailIf.TabIndex = 2;
            // 
            // lblFileCount
            // 
            this.lblFileCount.Location = new System.Drawing.Point(9, 58);
            this.lblFileCount.Name = "lblFileCount";
            this.lblFileCount.Text = "File/Directory count:";
            // 
            // spnFileCount
            // 
            this.spnFileCount.Location = new System.Drawing.Point(134, 55);
            this.spnFileCount.Name = "spnFileCount";
            this.spnFileCount.Properties.IsFloatValue = false;
            this.spnFileCount.Properties.MaxValue = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.spnFileCount.Size = new System.Drawing.Size(75, 20);
            this.spnFileCount.TabIndex = 3;
            // 
            // FTPSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.ddlFailIf);
            this.Controls.Add(this.lblFileCount);
            this.Controls.Add(this.spnFileCount);
            this.Name = "FTPSettings";
            this.Size = new System.Drawing.Size(393, 85);
            this.Load += new System.EventHandler(this.FTPSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
