/*
 * Edits an event-log resource across three tabs: the machine and log name, duplicate suppression,
 * the resource's own event filter list, and which shared filter sets apply. On Load the log-name
 * dropdown is filled from the service communicator. UpdateData(false) then copies the resource
 * into the controls, takes its filter list and builds a checklist of every configured filter set,
 * ticking those whose ID is in FilterSetIDs. Add, Delete and double-click work on that list
 * through EditFilter, and UpdateData(true) writes everything back.
 */
#pragma warning disable 108
namespace Overseer.ResourceSettings {
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Linq;
	using PelviTra;

	public class EventLogSettings : _ResourceSettingsEx
	{
		DevExpress.XtraTab.XtraTabControl pgEventLog;
		DevExpress.XtraTab.XtraTabPage xtraTabPage1;
		public DevExpress.XtraEditors.ComboBoxEdit ddlDetectionMethod;
		public DevExpress.XtraEditors.LabelControl lblDuplicateMethod;
		public DevExpress.XtraEditors.LabelControl lblDuplicateMinutes;
		public DevExpress.XtraEditors.SpinEdit spnDuplicateRange;
		public DevExpress.XtraEditors.CheckEdit chkDuplicates;
		public DevExpress.XtraEditors.TextEdit txtMachineName;
		public DevExpress.XtraEditors.LabelControl labelControl5;
		public DevExpress.XtraEditors.ComboBoxEdit ddlLogName;
		public DevExpress.XtraEditors.LabelControl labelControl8;
		DevExpress.XtraEditors.SimpleButton btnDelete;
		DevExpress.XtraEditors.SimpleButton btnAdd;
		DevExpress.XtraGrid.GridControl grdFilters;
		DevExpress.XtraGrid.Views.Grid.GridView gvFilters;
		DevExpress.XtraGrid.Columns.GridColumn colType;
		DevExpress.XtraGrid.Columns.GridColumn colDescription;
		DevExpress.XtraTab.XtraTabPage pgFilters;
		DevExpress.XtraTab.XtraTabPage pgFilterSets;
		DevExpress.XtraGrid.GridControl grdFilterSets;
		DevExpress.XtraGrid.Views.Grid.GridView gvFilterSets;
		/// <summary>
		/// One entry per configured filter set, holding its ID, name and a Checked flag. It is
		/// rebuilt by UpdateData(false) and read by UpdateData(true).
		/// </summary>
		public EventLogFilterSetCheckList FilterSetCheckList = new EventLogFilterSetCheckList();
		/// <summary>
		/// Stays null until UpdateData(false) assigns the resource's EventFilters, so Add and
		/// Delete rely on the panel having loaded first.
		/// </summary>
		private List<OverseerLib.EventFilter> lstEventFilters = null;
		private System.ComponentModel.IContainer components = null;

		public EventLogSettings()
		{
			InitializeComponent();

			// Add our items to the dropdown
			ddlDetectionMethod.Properties.Items.Add(new DropdownItem("Source + EventID + Message"	, 0));
			ddlDetectionMethod.Properties.Items.Add(new DropdownItem("Source + EventID"				, 1));


			// gvFilterSets has AutoPopulateColumns turned off, so its columns are added here.
			// Checked stays editable so the user can tick a set, while Name is read-only.
			DevExpress.XtraGrid.Columns.GridColumn colChecked = gvFilterSets.Columns.AddField("Checked");
			colChecked.Caption = "";
			colChecked.Visible = true;
			colChecked.Width = 15;			
			
			DevExpress.XtraGrid.Columns.GridColumn colName = gvFilterSets.Columns.AddField("Name");
			colName.Caption = "Filter Set Name";
			colName.Visible = true;
			colName.OptionsColumn.AllowEdit = false;            

		}

		public override System.Drawing.Icon EditIcon { get { return Overseer.Properties.Resources.eventlog; } }

		/// <summary>
		/// The cast assumes the current resource is a ResourceEventLog.
		/// </summary>
		OverseerLib.ResourceEventLog _EventLogResource { get { return (OverseerLib.ResourceEventLog)_CurrentResource; } }

