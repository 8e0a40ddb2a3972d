/*
 * Settings panel for a process-monitor resource, where the user enters a machine name, a process
 * name, a command-line filter and a failure condition with its threshold. The constructor fills
 * the fail-if dropdown from the FailType enum, and Load wires its selection changes to
 * RefreshButtons, which shows the page holding that condition's threshold editor. UpdateData moves
 * values between the controls and either one resource or a multi-selection list, in the direction
 * set by pSave. The select-process button asks the service for the processes on the named machine
 * and copies the chosen entry's name and command line into the text boxes.
 */
using System;
using System.Windows.Forms;
using NorroVio;

namespace Overseer.ResourceSettings
{
    public class ProcessMonitorSettings : _ResourceSettingsEx
    {
        /// <summary>
        /// Whole kilobytes from 1 to 99999999, stepping by 250 and shown with a KB suffix;
        /// exchanged as "MemoryUsage".
        /// </summary>
        public DevExpress.XtraEditors.SpinEdit spnMemoryUsage;
        /// <summary>
        /// Whole instance count from 1 to 100, used by the three instance-based fail conditions.
        /// </summary>
        public DevExpress.XtraEditors.SpinEdit spnInstances;
        public DevExpress.XtraEditors.TextEdit txtMachineName;
        public DevExpress.XtraEditors.SimpleButton btnSelectProcess;
        public DevExpress.XtraEditors.TextEdit txtProcessName;
        public DevExpress.XtraEditors.LabelControl labelControl5;
        public DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit ddlFailIf;
        public DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Hosts the four threshold pages: instances, memory, nothing and CPU. RefreshButtons picks
        /// one of them to show.
        /// </summary>
        private PelviTra.HiddenTabView htvFailIfSettings;
        private DevExpress.XtraTab.XtraTabPage pgMemory;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraTab.XtraTabPage pgInstances;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraTab.XtraTabPage pgNothing;
        private DevExpress.XtraTab.XtraTabPage pgCPUPercent;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        /// <summary>
        /// Whole percentage with a maximum of 99 and no minimum set; exchanged as "CPUUsage".
        /// </summary>
        public DevExpress.XtraEditors.SpinEdit spnCPUPercent;
        public DevExpress.XtraEditors.TextEdit txtCommandLineContains;
        public DevExpress.XtraEditors.LabelControl labelControl6;
        private System.ComponentModel.IContainer components = null;

        public ProcessMonitorSettings()
        {
            InitializeComponent();

            // Items are added in enum declaration order, and each stores the enum's int value,
            // which is what the FailIf exchange and RefreshButtons read back.
            foreach (OverseerLib.ResourceProcessMonitor.FailType failType in Enum.GetValues(typeof(OverseerLib.ResourceProcessMonitor.FailType)))
            {
                ddlFailIf.Properties.Items.Add(new PelviTra.DropdownItem(failType.GetDescription(), (int)failType));
            }
        }

        public override bool SupportsMultiSelection { get { return true; } }

        public override System.Drawing.Icon EditIcon { get { return Overseer.Properties.Resources.processmonitor; } }

        #region Helpful Internal Properties
        /// <summary>
        /// Casts the base class's current resource, so it throws InvalidCastException if that
        /// resource is not a ResourceProcessMonitor.
        /// </summary>
        OverseerLib.ResourceProcessMonitor _ProcessMonitorResource { get { return (OverseerLib.ResourceProcessMonitor)_CurrentResource; } }
        #endregion Helpful Internal Properties

        /// <summary>
        /// The optional parameters let this method serve directly as the dropdown's EventHandler.
        /// </summary>
        public override void RefreshButtons(object sender = null, EventArgs e = null)
        {
            // Needs a selected item, because the cast reads Value from SelectedItem. For example,
            // MemoryUsageExceeds shows pgMemory with the memory spinner, and any value not listed
            // falls to the empty page.
            switch((OverseerLib.ResourceProcessMonitor.FailType)((PelviTra.DropdownItem)ddlFailIf.SelectedItem).Value)
            {
                case OverseerLib.ResourceProcessMonitor.FailType.LessThanInstances:
                case OverseerLib.ResourceProcessMonitor.FailType.MoreThanInstances:
                case OverseerLib.ResourceProcessMonitor.FailType.NotExactlyInstances:
                    htvFailIfSettings.ShowPage(pgInstances);
                    break;
                case OverseerLib.ResourceProcessMonitor.FailType.MemoryUsageExceeds:
                    htvFailIfSettings.ShowPage(pgMemory);
                    break;
                case OverseerLib.ResourceProcessMonitor.FailType.CPUUsageExceeds:
                    htvFailIfSettings.ShowPage(pgCPUPercent);
                    break;
                default:
                    htvFailIfSettings.ShowPage(pgNothing);
                    break;
            }
        }

