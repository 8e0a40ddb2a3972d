/*
 * Runs a multi-page wizard that finds resources on remote computers and creates monitored
 * resources from them. The user picks hosts, either by typing names or from an Active Directory
 * query, then chooses resource types and shared settings. A background worker asks the service
 * communicator for each selected host's resources, the results fill a checkable tree, and a second
 * worker creates and saves one resource per checked entry. The page-changing handler validates
 * each page and copies UI state into the shared fields before the page is left; the page-changed
 * handler starts each worker when its progress page appears. _Hosts must be set before host
 * selection or discovery, and discovery must fill _ResourceList before the resource tree or
 * creation reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NorroVio;

namespace Overseer
{
    public partial class DiscoveryWizard : DevExpress.XtraEditors.XtraForm
    {
        #region Declarations And Constructor

        /// <summary>
        /// Rows of the resource type grid. Each entry's Selected flag filters discovery, tree
        /// building and creation, and its template resource carries the per-type settings.
        /// </summary>
        private List<ResourceTypeEntry> _lstResourceTypes = new List<ResourceTypeEntry>();
        /// <summary>
        /// Holds the settings shared by every created resource; commonSettings1 edits it.
        /// bwResourceCreate_DoWork merges it with the per-type template.
        /// </summary>
        private OverseerLib.Resource _CommonSettingsResource = new OverseerLib.ResourcePing(null);
        /// <summary>
        /// Null until the host method page is left; a new list replaces it each time.
        /// </summary>
        private OverseerLib.DiscoveryHostList _Hosts = null;
        /// <summary>
        /// Null until bwDiscovery_DoWork runs; each discovery run replaces it with a new list.
        /// </summary>
        private OverseerLib.DiscoveredResourceList _ResourceList = null;

        /// <summary>
        /// Row type bound to grdResourceTypes; the Selected and ResourceType properties match the
        /// grid column FieldNames.
        /// </summary>
        private class ResourceTypeEntry
        {
            #region Declarations
            private OverseerLib.Resource _BaseResource;
            /// <summary>
            /// Gets or sets the value of BaseResource
            /// </summary>
            public OverseerLib.Resource BaseResource
            {
                get { return _BaseResource; }
                private set { _BaseResource = value; }
            }

            private bool _Selected;
            /// <summary>
            /// Gets or sets the value of Selected
            /// </summary>
            public bool Selected
            {
                get { return _Selected; }
                set { _Selected = value; }
            }

            #endregion

            /// <summary>
            /// Text for the Resource Type column, read from the template resource.
            /// </summary>
            public string ResourceType
            {
                get
                {
                    return BaseResource.ResourceTypeString;
                }
            }

            /// <summary>
            /// Builds a fresh template for the type through ResourceList.New and starts selected,
            /// so every listed type is discovered unless the user unchecks it.
            /// </summary>
            public ResourceTypeEntry(OverseerLib.ResourceType pType)
            {
                BaseResource = OverseerLib.ResourceList.New(pType);
                Selected = true;
            }

            /// <summary>
            /// Edit resource settings, like port, password, etc...
            /// </summary>
            public void ShowSettings()
            {
                // The dialog receives the template object, and bwResourceCreate_DoWork later
                // merges this same object into each created resource of the type.
                using (DiscoveryWizardResourceSettings dwrs = new DiscoveryWizardResourceSettings(BaseResource))
                {
                    dwrs.ShowDialog();
                }
            }
        }

        public DiscoveryWizard()
        {
            InitializeComponent();

            // Only types that ResourceTypeHelper reports as supporting discovery get a row, in the
            // helper's alphabetical order.
            foreach (OverseerLib.ResourceType rt in ResourceTypeHelper.AlphabeticalList)
            {
                if (ResourceTypeHelper.SupportsDiscovery(rt))
                {
                    _lstResourceTypes.Add(new ResourceTypeEntry(rt));
                }
            }

            grdResourceTypes.DataSource = _lstResourceTypes;

            // Dropdowns are filled before Init binds the editor to the shared template, and a
            // password is made required. UpdateData(false) pushes the template's values into the
            // controls; leaving the basics page reverses this with UpdateData(true).
            commonSettings1.UpdateDropdowns();
            commonSettings1.Init(_CommonSettingsResource, true);
            commonSettings1.SetPasswordRequired();
            commonSettings1.UpdateData(false);

            // Setting this radio raises CheckedChanged, which runs RefreshButtons and enables the
            // manual list. Both radios share group 0, so auto-discovery stays unchecked.
            rbManualComputerNames.Checked = true;
        }

        #endregion

        /// <summary>
        /// Refreshs the buttons on this dialog
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">Event arguments</param>
        public void RefreshButtons(object sender = null, EventArgs e = null)
        {
            //Enable/Disable manual host list box
            txtManualComputerList.Enabled = rbManualComputerNames.Checked;
        }

        /// <summary>
        /// Each worker starts when its progress page becomes visible. Those pages disable Back,
        /// Next and Cancel, so the wizard only moves on when a completion handler calls SetNextPage
        /// or SetPreviousPage.
        /// </summary>
        private void wizardDiscovery_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
        {
            if (pgDiscoveryProgress == e.Page)
            {
                //Start Discovery!
                bwDiscovery.RunWorkerAsync();
            }
            if (pgCreatingResources == e.Page)
            {
                //Start Resource Create!
                bwResourceCreate.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Branches on the page being left. Setting e.Cancel keeps the user on that page, and
        /// assigning e.Page sends the wizard to a different page.
        /// </summary>
        private void wizardDiscovery_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            //If moving from Host Selection Method page, gather hosts to be probed
            if (pgHostMethod == e.PrevPage)
            {
                // Manual entry builds _Hosts from the text and jumps straight to the resource type
                // page. The host selection tree is only filled from Active Directory results.
                if (rbManualComputerNames.Checked)
                {
                    // Input made only of whitespace counts as empty.
                    if (0 == txtManualComputerList.Text.Trim().Length)
                    {
                        //Nothing entered
                        MessageBox.Show("At least one computer is required for manual discovery", "At least one computer is required", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }
                    else
                    {
                        //Add hosts to list
                        _Hosts = new OverseerLib.DiscoveryHostList();
                        // Splitting on both CR and LF with RemoveEmptyEntries accepts either line
                        // ending and drops blank lines. For example, "web1\r\n\r\nweb2" yields two
                        // hosts. The code does not trim or de-duplicate individual names.
                        foreach (string sComputer in txtManualComputerList.Text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            _Hosts.Add(new OverseerLib.HostForDiscovery(sComputer));
                        }

                        //Skip host selection page
                        e.Page = pgResourceTypes;
                    }
                }
                else if (rbAutoDiscovery.Checked)
                {
                    // Any exception, whether from getting the communicator or from the directory
                    // query, shows the error and keeps the user on this page.
                    try
                    {
                        OverseerLib.ICommunicatorInterface ici = OverseerLib.OverseerApp.GetInstance(null).GetServiceCommunicator();
                        _Hosts = ici.DiscoverHostsFromActiveDirectory();

                        // Fills the host tree from the new list before the wizard moves on to the
                        // host selection page.
                        UpdateHostTree(false);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error discovering hosts in Active Directory.\nIs the local computer in a domain and is the Overseer service running?",
                            "Error discovering hosts", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                    }

                }
            }
            else if (pgHostSelection == e.PrevPage)
            {
                //Save seleted hosts
                UpdateHostTree(true);

                // The tree's checks are copied back first, then at least one selected host is
                // required.
                if (!_Hosts.Exists(h => h.Selected))
                {
                    MessageBox.Show("At least one computer must be selected", "At least one computer required", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
            else if (pgSelectResources == e.PrevPage)
            {
                //Save selected resources
                UpdateResourceTree(true);
            }
            else if (pgResourceBasics == e.PrevPage)
            {
                // Invalid settings keep the user on the page. Valid ones are copied from the
                // controls into _CommonSettingsResource before discovery and creation read them.
                if (commonSettings1.DXValidate())
                {
                    commonSettings1.UpdateData(true);
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Updates discovered resources
        /// </summary>
        /// <param name="pSave">Save resources or repopulate?</param>
        private void UpdateResourceTree(bool pSave)
        {
            // Save walks the three-level host, type and resource tree built below. It copies each
            // leaf's check back to the DiscoveredResource stored in its Tag. Host and type nodes
            // have no Tag and are not read.
            if (pSave)
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode nodeHost in treeResources.Nodes)
                {
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode nodeType in nodeHost.Nodes)
                    {
                        foreach (DevExpress.XtraTreeList.Nodes.TreeListNode nodeResource in nodeType.Nodes)
                        {
                            ((OverseerLib.DiscoveredResource)nodeResource.Tag).Selected = nodeResource.Checked;
                        }
                    }
                }
            }
            else
            {
                //Empty tree
                treeResources.Nodes.Clear();

                // These counters set each parent's check state: unchecked when no leaf is
                // selected, checked when all are, indeterminate otherwise. Host counters reset per
                // host and add up across its types; type counters reset per type. Example: two
                // selected disks and one unselected service give a checked disk node, an unchecked
                // service node and an indeterminate host.
                int iHostSelected = 0;
                int iHostNotSelected = 0;
                int iTypeSelected = 0;
                int iTypeNotSelected = 0;

                foreach (var host in _Hosts.Where(h => h.Selected))
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode nodeHost = treeResources.AppendNode(null, null);
                    nodeHost.SetValue("Name", host.HostName);
                    iHostNotSelected = iHostSelected = 0;

                    // Adds one node per selected resource type, even when discovery found nothing
                    // of that type on this host; such a node ends up unchecked.
                    foreach (var rt in _lstResourceTypes.Where(re => re.Selected).Select(re => re.BaseResource.Type).ToList())
                    {
                        //Find enabled resources
                        DevExpress.XtraTreeList.Nodes.TreeListNode nodeRT = treeResources.AppendNode(null, nodeHost);
                        nodeRT.SetValue("Name", rt.GetDescription());
                        iTypeNotSelected = iTypeSelected = 0;

                        // Matches discovered resources by exact machine name and type. Each leaf
                        // keeps its resource in Tag so the save branch can write the check back.
                        foreach (OverseerLib.DiscoveredResource resource in _ResourceList.Where(dr => dr.MachineName == host.HostName && dr.ResourceType == rt).ToList())
                        {
                            DevExpress.XtraTreeList.Nodes.TreeListNode nodeResource = treeResources.AppendNode(null, nodeRT);
                            nodeResource.SetValue("Name", resource.DisplayName);
                            nodeResource.Tag = resource;
                            nodeResource.Checked = resource.Selected;

                            if (resource.Selected)
                            {
                                iHostSelected++;
                                iTypeSelected++;
                            }
                            else
                            {
                                iHostNotSelected++;
                                iTypeNotSelected++;
                            }

                        }

                        //Check Resource Type
                        if (0 == iTypeSelected)
                        {
                            nodeRT.Checked = false;
                        }
                        else if (0 == iTypeNotSelected)
                        {
                            nodeRT.Checked = true;
                        }
                        else
                        {
                            nodeRT.CheckState = CheckState.Indeterminate;
                        }

                    }

                    //Check Host
                    if (0 == iHostSelected)
                    {
                        // The zero-selected test comes first, so a host with no resources at all
                        // is unchecked.
                        nodeHost.Checked = false;
                    }
                    else if (0 == iHostNotSelected)
                    {
                        nodeHost.Checked = true;
                    }
                    else
                    {
                        nodeHost.CheckState = CheckState.Indeterminate;
                    }

                }

                // Expanding the whole tree shows every leaf checkbox at once.
                treeResources.ExpandAll();
            }




        }

        /// <summary>
        /// Updates auto-discovery host list
        /// </summary>
        /// <param name="pSave">True = Save from tree, False = Populate tree</param>
        private void UpdateHostTree(bool pSave)
        {
            // Save expects the two-level OU and host layout built below and looks up each host by
            // name; Find returns the first host with that name.
            if (pSave)
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode nodeOU in treeAutoDiscoveryHosts.Nodes)
                {
                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode nodeHost in nodeOU.Nodes)
                    {
                        _Hosts.Find(h => h.HostName == (string)nodeHost.GetValue("Name")).Selected = nodeHost.Checked;
                    }
                }
            }
            else
            {
                //Empty host tree
                treeAutoDiscoveryHosts.Nodes.Clear();

                // Adds one root node per OU, in the order GetAlphabetizedOUList gives, with that
                // OU's hosts as children.
                foreach (string ou in _Hosts.GetAlphabetizedOUList())
                {
                    //Add OU Node
                    DevExpress.XtraTreeList.Nodes.TreeListNode nodeOU = treeAutoDiscoveryHosts.AppendNode(null, null);
                    nodeOU.SetValue("Name", ou);
                    int iHosts = 0;
                    int iSelected = 0;

                    //Add host nodes
                    _Hosts.FindAll(h => h.OrganizationalUnit == ou).ForEach(
                        h =>
                        {
                            //Add host to tree
                            DevExpress.XtraTreeList.Nodes.TreeListNode nodeHost = treeAutoDiscoveryHosts.AppendNode(null, nodeOU);
                            nodeHost.SetValue("Name", h.HostName);
                            nodeHost.Checked = h.Selected;
                            iHosts++;
                            if (h.Selected)
                            {
                                iSelected++;
                            }
                        }
                    );

                    //Check OU?
                    if (0 == iHosts)
                    {
                        // The empty test comes first because iHosts == iSelected also holds at
                        // zero. Without it an OU with no hosts would show checked.
                        nodeOU.Checked = false;
                    }
                    else if (iHosts == iSelected)
                    {
                        nodeOU.Checked = true;
                    }
                    else
                    {
                        nodeOU.CheckState = CheckState.Indeterminate;
                    }
                }

                // Expanding the whole tree shows every host checkbox.
                treeAutoDiscoveryHosts.ExpandAll();
            }
        }

        /// <summary>
        /// Treats the grid's focused row as the type whose settings button was pressed.
        /// </summary>
        private void btnResourceSettings_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            ((ResourceTypeEntry)gvResourceTypes.GetFocusedRow()).ShowSettings();
        }

        #region bwDiscovery

        /// <summary>
        /// Runs on the worker thread. It snapshots the selected hosts and types, then queries each
        /// host in turn and appends the results to a new _ResourceList. Any exception is logged and
        /// turned into the Result "ERROR", so the completion handler checks Result rather than
        /// e.Error.
        /// </summary>
        private void bwDiscovery_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            List<OverseerLib.HostForDiscovery> hfdSelected = _Hosts.FindAll(h => h.Selected);

            // A double makes iHost / nTotal a fractional division. With 4 hosts the reports are 0,
            // 25, 50 and 75, because each one is sent before its host is processed.
            double nTotal = hfdSelected.Count;
            int iHost = 0;

            var SelectedResourceTypes = _lstResourceTypes.Where(re => re.Selected).Select(re => re.BaseResource.Type).ToList();

            try
            {
                OverseerLib.ICommunicatorInterface ici = OverseerLib.OverseerApp.GetInstance(null).GetServiceCommunicator();
                _ResourceList = new OverseerLib.DiscoveredResourceList();
                hfdSelected.ForEach(
                    h =>
                    {
                        //Report Progress
                        bwDiscovery.ReportProgress(Convert.ToInt32(100 * (iHost / nTotal)), String.Format("Discovering resources for {0}", h.HostName));

                        // Each request passes the password ID currently chosen in the shared
                        // settings editor.
                        _ResourceList.AddRange(ici.DiscoverHostResources(h.HostName, SelectedResourceTypes, commonSettings1.GetCurrentPasswordID()));
                        iHost++;
                    }
                );
            }
            catch (Exception ex)
            {
                NorroVio.Log.Write("ERROR in bwDiscovery_DoWork: {0}", ex.ToString());
                e.Result = "ERROR";
            }
        }

        /// <summary>
        /// Raised on the UI thread. UserState carries the status text passed to ReportProgress.
        /// </summary>
        private void bwDiscovery_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            lblDiscoverStatus.Text = (string)e.UserState;
            progressDiscovery.Position = e.ProgressPercentage;
        }

        private void bwDiscovery_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On success Result stays null, so this test fails and the success path runs. On error
            // the wizard returns to the page before the progress page, which is the resource
            // settings page.
            if ("ERROR" == (string)e.Result)
            {
                MessageBox.Show("There was an error communicating with the Overseer service.\nIs the Overseer Service Running?",
                    "Discovery Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                wizardDiscovery.SetPreviousPage();
            }
            else
            {
                // The tree must be built from _ResourceList before the selection page is shown.
                UpdateResourceTree(false);
                wizardDiscovery.SetNextPage();
            }
        }

        #endregion

        #region bwResourceCreate

        /// <summary>
        /// Creates one resource per selected discovered resource by merging the shared settings
        /// template with that type's template, then filling in identity fields and saving. There is
        /// no try/catch here, so an exception ends the loop and reaches the completion handler as
        /// e.Error. Resources saved before the exception stay saved.
        /// </summary>
        private void bwResourceCreate_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            List<OverseerLib.DiscoveredResource> resources = _ResourceList.Where(dr => dr.Selected).ToList();
            // Progress uses the same before-each-item formula as discovery; for example, 5
            // resources report 0, 20, 40, 60 and 80.
            double n = resources.Count;
            int i = 0;

            foreach (OverseerLib.DiscoveredResource resource in resources)
            {
                bwResourceCreate.ReportProgress(Convert.ToInt32(100 * (i / n)),
                    String.Format("Creating {0} on {1}", resource.DisplayName, resource.MachineName));

                //Create new resource
                OverseerLib.Resource rNew = OverseerLib.Resource.Merge(_CommonSettingsResource,
                        _lstResourceTypes.Find(re => re.BaseResource.Type == resource.ResourceType).BaseResource);
                //Override properties
                switch (rNew.Type)
                {
                    // Value holds the identifier for each type: the ping target, the disk path,
                    // the service name or the event log name. Only ping keeps the bare display
                    // name; the others append " on " and the machine name. Types not listed keep
                    // the merged values.
                    case OverseerLib.ResourceType.Ping:
                        OverseerLib.ResourcePing rp = (OverseerLib.ResourcePing)rNew;
                        rp.Name = resource.DisplayName;
                        rp.Host = resource.Value;
                        break;
                    case OverseerLib.ResourceType.DiskSpace:
                        OverseerLib.ResourceDiskSpace rds = (OverseerLib.ResourceDiskSpace)rNew;
                        rds.Name = String.Format("{0} on {1}", resource.DisplayName, resource.MachineName);
                        rds.Path = resource.Value;
                        break;
                    case OverseerLib.ResourceType.Service:
                        OverseerLib.ResourceService rs = (OverseerLib.ResourceService)rNew;
                        rs.Name = String.Format("{0} on {1}", resource.DisplayName, resource.MachineName);
                        rs.MachineName = resource.MachineName;
                        rs.ServiceName = resource.Value;
                        break;
                    case OverseerLib.ResourceType.EventLog:
                        OverseerLib.ResourceEventLog rel = (OverseerLib.ResourceEventLog)rNew;
                        rel.Name = String.Format("{0} on {1}", resource.DisplayName, resource.MachineName);
                        rel.MachineName = resource.MachineName;
                        rel.LogName = resource.Value;
                        break;
                }

                // Each resource is saved as soon as it is built, before the next one is processed.
                rNew.Save();
                i++;
            }
        }

        private void bwResourceCreate_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            lblResourceCreateStatus.Text = (string)e.UserState;
            progressResourceCreate.Position = e.ProgressPercentage;
        }

        private void bwResourceCreate_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // On failure the error is logged and shown, and the wizard returns to the resource
            // selection page, where the checks can be changed.
            if (null != e.Error)
            {
                NorroVio.Log.Write("ERROR in bwResourceCreate_DoWork: {0}", e.Error.ToString());
                MessageBox.Show("There was an error creating resources.\nIs the Overseer Service Running?",
                    "Resource Creation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                wizardDiscovery.SetPreviousPage();
                return;
            }
            // Replaces the designer's {0} placeholder with the number of selected discovered
            // resources; for example, 7 gives "created 7 resources".
            pgCompleted.FinishText = String.Format(pgCompleted.FinishText, _ResourceList.Count(dr => dr.Selected));
            wizardDiscovery.SetNextPage();
        }


        #endregion
    }
}