		public override void RefreshButtons(object sender=null, EventArgs e=null)
		{
			// The minutes spin edit, the method label and the method dropdown are usable only
			// while duplicate suppression is ticked.
			spnDuplicateRange.Enabled = chkDuplicates.Checked;
			lblDuplicateMethod.Enabled = chkDuplicates.Checked;
			ddlDetectionMethod.Enabled = chkDuplicates.Checked;

			RefreshEventFilters();

			// Rebinding shows the checklist after UpdateData(false) has refilled it.
			grdFilterSets.DataSource = FilterSetCheckList;
			grdFilterSets.RefreshDataSource();
		}


		public override void UpdateData(bool pSave)
		{
			// For import or discovery, _strReason fills both the machine name and a single
			// log-name item, and both are locked. Neither value is exchanged with the resource.
			if(_bForImportOrDiscovery)
			{
				txtMachineName.Text = _strReason;
				txtMachineName.Properties.ReadOnly=true;
				ddlLogName.Properties.Items.Add(new DropdownItem(_strReason, 0));
				ddlLogName.SelectedIndex=0;

				ddlLogName.Properties.ReadOnly = true;
			}
			else
			{
				DXPropertyExchange.DX_StringTextEdit(pSave, txtMachineName, "MachineName", _EventLogResource);
				DXPropertyExchange.DX_StringDropdown(pSave, ddlLogName, "LogName", _EventLogResource);
			}

			DXPropertyExchange.DX_BoolCheckbox(pSave, chkDuplicates, "DetectDuplicates", _EventLogResource);
			DXPropertyExchange.DX_IntSpinEdit(pSave, spnDuplicateRange, "DuplicateMinutes", _EventLogResource);
			DXPropertyExchange.DX_IntDropdown(pSave, ddlDetectionMethod, "DetectionMethod", _EventLogResource);

			if(pSave)
			{
				_EventLogResource.EventFilters = lstEventFilters;

				// Save filter set checked state
				_EventLogResource.FilterSetIDs.Clear();
				foreach ( var filterSetCheckItem in FilterSetCheckList.FindAll( item => item.Checked ))
					_EventLogResource.FilterSetIDs.Add(filterSetCheckItem.ID);
			}
			else
			{
				lstEventFilters = _EventLogResource.EventFilters;	

				// Get all config filter sets
				FilterSetCheckList.Clear();
				// The full list of configured sets is cast to a List of EventLogFilterSet. The
				// Contains test marks a set as checked when this resource already uses it.
				var filterSetList = (List<OverseerLib.EventLogFilterSet>)OverseerLib.List_EventLogFilterSets.GetList();
				foreach ( var filterSet in filterSetList )
					FilterSetCheckList.Add(new EventLogFilterCheckItem(filterSet, _EventLogResource.FilterSetIDs.Contains(filterSet.ID)));
			}

		}


		public void RefreshEventFilters()
		{
			// The grid is rebound only while the Filters page is enabled.
			if(pgFilters.PageEnabled)
			{
				grdFilters.DataSource = lstEventFilters;
				grdFilters.RefreshDataSource();
			}
		}


		/// <summary>
		/// Returns true only when the dialog closes with OK. Any exception shows a message and
		/// returns false. In import or discovery mode no service call is made, and the dialog gets
		/// an empty source list.
		/// </summary>
		bool EditFilter(OverseerLib.EventFilter filter)
		{
			bool bRetVal = false;

			try
			{
				List<string> lstSources = new List<string>();

				if(false == _bForImportOrDiscovery)
				{
					// Get the sources from the event log
					OverseerLib.ICommunicatorInterface conn = OverseerLib.OverseerApp.GetInstance(null).GetServiceCommunicator();
					// The sources come from the selected log, so a log name must be selected
					// first.
					lstSources = conn.GetEventLogSources(txtMachineName.Text, _CommonSettings.GetCurrentPasswordID(), ddlLogName.EditValue.ToString());
				}

				using (EditEventFilter frm = new EditEventFilter(filter, lstSources))
				{
					bRetVal = (frm.ShowDialog() == DialogResult.OK);
				}

			}
			catch (System.Security.SecurityException)
			{
				MessageBox.Show(this, "Access is denied for current user.\nPlease specify a password above with sufficient access privilege.");
			}
			catch(Exception ex)
			{
				OverseerLib.OverseerLog.Write(ex.ToString());
				MessageBox.Show(this, "Unable to retrieve event log sources.\nPlease check that the password used has access to the machine above and that the Overseer service is running.");
			}

			return bRetVal;
		}


		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			OverseerLib.EventFilter new_filter = new OverseerLib.EventFilter();

