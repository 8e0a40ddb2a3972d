/*
 * Binds one watched-service resource, or a multi-selection of them, to a machine name box, a
 * service name box, a restart checkbox and a pair of "fail if" choices. UpdateData works in both
 * directions: with pSave true it copies the controls into the resource or resources, and with
 * false it loads them into the controls. A single resource is exchanged through DXPropertyExchange
 * against _ResourceService, while a selection goes through the _CurrentResourceList helpers. The
 * picker button asks the service communicator for the machine's services and fills in the chosen
 * name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PelviTra;
using NorroVio;

using OverseerLib;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Overseer.ResourceSettings
{
    public class ServiceSettings : _ResourceSettingsEx
    {
        public ServiceSettings()
        {
            InitializeComponent();
        }

        #region _ResourceSettingsEx Members
        public override bool SupportsMultiSelection
        {
            get
            {
                return true;
            }
        }

        public override System.Drawing.Icon EditIcon
        {
            get
            {
                return global::Overseer.Properties.Resources.service;
            }
        }

        /// <summary>
        /// Casts _CurrentResource on every access, so it throws InvalidCastException if the current
        /// resource is not a ResourceService; only the single-resource path uses it.
        /// </summary>
        private OverseerLib.ResourceService _ResourceService
        {
            get 
            {
                return (OverseerLib.ResourceService)_CurrentResource; 
            }
        }

        public override void UpdateData(bool pSave)
        {
            if (_CurrentResourceList == null)
            {
                // In import or discovery mode both name boxes show _strReason, are locked
                // read-only and are never written back, but the restart flag and FailIf below are
                // still exchanged.
                if (_bForImportOrDiscovery)
                {
                    txtMachineName.Text = _strReason;
                    txtMachineName.Properties.ReadOnly = true;

                    txtServiceName.Text = _strReason;
                    txtServiceName.Properties.ReadOnly = true;

                    btnSelectService.Enabled = false;
                }
                else
                {
                    DXPropertyExchange.DX_StringTextEdit(pSave, txtMachineName, "MachineName", _ResourceService);
                    DXPropertyExchange.DX_StringTextEdit(pSave, txtServiceName, "ServiceName", _ResourceService);
                }
                DXPropertyExchange.DX_BoolCheckbox(pSave, chkRestartIfDown, "RestartIfDown", _ResourceService);

                // On save, FailIf is left unchanged if neither choice is checked.
                if (pSave)
                {
                    if (rbIsRunning.Checked)
                        _ResourceService.FailIf = ResourceService.FailType.eIsRunning;
                    else if (rbNotRunning.Checked)
                        _ResourceService.FailIf = ResourceService.FailType.eIsNotRunning;
                }
                else
                {
                    // A FailIf value that matches neither choice leaves both unchecked.
                    rbIsRunning.Checked = (ResourceService.FailType.eIsRunning == _ResourceService.FailIf);
                    rbNotRunning.Checked = (ResourceService.FailType.eIsNotRunning == _ResourceService.FailIf);
                }
            }
            else
            {
                // The picker stays off for a multi-selection, so service names must be typed.
                btnSelectService.Enabled = false;

                _CurrentResourceList.DX_StringTextEditMultiSelect(pSave, txtMachineName, "MachineName");
                _CurrentResourceList.DX_StringTextEditMultiSelect(pSave, txtServiceName, "ServiceName");
                _CurrentResourceList.DX_BoolCheckboxMultiSelect(pSave, chkRestartIfDown, "RestartIfDown");

                if (pSave)
                {
                    if (rbIsRunning.Checked)
                        _CurrentResourceList.SetPropertyValue("FailIf", ResourceService.FailType.eIsRunning);
                    else if (rbNotRunning.Checked)
                        _CurrentResourceList.SetPropertyValue("FailIf", ResourceService.FailType.eIsNotRunning);
                }
                else
                {
                    // When the selected entries disagree on FailIf, both choices keep whatever
                    // state they already had.
                    if (false == _CurrentResourceList.IsPropertyMultiValue("FailIf"))
                    {
                        // The stored value is unboxed as Int32 and then converted, so it must be
                        // boxed as Int32 or as a FailType with an Int32 underlying type, or the
                        // cast throws.
                        ResourceService.FailType iType = (ResourceService.FailType)((Int32)(_CurrentResourceList.GetPropertyValue("FailIf")));
                        rbIsRunning.Checked = ResourceService.FailType.eIsRunning == iType;
                        rbNotRunning.Checked = ResourceService.FailType.eIsNotRunning == iType;
                    }
                }
            }
        }

        private void btnSelectService_Click(object sender, EventArgs e)
        {
            try
            {
                // Any failure here, in the lookup or in the dialog, is logged with the full
                // exception and reported by message, and the service name is left unchanged.
                ICommunicatorInterface iCommunicator = OverseerApp.GetInstance(null).GetServiceCommunicator();

                using (SelectService dlg = new SelectService())
                {
                    // The machine name is sent exactly as typed, with no trimming or empty check.
                    dlg.lstMasterServiceList = iCommunicator.GetServiceList(txtMachineName.Text, _CommonSettings.GetCurrentPasswordID());

                    if (DialogResult.OK == dlg.ShowDialog())
                    {
                        // Only an OK result replaces the service name; cancelling keeps the old text.
                        txtServiceName.Text = dlg.SelectedServiceEntry.Name;
                    }
                }
            }
            catch (Exception ex)
            {
                OverseerLog.Write("btnSelectService_Click Exception:{0}", ex.ToString());
                MessageBox.Show(this, String.Format("Unable to communicate with Overseer service:\r\n{0}", ex.Message));
            }
        }
        #endregion

        /// <summary>
        /// Releases the designer container's components before the base class disposes the control.
        /// </summary>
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
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.btnSelectService = new DevExpress.XtraEditors.SimpleButton();
            this.txtMachineName = new DevExpress.XtraEditors.TextEdit();
            this.chkRestartIfDown = new DevExpress.XtraEditors.CheckEdit();
            this.txtServiceName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.rbIsRunning = new DevExpress.XtraEditors.CheckEdit();
            this.rbNotRunning = new DevExpress.XtraEditors.CheckEdit();
            this.gbFailIf = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachineName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRestartIfDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServiceName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIsRunning.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotRunning.Properties)).BeginInit();
            this.gbFailIf.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSelectService
            // 
            this.btnSelectService.Image = global::Overseer.Properties.Resources.service_16;
            this.btnSelectService.Location = new System.Drawing.Point(357, 26);
            this.btnSelectService.Name = "btnSelectService";
            this.btnSelectService.Size = new System.Drawing.Size(27, 23);
            this.btnSelectService.TabIndex = 11;
            this.btnSelectService.Click += new System.EventHandler(this.btnSelectService_Click);
            // 
            // txtMachineName
            // 
            this.txtMachineName.Location = new System.Drawing.Point(134, 3);
            this.txtMachineName.Name = "txtMachineName";
            this.txtMachineName.Size = new System.Drawing.Size(250, 20);
            this.txtMachineName.TabIndex = 8;
            // 
            // chkRestartIfDown
            // 
            this.chkRestartIfDown.Location = new System.Drawing.Point(132, 55);
            this.chkRestartIfDown.Name = "chkRestartIfDown";
            this.chkRestartIfDown.Properties.Caption = "Restart Service if down";
            this.chkRestartIfDown.Size = new System.Drawing.Size(180, 19);
            this.chkRestartIfDown.TabIndex = 12;
            // 
            // txtServiceName
            // 
            this.txtServiceName.Location = new System.Drawing.Point(134, 29);
            this.txtServiceName.Name = "txtServiceName";
            this.txtServiceName.Size = new System.Drawing.Size(217, 20);
            this.txtServiceName.TabIndex = 10;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Service Name is required";
            this.dxValidationProvider1.SetValidationRule(this.txtServiceName, conditionValidationRule1);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(9, 32);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(69, 13);
            this.labelControl7.TabIndex = 9;
            this.labelControl7.Text = "Service Name:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(9, 6);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(73, 13);
            this.labelControl5.TabIndex = 7;
            this.labelControl5.Text = "Machine Name:";
            // 
            // rbIsRunning
            // 
            this.rbIsRunning.Location = new System.Drawing.Point(6, 44);
            this.rbIsRunning.Name = "rbIsRunning";
            this.rbIsRunning.Properties.AutoWidth = true;
            this.rbIsRunning.Properties.Caption = "Service is running";
            this.rbIsRunning.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.Standard | DevExpress.XtraEditors.Controls.CheckStyles.Inactive)));
            this.rbIsRunning.Properties.RadioGroupIndex = 0;
            this.rbIsRunning.Size = new System.Drawing.Size(107, 19);
            this.rbIsRunning.TabIndex = 3;
            this.rbIsRunning.TabStop = false;
            // 
            // rbNotRunning
            // 
            this.rbNotRunning.Location = new System.Drawing.Point(6, 19);
            this.rbNotRunning.Name = "rbNotRunning";
            this.rbNotRunning.Properties.AutoWidth = true;
            this.rbNotRunning.Properties.Caption = "Service is not running";
            this.rbNotRunning.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((DevExpress.XtraEditors.Controls.CheckStyles.Standard | DevExpress.XtraEditors.Controls.CheckStyles.Inactive)));
            this.rbNotRunning.Properties.RadioGroupIndex = 0;
            this.rbNotRunning.Size = new System.Drawing.Size(126, 19);
            this.rbNotRunning.TabIndex = 0;
            this.rbNotRunning.TabStop = false;
            // 
            // gbFailIf
            // 
            this.gbFailIf.Controls.Add(this.rbIsRunning);
            this.gbFailIf.Controls.Add(this.rbNotRunning);
            this.gbFailIf.Location = new System.Drawing.Point(9, 80);
            this.gbFailIf.Name = "gbFailIf";
            this.gbFailIf.Size = new System.Drawing.Size(147, 74);
            this.gbFailIf.TabIndex = 13;
            this.gbFailIf.TabStop = false;
            this.gbFailIf.Text = "Fail if";
            // 
            // ServiceSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbFailIf);
            this.Controls.Add(this.btnSelectService);
            this.Controls.Add(this.txtMachineName);
            this.Controls.Add(this.chkRestartIfDown);
            this.Controls.Add(this.txtServiceName);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl5);
            this.Name = "ServiceSettings";
            this.Controls.SetChildIndex(this.txtDummy, 0);
            this.Controls.SetChildIndex(this.lblDummyLabel, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.txtServiceName, 0);
            this.Controls.SetChildIndex(this.chkRestartIfDown, 0);
            this.Controls.SetChildIndex(this.txtMachineName, 0);
            this.Controls.SetChildIndex(this.btnSelectService, 0);
            this.Controls.SetChildIndex(this.gbFailIf, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachineName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkRestartIfDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServiceName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbIsRunning.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotRunning.Properties)).EndInit();
            this.gbFailIf.ResumeLayout(false);
            this.gbFailIf.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public SimpleButton btnSelectService;
        public TextEdit txtMachineName;

        // Container for the designer
        private System.ComponentModel.IContainer components = null;

        public CheckEdit chkRestartIfDown;

        /// <summary>
        /// The designer gives this box an IsNotBlank rule in dxValidationProvider1, so an empty
        /// service name fails validation.
        /// </summary>
        public TextEdit txtServiceName;

        public LabelControl labelControl7;
        public LabelControl labelControl5;
        /// <summary>
        /// Both choices share RadioGroupIndex 0, so checking one clears the other and they act as a
        /// radio pair inside gbFailIf.
        /// </summary>
        private CheckEdit rbIsRunning;
        private CheckEdit rbNotRunning;
        private GroupBox gbFailIf;
    }
}
