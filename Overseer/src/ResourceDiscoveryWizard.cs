/*
 * Runs a Windows Forms wizard that gathers discovery options, organizational units and monitoring
 * settings, then discovers and creates resources. SelectedPageChanging checks and prepares a page
 * before a forward move. SelectedPageChanged starts the work for the page just entered. Discovery
 * and creation each run on a BackgroundWorker that shows its status in a label and progress bar.
 * When a worker finishes, it moves the wizard on with SetNextPage. The four settings dropdowns are
 * filled from shared lists and are refilled after their edit dialogs close.
 */
namespace Overseer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
	using System.Security;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraWizard;
	using DevExpress.XtraGrid.Views.Grid.ViewInfo;
	using PelviTra;
    using NorroVio;
    using OverseerLib;


    /// <summary>
    /// Holds every page and control as a field created in InitializeComponent; the order the user
    /// steps through comes from the Pages.AddRange call, not from the Controls.Add order.
    /// </summary>
    public class ResourceDiscoveryWizard : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles all page navigation; its SelectedPageChanging and SelectedPageChanged events are
        /// wired to the two handlers below.
        /// </summary>
        private DevExpress.XtraWizard.WizardControl wizControl;
        private DevExpress.XtraWizard.WelcomeWizardPage pgWelcome;
        private DevExpress.XtraWizard.WizardPage pgDiscoveryOptions;
        private DevExpress.XtraWizard.CompletionWizardPage pgComplete;
        private DevExpress.XtraWizard.WizardPage pgResourceSelection;
        private DevExpress.XtraWizard.WizardPage pgDiscovery;
        private DevExpress.XtraWizard.WizardPage pgGeneralResourceOptions;
        private DevExpress.XtraWizard.WizardPage pgCreatingResources;
        private DevExpress.XtraEditors.GroupControl grpResourceTypes;
        private DevExpress.XtraEditors.SimpleButton btnEventLogOptions;
        private DevExpress.XtraEditors.SimpleButton btnDiskSpaceOptions;
        private DevExpress.XtraEditors.SimpleButton btnServiceOptions;
        private DevExpress.XtraEditors.SimpleButton btnPingOptions;
        private DevExpress.XtraEditors.CheckEdit chkEventLog;
        private DevExpress.XtraEditors.CheckEdit chkDiskSpace;
        private DevExpress.XtraEditors.CheckEdit chkService;
        private DevExpress.XtraEditors.CheckEdit chkPing;
        private DevExpress.XtraEditors.GroupControl grpDiscoveryOptions;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Set in InitializeComponent to report progress and accept cancellation, which
        /// btnCancelDiscovery_Click and DoWork rely on.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwDiscoverResources;
        private System.ComponentModel.BackgroundWorker bwCreateResources;
        private DevExpress.XtraEditors.SimpleButton btnCancelDiscovery;
        private DevExpress.XtraEditors.LabelControl lblStatusDiscovery;
        private DevExpress.XtraEditors.ProgressBarControl progressBarDiscovery;
		protected DevExpress.XtraEditors.SimpleButton cmdCustomTexts;
		protected DevExpress.XtraEditors.ComboBoxEdit ddlCustomText;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.SimpleButton cmdGroups;
		private DevExpress.XtraEditors.ComboBoxEdit ddlGroups;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.SimpleButton cmdNotificationGroups;
		protected DevExpress.XtraEditors.SimpleButton cmdSchedules;
		private DevExpress.XtraEditors.ComboBoxEdit ddlNotificationGroup;
		protected DevExpress.XtraEditors.ComboBoxEdit ddlSchedule;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		protected DevExpress.XtraEditors.LabelControl labelControl2;
		/// <summary>
		/// Holds one IsNotBlank rule for each of the four dropdowns on the general options page,
		/// checked when that page is left going forward.
		/// </summary>
		private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxSettingsValidation;
		private DevExpress.XtraEditors.GroupControl grpResourceList;
		private PelviTra.SimpleTreeControl treeHostResources;
		private DevExpress.XtraEditors.LabelControl lblCreateResourcesStatus;
		private DevExpress.XtraEditors.ProgressBarControl ProgressBarCreateResources;
		private DevExpress.XtraEditors.SimpleButton btnClearAll;
		private DevExpress.XtraEditors.SimpleButton btnSelectAll;
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraWizard.WizardPage pgPickOUs;
		private DevExpress.XtraEditors.GroupControl gcOrgUnits;
		private DevExpress.XtraEditors.SimpleButton btnClearAllOU;
		private DevExpress.XtraEditors.SimpleButton btnSelectAllOU;
		private DevExpress.XtraEditors.CheckedListBoxControl chkListBoxOUs;

		/// <summary>
		/// InitializeComponent must run first, because the Update methods and the selection code
		/// below use the controls it creates.
		/// </summary>
		public ResourceDiscoveryWizard()
        {
            InitializeComponent();

			UpdateGroups();
			UpdateSchedules();
			UpdateNotificationGroups();
			UpdateCustomTexts();

			// Each non-empty list gets its first entry selected, so the IsNotBlank rules pass by
			// default; an empty list leaves its dropdown blank, and validation then holds the user
			// on the options page until an entry exists.
			if (ddlGroups.Properties.Items.Count > 0)
			{
				ddlGroups.SelectedIndex = 0;
			}
			if (ddlCustomText.Properties.Items.Count > 0)
			{
				ddlCustomText.SelectedIndex = 0;
			}
			if (ddlSchedule.Properties.Items.Count > 0)
			{
				ddlSchedule.SelectedIndex = 0;
			}
			if (ddlNotificationGroup.Properties.Items.Count > 0)
			{
				ddlNotificationGroup.SelectedIndex = 0;
			}
			
			// Called here with false; wizControl_SelectedPageChanged calls it with true when the
			// user leaves the discovery options or general options page.
			UpdateData(false);
            
        }

		protected void UpdateData(bool bSave)
        {
		
		}

		/// <summary>
		/// Selects the first item whose Value equals pValue and leaves the selection unchanged when
		/// none matches; the foreach casts every item to DropdownItem, so any other item type
		/// throws.
		/// </summary>
		private void SetItem(ComboBoxEdit pDDL, int pValue)
		{
			foreach (DropdownItem item in pDDL.Properties.Items)
			{
				if (item.Value == pValue)
				{
					pDDL.SelectedItem = item;
					break;
				}
			}
		}

		/// <summary>
		/// Rebuilds the dropdown with one DropdownItem per group, holding its Name and ID, then
		/// restores the earlier selection if Contains finds it; because the items are new objects,
		/// a match depends on how DropdownItem compares for equality, and without a match nothing
		/// stays selected.
		/// </summary>
		public void UpdateGroups()
		{
			object lCurrentSelection = ddlGroups.SelectedItem;
			ddlGroups.Properties.Items.Clear();
			foreach (ResourceGroup lGroup in List_ResourceGroups.GetList())
			{
				ddlGroups.Properties.Items.Add(new DropdownItem(lGroup.Name, lGroup.ID));
			}

			if (lCurrentSelection != null && ddlGroups.Properties.Items.Contains(lCurrentSelection))
			{
				ddlGroups.SelectedItem = lCurrentSelection;
			}
		}

		/// <summary>
		/// Same rebuild-and-restore steps as UpdateGroups, applied to the schedule list.
		/// </summary>
		public void UpdateSchedules()
		{
			object lCurrentSelection = ddlSchedule.SelectedItem;
			ddlSchedule.Properties.Items.Clear();
			foreach (Schedule lItem in List_Schedules.GetList())
			{
				ddlSchedule.Properties.Items.Add(new DropdownItem(lItem.Name, lItem.ID));
			}

			if (lCurrentSelection != null && ddlSchedule.Properties.Items.Contains(lCurrentSelection))
			{
				ddlSchedule.SelectedItem = lCurrentSelection;
			}
		}

		/// <summary>
		/// Same rebuild-and-restore steps as UpdateGroups, applied to the notification group list.
		/// </summary>
		public void UpdateNotificationGroups()
		{
			object lCurrentSelection = ddlNotificationGroup.SelectedItem;
			ddlNotificationGroup.Properties.Items.Clear();
			foreach (NotificationGroup lItem in List_NotificationGroups.GetList())
			{
				ddlNotificationGroup.Properties.Items.Add(new DropdownItem(lItem.Name, lItem.ID));
			}

			if (lCurrentSelection != null && ddlNotificationGroup.Properties.Items.Contains(lCurrentSelection))
			{
				ddlNotificationGroup.SelectedItem = lCurrentSelection;
			}
		}

		/// <summary>
		/// Same rebuild-and-restore steps as UpdateGroups, applied to the custom text list.
		/// </summary>
		public void UpdateCustomTexts()
		{
			object lCurrentSelection = ddlCustomText.SelectedItem;
			ddlCustomText.Properties.Items.Clear();
			foreach (CustomText lItem in List_CustomTexts.GetList())
			{
				ddlCustomText.Properties.Items.Add(new DropdownItem(lItem.Name, lItem.ID));
			}

			if (lCurrentSelection != null && ddlCustomText.Properties.Items.Contains(lCurrentSelection))
			{
				ddlCustomText.SelectedItem = lCurrentSelection;
			}
		}

		/// <summary>
		/// The dropdown is rebuilt after Manage returns, so entries added, renamed or removed there
		/// appear at once, and the current choice is kept where it still matches.
		/// </summary>
		private void cmdSchedules_Click(object sender, EventArgs e)
		{
			new EditSchedulesController().Manage();
			UpdateSchedules();
		}

		private void cmdNotificationGroups_Click(object sender, EventArgs e)
		{
			new EditNotificationGroupsController().Manage();
			UpdateNotificationGroups();
		}

		private void cmdGroups_Click(object sender, EventArgs e)
		{
			new EditGroupsController().Manage();
			UpdateGroups();
		}

		private void cmdCustomTexts_Click(object sender, EventArgs e)
		{
			new EditCustomTextsController().Manage();
			UpdateCustomTexts();
		}

		private void treeHostResources_CustomDrawNodeCheckBox(object sender, DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventArgs e)
		{

		}

		private void HostDiscoveryWizard_Load(object sender, EventArgs e)
		{
		
		}

		/// <summary>
		/// Called when the user moves forward onto the resource selection page; clears the tree,
		/// expands every node and focuses the first root node when there is one.
		/// </summary>
		protected void FillSelectionTree()
		{
			treeHostResources.ClearNodes();


			treeHostResources.ExpandAll();
			if (treeHostResources.Nodes.Count > 0)
			{
				treeHostResources.SetFocusedNode(treeHostResources.Nodes[0]);
			}
		}

		protected void UpdateSelectionsFromTree()
		{
		
		}



		private void btnPingOptions_Click(object sender, EventArgs e)
		{
		}

		private void btnServiceOptions_Click(object sender, EventArgs e)
		{
		}

		private void btnDiskSpaceOptions_Click(object sender, EventArgs e)
		{
		}

		private void btnEventLogOptions_Click(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Each Options button is enabled only while its resource type is checked; the four
		/// CheckedChanged events call this, and so does the page-shown handler with null arguments,
		/// so the parameters must stay unused.
		/// </summary>
		private void pgDiscoveryOptions_RefreshButtons(object sender, EventArgs e)
		{
			btnPingOptions.Enabled = chkPing.Checked;
			btnServiceOptions.Enabled = chkService.Checked;
			btnDiskSpaceOptions.Enabled = chkDiskSpace.Checked;
			btnEventLogOptions.Enabled = chkEventLog.Checked;
		}

		/// <summary>
		/// Called when the user moves forward onto the OU page, so the list is cleared on every
		/// visit; an exception is shown in a message box and the page change still goes ahead.
		/// </summary>
		private void UpdateOUs()
		{
			try
			{
				ICommunicatorInterface lTalker = OverseerApp.GetInstance(null).GetServiceCommunicator();

				chkListBoxOUs.Items.Clear();
			}
			catch (Exception exx)
			{
				MessageBox.Show (string.Format ("There was an error retrieving organizational units from Active Directory:\n{0}", exx.ToString ()));
			}
		}

		private void SetOUSelections()
		{
			foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in chkListBoxOUs.Items)
			{
			}
		}




        /// <summary>
        /// Runs after the page has changed: leaving an options page saves through UpdateData(true),
        /// leaving resource selection reads the tree, and entering the discovery or creation page
        /// starts the matching worker.
        /// </summary>
        private void wizControl_SelectedPageChanged( object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e )
        {
			if (pgDiscoveryOptions == e.Page)
			{
				this.pgDiscoveryOptions_RefreshButtons(null, null);
			}
			if ((pgDiscoveryOptions == e.PrevPage) || (pgGeneralResourceOptions == e.PrevPage))
			{
				this.UpdateData(true);
			}
			if (pgResourceSelection == e.PrevPage)
			{
				this.UpdateSelectionsFromTree();
			}
			// Arriving backward from resource selection calls SetPreviousPage, which sends the
			// user on to the OU page, so stepping back never restarts discovery.
			if (pgDiscovery == e.Page)
			{
				if (DevExpress.XtraWizard.Direction.Forward == e.Direction)
				{
					// Resets the button, because a cancelled earlier run leaves it disabled with
					// the cancelling text.
					this.btnCancelDiscovery.Text = "Cancel Discovery";
					this.btnCancelDiscovery.Enabled = true;
					// The discovery page keeps Back disabled until a run ends in cancellation or
					// error, so the page can't be re-entered while the worker is still busy.
					bwDiscoverResources.RunWorkerAsync();
				}
				else
				{
					wizControl.SetPreviousPage ();
				}
			}
			if (pgCreatingResources == e.Page)
			{
				// The discovery page itself disables Back, and so does the completion page, so
				// this page is only reached going forward and the worker starts once per pass.
				bwCreateResources.RunWorkerAsync();
			}
        }




		/// <summary>
		/// Runs before the change and can stop it through e.Cancel; only forward moves are checked,
		/// so going back skips validation and the list refills.
		/// </summary>
		private void wizControl_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
		{
			if (DevExpress.XtraWizard.Direction.Forward == e.Direction)
			{
				if (pgDiscoveryOptions == e.PrevPage)
				{
				}
				if (pgGeneralResourceOptions == e.PrevPage)
				{
					// Any blank dropdown fails its rule, which cancels the move and marks that
					// control with its error text.
					e.Cancel = !dxSettingsValidation.Validate();
				}
				if (pgResourceSelection == e.Page)
				{
					this.FillSelectionTree();
				}
				if (pgPickOUs == e.Page)
				{
					this.UpdateOUs();
				}
				if (pgPickOUs == e.PrevPage)
				{
					this.SetOUSelections();
				}

			}
		}





		/// <summary>
		/// Runs on a worker thread, so status updates go through ReportProgress, which raises
		/// ProgressChanged on the thread that started the worker.
		/// </summary>
		private void bwCreateResources_DoWork(object sender, DoWorkEventArgs e)
		{
			bwCreateResources.ReportProgress(0, "Creating Resources");
		}

		private void bwCreateResources_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// UserState is cast to string, so every ReportProgress call for this worker must pass
			// a string or null.
			this.lblCreateResourcesStatus.Text = (string)e.UserState;
			this.ProgressBarCreateResources.EditValue = e.ProgressPercentage;
		}

		/// <summary>
		/// Moves on to the completion page once creation finishes.
		/// </summary>
		private void bwCreateResources_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			wizControl.SetNextPage();
		}

        /// <summary>
        /// The empty first report clears status text left from an earlier run; exceptions are
        /// logged and handed back through e.Result instead of being rethrown, so the completed
        /// handler sees them as a non-null Result rather than in e.Error.
        /// </summary>
        private void bwDiscoverResources_DoWork( object sender, DoWorkEventArgs e )
        {
            e.Result = null;
            try
            {
                bwDiscoverResources.ReportProgress(0, "");

				ICommunicatorInterface lTalker = OverseerApp.GetInstance(null).GetServiceCommunicator();

				bwDiscoverResources.ReportProgress(0, "Discovering Hosts from Active Directory");

				NorroVio.ThreadPool lPool = new NorroVio.ThreadPool(5);
				lPool.StopAllThreads();
				lPool.ClearWorkQueue();
				lPool = null;

				// Cancellation is checked only at this point, after the other steps, so
				// CancelAsync takes effect here; setting e.Cancel makes RunWorkerCompleted report
				// Cancelled.
				if (bwDiscoverResources.CancellationPending)
				{
					e.Cancel = true;
				}
            }
            catch (System.Exception xx)
            {
                OverseerLog.Write ("bwDiscoverResources_DoWork Exception:{0}", xx.ToString ());
                e.Result = xx;
            }
        }

        private void bwDiscoverResources_ProgressChanged( object sender, ProgressChangedEventArgs e )
        {
            this.lblStatusDiscovery.Text = (string)e.UserState;
            this.progressBarDiscovery.EditValue = e.ProgressPercentage;
        }

        /// <summary>
        /// Cancelled is checked first because reading Result on a cancelled run throws; on
        /// cancellation or error, Back and Cancel are turned back on, since InitializeComponent
        /// disables them for this page.
        /// </summary>
        private void bwDiscoverResources_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
        {
			//if we cancelled allow the user to restart with different settings or bail out
            if ( e.Cancelled )
            {
                pgDiscovery.AllowBack = true;
                pgDiscovery.AllowCancel = true;
                MessageBox.Show( null, "Discovery has been cancelled. Please hit back to make changes and re-start discovery or cancel this wizard", "Discovery Cancelled", MessageBoxButtons.OK );
            }
            else if ( null != e.Result )
            {
                // A non-null Result can only be the exception stored by DoWork, which the cast
                // below depends on.
                pgDiscovery.AllowBack = true;
                pgDiscovery.AllowCancel = true;
                MessageBox.Show( string.Format( "Error during discovery:\r\n{0}", ( (Exception)e.Result ).Message ) );
            }
            else
            {
                // On success SetNextPage moves on to resource selection, the next page in the
                // Pages order.
                wizControl.SetNextPage();
            }
        }

        /// <summary>
        /// Only asks for cancellation; the worker stops when DoWork next reads CancellationPending,
        /// and the button stays disabled until the discovery page is entered going forward again.
        /// </summary>
        private void btnCancelDiscovery_Click( object sender, EventArgs e )
        {
            if ( DialogResult.Yes == MessageBox.Show( this, "Are you sure you want to cancel resource discovery?", "Cancel discovery", MessageBoxButtons.YesNo ) )
            {
                bwDiscoverResources.CancelAsync();
                btnCancelDiscovery.Text = "Cancelling...";
                btnCancelDiscovery.Enabled = false;
            }
        }

		private void btnSelectAll_Click(object sender, EventArgs e)
		{
			foreach (DevExpress.XtraTreeList.Nodes.TreeListNode lNode in treeHostResources.Nodes)
			{
			}
		}

		private void btnClearAll_Click(object sender, EventArgs e)
		{
			foreach (DevExpress.XtraTreeList.Nodes.TreeListNode lNode in treeHostResources.Nodes)
			{
			}
		}

		/// <summary>
		/// Checks every OU item; btnClearAllOU_Click below unchecks every item the same way.
		/// </summary>
		private void btnSelectAllOU_Click(object sender, EventArgs e)
		{
			foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem lOUItem in chkListBoxOUs.Items)
			{
				lOUItem.CheckState = CheckState.Checked;
			}
		}

		private void btnClearAllOU_Click(object sender, EventArgs e)
		{
			foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem lOUItem in chkListBoxOUs.Items)
			{
				lOUItem.CheckState = CheckState.Unchecked;
			}
		}



        /// <summary>
        /// Disposes the components container, which owns the validation provider created with it in
        /// InitializeComponent, before the base form cleans up.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds every control, validation rule and event hookup; Pages.AddRange sets the
        /// navigation order: welcome, discovery options, OUs, discovery, resource selection,
        /// general options, creating resources, completion.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourceDiscoveryWizard));
			DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule1 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
			DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule2 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
			DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule3 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
			DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule conditionValidationRule4 = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
			this.wizControl = new DevExpress.XtraWizard.WizardControl();
			this.pgWelcome = new DevExpress.XtraWizard.WelcomeWizardPage();
			this.pgDiscoveryOptions = new DevExpress.XtraWizard.WizardPage();
			this.grpResourceTypes = new DevExpress.XtraEditors.GroupControl();
			this.btnEventLogOptions = new DevExpress.XtraEditors.SimpleButton();
			this.btnDiskSpaceOptions = new DevExpress.XtraEditors.SimpleButton();
			this.btnServiceOptions = new DevExpress.XtraEditors.SimpleButton();
			this.btnPingOptions = new DevExpress.XtraEditors.SimpleButton();
			this.chkEventLog = new DevExpress.XtraEditors.CheckEdit();
			this.chkDiskSpace = new DevExpress.XtraEditors.CheckEdit();
			this.chkService = new DevExpress.XtraEditors.CheckEdit();
			this.chkPing = new DevExpress.XtraEditors.CheckEdit();
			this.grpDiscoveryOptions = new DevExpress.XtraEditors.GroupControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.pgComplete = new DevExpress.XtraWizard.CompletionWizardPage();
			this.pgResourceSelection = new DevExpress.XtraWizard.WizardPage();
			this.grpResourceList = new DevExpress.XtraEditors.GroupControl();
			this.btnClearAll = new DevExpress.XtraEditors.SimpleButton();
			this.btnSelectAll = new DevExpress.XtraEditors.SimpleButton();
			this.treeHostResources = new PelviTra.SimpleTreeControl();
			this.pgDiscovery = new DevExpress.XtraWizard.WizardPage();
			this.btnCancelDiscovery = new DevExpress.XtraEditors.SimpleButton();
			this.lblStatusDiscovery = new DevExpress.XtraEditors.LabelControl();
			this.progressBarDiscovery = new DevExpress.XtraEditors.ProgressBarControl();
			this.pgGeneralResourceOptions = new DevExpress.XtraWizard.WizardPage();
			this.cmdCustomTexts = new DevExpress.XtraEditors.SimpleButton();
			this.ddlCustomText = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.cmdGroups = new DevExpress.XtraEditors.SimpleButton();
			this.ddlGroups = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.cmdNotificationGroups = new DevExpress.XtraEditors.SimpleButton();
			this.cmdSchedules = new DevExpress.XtraEditors.SimpleButton();
			this.ddlNotificationGroup = new DevExpress.XtraEditors.ComboBoxEdit();
			this.ddlSchedule = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.pgCreatingResources = new DevExpress.XtraWizard.WizardPage();
			this.lblCreateResourcesStatus = new DevExpress.XtraEditors.LabelControl();
			this.ProgressBarCreateResources = new DevExpress.XtraEditors.ProgressBarControl();
			this.pgPickOUs = new DevExpress.XtraWizard.WizardPage();
			this.gcOrgUnits = new DevExpress.XtraEditors.GroupControl();
			this.btnClearAllOU = new DevExpress.XtraEditors.SimpleButton();
			this.btnSelectAllOU = new DevExpress.XtraEditors.SimpleButton();
			this.chkListBoxOUs = new DevExpress.XtraEditors.CheckedListBoxControl();
			this.bwDiscoverResources = new System.ComponentModel.BackgroundWorker();
			this.bwCreateResources = new System.ComponentModel.BackgroundWorker();
			this.dxSettingsValidation = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.wizControl)).BeginInit();
			this.wizControl.SuspendLayout();
			this.pgDiscoveryOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpResourceTypes)).BeginInit();
			this.grpResourceTypes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkEventLog.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDiskSpace.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkService.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkPing.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpDiscoveryOptions)).BeginInit();
			this.grpDiscoveryOptions.SuspendLayout();
			this.pgResourceSelection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpResourceList)).BeginInit();
			this.grpResourceList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.treeHostResources)).BeginInit();
			this.pgDiscovery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.progressBarDiscovery.Properties)).BeginInit();
			this.pgGeneralResourceOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ddlCustomText.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlGroups.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlNotificationGroup.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlSchedule.Properties)).BeginInit();
			this.pgCreatingResources.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ProgressBarCreateResources.Properties)).BeginInit();
			this.pgPickOUs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gcOrgUnits)).BeginInit();
			this.gcOrgUnits.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkListBoxOUs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dxSettingsValidation)).BeginInit();
			this.SuspendLayout();
			// 
			// wizControl
			// 
			this.wizControl.Controls.Add(this.pgWelcome);
			this.wizControl.Controls.Add(this.pgDiscoveryOptions);
			this.wizControl.Controls.Add(this.pgComplete);
			this.wizControl.Controls.Add(this.pgResourceSelection);
			this.wizControl.Controls.Add(this.pgDiscovery);
			this.wizControl.Controls.Add(this.pgGeneralResourceOptions);
			this.wizControl.Controls.Add(this.pgCreatingResources);
			this.wizControl.Controls.Add(this.pgPickOUs);
			this.wizControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizControl.Location = new System.Drawing.Point(0, 0);
			this.wizControl.Name = "wizControl";
			this.wizControl.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.pgWelcome,
            this.pgDiscoveryOptions,
            this.pgPickOUs,
            this.pgDiscovery,
            this.pgResourceSelection,
            this.pgGeneralResourceOptions,
            this.pgCreatingResources,
            this.pgComplete});
			this.wizControl.Size = new System.Drawing.Size(834, 537);
			this.wizControl.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.wizControl_SelectedPageChanged);
			this.wizControl.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizControl_SelectedPageChanging);
			// 
			// pgWelcome
			// 
			this.pgWelcome.IntroductionText = resources.GetString("pgWelcome.IntroductionText");
			this.pgWelcome.Name = "pgWelcome";
			this.pgWelcome.Size = new System.Drawing.Size(617, 404);
			this.pgWelcome.Text = "Resource Discovery Wizard";
			// 
			// pgDiscoveryOptions
			// 
			this.pgDiscoveryOptions.Controls.Add(this.grpResourceTypes);
			this.pgDiscoveryOptions.Controls.Add(this.grpDiscoveryOptions);
			this.pgDiscoveryOptions.DescriptionText = "Please select options for the discovery process.";
			this.pgDiscoveryOptions.Name = "pgDiscoveryOptions";
			this.pgDiscoveryOptions.Size = new System.Drawing.Size(802, 392);
			this.pgDiscoveryOptions.Text = "Discovery Options";
			// 
			// grpResourceTypes
			// 
			this.grpResourceTypes.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.grpResourceTypes.Controls.Add(this.btnEventLogOptions);
			this.grpResourceTypes.Controls.Add(this.btnDiskSpaceOptions);
			this.grpResourceTypes.Controls.Add(this.btnServiceOptions);
			this.grpResourceTypes.Controls.Add(this.btnPingOptions);
			this.grpResourceTypes.Controls.Add(this.chkEventLog);
			this.grpResourceTypes.Controls.Add(this.chkDiskSpace);
			this.grpResourceTypes.Controls.Add(this.chkService);
			this.grpResourceTypes.Controls.Add(this.chkPing);
			this.grpResourceTypes.Location = new System.Drawing.Point(281, 178);
			this.grpResourceTypes.Name = "grpResourceTypes";
			this.grpResourceTypes.Size = new System.Drawing.Size(240, 147);
			this.grpResourceTypes.TabIndex = 6;
			this.grpResourceTypes.Text = "Resource Types";
			// 
			// btnEventLogOptions
			// 
			this.btnEventLogOptions.Location = new System.Drawing.Point(150, 112);
			this.btnEventLogOptions.Name = "btnEventLogOptions";
			this.btnEventLogOptions.Size = new System.Drawing.Size(75, 23);
			this.btnEventLogOptions.TabIndex = 16;
			this.btnEventLogOptions.Text = "Options";
			this.btnEventLogOptions.Click += new System.EventHandler(this.btnEventLogOptions_Click);
			// 
			// btnDiskSpaceOptions
			// 
			this.btnDiskSpaceOptions.Location = new System.Drawing.Point(150, 83);
			this.btnDiskSpaceOptions.Name = "btnDiskSpaceOptions";
			this.btnDiskSpaceOptions.Size = new System.Drawing.Size(75, 23);
			this.btnDiskSpaceOptions.TabIndex = 15;
			this.btnDiskSpaceOptions.Text = "Options";
			this.btnDiskSpaceOptions.Click += new System.EventHandler(this.btnDiskSpaceOptions_Click);
			// 
			// btnServiceOptions
			// 
			this.btnServiceOptions.Location = new System.Drawing.Point(150, 54);
			this.btnServiceOptions.Name = "btnServiceOptions";
			this.btnServiceOptions.Size = new System.Drawing.Size(75, 23);
			this.btnServiceOptions.TabIndex = 14;
			this.btnServiceOptions.Text = "Options";
			this.btnServiceOptions.Click += new System.EventHandler(this.btnServiceOptions_Click);
			// 
			// btnPingOptions
			// 
			this.btnPingOptions.Location = new System.Drawing.Point(150, 25);
			this.btnPingOptions.Name = "btnPingOptions";
			this.btnPingOptions.Size = new System.Drawing.Size(75, 23);
			this.btnPingOptions.TabIndex = 13;
			this.btnPingOptions.Text = "Options";
			this.btnPingOptions.Click += new System.EventHandler(this.btnPingOptions_Click);
			// 
			// chkEventLog
			// 
			this.chkEventLog.EditValue = true;
			this.chkEventLog.Location = new System.Drawing.Point(12, 114);
			this.chkEventLog.Name = "chkEventLog";
			this.chkEventLog.Properties.AutoWidth = true;
			this.chkEventLog.Properties.Caption = "Event Logs";
			this.chkEventLog.Size = new System.Drawing.Size(76, 19);
			this.chkEventLog.TabIndex = 12;
			this.chkEventLog.CheckedChanged += new System.EventHandler(this.pgDiscoveryOptions_RefreshButtons);
			// 
			// chkDiskSpace
			// 
			this.chkDiskSpace.EditValue = true;
			this.chkDiskSpace.Location = new System.Drawing.Point(12, 85);
			this.chkDiskSpace.Name = "chkDiskSpace";
			this.chkDiskSpace.Properties.AutoWidth = true;
			this.chkDiskSpace.Properties.Caption = "Disk Space";
			this.chkDiskSpace.Size = new System.Drawing.Size(74, 19);
			this.chkDiskSpace.TabIndex = 11;
			this.chkDiskSpace.CheckedChanged += new System.EventHandler(this.pgDiscoveryOptions_RefreshButtons);
			// 
			// chkService
			// 
			this.chkService.EditValue = true;
			this.chkService.Location = new System.Drawing.Point(12, 56);
			this.chkService.Name = "chkService";
			this.chkService.Properties.AutoWidth = true;
			this.chkService.Properties.Caption = "Windows Services";
			this.chkService.Size = new System.Drawing.Size(109, 19);
			this.chkService.TabIndex = 10;
			this.chkService.CheckedChanged += new System.EventHandler(this.pgDiscoveryOptions_RefreshButtons);
			// 
			// chkPing
			// 
			this.chkPing.EditValue = true;
			this.chkPing.Location = new System.Drawing.Point(12, 27);
			this.chkPing.Name = "chkPing";
			this.chkPing.Properties.AutoWidth = true;
			this.chkPing.Properties.Caption = "Ping";
			this.chkPing.Size = new System.Drawing.Size(43, 19);
			this.chkPing.TabIndex = 9;
			this.chkPing.CheckedChanged += new System.EventHandler(this.pgDiscoveryOptions_RefreshButtons);
			// 
			// grpDiscoveryOptions
			// 
			this.grpDiscoveryOptions.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.grpDiscoveryOptions.Controls.Add(this.labelControl1);
			this.grpDiscoveryOptions.Location = new System.Drawing.Point(201, 68);
			this.grpDiscoveryOptions.Name = "grpDiscoveryOptions";
			this.grpDiscoveryOptions.Size = new System.Drawing.Size(400, 85);
			this.grpDiscoveryOptions.TabIndex = 5;
			this.grpDiscoveryOptions.Text = "Domain Administrator Credentials";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(25, 54);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(358, 13);
			this.labelControl1.TabIndex = 9;
			this.labelControl1.Text = "Note: This MUST be a domain admin account for discovery to work reliably.";
			// 
			// pgComplete
			// 
			this.pgComplete.AllowBack = false;
			this.pgComplete.AllowCancel = false;
			this.pgComplete.FinishText = "You have successfully created {0} resources using the Resource Discovery Wizard.";
			this.pgComplete.Name = "pgComplete";
			this.pgComplete.Size = new System.Drawing.Size(617, 404);
			// 
			// pgResourceSelection
			// 
			this.pgResourceSelection.Controls.Add(this.grpResourceList);
			this.pgResourceSelection.DescriptionText = "Please select which resources you would like created.";
			this.pgResourceSelection.Name = "pgResourceSelection";
			this.pgResourceSelection.Size = new System.Drawing.Size(802, 392);
			this.pgResourceSelection.Text = "Select your resources";
			// 
			// grpResourceList
			// 
			this.grpResourceList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.grpResourceList.Controls.Add(this.btnClearAll);
			this.grpResourceList.Controls.Add(this.btnSelectAll);
			this.grpResourceList.Controls.Add(this.treeHostResources);
			this.grpResourceList.Location = new System.Drawing.Point(101, 46);
			this.grpResourceList.Name = "grpResourceList";
			this.grpResourceList.Size = new System.Drawing.Size(600, 300);
			this.grpResourceList.TabIndex = 0;
			this.grpResourceList.Text = "Resource List";
			// 
			// btnClearAll
			// 
			this.btnClearAll.Location = new System.Drawing.Point(520, 272);
			this.btnClearAll.Name = "btnClearAll";
			this.btnClearAll.Size = new System.Drawing.Size(75, 23);
			this.btnClearAll.TabIndex = 2;
			this.btnClearAll.Text = "Clear All";
			this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Location = new System.Drawing.Point(439, 272);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.Size = new System.Drawing.Size(75, 23);
			this.btnSelectAll.TabIndex = 1;
			this.btnSelectAll.Text = "Select All";
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// treeHostResources
			// 
			this.treeHostResources.Location = new System.Drawing.Point(5, 25);
			this.treeHostResources.Name = "treeHostResources";
			this.treeHostResources.OptionsBehavior.Editable = false;
			this.treeHostResources.OptionsView.ShowCheckBoxes = true;
			this.treeHostResources.OptionsView.ShowColumns = false;
			this.treeHostResources.OptionsView.ShowHorzLines = false;
			this.treeHostResources.OptionsView.ShowIndicator = false;
			this.treeHostResources.Size = new System.Drawing.Size(590, 241);
			this.treeHostResources.TabIndex = 0;
			this.treeHostResources.CustomDrawNodeCheckBox += new DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventHandler(this.treeHostResources_CustomDrawNodeCheckBox);
			// 
			// pgDiscovery
			// 
			this.pgDiscovery.AllowBack = false;
			this.pgDiscovery.AllowCancel = false;
			this.pgDiscovery.AllowNext = false;
			this.pgDiscovery.Controls.Add(this.btnCancelDiscovery);
			this.pgDiscovery.Controls.Add(this.lblStatusDiscovery);
			this.pgDiscovery.Controls.Add(this.progressBarDiscovery);
			this.pgDiscovery.DescriptionText = "Please wait while Overseer discovers your hosts and resources.";
			this.pgDiscovery.Name = "pgDiscovery";
			this.pgDiscovery.Size = new System.Drawing.Size(802, 392);
			this.pgDiscovery.Text = "Discovering your resources";
			// 
			// btnCancelDiscovery
			// 
			this.btnCancelDiscovery.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnCancelDiscovery.Location = new System.Drawing.Point(339, 260);
			this.btnCancelDiscovery.Name = "btnCancelDiscovery";
			this.btnCancelDiscovery.Size = new System.Drawing.Size(125, 23);
			this.btnCancelDiscovery.TabIndex = 2;
			this.btnCancelDiscovery.Text = "Cancel Discovery";
			this.btnCancelDiscovery.Click += new System.EventHandler(this.btnCancelDiscovery_Click);
			// 
			// lblStatusDiscovery
			// 
			this.lblStatusDiscovery.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblStatusDiscovery.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lblStatusDiscovery.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.lblStatusDiscovery.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblStatusDiscovery.Location = new System.Drawing.Point(101, 110);
			this.lblStatusDiscovery.Name = "lblStatusDiscovery";
			this.lblStatusDiscovery.Size = new System.Drawing.Size(600, 34);
			this.lblStatusDiscovery.TabIndex = 1;
			this.lblStatusDiscovery.Text = "Status";
			// 
			// progressBarDiscovery
			// 
			this.progressBarDiscovery.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.progressBarDiscovery.Location = new System.Drawing.Point(101, 190);
			this.progressBarDiscovery.Name = "progressBarDiscovery";
			this.progressBarDiscovery.Size = new System.Drawing.Size(600, 18);
			this.progressBarDiscovery.TabIndex = 0;
			// 
			// pgGeneralResourceOptions
			// 
			this.pgGeneralResourceOptions.Controls.Add(this.cmdCustomTexts);
			this.pgGeneralResourceOptions.Controls.Add(this.ddlCustomText);
			this.pgGeneralResourceOptions.Controls.Add(this.labelControl5);
			this.pgGeneralResourceOptions.Controls.Add(this.cmdGroups);
			this.pgGeneralResourceOptions.Controls.Add(this.ddlGroups);
			this.pgGeneralResourceOptions.Controls.Add(this.labelControl4);
			this.pgGeneralResourceOptions.Controls.Add(this.cmdNotificationGroups);
			this.pgGeneralResourceOptions.Controls.Add(this.cmdSchedules);
			this.pgGeneralResourceOptions.Controls.Add(this.ddlNotificationGroup);
			this.pgGeneralResourceOptions.Controls.Add(this.ddlSchedule);
			this.pgGeneralResourceOptions.Controls.Add(this.labelControl3);
			this.pgGeneralResourceOptions.Controls.Add(this.labelControl2);
			this.pgGeneralResourceOptions.DescriptionText = "Please select the settings to use to monitor these new resources.";
			this.pgGeneralResourceOptions.Name = "pgGeneralResourceOptions";
			this.pgGeneralResourceOptions.Size = new System.Drawing.Size(802, 392);
			this.pgGeneralResourceOptions.Text = "General Resource Options";
			// 
			// cmdCustomTexts
			// 
			this.cmdCustomTexts.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmdCustomTexts.Image = global::Overseer.Properties.Resources.customtext_16;
			this.cmdCustomTexts.ImageIndex = 6;
			this.cmdCustomTexts.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.cmdCustomTexts.Location = new System.Drawing.Point(585, 229);
			this.cmdCustomTexts.Name = "cmdCustomTexts";
			this.cmdCustomTexts.Size = new System.Drawing.Size(27, 23);
			this.cmdCustomTexts.TabIndex = 38;
			this.cmdCustomTexts.Click += new System.EventHandler(this.cmdCustomTexts_Click);
			// 
			// ddlCustomText
			// 
			this.ddlCustomText.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ddlCustomText.Location = new System.Drawing.Point(395, 231);
			this.ddlCustomText.Name = "ddlCustomText";
			this.ddlCustomText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ddlCustomText.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ddlCustomText.Size = new System.Drawing.Size(180, 20);
			this.ddlCustomText.TabIndex = 37;
			conditionValidationRule1.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
			conditionValidationRule1.ErrorText = "Custom Text is required";
			this.dxSettingsValidation.SetValidationRule(this.ddlCustomText, conditionValidationRule1);
			// 
			// labelControl5
			// 
			this.labelControl5.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelControl5.Location = new System.Drawing.Point(261, 234);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(65, 13);
			this.labelControl5.TabIndex = 36;
			this.labelControl5.Text = "Custom Text:";
			// 
			// cmdGroups
			// 
			this.cmdGroups.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmdGroups.Image = global::Overseer.Properties.Resources.ResourceGroup_16;
			this.cmdGroups.ImageIndex = 4;
			this.cmdGroups.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.cmdGroups.Location = new System.Drawing.Point(585, 139);
			this.cmdGroups.Name = "cmdGroups";
			this.cmdGroups.Size = new System.Drawing.Size(27, 23);
			this.cmdGroups.TabIndex = 29;
			this.cmdGroups.Click += new System.EventHandler(this.cmdGroups_Click);
			// 
			// ddlGroups
			// 
			this.ddlGroups.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ddlGroups.Location = new System.Drawing.Point(395, 141);
			this.ddlGroups.Name = "ddlGroups";
			this.ddlGroups.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ddlGroups.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ddlGroups.Size = new System.Drawing.Size(180, 20);
			this.ddlGroups.TabIndex = 28;
			conditionValidationRule2.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
			conditionValidationRule2.ErrorText = "Group is required";
			this.dxSettingsValidation.SetValidationRule(this.ddlGroups, conditionValidationRule2);
			// 
			// labelControl4
			// 
			this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelControl4.Location = new System.Drawing.Point(261, 144);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(33, 13);
			this.labelControl4.TabIndex = 27;
			this.labelControl4.Text = "Group:";
			// 
			// cmdNotificationGroups
			// 
			this.cmdNotificationGroups.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmdNotificationGroups.Image = global::Overseer.Properties.Resources.notificationgroup_16;
			this.cmdNotificationGroups.ImageIndex = 6;
			this.cmdNotificationGroups.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.cmdNotificationGroups.Location = new System.Drawing.Point(585, 199);
			this.cmdNotificationGroups.Name = "cmdNotificationGroups";
			this.cmdNotificationGroups.Size = new System.Drawing.Size(27, 23);
			this.cmdNotificationGroups.TabIndex = 35;
			this.cmdNotificationGroups.Click += new System.EventHandler(this.cmdNotificationGroups_Click);
			// 
			// cmdSchedules
			// 
			this.cmdSchedules.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmdSchedules.Image = global::Overseer.Properties.Resources.schedule_16;
			this.cmdSchedules.ImageIndex = 5;
			this.cmdSchedules.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.cmdSchedules.Location = new System.Drawing.Point(585, 169);
			this.cmdSchedules.Name = "cmdSchedules";
			this.cmdSchedules.Size = new System.Drawing.Size(27, 23);
			this.cmdSchedules.TabIndex = 32;
			this.cmdSchedules.Click += new System.EventHandler(this.cmdSchedules_Click);
			// 
			// ddlNotificationGroup
			// 
			this.ddlNotificationGroup.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ddlNotificationGroup.Location = new System.Drawing.Point(395, 201);
			this.ddlNotificationGroup.Name = "ddlNotificationGroup";
			this.ddlNotificationGroup.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ddlNotificationGroup.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ddlNotificationGroup.Size = new System.Drawing.Size(180, 20);
			this.ddlNotificationGroup.TabIndex = 34;
			conditionValidationRule3.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
			conditionValidationRule3.ErrorText = "Notification Group is required";
			this.dxSettingsValidation.SetValidationRule(this.ddlNotificationGroup, conditionValidationRule3);
			// 
			// ddlSchedule
			// 
			this.ddlSchedule.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ddlSchedule.Location = new System.Drawing.Point(395, 171);
			this.ddlSchedule.Name = "ddlSchedule";
			this.ddlSchedule.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.ddlSchedule.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.ddlSchedule.Size = new System.Drawing.Size(180, 20);
			this.ddlSchedule.TabIndex = 31;
			conditionValidationRule4.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
			conditionValidationRule4.ErrorText = "Schedule is required";
			this.dxSettingsValidation.SetValidationRule(this.ddlSchedule, conditionValidationRule4);
			// 
			// labelControl3
			// 
			this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelControl3.Location = new System.Drawing.Point(261, 204);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(90, 13);
			this.labelControl3.TabIndex = 33;
			this.labelControl3.Text = "Notification Group:";
			// 
			// labelControl2
			// 
			this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.labelControl2.Location = new System.Drawing.Point(261, 174);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(47, 13);
			this.labelControl2.TabIndex = 30;
			this.labelControl2.Text = "Schedule:";
			// 
			// pgCreatingResources
			// 
			this.pgCreatingResources.AllowBack = false;
			this.pgCreatingResources.AllowCancel = false;
			this.pgCreatingResources.AllowNext = false;
			this.pgCreatingResources.Controls.Add(this.lblCreateResourcesStatus);
			this.pgCreatingResources.Controls.Add(this.ProgressBarCreateResources);
			this.pgCreatingResources.DescriptionText = "Please wait while your resources are being created.";
			this.pgCreatingResources.Name = "pgCreatingResources";
			this.pgCreatingResources.Size = new System.Drawing.Size(802, 392);
			this.pgCreatingResources.Text = "Creating Resources";
			// 
			// lblCreateResourcesStatus
			// 
			this.lblCreateResourcesStatus.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblCreateResourcesStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lblCreateResourcesStatus.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.lblCreateResourcesStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.lblCreateResourcesStatus.Location = new System.Drawing.Point(101, 147);
			this.lblCreateResourcesStatus.Name = "lblCreateResourcesStatus";
			this.lblCreateResourcesStatus.Size = new System.Drawing.Size(600, 34);
			this.lblCreateResourcesStatus.TabIndex = 4;
			this.lblCreateResourcesStatus.Text = "Status";
			// 
			// ProgressBarCreateResources
			// 
			this.ProgressBarCreateResources.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ProgressBarCreateResources.Location = new System.Drawing.Point(101, 227);
			this.ProgressBarCreateResources.Name = "ProgressBarCreateResources";
			this.ProgressBarCreateResources.Size = new System.Drawing.Size(600, 18);
			this.ProgressBarCreateResources.TabIndex = 3;
			// 
			// pgPickOUs
			// 
			this.pgPickOUs.Controls.Add(this.gcOrgUnits);
			this.pgPickOUs.DescriptionText = "Please choose which organizational units you\'d like resources discovered from";
			this.pgPickOUs.Name = "pgPickOUs";
			this.pgPickOUs.Size = new System.Drawing.Size(802, 392);
			this.pgPickOUs.Text = "Organizational Units";
			// 
			// gcOrgUnits
			// 
			this.gcOrgUnits.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.gcOrgUnits.Controls.Add(this.btnClearAllOU);
			this.gcOrgUnits.Controls.Add(this.btnSelectAllOU);
			this.gcOrgUnits.Controls.Add(this.chkListBoxOUs);
			this.gcOrgUnits.Location = new System.Drawing.Point(176, 46);
			this.gcOrgUnits.Name = "gcOrgUnits";
			this.gcOrgUnits.Size = new System.Drawing.Size(450, 300);
			this.gcOrgUnits.TabIndex = 5;
			this.gcOrgUnits.Text = "Organizational Units";
			// 
			// btnClearAllOU
			// 
			this.btnClearAllOU.Location = new System.Drawing.Point(370, 272);
			this.btnClearAllOU.Name = "btnClearAllOU";
			this.btnClearAllOU.Size = new System.Drawing.Size(75, 23);
			this.btnClearAllOU.TabIndex = 7;
			this.btnClearAllOU.Text = "Clear All";
			this.btnClearAllOU.Click += new System.EventHandler(this.btnClearAllOU_Click);
			// 
			// btnSelectAllOU
			// 
			this.btnSelectAllOU.Location = new System.Drawing.Point(289, 272);
			this.btnSelectAllOU.Name = "btnSelectAllOU";
			this.btnSelectAllOU.Size = new System.Drawing.Size(75, 23);
			this.btnSelectAllOU.TabIndex = 6;
			this.btnSelectAllOU.Text = "Select All";
			this.btnSelectAllOU.Click += new System.EventHandler(this.btnSelectAllOU_Click);
			// 
			// chkListBoxOUs
			// 
			this.chkListBoxOUs.Location = new System.Drawing.Point(5, 25);
			this.chkListBoxOUs.Name = "chkListBoxOUs";
			this.chkListBoxOUs.Size = new System.Drawing.Size(440, 241);
			this.chkListBoxOUs.TabIndex = 5;
			// 
			// bwDiscoverResources
			// 
			this.bwDiscoverResources.WorkerReportsProgress = true;
			this.bwDiscoverResources.WorkerSupportsCancellation = true;
			this.bwDiscoverResources.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwDiscoverResources_DoWork);
			this.bwDiscoverResources.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwDiscoverResources_ProgressChanged);
			this.bwDiscoverResources.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwDiscoverResources_RunWorkerCompleted);
			// 
			// bwCreateResources
			// 
			this.bwCreateResources.WorkerReportsProgress = true;
			this.bwCreateResources.WorkerSupportsCancellation = true;
			this.bwCreateResources.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCreateResources_DoWork);
			this.bwCreateResources.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwCreateResources_ProgressChanged);
			this.bwCreateResources.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCreateResources_RunWorkerCompleted);
			// 
			// ResourceDiscoveryWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(834, 537);
			this.Controls.Add(this.wizControl);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ResourceDiscoveryWizard";
			this.Text = "Resource Discovery Wizard";
			this.Load += new System.EventHandler(this.HostDiscoveryWizard_Load);
			((System.ComponentModel.ISupportInitialize)(this.wizControl)).EndInit();
			this.wizControl.ResumeLayout(false);
			this.pgDiscoveryOptions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpResourceTypes)).EndInit();
			this.grpResourceTypes.ResumeLayout(false);
			this.grpResourceTypes.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkEventLog.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDiskSpace.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkService.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkPing.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grpDiscoveryOptions)).EndInit();
			this.grpDiscoveryOptions.ResumeLayout(false);
			this.grpDiscoveryOptions.PerformLayout();
			this.pgResourceSelection.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grpResourceList)).EndInit();
			this.grpResourceList.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.treeHostResources)).EndInit();
			this.pgDiscovery.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.progressBarDiscovery.Properties)).EndInit();
			this.pgGeneralResourceOptions.ResumeLayout(false);
			this.pgGeneralResourceOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ddlCustomText.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlGroups.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlNotificationGroup.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ddlSchedule.Properties)).EndInit();
			this.pgCreatingResources.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ProgressBarCreateResources.Properties)).EndInit();
			this.pgPickOUs.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gcOrgUnits)).EndInit();
			this.gcOrgUnits.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.chkListBoxOUs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dxSettingsValidation)).EndInit();
			this.ResumeLayout(false);

        }

    }
}