        public override void UpdateData(bool pSave)
        {
            // For Multi-select, we'll be given a different structure to populate...
            if (null == _CurrentResourceList)
            {
                // For import or discovery, the three identity fields show _strReason and are
                // locked instead of being exchanged. The fail condition and thresholds below are
                // still exchanged in both cases.
                if (_bForImportOrDiscovery)
                {
                    txtMachineName.Text = _strReason;
                    txtMachineName.Properties.ReadOnly = true;
                    txtProcessName.Text = _strReason;
                    txtProcessName.Properties.ReadOnly = true;
                    txtCommandLineContains.Text = _strReason;
                    txtCommandLineContains.Properties.ReadOnly = true;
                }
                else
                {
                    PelviTra.DXPropertyExchange.DX_StringTextEdit(pSave, this.txtMachineName, "MachineName", _ProcessMonitorResource);
                    PelviTra.DXPropertyExchange.DX_StringTextEdit(pSave, this.txtProcessName, "ProcessName", _ProcessMonitorResource);
                    PelviTra.DXPropertyExchange.DX_StringTextEdit(pSave, this.txtCommandLineContains, "CommandLineContains", _ProcessMonitorResource);
                }
                PelviTra.DXPropertyExchange.DX_IntDropdown(pSave, this.ddlFailIf, "FailIf", _ProcessMonitorResource);
                PelviTra.DXPropertyExchange.DX_IntSpinEdit(pSave, this.spnInstances, "Instances", _ProcessMonitorResource);
                PelviTra.DXPropertyExchange.DX_IntSpinEdit(pSave, this.spnMemoryUsage, "MemoryUsage", _ProcessMonitorResource);
                PelviTra.DXPropertyExchange.DX_IntSpinEdit(pSave, this.spnCPUPercent, "CPUUsage", _ProcessMonitorResource);
            }
            else
            {
                // Each call exchanges one named property across every resource in the list.
                _CurrentResourceList.DX_StringTextEditMultiSelect(pSave, this.txtMachineName, "MachineName");
                _CurrentResourceList.DX_StringTextEditMultiSelect(pSave, this.txtProcessName, "ProcessName");
                _CurrentResourceList.DX_StringTextEditMultiSelect(pSave, this.txtCommandLineContains, "CommandLineContains");
                _CurrentResourceList.DX_IntDropdownMultiSelect(pSave, this.ddlFailIf, "FailIf");
                _CurrentResourceList.DX_IntSpinEditMultiSelect(pSave, this.spnInstances, "Instances");
                _CurrentResourceList.DX_IntSpinEditMultiSelect(pSave, this.spnMemoryUsage, "MemoryUsage");
                _CurrentResourceList.DX_IntSpinEditMultiSelect(pSave, this.spnCPUPercent, "CPUUsage");
                // Process selection is turned off when several resources are edited at once.
                this.btnSelectProcess.Enabled = false;
            }
        }

        private void ProcessMonitorSettings_Load(object sender, EventArgs e)
        {
            // Hooked up at Load, so later selection changes swap the threshold page.
            ddlFailIf.SelectedIndexChanged += new EventHandler(RefreshButtons);
        }