			// A new filter joins the list only when its dialog ends with OK. A cancelled one is
			// discarded.
			if(EditFilter(new_filter))
			{
				lstEventFilters.Add(new_filter);
			}

			RefreshEventFilters();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(null != gvFilters.GetFocusedRow())
			{
				lstEventFilters.Remove((OverseerLib.EventFilter)gvFilters.GetFocusedRow());
				RefreshEventFilters();
			}
		}

		private void gvFilters_DoubleClick(object sender, System.EventArgs e)
		{
			if(null != gvFilters.GetFocusedRow())
			{
				OverseerLib.EventFilter filter = (OverseerLib.EventFilter)gvFilters.GetFocusedRow();

				// The focused filter object itself is passed to the dialog. The result is ignored,
				// and the grid is refreshed either way.
				EditFilter(filter);

				RefreshEventFilters();
			}
		}

		private void EventLogSettings_Load(object sender, System.EventArgs e)
		{
			chkDuplicates.CheckedChanged += new System.EventHandler(this.RefreshButtons);
			// Log names are fetched before UpdateData(false) exchanges LogName into the dropdown.
			// With false, a failure here is only logged, with no message box.
			UpdateEventLogs(false);
			UpdateData(false);
		}

		protected void UpdateEventLogs(object sender, System.EventArgs e)
		{
			// Runs when focus leaves the machine name, so a failed lookup after typing a machine
			// shows a message.
			UpdateEventLogs(true);
		}

