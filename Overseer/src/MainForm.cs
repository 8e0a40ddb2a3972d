/*
 * Runs the main window of the monitoring console: a group tree on the left filters a resource grid
 * on the right, with menus and a toolbar around them. The constructor adds a button for each
 * resource type under both New Resource menus, restores the saved layout and starts a timer that
 * keeps the service status button current. The Load handler creates the ResourceController those
 * New Resource buttons depend on, sets the first grid filter, then runs startup checks and the
 * first-run wizard. Most commands open a modal dialog or controller and then refresh the tree, the
 * grid or both. Closing the form saves the layout again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using DevExpress.XtraBars;
using NorroVio;
using PelviTra;
using OverseerLib;
using OverseerLib.Reports;
using System.ServiceProcess;

namespace Overseer
{
	public class MainForm : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Owns the components the designer creates with a container, such as barManager1 and the
		/// timer, so Dispose can release them together.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarSubItem mnuFile;
        private DevExpress.XtraBars.BarButtonItem mnuExit;
        private DevExpress.XtraBars.BarSubItem mnuTools;
        private DevExpress.XtraBars.BarButtonItem mnuOptions;
        private DevExpress.XtraBars.BarSubItem mnuHelp;
        private DevExpress.XtraBars.BarButtonItem mnuHelpTopics;
        private DevExpress.XtraBars.BarButtonItem mnuOrderNow;
        private DevExpress.XtraBars.BarButtonItem mnuAboutOverseer;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem mnuManage;
        private DevExpress.XtraBars.BarButtonItem mnuNotifications;
        private DevExpress.XtraBars.BarButtonItem mnuGroups;
        private DevExpress.XtraBars.BarButtonItem mnuPasswords;
        /// <summary>
        /// Field and type share the name ResourceGroupTree. Its selection sets the grid filter and
        /// the group that new resources are created in.
        /// </summary>
        private ResourceGroupTree ResourceGroupTree;
        private DevExpress.XtraEditors.SplitterControl splitterControl1;
        private DevExpress.XtraBars.BarSubItem mnuNewResource;
        private DevExpress.XtraBars.BarButtonItem mnuNewResource_Ping;
        private DevExpress.XtraBars.BarButtonItem mnuDeleteResource;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem mnuSchedules;
        private DevExpress.XtraBars.BarButtonItem mnuNotificationGroups;
        private DevExpress.XtraBars.BarButtonItem mnuIncidentReasons;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem btnLicense;
        private DevExpress.XtraBars.BarButtonItem mnuCustomTexts;
        private DevExpress.XtraBars.BarButtonItem btnBackupRestoreWizard;
        private DevExpress.XtraBars.BarButtonItem mnuImportText;
        private DevExpress.XtraBars.BarButtonItem btnToolsHostDiscoveryWizard;
        private DevExpress.XtraBars.BarButtonItem mnuDuplicateResource;
        private DevExpress.XtraBars.BarSubItem barSubItem2;
        private DevExpress.XtraBars.BarButtonItem btnReportsResourceIncidents;
        private DevExpress.XtraBars.BarButtonItem mnuReportsAvailability;
        private DevExpress.XtraBars.BarSubItem btnToolbarNew;
        private DevExpress.XtraBars.BarButtonItem barButtonItem5;
        private DevExpress.XtraBars.BarButtonItem tbResourceGroups;
        private DevExpress.XtraBars.BarButtonItem tbNotifications;
        private DevExpress.XtraBars.BarButtonItem tbNotificationGroups;
        private DevExpress.XtraBars.BarButtonItem tbPasswords;
        private DevExpress.XtraBars.BarButtonItem tbSchedules;
        private DevExpress.XtraBars.BarButtonItem tbOptions;
        private DevExpress.XtraBars.BarButtonItem tbHelp;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        /// <summary>
        /// Shows resources matching FilterGroupID and FilterResourceType. Both values are copied
        /// here from the tree whenever the selection changes.
        /// </summary>
        private ResourceListGrid resourceListGrid1;
        private DevExpress.XtraBars.BarButtonItem tbOverseerService;
        /// <summary>
        /// Ticks every 2000 ms once the constructor enables it. Each tick re-reads the service
        /// state through UpdateServiceStatus.
        /// </summary>
        private System.Windows.Forms.Timer tmrServiceStatus;
        private DevExpress.XtraBars.BarButtonItem mnuHelpGettingStartedWizard;
        private DevExpress.XtraBars.BarButtonItem mnuActions;
        private DevExpress.XtraBars.BarButtonItem mnuEventLogFilterSets;
        private DevExpress.XtraBars.BarButtonItem mnuReportsResourceList;

        /// <summary>
        /// Assigned in MainForm_Load, not in the constructor. The New Resource click handlers read
        /// this field when clicked, so they rely on Load having already run.
        /// </summary>
        private ResourceController _ResourceController;

		public MainForm()
		{
			// Must run first, because the loop below adds items to mnuNewResource and
			// btnToolbarNew and registers them with barManager1, all of which InitializeComponent
			// creates.
			InitializeComponent();

            // build New Resource menus
            foreach (BarSubItem btnNew in new BarSubItem[] { mnuNewResource, btnToolbarNew })
            {
                // Each parent gets its own BarButtonItem instance per type, so every resource type
                // appears twice, once in the File menu and once on the toolbar, in alphabetical
                // order.
                foreach (ResourceType rt in ResourceTypeHelper.AlphabeticalList)
                {
                    BarButtonItem btn = new BarButtonItem(barManager1, rt.GetDescription());
                    btn.Glyph = ResourceTypeHelper.GetImage24(rt);
                    // The type is stored in Tag so the shared handler body can recover it by
                    // casting, rather than depending on the caption text.
                    btn.Tag = rt;
                    btn.ItemClick += (sender, e) =>
                        {
                            // The target group is 0 when nothing is selected in the tree;
                            // otherwise it is the "group" value of the first selected node. For
                            // example, selecting a node whose group is 5 and clicking a type
                            // creates that type in group 5.
                            _ResourceController.NewResource((ResourceType)btn.Tag, 0 == this.ResourceGroupTree.Selection.Count ? 0 : (int)this.ResourceGroupTree.Selection[0].GetValue("group")); ;
                        };

                    btnNew.AddItem(btn);
                }
            }

            // Applies the saved window size, position and grid layout before the form is first
            // displayed.
            RestoreLayout();
            // Sets the correct caption right away, since the timer's first tick only comes 2
            // seconds after it is enabled.
            UpdateServiceStatus();

            tmrServiceStatus.Enabled = true;
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. bar2 is the main menu (dock row 0), bar1 the toolbar (row 1) and
        /// bar3 the status bar. Toolbar buttons share handlers with their menu items; for example,
        /// tbResourceGroups and mnuGroups both call mnuGroups_ItemClick. The Fill-docked grid is
        /// added to Controls first, so it is docked last and takes only the space left after the
        /// tree, splitter and bar dock controls. MaxItemId is 87, one above the highest item Id in
        /// use (86).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.btnToolbarNew = new DevExpress.XtraBars.BarSubItem();
            this.tbResourceGroups = new DevExpress.XtraBars.BarButtonItem();
            this.tbNotifications = new DevExpress.XtraBars.BarButtonItem();
            this.tbNotificationGroups = new DevExpress.XtraBars.BarButtonItem();
            this.tbPasswords = new DevExpress.XtraBars.BarButtonItem();
            this.tbSchedules = new DevExpress.XtraBars.BarButtonItem();
            this.tbOptions = new DevExpress.XtraBars.BarButtonItem();
            this.tbOverseerService = new DevExpress.XtraBars.BarButtonItem();
            this.tbHelp = new DevExpress.XtraBars.BarButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.mnuFile = new DevExpress.XtraBars.BarSubItem();
            this.mnuNewResource = new DevExpress.XtraBars.BarSubItem();
            this.mnuExit = new DevExpress.XtraBars.BarButtonItem();
            this.mnuManage = new DevExpress.XtraBars.BarSubItem();
            this.mnuGroups = new DevExpress.XtraBars.BarButtonItem();
            this.mnuNotifications = new DevExpress.XtraBars.BarButtonItem();
            this.mnuNotificationGroups = new DevExpress.XtraBars.BarButtonItem();
            this.mnuPasswords = new DevExpress.XtraBars.BarButtonItem();
            this.mnuSchedules = new DevExpress.XtraBars.BarButtonItem();
            this.mnuIncidentReasons = new DevExpress.XtraBars.BarButtonItem();
            this.mnuCustomTexts = new DevExpress.XtraBars.BarButtonItem();
            this.mnuActions = new DevExpress.XtraBars.BarButtonItem();
            this.mnuEventLogFilterSets = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem2 = new DevExpress.XtraBars.BarSubItem();
            this.btnReportsResourceIncidents = new DevExpress.XtraBars.BarButtonItem();
            this.mnuReportsAvailability = new DevExpress.XtraBars.BarButtonItem();
            this.mnuReportsResourceList = new DevExpress.XtraBars.BarButtonItem();
            this.mnuTools = new DevExpress.XtraBars.BarSubItem();
            this.btnBackupRestoreWizard = new DevExpress.XtraBars.BarButtonItem();
            this.btnToolsHostDiscoveryWizard = new DevExpress.XtraBars.BarButtonItem();
            this.mnuImportText = new DevExpress.XtraBars.BarButtonItem();
            this.mnuOptions = new DevExpress.XtraBars.BarButtonItem();
            this.mnuHelp = new DevExpress.XtraBars.BarSubItem();
            this.mnuHelpTopics = new DevExpress.XtraBars.BarButtonItem();
            this.mnuHelpGettingStartedWizard = new DevExpress.XtraBars.BarButtonItem();
            this.mnuOrderNow = new DevExpress.XtraBars.BarButtonItem();
            this.btnLicense = new DevExpress.XtraBars.BarButtonItem();
            this.mnuAboutOverseer = new DevExpress.XtraBars.BarButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mnuNewResource_Ping = new DevExpress.XtraBars.BarButtonItem();
            this.mnuDeleteResource = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.mnuDuplicateResource = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.ResourceGroupTree = new ResourceGroupTree();
            this.splitterControl1 = new DevExpress.XtraEditors.SplitterControl();
            this.resourceListGrid1 = new ResourceListGrid();
            this.tmrServiceStatus = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResourceGroupTree)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mnuFile,
            this.mnuExit,
            this.mnuHelp,
            this.mnuHelpTopics,
            this.mnuOrderNow,
            this.mnuAboutOverseer,
            this.mnuTools,
            this.mnuOptions,
            this.mnuManage,
            this.mnuNotifications,
            this.mnuGroups,
            this.mnuPasswords,
            this.mnuNewResource,
            this.mnuNewResource_Ping,
            this.mnuDeleteResource,
            this.barButtonItem2,
            this.mnuSchedules,
            this.mnuNotificationGroups,
            this.mnuIncidentReasons,
            this.barButtonItem1,
            this.barSubItem1,
            this.btnLicense,
            this.mnuCustomTexts,
            this.btnBackupRestoreWizard,
            this.mnuImportText,
            this.btnToolsHostDiscoveryWizard,
            this.mnuDuplicateResource,
            this.barSubItem2,
            this.btnReportsResourceIncidents,
            this.mnuReportsAvailability,
            this.btnToolbarNew,
            this.barButtonItem5,
            this.tbNotifications,
            this.tbNotificationGroups,
            this.tbResourceGroups,
            this.tbPasswords,
            this.tbSchedules,
            this.barButtonItem3,
            this.tbOptions,
            this.tbHelp,
            this.tbOverseerService,
            this.mnuHelpGettingStartedWizard,
            this.mnuActions,
            this.mnuEventLogFilterSets,
            this.mnuReportsResourceList});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 87;
            this.barManager1.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnToolbarNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbResourceGroups, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbNotifications, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbNotificationGroups),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbPasswords, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbSchedules),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbOptions, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbOverseerService),
            new DevExpress.XtraBars.LinkPersistInfo(this.tbHelp)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // btnToolbarNew
            // 
            this.btnToolbarNew.Caption = "New Resource";
            this.btnToolbarNew.Glyph = global::Overseer.Properties.Resources.add_24;
            this.btnToolbarNew.Id = 55;
            this.btnToolbarNew.Name = "btnToolbarNew";
            this.btnToolbarNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // tbResourceGroups
            // 
            this.tbResourceGroups.Caption = "Resource Groups";
            this.tbResourceGroups.Glyph = global::Overseer.Properties.Resources.ResourceGroup_24;
            this.tbResourceGroups.Id = 69;
            this.tbResourceGroups.Name = "tbResourceGroups";
            this.tbResourceGroups.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuGroups_ItemClick);
            // 
            // tbNotifications
            // 
            this.tbNotifications.Caption = "Notifications";
            this.tbNotifications.Glyph = global::Overseer.Properties.Resources.notification_24;
            this.tbNotifications.Id = 67;
            this.tbNotifications.Name = "tbNotifications";
            this.tbNotifications.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuNotifications_ItemClick);
            // 
            // tbNotificationGroups
            // 
            this.tbNotificationGroups.Caption = "Notification Groups";
            this.tbNotificationGroups.Glyph = global::Overseer.Properties.Resources.notificationgroup_24;
            this.tbNotificationGroups.Id = 68;
            this.tbNotificationGroups.Name = "tbNotificationGroups";
            this.tbNotificationGroups.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuNotificationGroups_ItemClick);
            // 
            // tbPasswords
            // 
            this.tbPasswords.Caption = "Passwords";
            this.tbPasswords.Glyph = global::Overseer.Properties.Resources.password_24;
            this.tbPasswords.Id = 70;
            this.tbPasswords.Name = "tbPasswords";
            this.tbPasswords.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPasswords_ItemClick);
            // 
            // tbSchedules
            // 
            this.tbSchedules.Caption = "Schedules";
            this.tbSchedules.Glyph = global::Overseer.Properties.Resources.schedule_24;
            this.tbSchedules.Id = 71;
            this.tbSchedules.Name = "tbSchedules";
            this.tbSchedules.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuSchedules_ItemClick);
            // 
            // tbOptions
            // 
            this.tbOptions.Caption = "Options";
            this.tbOptions.Glyph = global::Overseer.Properties.Resources.options_24;
            this.tbOptions.Id = 73;
            this.tbOptions.Name = "tbOptions";
            this.tbOptions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuOptions_ItemClick);
            // 
            // tbOverseerService
            // 
            this.tbOverseerService.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.tbOverseerService.Caption = "Service Running";
            this.tbOverseerService.Glyph = global::Overseer.Properties.Resources.ok_24;
            this.tbOverseerService.Id = 82;
            this.tbOverseerService.Name = "tbOverseerService";
            this.tbOverseerService.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.tbOverseerService.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.tbOverseerService_ItemClick);
            // 
            // tbHelp
            // 
            this.tbHelp.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.tbHelp.Caption = "Help";
            this.tbHelp.Glyph = global::Overseer.Properties.Resources.help_24;
            this.tbHelp.Id = 74;
            this.tbHelp.Name = "tbHelp";
            this.tbHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuHelpTopics_ItemClick);
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.FloatLocation = new System.Drawing.Point(312, 188);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuManage),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuTools),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuHelp)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // mnuFile
            // 
            this.mnuFile.Caption = "&File";
            this.mnuFile.Id = 0;
            this.mnuFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuNewResource),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuExit, true)});
            this.mnuFile.Name = "mnuFile";
            // 
            // mnuNewResource
            // 
            this.mnuNewResource.Caption = "New Resource";
            this.mnuNewResource.Glyph = global::Overseer.Properties.Resources.add_24;
            this.mnuNewResource.Id = 12;
            this.mnuNewResource.Name = "mnuNewResource";
            // 
            // mnuExit
            // 
            this.mnuExit.Caption = "E&xit";
            this.mnuExit.Glyph = global::Overseer.Properties.Resources.close_24;
            this.mnuExit.Id = 1;
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuExit_ItemClick);
            // 
            // mnuManage
            // 
            this.mnuManage.Caption = "&Manage";
            this.mnuManage.Id = 8;
            this.mnuManage.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuGroups),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuNotifications, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuNotificationGroups),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuPasswords, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuSchedules),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuIncidentReasons, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCustomTexts),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuActions),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuEventLogFilterSets)});
            this.mnuManage.Name = "mnuManage";
            // 
            // mnuGroups
            // 
            this.mnuGroups.Caption = "Resource &Groups";
            this.mnuGroups.Glyph = global::Overseer.Properties.Resources.ResourceGroup_24;
            this.mnuGroups.Id = 10;
            this.mnuGroups.Name = "mnuGroups";
            this.mnuGroups.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuGroups_ItemClick);
            // 
            // mnuNotifications
            // 
            this.mnuNotifications.Caption = "&Notifications";
            this.mnuNotifications.Glyph = global::Overseer.Properties.Resources.notification_24;
            this.mnuNotifications.Id = 9;
            this.mnuNotifications.Name = "mnuNotifications";
            this.mnuNotifications.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuNotifications_ItemClick);
            // 
            // mnuNotificationGroups
            // 
            this.mnuNotificationGroups.Caption = "Notification Groups";
            this.mnuNotificationGroups.Glyph = global::Overseer.Properties.Resources.notificationgroup_24;
            this.mnuNotificationGroups.Id = 17;
            this.mnuNotificationGroups.Name = "mnuNotificationGroups";
            this.mnuNotificationGroups.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuNotificationGroups_ItemClick);
            // 
            // mnuPasswords
            // 
            this.mnuPasswords.Caption = "&Passwords";
            this.mnuPasswords.Glyph = global::Overseer.Properties.Resources.password_24;
            this.mnuPasswords.Id = 11;
            this.mnuPasswords.Name = "mnuPasswords";
            this.mnuPasswords.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuPasswords_ItemClick);
            // 
            // mnuSchedules
            // 
            this.mnuSchedules.Caption = "Schedules";
            this.mnuSchedules.Glyph = global::Overseer.Properties.Resources.schedule_24;
            this.mnuSchedules.Id = 16;
            this.mnuSchedules.Name = "mnuSchedules";
            this.mnuSchedules.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuSchedules_ItemClick);
            // 
            // mnuIncidentReasons
            // 
            this.mnuIncidentReasons.Caption = "Incident Reasons";
            this.mnuIncidentReasons.Glyph = global::Overseer.Properties.Resources.incidentreason_24;
            this.mnuIncidentReasons.Id = 24;
            this.mnuIncidentReasons.Name = "mnuIncidentReasons";
            this.mnuIncidentReasons.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuIncidentReasons_ItemClick);
            // 
            // mnuCustomTexts
            // 
            this.mnuCustomTexts.Caption = "Custom Texts";
            this.mnuCustomTexts.Glyph = global::Overseer.Properties.Resources.customtext_24;
            this.mnuCustomTexts.Id = 45;
            this.mnuCustomTexts.Name = "mnuCustomTexts";
            this.mnuCustomTexts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuCustomTexts_ItemClick);
            // 
            // mnuActions
            // 
            this.mnuActions.Caption = "Actions";
            this.mnuActions.Glyph = global::Overseer.Properties.Resources.action_24;
            this.mnuActions.Id = 84;
            this.mnuActions.Name = "mnuActions";
            this.mnuActions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuActions_ItemClick);
            // 
            // mnuEventLogFilterSets
            // 
            this.mnuEventLogFilterSets.Caption = "EventLog Filter Sets";
            this.mnuEventLogFilterSets.Glyph = global::Overseer.Properties.Resources.eventlog_24;
            this.mnuEventLogFilterSets.Id = 85;
            this.mnuEventLogFilterSets.Name = "mnuEventLogFilterSets";
            this.mnuEventLogFilterSets.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuEventLogFilterSets_ItemClick);
            // 
            // barSubItem2
            // 
            this.barSubItem2.Caption = "&Reports";
            this.barSubItem2.Id = 52;
            this.barSubItem2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnReportsResourceIncidents),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuReportsAvailability),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuReportsResourceList)});
            this.barSubItem2.Name = "barSubItem2";
            // 
            // btnReportsResourceIncidents
            // 
            this.btnReportsResourceIncidents.Caption = "&Incident Report";
            this.btnReportsResourceIncidents.Glyph = global::Overseer.Properties.Resources.IncidentReport_24;
            this.btnReportsResourceIncidents.Id = 53;
            this.btnReportsResourceIncidents.Name = "btnReportsResourceIncidents";
            this.btnReportsResourceIncidents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnReportsResourceIncidents_ItemClick);
            // 
            // mnuReportsAvailability
            // 
            this.mnuReportsAvailability.Caption = "&Availability Report";
            this.mnuReportsAvailability.Glyph = global::Overseer.Properties.Resources.AvailabilityReport_24;
            this.mnuReportsAvailability.Id = 54;
            this.mnuReportsAvailability.Name = "mnuReportsAvailability";
            this.mnuReportsAvailability.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuReportsAvailability_ItemClick);
            // 
            // mnuReportsResourceList
            // 
            this.mnuReportsResourceList.Caption = "Resource List";
            this.mnuReportsResourceList.Glyph = global::Overseer.Properties.Resources.customtext_24;
            this.mnuReportsResourceList.Id = 86;
            this.mnuReportsResourceList.Name = "mnuReportsResourceList";
            this.mnuReportsResourceList.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuReportsResourceList_ItemClick);
            // 
            // mnuTools
            // 
            this.mnuTools.Caption = "&Tools";
            this.mnuTools.Id = 6;
            this.mnuTools.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnBackupRestoreWizard),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnToolsHostDiscoveryWizard, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuImportText, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuOptions, true)});
            this.mnuTools.Name = "mnuTools";
            // 
            // btnBackupRestoreWizard
            // 
            this.btnBackupRestoreWizard.Caption = "Backup and Restore Wizard";
            this.btnBackupRestoreWizard.Glyph = global::Overseer.Properties.Resources.BackupAndRestore_24;
            this.btnBackupRestoreWizard.Id = 46;
            this.btnBackupRestoreWizard.Name = "btnBackupRestoreWizard";
            this.btnBackupRestoreWizard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnBackupRestoreWizard_ItemClick);
            // 
            // btnToolsHostDiscoveryWizard
            // 
            this.btnToolsHostDiscoveryWizard.Caption = "Resource Discovery Wizard";
            this.btnToolsHostDiscoveryWizard.Glyph = global::Overseer.Properties.Resources.ResourceDiscoveryWizard24;
            this.btnToolsHostDiscoveryWizard.Id = 50;
            this.btnToolsHostDiscoveryWizard.Name = "btnToolsHostDiscoveryWizard";
            this.btnToolsHostDiscoveryWizard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnToolsHostDiscoveryWizard_ItemClick);
            // 
            // mnuImportText
            // 
            this.mnuImportText.Caption = "Text File Import Wizard";
            this.mnuImportText.Glyph = global::Overseer.Properties.Resources.ImportTextFile_24;
            this.mnuImportText.Id = 47;
            this.mnuImportText.ImageIndex = 23;
            this.mnuImportText.Name = "mnuImportText";
            this.mnuImportText.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuImportText_ItemClick);
            // 
            // mnuOptions
            // 
            this.mnuOptions.Caption = "&Options";
            this.mnuOptions.Glyph = global::Overseer.Properties.Resources.options_24;
            this.mnuOptions.Id = 7;
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuOptions_ItemClick);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Caption = "&Help";
            this.mnuHelp.Id = 2;
            this.mnuHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuHelpTopics),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuHelpGettingStartedWizard, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuOrderNow, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnLicense),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuAboutOverseer)});
            this.mnuHelp.Name = "mnuHelp";
            // 
            // mnuHelpTopics
            // 
            this.mnuHelpTopics.Caption = "Help &Topics";
            this.mnuHelpTopics.Glyph = global::Overseer.Properties.Resources.help_24;
            this.mnuHelpTopics.Id = 3;
            this.mnuHelpTopics.Name = "mnuHelpTopics";
            this.mnuHelpTopics.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuHelpTopics_ItemClick);
            // 
            // mnuHelpGettingStartedWizard
            // 
            this.mnuHelpGettingStartedWizard.Caption = "Getting Started Wizard";
            this.mnuHelpGettingStartedWizard.Glyph = global::Overseer.Properties.Resources.wizard_24;
            this.mnuHelpGettingStartedWizard.Id = 83;
            this.mnuHelpGettingStartedWizard.Name = "mnuHelpGettingStartedWizard";
            this.mnuHelpGettingStartedWizard.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuHelpGettingStartedWizard_ItemClick);
            // 
            // mnuOrderNow
            // 
            this.mnuOrderNow.Caption = "&Order Now";
            this.mnuOrderNow.Glyph = global::Overseer.Properties.Resources.order_24;
            this.mnuOrderNow.Id = 4;
            this.mnuOrderNow.Name = "mnuOrderNow";
            this.mnuOrderNow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuOrderNow_ItemClick);
            // 
            // btnLicense
            // 
            this.btnLicense.Caption = "License...";
            this.btnLicense.Glyph = global::Overseer.Properties.Resources.license_24;
            this.btnLicense.Id = 42;
            this.btnLicense.Name = "btnLicense";
            this.btnLicense.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnLicense_ItemClick);
            // 
            // mnuAboutOverseer
            // 
            this.mnuAboutOverseer.Caption = "About Overseer";
            this.mnuAboutOverseer.Glyph = global::Overseer.Properties.Resources.about_24;
            this.mnuAboutOverseer.Id = 5;
            this.mnuAboutOverseer.Name = "mnuAboutOverseer";
            this.mnuAboutOverseer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mnuAboutOverseer_ItemClick);
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(798, 61);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 502);
            this.barDockControlBottom.Size = new System.Drawing.Size(798, 23);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 61);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 441);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(798, 61);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 441);
            // 
            // mnuNewResource_Ping
            // 
            this.mnuNewResource_Ping.Id = 77;
            this.mnuNewResource_Ping.Name = "mnuNewResource_Ping";
            // 
            // mnuDeleteResource
            // 
            this.mnuDeleteResource.Id = 78;
            this.mnuDeleteResource.Name = "mnuDeleteResource";
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Id = 79;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Import";
            this.barButtonItem1.Id = 38;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barSubItem1
            // 
            this.barSubItem1.Caption = "Import";
            this.barSubItem1.Id = 39;
            this.barSubItem1.Name = "barSubItem1";
            // 
            // mnuDuplicateResource
            // 
            this.mnuDuplicateResource.Id = 80;
            this.mnuDuplicateResource.Name = "mnuDuplicateResource";
            // 
            // barButtonItem5
            // 
            this.barButtonItem5.Id = 81;
            this.barButtonItem5.Name = "barButtonItem5";
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Incident Reasons";
            this.barButtonItem3.Id = 72;
            this.barButtonItem3.Name = "barButtonItem3";
            // 
            // ResourceGroupTree
            // 
            this.ResourceGroupTree.AllowDrop = true;
            this.ResourceGroupTree.Dock = System.Windows.Forms.DockStyle.Left;
            this.ResourceGroupTree.Location = new System.Drawing.Point(0, 61);
            this.ResourceGroupTree.Name = "ResourceGroupTree";
            this.ResourceGroupTree.OptionsBehavior.Editable = false;
            this.ResourceGroupTree.OptionsView.ShowColumns = false;
            this.ResourceGroupTree.OptionsView.ShowHorzLines = false;
            this.ResourceGroupTree.OptionsView.ShowIndicator = false;
            this.ResourceGroupTree.Size = new System.Drawing.Size(190, 441);
            this.ResourceGroupTree.TabIndex = 2;
            this.ResourceGroupTree.SelectTreeEntry += new ResourceGroupTree.SelectTreeEntryEvent(this.ResourceGroupTree_SelectTreeEntry);
            this.ResourceGroupTree.DragResourcesToGroup += new ResourceGroupTree.DragResourcesToGroupEvent(this.ResourceGroupTree_DragResourcesToGroup);
            // 
            // splitterControl1
            // 
            this.splitterControl1.Location = new System.Drawing.Point(190, 61);
            this.splitterControl1.Name = "splitterControl1";
            this.splitterControl1.Size = new System.Drawing.Size(5, 441);
            this.splitterControl1.TabIndex = 1;
            this.splitterControl1.TabStop = false;
            // 
            // resourceListGrid1
            // 
            this.resourceListGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resourceListGrid1.FilterGroupID = 0;
            this.resourceListGrid1.FilterResourceType = OverseerLib.ResourceType.Unknown;
            this.resourceListGrid1.Location = new System.Drawing.Point(195, 61);
            this.resourceListGrid1.Name = "resourceListGrid1";
            this.resourceListGrid1.Size = new System.Drawing.Size(603, 441);
            this.resourceListGrid1.TabIndex = 7;
            // 
            // tmrServiceStatus
            // 
            this.tmrServiceStatus.Interval = 2000;
            this.tmrServiceStatus.Tick += new System.EventHandler(this.tmrServiceStatus_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(798, 525);
            this.Controls.Add(this.resourceListGrid1);
            this.Controls.Add(this.splitterControl1);
            this.Controls.Add(this.ResourceGroupTree);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.Text = "Overseer Network Monitor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ResourceGroupTree)).EndInit();
            this.ResumeLayout(false);
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Load also hides the splash screen. This call runs once the form is visible, before
            // any trial dialog appears.
            OverseerSplash.HideSplash();

            if (OverseerApp.GetInstance().License.IsTrial)
            {
                // Only trial licenses see this dialog, and it is modal, so the main window waits
                // until it is closed.
                TrialNagScreen tns = new TrialNagScreen();
                tns.ShowDialog();
            }
        }

        private void SaveLayout()
        {
            // Writes to the "WindowPos" node that RestoreLayout reads. The two node names must
            // stay the same, or saved positions will be lost.
            FormLayoutManager.SaveSizeAndPosition(OverseerApp.GetInstance().ral.GetSubKeyNode("WindowPos"), this);
            resourceListGrid1.SaveLayout();
        }

        private void RestoreLayout()
        {
            // Reads the node that SaveLayout writes, then loads the grid's own saved layout.
            FormLayoutManager.LoadSizeAndPosition(OverseerApp.GetInstance().ral.GetSubKeyNode("WindowPos"), this);
            resourceListGrid1.LoadLayout();
        }

        /// <summary>
        /// Maps the service state to the toolbar button. Running shows the ok glyph, and any other
        /// status shows "not running". Any exception while opening or querying the service shows
        /// "not installed" and is logged, so a service that stays unavailable writes a log entry on
        /// every timer tick.
        /// </summary>
        private void UpdateServiceStatus()
        {
            try
            {
                // The using block releases the controller on every call, which matters because
                // this runs every two seconds.
                using (ServiceController sc = new ServiceController("OverseerSvc"))
                {
                    if (sc.Status == ServiceControllerStatus.Running)
                    {
                        tbOverseerService.Caption = "Service Running";
                        tbOverseerService.Glyph = global::Overseer.Properties.Resources.ok_24;
                    }
                    else
                    {
                        tbOverseerService.Caption = "Service not Running!";
                        tbOverseerService.Glyph = global::Overseer.Properties.Resources.close_24;
                    }
                }
            }
            catch (Exception ex)
            {
                tbOverseerService.Caption = "Service not installed!";
                tbOverseerService.Glyph = global::Overseer.Properties.Resources.close_24;

                Log.Write(ex.ToString());
            }


        }

        private void UpdateMainFormCaption()
        {
            // Recomputed after the license dialog closes, because the license string shown in the
            // title can change there.
            this.Text = string.Format("Overseer Network Monitor - {0}", OverseerApp.GetInstance().License.LicenseString);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            UpdateMainFormCaption();

            this.ResourceGroupTree.UpdateTree();

            _ResourceController = new ResourceController();
            // After the controller reports changed resources, only the tree is rebuilt here; this
            // handler does not refresh the grid.
            _ResourceController.ResourcesChanged += (object sender2, EventArgs e2) =>
                {
                    ResourceGroupTree.UpdateTree();
                };

            // The first filter is the group stored on the first root node, with
            // ResourceType.Unknown as the type, matching the designer's default.
            resourceListGrid1.FilterGroupID = (int)this.ResourceGroupTree.Nodes[0].GetValue("group");
            resourceListGrid1.FilterResourceType = ResourceType.Unknown;

            // Init runs after both filter values are set, so the first data load already uses
            // them.
            resourceListGrid1.Init(_ResourceController);

            OverseerSplash.HideSplash();

            // Asks to start the service only when it is fully stopped, and only once, at startup.
            CheckServiceRunning();

            // license audit
            int iTotalResources = ResourceList.GetTotalResources();
            // The message appears only when the total is strictly greater than the licensed count.
            // With 25 licensed, 26 resources show the error, while exactly 25 do not.
            if (iTotalResources > OverseerApp.GetInstance().License.ResourcesLicensed)
            {
                // too many resources!
                MessageBox.Show("Resource license limit has been exceeded. Your resources may not be monitored. Please see Help->License to enter a license for more resources.",
                    "Resource limit exceeded", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // mssql audit
            if (BRASATECApp.DBType.MSSQL == OverseerApp.GetInstance().DatabaseType &&
                false == OverseerApp.GetInstance().License.MSSQLLicensed)
            {
                // bad mssql license!
                MessageBox.Show("MSSQL database is in use without a valid SQL add-on license. Please enter a valid license or contact support. Your resources are NOT being monitored.",
                    "Invalid or missing SQL add-on license", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // sqlite database size warning
            if(OverseerApp.GetInstance().Settings.GetSettingBool("CHECK SQLITE SIZE") &&
                BRASATECApp.DBType.SQLite == OverseerApp.GetInstance().DatabaseType)
            {
                // This branch runs only when DatabaseType is SQLite, and the cast assumes the
                // database object is then a DAL_SQLite whose strDatabase holds the file path.
                FileInfo fi = new FileInfo(((DAL_SQLite)OverseerApp.GetInstance().db).strDatabase);
                // Integer division truncates at each step. A file of 524,800,000 bytes gives
                // 512,500 KB, then 500 MB, which does not exceed 500, so no warning appears until
                // the file reaches 501 whole megabytes.
                long lSizeMB = fi.Length / 1024 / 1024;
                int iMaxMB = 500;
                if (lSizeMB > iMaxMB)
                {
                    // {0:n0} formats both sizes with thousand separators, for example 1,024MB.
                    DialogResult dr = MessageBox.Show(
                        string.Format("Your SQLite database used by Overseer is currently {0:n0}MB.\nOverseer starts to slow down when your SQLite database is larger than {1:n0}MB.\nWould you like to upgrade to an MSSQL-based database?",
                            lSizeMB, iMaxMB), "Large SQLite database", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (dr == DialogResult.Yes)
                    {
                        // Opens the upgrade page in the default browser and passes the license key
                        // as a query value. Choosing No does nothing.
                        Process.Start(String.Format("https://www.vendor.example/AddUpgradeItem.aspx?item_no=OV5_MSSQL&key={0}", OverseerApp.GetInstance().License.LicenseKey));
                    }

                }
            }

            // check version
            bool bCheckVersion = OverseerApp.GetInstance().Settings.GetSettingBool("CHECK_NEW_VERSION_ON_STARTUP");

            // bCheckVersion starts from the setting and can only be cleared below: by an expired
            // trial or by expired support.
            OverseerLicense lic = OverseerApp.GetInstance().License;
            if (lic.IsTrial)
            {
                // An expired trial skips the version check and shows no support message. A trial
                // that has not expired keeps the setting.
                if (lic.TrialLicense.IsExpired)
                {
                    bCheckVersion = false;
                }
            }
            else // non trial license
            {
                // Check if support is available - if not notify
                SupportChecker sc = new SupportChecker();
                // If the support check fails, no support message is shown and bCheckVersion keeps
                // the setting's value.
                if (!sc.Failure)
                {
                    if (sc.Expired)
                    {
                        // With support expired, the user is not offered new versions. The renewal
                        // page opens after the error message without asking.
                        bCheckVersion = false; // support expired, don't allow upgrading!
                        MessageBox.Show(
                            String.Format("Your support for Overseer expired on {0}.\nPlease renew to continue to receive updates and support.", sc.ExpirationDate.ToShortDateString()),
                            "Support expired!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Process.Start(sc.UpgradeSupportPath);
                    }
                    else if (sc.ExpiresSoon)
                    {
                        // Reached only when support has not expired yet. The renewal page opens
                        // only if the user answers Yes, and the version check still runs either
                        // way.
                        DialogResult dr = MessageBox.Show(
                            String.Format("Your support for Overseer expires in {0} days on {1}.\nWould you like to renew now to continue receiving updates and support?", sc.ExpiresInDays, sc.ExpirationDate.ToShortDateString()),
                            "Support expires soon", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (dr == DialogResult.Yes)
                        {
                            Process.Start(sc.UpgradeSupportPath);
                        }
                    }
                }
            }

            if (bCheckVersion)
            {
                VersionChecker vc = new VersionChecker();
                // The versions are formatted with three components, for example 5.2.1, and the
                // download page opens only on Yes.
                if (vc.NewVersionAvailable)
                {
                    if (DialogResult.Yes == MessageBox.Show(
                        String.Format("A new version of Overseer is now available.\n\nCurrent Version: {0}\nLatest Version: {1}\n\nWould you like to download the latest version now?", 
                            vc.CurrentVersion.ToString(3), vc.LatestVersion.ToString(3)), 
                            "New Version Available", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        Process.Start(vc.NewVersionPath);
                    }
                }
            }

            // test if this is the first run
            GettingStartedWizard(false);
        }

        private void mnuExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Close raises FormClosing, so exiting from the menu also saves the layout.
            Close();
        }

        private void mnuAboutOverseer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            About frmAbout = new About();
            frmAbout.AppName = "Overseer Network Monitor";
            frmAbout.CopyrightStartYear = 2003;
            frmAbout.AppWebsite = "http://www.vendor.example/";
            frmAbout.imgAboutIcon = Overseer.Properties.Resources.Overseer_48;

            // handle reset of bomb
            frmAbout.ResetBomb += (sender1, e1) =>
                {
                    OverseerApp.GetInstance().License.TrialLicense.ResetBomb();
                };

            frmAbout.ShowDialog();
        }

        private void mnuOptions_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OverseerOptions frm = new OverseerOptions();
            // The tree and grid are refreshed after the dialog closes, whichever button closed it,
            // since options may change what they show.
            frm.ShowDialog();

            ResourceGroupTree.UpdateTree();
            resourceListGrid1.RefreshData();
        }

        private void mnuNotifications_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EditNotificationsController frm = new EditNotificationsController();
            // Each Manage-style controller here handles its own editing. This handler refreshes
            // nothing afterwards.
            frm.Manage();
        }

        private void mnuGroups_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EditGroupsController frm = new EditGroupsController();
            frm.Manage();

            // Groups are shown in the tree, so the tree is rebuilt after editing. The grid keeps
            // its current filter and data.
            ResourceGroupTree.UpdateTree();
        }

        private void mnuPasswords_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EditPasswordsController frm = new EditPasswordsController();
            frm.Manage();
        }

        private void mnuSchedules_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EditSchedulesController frm = new EditSchedulesController();
            frm.Manage();
        }

        private void mnuNotificationGroups_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EditNotificationGroupsController frm = new EditNotificationGroupsController();
            frm.Manage();
        }

        private void mnuIncidentReasons_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EditIncidentReasonsController frm = new EditIncidentReasonsController();
            frm.Manage();
        }

        private void mnuActions_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EditActionsController frm = new EditActionsController();
            frm.Manage();
        }

        private void mnuEventLogFilterSets_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EditEventLogFilterSetsController frm = new EditEventLogFilterSetsController();
            frm.Manage();
        }

        private void mnuReportsResourceList_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReportParametersGroupOnly frm = new ReportParametersGroupOnly();

            // get parameters, display report window
            if (DialogResult.OK == frm.ShowDialog())
            {
                ReportDS.ResourceListDS ds = new ReportDS.ResourceListDS();
                // Fills the list for the chosen group, passing ResourceType.Unknown as the type,
                // the same value the grid uses at startup.
                ds.Fill(frm.iGroupID, ResourceType.Unknown);

                ReportListRpt rpt = new ReportListRpt();
                rpt.DataSource = ds;
                rpt.ShowPreviewDialog();
            }
        }

        private void btnReportsResourceIncidents_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReportParameters frm = new ReportParameters();

            // get parameters, display report window
            if (DialogResult.OK == frm.ShowDialog())
            {
                ReportDS.ResourceIncidentsDS ds = new ReportDS.ResourceIncidentsDS();
                // bGroup chooses a report for a whole group or for the single resource picked in
                // the dialog. Both paths use the same date range.
                if (frm.bGroup)
                {
                    ds.FillGroup(frm.iGroupID, frm.dStart, frm.dEnd);
                }
                else
                {
                    ds.FillResource(frm.SelectedResource.ID, frm.SelectedResource.Name, frm.dStart, frm.dEnd);
                }

                ResourceIncidents rpt = new ResourceIncidents();
                // The report gets the same start and end dates used to fill its data set.
                rpt.dStart = frm.dStart;
                rpt.dEnd = frm.dEnd;
                rpt.DataSource = ds;
                rpt.ShowPreviewDialog();
            }

        }

        private void mnuReportsAvailability_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ReportParameters frm = new ReportParameters();
            // Lets the dialog offer an interval choice. The interval picked is passed to both fill
            // methods below.
            frm.AllowInterval = true;

            // get parameters, display report window
            if (DialogResult.OK == frm.ShowDialog())
            {
                ReportDS.AvailabilityDS ds = new ReportDS.AvailabilityDS();
                if (frm.bGroup)
                {
                    ds.FillGroup(frm.iGroupID, frm.dStart, frm.dEnd, frm.CurrentInterval);
                }
                else
                {
                    ds.FillResource(frm.SelectedResource.ID, frm.SelectedResource.Name, frm.dStart, frm.dEnd, frm.CurrentInterval);
                }

                ResourceAvailability rpt = new ResourceAvailability();
                rpt.dStart = frm.dStart;
                rpt.dEnd = frm.dEnd;
                rpt.DataSource = ds;
                rpt.ShowPreviewDialog();
            }
        }

        private void btnBackupRestoreWizard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Grid updates stay off while the wizard works on the database, and are turned back on
            // once it closes.
            resourceListGrid1.DisableUpdates = true;

            BackupAndRestoreWizard frm = new BackupAndRestoreWizard(OverseerApp.GetInstance().db);
            frm.SetDefaultBackupPath(OverseerApp.GetInstance().Settings.GetSetting("DEFAULT BACKUP PATH"));
            frm.DefaultRestorePath = OverseerApp.GetInstance().Settings.GetSetting("DEFAULT BACKUP PATH");
            frm.ShowDialog();

            resourceListGrid1.DisableUpdates = false;


            // Refreshed after the wizard because a restore can replace both the groups and the
            // resources.
            ResourceGroupTree.UpdateTree();
            resourceListGrid1.RefreshData();

        }

        private void mnuOrderNow_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the pricing page in the default browser.
            Process.Start("http://www.vendor.example/Pricing.aspx");
        }

        private void btnLicense_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            OverseerLicenseInfo lic = new OverseerLicenseInfo(OverseerApp.GetInstance().License);
            lic.ShowDialog();

            // The license may have changed in the dialog, so the title is rebuilt.
            UpdateMainFormCaption();
        }

        private void mnuHelpTopics_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the compiled help file by its relative name.
            Help.ShowHelp(this, "Overseer.chm");
        }

        private void mnuCustomTexts_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EditCustomTextsController frm = new EditCustomTextsController();
            frm.Manage();
        }

        /// <summary>
        /// Asks to start the service only when its status is Stopped; pending or paused states
        /// produce no prompt. A failure while starting is logged and shown. The outer catch ignores
        /// errors from reading the status, such as a service that cannot be found, so startup
        /// carries on and the status button reports it instead.
        /// </summary>
        private void CheckServiceRunning()
        {
            try
            {
                ServiceController sc = new ServiceController("OverseerSvc");

                if (sc.Status == ServiceControllerStatus.Stopped)
                {
                    if (DialogResult.Yes == MessageBox.Show(this, "Overseer Service is not running.\nWould you like to start it now?", "Overseer Service is not running", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        try
                        {
                            // Start returns without waiting for the service to run. The toolbar
                            // caption changes on the next timer tick.
                            sc.Start();
                        }
                        catch (Exception ex)
                        {
                            Log.Write(ex.ToString());
                            MessageBox.Show(this, string.Format("Error starting Overseer service:\n {0}", ex.Message));
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        private void mnuImportText_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LaunchTextImportWizard();
        }

        private void LaunchTextImportWizard()
        {
            ImportWizard frm = new ImportWizard();
            frm.ShowDialog();

            // Refreshes both views after the wizard, since an import can add resources and groups.
            resourceListGrid1.RefreshData();
            ResourceGroupTree.UpdateTree();
        }

        private void btnToolsHostDiscoveryWizard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            LaunchDiscoveryWizard();
        }

        private void LaunchDiscoveryWizard()
        {
            DiscoveryWizard frm = new DiscoveryWizard();
            frm.ShowDialog();

            // refresh list
            ResourceGroupTree.UpdateTree();
            // Same refresh as after a text import, because discovery can also create resources and
            // groups.
            resourceListGrid1.RefreshData();
        }

        private void GettingStartedWizard(bool pForceRun = false)
        {
            OverseerRAL ral = new OverseerRAL();
            // If "FirstRunDone" was never stored, the default depends on whether any resources
            // exist. With 0 resources the default is false and the wizard opens; with 3 resources
            // it is true and the wizard is skipped. pForceRun, from the Help menu, bypasses this
            // check.
            if (pForceRun || !ral.GetBoolValue("FirstRunDone", ResourceList.GetTotalResources() > 0))
            {
                // first time run!
                GettingStartedWizard gsw = new GettingStartedWizard();
                if (DialogResult.OK == gsw.ShowDialog())
                {
                    // The choice is matched as a string. Any value not listed does nothing, just
                    // like "Manual".
                    switch (gsw.CreateResourcesBy)
                    {
                        case "Discovery":
                            LaunchDiscoveryWizard();
                            break;
                        case "TextImport":
                            LaunchTextImportWizard();
                            break;
                        case "DemoData":
                            // show demodata wizard
                            DemoDataWizard ddw = new DemoDataWizard();
                            ddw.ShowDialog();

                            // refresh
                            ResourceGroupTree.UpdateTree();
                            // Demo data is created by its own wizard, so the refresh happens here.
                            // The discovery and import branches refresh inside their launcher
                            // methods.
                            resourceListGrid1.RefreshData();

                            break;
                        case "Manual":
                            // nothing to do
                            break;
                    }
                }

                // Set whether the wizard was confirmed or cancelled, so it does not open again by
                // itself on later starts.
                ral.SetBoolValue("FirstRunDone", true);
            }
        }

        private void ResourceGroupTree_SelectTreeEntry(object sender, ResourceGroupTree.SelectTreeEntryEventArgs e)
        {
            // Both filters are set before RefreshData, so the reload uses the new group and the
            // new type together.
            resourceListGrid1.FilterGroupID = e.iGroupID;
            resourceListGrid1.FilterResourceType = e.resourceType;
            resourceListGrid1.RefreshData();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // save layout
            SaveLayout();

        }

        private void tmrServiceStatus_Tick(object sender, EventArgs e)
        {
            UpdateServiceStatus();
        }

        private void tbOverseerService_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                using (ServiceController sc = new ServiceController("OverseerSvc"))
                {
                    // Toggles the service. When it is running, the user must confirm before it
                    // stops; in any other state it is started without asking.
                    if (sc.Status == ServiceControllerStatus.Running)
                    {
                        if (DialogResult.Yes == MessageBox.Show(
                            "Stopping the Overseer service will stop monitoring of all resources.\nAre you sure?",
                            "Stop Overseer Service?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            sc.Stop();
                            // WaitForStatus waits up to 30 seconds and throws a timeout exception
                            // if the status is not reached. That exception is caught below, logged
                            // and shown to the user.
                            sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                            // Updates the caption now instead of waiting up to two seconds for the
                            // timer.
                            UpdateServiceStatus();
                        }
                    }
                    else
                    {
                        sc.Start();
                        sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
                        UpdateServiceStatus();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Write(ex.ToString());
                // Shows the full exception text, not just its message as CheckServiceRunning does.
                MessageBox.Show(string.Format("Error starting/stopping Overseer service:\n {0}", ex.ToString()));
            }
        }

        private void mnuHelpGettingStartedWizard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Forces the wizard even after the first run, and it sets "FirstRunDone" again when it
            // finishes.
            GettingStartedWizard(true);
        }

        private void ResourceGroupTree_DragResourcesToGroup(object sender, ResourceGroupTree.DragResourcesToGroupEventArgs e)
        {
            // Each ID is loaded and saved on its own. IDs that no longer load are skipped, and an
            // ID listed twice is just saved twice with the same group.
            foreach (int iResourceID in e.ResourceIDs)
            {
                Resource res = Resource.GetByID(iResourceID);
                if (null != res)
                {
                    res.GroupID = e.iGroupID;
                    res.Save();
                }
            }

            // Refreshed once after the loop rather than after each save, so both views show all
            // the moved resources together.
            ResourceGroupTree.UpdateTree();
            resourceListGrid1.RefreshData();

        }
	}
}