        private void btnSelectProcess_Click(object sender, EventArgs e)
        {
            try
            {
                // Every failure in this block, including a service that can't be reached, goes to
                // the catch below, so the panel stays usable.
                OverseerLib.ICommunicatorInterface service = OverseerLib.OverseerApp.GetInstance(null).GetServiceCommunicator();
                using (SelectProcess frmSelectProcess = new SelectProcess())
                {
                    // Sends the machine name exactly as typed, along with the current password ID
                    // from the common settings. The returned list feeds the selection dialog.
                    frmSelectProcess.lstMasterProcessList = service.GetProcessList(txtMachineName.Text, _CommonSettings.GetCurrentPasswordID());
                    if (DialogResult.OK == frmSelectProcess.ShowDialog())
                    {
                        // Only an OK result writes these fields, and it overwrites both, so a
                        // cancelled dialog leaves the typed values unchanged.
                        txtProcessName.Text = frmSelectProcess.SelectedProcessEntry.Name;
                        txtCommandLineContains.Text = frmSelectProcess.SelectedProcessEntry.CommandLine;
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text is written to the log and also shown to the user.
                OverseerLib.OverseerLog.Write("btnSelectProcess_Click Exception:{0}", new Object[] { ex.ToString() });
                MessageBox.Show(this, string.Format("Error when communicating with Overseer service:\n{0}", ex.ToString()));
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            this.spnMemoryUsage = new DevExpress.XtraEditors.SpinEdit();
            this.spnInstances = new DevExpress.XtraEditors.SpinEdit();
            this.txtMachineName = new DevExpress.XtraEditors.TextEdit();
            this.txtProcessName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.btnSelectProcess = new DevExpress.XtraEditors.SimpleButton();
            this.ddlFailIf = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.htvFailIfSettings = new PelviTra.HiddenTabView();
            this.pgMemory = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.pgInstances = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pgNothing = new DevExpress.XtraTab.XtraTabPage();
            this.pgCPUPercent = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.spnCPUPercent = new DevExpress.XtraEditors.SpinEdit();
            this.txtCommandLineContains = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnMemoryUsage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnInstances.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachineName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProcessName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFailIf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.htvFailIfSettings)).BeginInit();
            this.htvFailIfSettings.SuspendLayout();
            this.pgMemory.SuspendLayout();
            this.pgInstances.SuspendLayout();
            this.pgCPUPercent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnCPUPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCommandLineContains.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // spnMemoryUsage
            // 
            this.spnMemoryUsage.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnMemoryUsage.Location = new System.Drawing.Point(134, 3);
            this.spnMemoryUsage.Name = "spnMemoryUsage";
            this.spnMemoryUsage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnMemoryUsage.Properties.DisplayFormat.FormatString = "#######0KB";
            this.spnMemoryUsage.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spnMemoryUsage.Properties.EditFormat.FormatString = "#######0KB";
            this.spnMemoryUsage.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spnMemoryUsage.Properties.Increment = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.spnMemoryUsage.Properties.IsFloatValue = false;
            this.spnMemoryUsage.Properties.Mask.EditMask = "#######0KB";
            this.spnMemoryUsage.Properties.MaxValue = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.spnMemoryUsage.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnMemoryUsage.Size = new System.Drawing.Size(75, 20);
            this.spnMemoryUsage.TabIndex = 1;
            // 
            // spnInstances
            // 
            this.spnInstances.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnInstances.Location = new System.Drawing.Point(134, 3);
            this.spnInstances.Name = "spnInstances";
            this.spnInstances.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnInstances.Properties.IsFloatValue = false;
            this.spnInstances.Properties.Mask.EditMask = "N00";
            this.spnInstances.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.spnInstances.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spnInstances.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnInstances.Size = new System.Drawing.Size(75, 20);
            this.spnInstances.TabIndex = 1;
            // 
            // txtMachineName
            // 
            this.txtMachineName.Location = new System.Drawing.Point(134, 3);
            this.txtMachineName.Name = "txtMachineName";
            this.txtMachineName.Size = new System.Drawing.Size(250, 20);
            this.txtMachineName.TabIndex = 1;
            // 
            // txtProcessName
            // 
            this.txtProcessName.Location = new System.Drawing.Point(134, 29);
            this.txtProcessName.Name = "txtProcessName";
            this.txtProcessName.Size = new System.Drawing.Size(217, 20);
            this.txtProcessName.TabIndex = 3;
            conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            conditionValidationRule1.ErrorText = "Process Name is required";
            this.dxValidationProvider1.SetValidationRule(this.txtProcessName, conditionValidationRule1);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(9, 6);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(73, 13);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Machine Name:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(9, 32);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(71, 13);
            this.labelControl7.TabIndex = 2;
            this.labelControl7.Text = "Process Name:";
            // 
            // btnSelectProcess
            // 
            this.btnSelectProcess.Image = Overseer.Properties.Resources.processmonitor_16;
            this.btnSelectProcess.Location = new System.Drawing.Point(357, 26);
            this.btnSelectProcess.Name = "btnSelectProcess";
            this.btnSelectProcess.Size = new System.Drawing.Size(27, 23);
            this.btnSelectProcess.TabIndex = 4;
            this.btnSelectProcess.Click += new System.EventHandler(this.btnSelectProcess_Click);
            // 
            // ddlFailIf
            // 
            this.ddlFailIf.Location = new System.Drawing.Point(134, 81);
            this.ddlFailIf.Name = "ddlFailIf";
            this.ddlFailIf.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlFailIf.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.ddlFailIf.Size = new System.Drawing.Size(250, 20);
            this.ddlFailIf.TabIndex = 8;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(9, 84);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(29, 13);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "Fail if:";
            // 
            // htvFailIfSettings
            // 
            this.htvFailIfSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.htvFailIfSettings.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.htvFailIfSettings.Location = new System.Drawing.Point(0, 102);
            this.htvFailIfSettings.Name = "htvFailIfSettings";
            this.htvFailIfSettings.PaintStyleName = "Flat";
            this.htvFailIfSettings.SelectedTabPage = this.pgMemory;
            this.htvFailIfSettings.Size = new System.Drawing.Size(324, 63);
            this.htvFailIfSettings.TabIndex = 9;
            this.htvFailIfSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pgInstances,
            this.pgMemory,
            this.pgNothing,
            this.pgCPUPercent});
            // 
            // pgMemory
            // 
            this.pgMemory.Controls.Add(this.labelControl3);
            this.pgMemory.Controls.Add(this.spnMemoryUsage);
            this.pgMemory.Name = "pgMemory";
            this.pgMemory.Size = new System.Drawing.Size(324, 41);
            this.pgMemory.Text = "Memory";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(9, 6);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(65, 13);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "Max Memory:";
            // 
            // pgInstances
            // 
            this.pgInstances.Controls.Add(this.labelControl2);
            this.pgInstances.Controls.Add(this.spnInstances);
            this.pgInstances.Name = "pgInstances";
            this.pgInstances.Size = new System.Drawing.Size(324, 41);
            this.pgInstances.Text = "Instances";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(9, 6);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(51, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Instances:";
            // 
            // pgNothing
            // 
            this.pgNothing.Name = "pgNothing";
            this.pgNothing.Size = new System.Drawing.Size(324, 41);
            this.pgNothing.Text = "Nothing";
            // 
            // pgCPUPercent
            // 
            this.pgCPUPercent.Controls.Add(this.labelControl4);
            this.pgCPUPercent.Controls.Add(this.spnCPUPercent);
            this.pgCPUPercent.Name = "pgCPUPercent";
            this.pgCPUPercent.Size = new System.Drawing.Size(324, 41);
            this.pgCPUPercent.Text = "CPU";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(9, 6);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(61, 13);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "Max CPU %:";
            // 
            // spnCPUPercent
            // 
            this.spnCPUPercent.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnCPUPercent.Location = new System.Drawing.Point(134, 3);
            this.spnCPUPercent.Name = "spnCPUPercent";
            this.spnCPUPercent.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnCPUPercent.Properties.IsFloatValue = false;
            this.spnCPUPercent.Properties.Mask.EditMask = "P0";
            this.spnCPUPercent.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.spnCPUPercent.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spnCPUPercent.Size = new System.Drawing.Size(75, 20);
            this.spnCPUPercent.TabIndex = 4;
            // 
            // txtCommandLineContains
            // 
            this.txtCommandLineContains.Location = new System.Drawing.Point(134, 55);
            this.txtCommandLineContains.Name = "txtCommandLineContains";
            this.txtCommandLineContains.Size = new System.Drawing.Size(250, 20);
            this.txtCommandLineContains.TabIndex = 6;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(9, 58);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(116, 13);
            this.labelControl6.TabIndex = 5;
            this.labelControl6.Text = "Command Line contains:";
            // 
            // ProcessMonitorSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtCommandLineContains);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.htvFailIfSettings);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.ddlFailIf);
            this.Controls.Add(this.txtMachineName);
            this.Controls.Add(this.btnSelectProcess);
            this.Controls.Add(this.txtProcessName);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl7);
            this.Name = "ProcessMonitorSettings";
            this.Load += new System.EventHandler(this.ProcessMonitorSettings_Load);
            this.Controls.SetChildIndex(this.txtDummy, 0);
            this.Controls.SetChildIndex(this.lblDummyLabel, 0);
            this.Controls.SetChildIndex(this.labelControl7, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.txtProcessName, 0);
            this.Controls.SetChildIndex(this.btnSelectProcess, 0);
            this.Controls.SetChildIndex(this.txtMachineName, 0);
            this.Controls.SetChildIndex(this.ddlFailIf, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.htvFailIfSettings, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.txtCommandLineContains, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnMemoryUsage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnInstances.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachineName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProcessName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlFailIf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.htvFailIfSettings)).EndInit();
            this.htvFailIfSettings.ResumeLayout(false);
            this.pgMemory.ResumeLayout(false);
            this.pgMemory.PerformLayout();
            this.pgInstances.ResumeLayout(false);
            this.pgInstances.PerformLayout();
            this.pgCPUPercent.ResumeLayout(false);
            this.pgCPUPercent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spnCPUPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCommandLineContains.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