		public void UpdateEventLogs(bool bShowError)
		{
			if(false == _bForImportOrDiscovery)
			{
				try
				{
					// The old item is kept so the same log stays selected after the refill. For
					// example, if "Application" was selected and the new machine also lists it, it
					// is reselected; if not, the first log is chosen.
					object oldSelection = ddlLogName.SelectedItem;

					ddlLogName.Properties.Items.Clear();

					OverseerLib.ICommunicatorInterface conn = OverseerLib.OverseerApp.GetInstance(null).GetServiceCommunicator();
					List<string> lstEventLogs = conn.GetEventLogs(txtMachineName.Text, _CommonSettings.GetCurrentPasswordID());

					foreach(string log in lstEventLogs)
					{
						DropdownStringItem item;
						ddlLogName.Properties.Items.Add(item = new DropdownStringItem(log, log));

						if(null != oldSelection && ((DropdownStringItem)oldSelection).Value == log)
							ddlLogName.SelectedItem = item;
					}

					if(ddlLogName.SelectedIndex < 0)
						ddlLogName.SelectedIndex = 0;
				}
				catch(Exception ex)
				{
					OverseerLib.OverseerLog.Write("UpdateEventLogs Exception:{0}", ex.ToString());
					if(bShowError)
						MessageBox.Show(this, "Unable to retrieve event log names.\nPlease check that the password used has access to the machine above and that the Overseer service is running.");
				}
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.pgEventLog = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
			this.ddlDetectionMethod = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lblDuplicateMethod = new DevExpress.XtraEditors.LabelControl();
			this.lblDuplicateMinutes = new DevExpress.XtraEditors.LabelControl();
			this.spnDuplicateRange = new DevExpress.XtraEditors.SpinEdit();
			this.chkDuplicates = new DevExpress.XtraEditors.CheckEdit();
			this.txtMachineName = new DevExpress.XtraEditors.TextEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.ddlLogName = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.pgFilters = new DevExpress.XtraTab.XtraTabPage();
			this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
			this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
			this.grdFilters = new DevExpress.XtraGrid.GridControl();
			this.gvFilters = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDescription = new DevExpress.XtraGrid.Columns.GridColumn();
			this.pgFilterSets = new DevExpress.XtraTab.XtraTabPage();
			this.grdFilterSets = new DevExpress.XtraGrid.GridControl();
			this.gvFilterSets = new DevExpress.XtraGrid.Views.Grid.GridView();
			((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pgEventLog)).BeginInit();
			this.pgEventLog.SuspendLayout();
			this.xtraTabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ddlDetectionMethod.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spnDuplicateRange.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDuplicates.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMachineName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlLogName.Properties)).BeginInit();
			this.pgFilters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdFilters)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvFilters)).BeginInit();
			this.pgFilterSets.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdFilterSets)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvFilterSets)).BeginInit();
			this.SuspendLayout();
			// 
			// pgEventLog
			// 
			this.pgEventLog.Location = new System.Drawing.Point(0, 0);
			this.pgEventLog.Name = "pgEventLog";
			this.pgEventLog.SelectedTabPage = this.xtraTabPage1;
			this.pgEventLog.Size = new System.Drawing.Size(393, 200);
			this.pgEventLog.TabIndex = 4;
			this.pgEventLog.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.pgFilters,
            this.pgFilterSets});
			// 
			// xtraTabPage1
			// 
			this.xtraTabPage1.Controls.Add(this.ddlDetectionMethod);
			this.xtraTabPage1.Controls.Add(this.lblDuplicateMethod);
			this.xtraTabPage1.Controls.Add(this.lblDuplicateMinutes);
			this.xtraTabPage1.Controls.Add(this.spnDuplicateRange);
			this.xtraTabPage1.Controls.Add(this.chkDuplicates);
			this.xtraTabPage1.Controls.Add(this.txtMachineName);
			this.xtraTabPage1.Controls.Add(this.labelControl5);
			this.xtraTabPage1.Controls.Add(this.ddlLogName);
			this.xtraTabPage1.Controls.Add(this.labelControl8);
			this.xtraTabPage1.Name = "xtraTabPage1";
			this.xtraTabPage1.Size = new System.Drawing.Size(387, 172);
			this.xtraTabPage1.Text = "Event Log";
			// 
			// ddlDetectionMethod
			// 
			this.ddlDetectionMethod.Location = new System.Drawing.Point(154, 115);
			this.ddlDetectionMethod.Name = "ddlDetectionMethod";
			this.ddlDetectionMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ddlDetectionMethod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ddlDetectionMethod.Size = new System.Drawing.Size(215, 20);
			this.ddlDetectionMethod.TabIndex = 20;
			// 
			// lblDuplicateMethod
			// 
			this.lblDuplicateMethod.Location = new System.Drawing.Point(38, 118);
			this.lblDuplicateMethod.Name = "lblDuplicateMethod";
			this.lblDuplicateMethod.Size = new System.Drawing.Size(89, 13);
			this.lblDuplicateMethod.TabIndex = 19;
			this.lblDuplicateMethod.Text = "Detection Method:";
			// 
			// lblDuplicateMinutes
			// 
			this.lblDuplicateMinutes.Location = new System.Drawing.Point(308, 92);
			this.lblDuplicateMinutes.Name = "lblDuplicateMinutes";
			this.lblDuplicateMinutes.Size = new System.Drawing.Size(37, 13);
			this.lblDuplicateMinutes.TabIndex = 18;
			this.lblDuplicateMinutes.Text = "minutes";
			// 
			// spnDuplicateRange
			// 
			this.spnDuplicateRange.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.spnDuplicateRange.Location = new System.Drawing.Point(242, 89);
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
			this.spnDuplicateRange.TabIndex = 17;
			// 
			// chkDuplicates
			// 
			this.chkDuplicates.Location = new System.Drawing.Point(18, 89);
			this.chkDuplicates.Name = "chkDuplicates";
			this.chkDuplicates.Properties.AutoWidth = true;
			this.chkDuplicates.Properties.Caption = "Do not send duplicate events sent within";
			this.chkDuplicates.Size = new System.Drawing.Size(218, 19);
			this.chkDuplicates.TabIndex = 16;
			// 
			// txtMachineName
			// 
			this.txtMachineName.Location = new System.Drawing.Point(154, 37);
			this.txtMachineName.Name = "txtMachineName";
			this.txtMachineName.Size = new System.Drawing.Size(215, 20);
			this.txtMachineName.TabIndex = 13;
			this.txtMachineName.Leave += new System.EventHandler(this.UpdateEventLogs);
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(20, 40);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(73, 13);
			this.labelControl5.TabIndex = 12;
			this.labelControl5.Text = "Machine Name:";
			// 
			// ddlLogName
			// 
			this.ddlLogName.Location = new System.Drawing.Point(154, 63);
			this.ddlLogName.Name = "ddlLogName";
			this.ddlLogName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ddlLogName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ddlLogName.Size = new System.Drawing.Size(215, 20);
			this.ddlLogName.TabIndex = 15;
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(20, 66);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(51, 13);
			this.labelControl8.TabIndex = 14;
			this.labelControl8.Text = "Log Name:";
			// 
			// pgFilters
			// 
			this.pgFilters.Controls.Add(this.btnDelete);
			this.pgFilters.Controls.Add(this.btnAdd);
			this.pgFilters.Controls.Add(this.grdFilters);
			this.pgFilters.Name = "pgFilters";
			this.pgFilters.Size = new System.Drawing.Size(387, 172);
			this.pgFilters.Text = "Filters";
			// 
			// btnDelete
			// 
			this.btnDelete.Image = global::Overseer.Properties.Resources.delete_16;
			this.btnDelete.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.btnDelete.Location = new System.Drawing.Point(196, 146);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 5;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Image = global::Overseer.Properties.Resources.add_16;
			this.btnAdd.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
			this.btnAdd.Location = new System.Drawing.Point(115, 146);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 4;
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// grdFilters
			// 
			this.grdFilters.Location = new System.Drawing.Point(3, 3);
			this.grdFilters.MainView = this.gvFilters;
			this.grdFilters.Name = "grdFilters";
			this.grdFilters.Size = new System.Drawing.Size(380, 137);
			this.grdFilters.TabIndex = 3;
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
			this.gvFilters.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleIfExpanded;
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
			this.gvFilters.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
			this.gvFilters.OptionsView.ShowIndicator = false;
			this.gvFilters.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.True;
			this.gvFilters.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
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
			// pgFilterSets
			// 
			this.pgFilterSets.Controls.Add(this.grdFilterSets);
			this.pgFilterSets.Name = "pgFilterSets";
			this.pgFilterSets.Size = new System.Drawing.Size(387, 172);
			this.pgFilterSets.Text = "Filter Sets";
			// 
			// grdFilterSets
			// 
			this.grdFilterSets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grdFilterSets.Location = new System.Drawing.Point(8, 3);
			this.grdFilterSets.MainView = this.gvFilterSets;
			this.grdFilterSets.Name = "grdFilterSets";
			this.grdFilterSets.Size = new System.Drawing.Size(375, 166);
			this.grdFilterSets.TabIndex = 3;
			this.grdFilterSets.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvFilterSets});
			// 
			// gvFilterSets
			// 
			this.gvFilterSets.GridControl = this.grdFilterSets;
			this.gvFilterSets.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleIfExpanded;
			this.gvFilterSets.Name = "gvFilterSets";
			this.gvFilterSets.OptionsBehavior.AutoPopulateColumns = false;
			this.gvFilterSets.OptionsDetail.AllowZoomDetail = false;
			this.gvFilterSets.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gvFilterSets.OptionsSelection.UseIndicatorForSelection = false;
			this.gvFilterSets.OptionsView.ShowGroupPanel = false;
			this.gvFilterSets.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.True;
			this.gvFilterSets.OptionsView.ShowIndicator = false;
			this.gvFilterSets.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.True;
			// 
			// EventLogSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pgEventLog);
			this.Name = "EventLogSettings";
			this.Load += new System.EventHandler(this.EventLogSettings_Load);
			this.Controls.SetChildIndex(this.pgEventLog, 0);
			this.Controls.SetChildIndex(this.txtDummy, 0);
			this.Controls.SetChildIndex(this.lblDummyLabel, 0);
			((System.ComponentModel.ISupportInitialize)(this.txtDummy.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pgEventLog)).EndInit();
			this.pgEventLog.ResumeLayout(false);
			this.xtraTabPage1.ResumeLayout(false);
			this.xtraTabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ddlDetectionMethod.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spnDuplicateRange.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDuplicates.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMachineName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlLogName.Properties)).EndInit();
			this.pgFilters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdFilters)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvFilters)).EndInit();
			this.pgFilterSets.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdFilterSets)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvFilterSets)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
