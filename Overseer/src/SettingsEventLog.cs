/*
 * Provides the settings panel for an event-log resource. The user picks a machine, a password and
 * a log name, sets up suppression of duplicate events, and keeps a list of event filters. Log
 * names and log sources come from a remoting proxy to a communicator service on localhost. Each
 * request passes the machine name and the selected password ID. The filter grid is bound to
 * FilterList, and each add, delete or edit changes that list before RefreshEventFilters rebinds
 * the grid.
 */
namespace Overseer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTreeList;
    using OverseerLib;
    using PelviTra;

    public class SettingsEventLog : ResourceSettings
    {
        /// <summary>
        /// Holds the filters the grid shows. Changes made to this list appear in the grid only
        /// after RefreshEventFilters rebinds it.
        /// </summary>
        internal List<EventFilter> FilterList = new List<EventFilter>();
        private SimpleButton btnDelete;
        private SimpleButton btnAdd;
        private DevExpress.XtraGrid.GridControl grdFilters;
        private DevExpress.XtraGrid.Views.Grid.GridView gvFilters;
        private GridColumn colType;
        private GridColumn colDescription;
        public TextEdit txtMachineName;
        public LabelControl labelControl5;
        public GroupBox groupBox1;
        public ComboBoxEdit ddlLogName;
        public LabelControl labelControl8;
        public GetPassword getPassword;
        public CheckEdit chkDuplicates;
        public SpinEdit spnDuplicateRange;
        public LabelControl lblDuplicateMethod;
        public ComboBoxEdit ddlDetectionMethod; 
        public LabelControl lblDuplicateMinutes;
        private IContainer components = null;

        public SettingsEventLog()
        {
            this.InitializeComponent();
            // Each detection-method item pairs its display text with an integer value: 0 for
            // source, event ID and message, and 1 for source and event ID only.
            this.ddlDetectionMethod.Properties.Items.Add(new DropdownItem("Source + EventID + Message", 0));
            this.ddlDetectionMethod.Properties.Items.Add(new DropdownItem("Source + EventID", 1));
            // Passes false so that a failed lookup while the panel is being built is only logged,
            // with no message box.
            this.UpdateEventLogs(false);
        }

        public override ResourceType resourceType
        {
            get
            {
                return ResourceType.EventLog;
            }
        }

        protected override void RefreshButtons_Event(object sender, EventArgs e)
        {
            base.RefreshButtons_Event(sender, e);
        }

        public override void RefreshButtons()
        {
            // The range spinner, method label and method dropdown are enabled only while duplicate
            // suppression is checked. The minutes label is not toggled.
            this.spnDuplicateRange.Enabled = this.chkDuplicates.Checked;
            this.lblDuplicateMethod.Enabled = this.chkDuplicates.Checked;
            this.ddlDetectionMethod.Enabled = this.chkDuplicates.Checked;
            base.RefreshButtons();
        }

        public void RefreshEventFilters()
        {
            // Reassigns the same list and then calls RefreshDataSource, so the grid picks up items
            // that were added or removed in place.
            this.grdFilters.DataSource = this.FilterList;
            this.grdFilters.RefreshDataSource();
        }

        /// <summary>
        /// This event-handler overload reports a failed lookup in a message box.
        /// </summary>
        protected void UpdateEventLogs(object sender, EventArgs e)
        {
            this.UpdateEventLogs(true);
        }

        public void UpdateEventLogs(bool bShowError)
        {
            try
            {
                // Saves the current selection before the items are cleared, so it can be restored
                // if a log with the same Value string comes back.
                object selectedItem = this.ddlLogName.SelectedItem;
                this.ddlLogName.Properties.Items.Clear(); 
                // Builds a remoting proxy to the ServiceCommunicator endpoint on localhost port
                // 12345. The remote calls that follow go through it.
                ICommunicatorInterface iface = (ICommunicatorInterface)Activator.GetObject(typeof(ICommunicatorInterface), string.Format("tcp://localhost:{0}/{1}", 12345, "ServiceCommunicator"));
                foreach (string evtLog in iface.GetEventLogs(this.txtMachineName.Text, this.getPassword.GetSelectedPasswordID()))
                {
                    DropdownStringItem temp = new DropdownStringItem(evtLog, evtLog);
                    this.ddlLogName.Properties.Items.Add(temp);
                    if (((selectedItem != null) && (((DropdownStringItem)selectedItem).Value == evtLog)))
                    {
                        this.ddlLogName.SelectedItem = temp;
                    }
                }
                // If the earlier selection was not found among the new names, the first log is
                // selected.
                if (this.ddlLogName.SelectedIndex < 0)
                {
                    this.ddlLogName.SelectedIndex = 0;
                }
            }
            catch (Exception exc)
            {
                // Every failure is written to the log. The message box appears only when the
                // caller asked for it.
                OverseerLog.Write("UpdateEventLogs Exception:{0}", exc.ToString());
                if (bShowError)
                {
                    MessageBox.Show(this, "Unable to retrieve event log names.\nPlease check that the password used has access to the machine above and that the Overseer service is running.");
                }
            }
        }

        private bool EditFilter(EventFilter filter)
        {
            try
            {
                ICommunicatorInterface iface = (ICommunicatorInterface)Activator.GetObject(typeof(ICommunicatorInterface), string.Format("tcp://localhost:{0}/{1}", 12345, "ServiceCommunicator"));
                // Fetches the sources for the chosen log before the dialog opens, using password
                // ID 0 when no password is selected. Returns true only when the dialog closes with
                // OK.
                return (DialogResult.OK == new EditEventFilter(filter, iface.GetEventLogSources(this.txtMachineName.Text, (this.getPassword.ddlPasswords.SelectedItem == null) ? 0 : ((DropdownItem)this.getPassword.ddlPasswords.SelectedItem).Value, this.ddlLogName.EditValue.ToString())).ShowDialog());
            }
            catch (System.Security.SecurityException)
            {
                // A security exception gets its own access-denied message. Other failures fall
                // through to the general handler below.
                MessageBox.Show(this, "Access is denied for current user.\nPlease specify a password above with sufficient access privilege.");
                return false;
            }
            catch (Exception exc)
            {
                OverseerLog.Write(exc.ToString());
                MessageBox.Show(this, "Unable to retrieve event log sources.\nPlease check that the password used has access to the machine above and that the Overseer service is running.");
                return false;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            EventFilter filter = new EventFilter();
            // The new filter is kept only when the dialog is confirmed. The grid is refreshed
            // either way.
            if (this.EditFilter(filter))
            {
                this.FilterList.Add(filter);
            }
            this.RefreshEventFilters();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (null != this.gvFilters.GetFocusedRow())
            {
                // The focused row is the EventFilter instance held in FilterList, so Remove finds
                // it by reference.
                this.FilterList.Remove((EventFilter)this.gvFilters.GetFocusedRow());
                this.RefreshEventFilters();
            }
        }

        private void gvFilters_DoubleClick(object sender, EventArgs e)
        {
            if (null != this.gvFilters.GetFocusedRow())
            {
                // The filter object is handed to the dialog directly. Its result is ignored, and
                // the grid is refreshed whatever the outcome.
                this.EditFilter((EventFilter)this.gvFilters.GetFocusedRow());
                this.RefreshEventFilters();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.txtMachineName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.grdFilters = new DevExpress.XtraGrid.GridControl();
            this.gvFilters = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ddlLogName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.getPassword = new Overseer.GetPassword();
            this.chkDuplicates = new DevExpress.XtraEditors.CheckEdit();
            this.spnDuplicateRange = new DevExpress.XtraEditors.SpinEdit();
            this.lblDuplicateMinutes = new DevExpress.XtraEditors.LabelControl();
            this.lblDuplicateMethod = new DevExpress.XtraEditors.LabelControl();
            this.ddlDetectionMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachineName.Properties)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFilters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlLogName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDuplicates.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnDuplicateRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDetectionMethod.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // txtMachineName
            // 
            this.txtMachineName.Location = new System.Drawing.Point(141, 4);
            this.txtMachineName.Name = "txtMachineName";
            this.txtMachineName.Size = new System.Drawing.Size(215, 20);
            this.txtMachineName.TabIndex = 1;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(7, 7);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(73, 13);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Machine Name:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.grdFilters);
            this.groupBox1.Location = new System.Drawing.Point(6, 139);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(354, 171);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Event Filtering";
            // 
            // btnDelete
            // 
            this.btnDelete.Image = global::Overseer.Properties.Resources.delete_16;
            this.btnDelete.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnDelete.Location = new System.Drawing.Point(170, 142);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::Overseer.Properties.Resources.add_16;
            this.btnAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(89, 142);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // grdFilters
            // 
            this.grdFilters.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.grdFilters.Location = new System.Drawing.Point(6, 20);
            this.grdFilters.MainView = this.gvFilters;
            this.grdFilters.Name = "grdFilters";
            this.grdFilters.Size = new System.Drawing.Size(342, 118);
            this.grdFilters.TabIndex = 0;
            this.grdFilters.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFilters});
            // 
            // gvFilters
            // 
            this.gvFilters.ActiveFilterEnabled = false;
            this.gvFilters.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colType,
            this.colDescription});
            this.gvFilters.GridControl = this.grdFilters;
            this.gvFilters.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.gvFilters.Name = "gvFilters";
            this.gvFilters.OptionsBehavior.Editable = false;
            this.gvFilters.OptionsCustomization.AllowColumnMoving = false;
            this.gvFilters.OptionsCustomization.AllowFilter = false;
            this.gvFilters.OptionsCustomization.AllowGroup = false;
            this.gvFilters.OptionsDetail.AllowZoomDetail = false;
            this.gvFilters.OptionsDetail.ShowDetailTabs = false;
            this.gvFilters.OptionsDetail.SmartDetailExpand = false;
            this.gvFilters.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvFilters.OptionsSelection.UseIndicatorForSelection = false;
            this.gvFilters.OptionsView.ShowDetailButtons = false;
            this.gvFilters.OptionsView.ShowGroupPanel = false;
            this.gvFilters.OptionsView.ShowHorzLines = false;
            this.gvFilters.OptionsView.ShowIndicator = false;
            this.gvFilters.OptionsView.ShowPreviewLines = false;
            this.gvFilters.OptionsView.ShowVertLines = false;
            this.gvFilters.DoubleClick += new System.EventHandler(this.gvFilters_DoubleClick);
            // 
            // colType
            // 
            this.colType.Caption = "Type";
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.Visible = true;
            this.colType.VisibleIndex = 0;
            // 
            // colDescription
            // 
            this.colDescription.Caption = "Description";
            this.colDescription.FieldName = "Desc";
            this.colDescription.Name = "colDescription";
            this.colDescription.Visible = true;
            this.colDescription.VisibleIndex = 1;
            this.colDescription.Width = 263;
            // 
            // ddlLogName
            // 
            this.ddlLogName.Location = new System.Drawing.Point(141, 57);
            this.ddlLogName.Name = "ddlLogName";
            this.ddlLogName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlLogName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlLogName.Size = new System.Drawing.Size(215, 20);
            this.ddlLogName.TabIndex = 4;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(7, 60);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(51, 13);
            this.labelControl8.TabIndex = 3;
            this.labelControl8.Text = "Log Name:";
            // 
            // getPassword
            // 
            this.getPassword.BackColor = System.Drawing.Color.Transparent;
            this.getPassword.Location = new System.Drawing.Point(7, 30);
            this.getPassword.Name = "getPassword";
            this.getPassword.Size = new System.Drawing.Size(351, 23);
            this.getPassword.TabIndex = 2;
            // 
            // chkDuplicates
            // 
            this.chkDuplicates.Location = new System.Drawing.Point(5, 83);
            this.chkDuplicates.Name = "chkDuplicates";
            this.chkDuplicates.Properties.AutoWidth = true;
            this.chkDuplicates.Properties.Caption = "Do not send duplicate events sent within";
            this.chkDuplicates.Size = new System.Drawing.Size(218, 19);
            this.chkDuplicates.TabIndex = 5;
            this.chkDuplicates.CheckedChanged += new System.EventHandler(this.RefreshButtons_Event);
            // 
            // spnDuplicateRange
            // 
            this.spnDuplicateRange.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnDuplicateRange.Location = new System.Drawing.Point(229, 83);
            this.spnDuplicateRange.Name = "spnDuplicateRange";
            this.spnDuplicateRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnDuplicateRange.Properties.IsFloatValue = false;
            this.spnDuplicateRange.Properties.Mask.EditMask = "N00";
            this.spnDuplicateRange.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.spnDuplicateRange.Size = new System.Drawing.Size(60, 20);
            this.spnDuplicateRange.TabIndex = 6;
            // 
            // lblDuplicateMinutes
            // 
            this.lblDuplicateMinutes.Location = new System.Drawing.Point(295, 86);
            this.lblDuplicateMinutes.Name = "lblDuplicateMinutes";
            this.lblDuplicateMinutes.Size = new System.Drawing.Size(37, 13);
            this.lblDuplicateMinutes.TabIndex = 7;
            this.lblDuplicateMinutes.Text = "minutes";
            // 
            // lblDuplicateMethod
            // 
            this.lblDuplicateMethod.Location = new System.Drawing.Point(25, 112);
            this.lblDuplicateMethod.Name = "lblDuplicateMethod";
            this.lblDuplicateMethod.Size = new System.Drawing.Size(89, 13);
            this.lblDuplicateMethod.TabIndex = 9;
            this.lblDuplicateMethod.Text = "Detection Method:";
            // 
            // ddlDetectionMethod
            // 
            this.ddlDetectionMethod.Location = new System.Drawing.Point(141, 109);
            this.ddlDetectionMethod.Name = "ddlDetectionMethod";
            this.ddlDetectionMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ddlDetectionMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ddlDetectionMethod.Size = new System.Drawing.Size(215, 20);
            this.ddlDetectionMethod.TabIndex = 11;
            // 
            // SettingsEventLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ddlDetectionMethod);
            this.Controls.Add(this.lblDuplicateMethod);
            this.Controls.Add(this.lblDuplicateMinutes);
            this.Controls.Add(this.spnDuplicateRange);
            this.Controls.Add(this.chkDuplicates);
            this.Controls.Add(this.getPassword);
            this.Controls.Add(this.txtMachineName);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ddlLogName);
            this.Controls.Add(this.labelControl8);
            this.Name = "SettingsEventLog";
            this.Size = new System.Drawing.Size(366, 316);
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMachineName.Properties)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdFilters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvFilters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlLogName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDuplicates.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnDuplicateRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ddlDetectionMethod.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
