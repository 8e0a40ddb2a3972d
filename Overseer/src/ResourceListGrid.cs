/*
 * The resource grid of the main window: the resources of the group and type chosen in the tree,
 * with their last state as the service records it (reloaded every few seconds unless DisableUpdates
 * is set), coloured by the HIGHLIGHT_ONLINE/HIGHLIGHT_OFFLINE/DISABLED_GRAY settings. Double-click
 * or Enter edits, Delete deletes, the context menu holds the ResourceController's jobs, and the
 * selected resources can be dragged onto a group of the ResourceGroupTree (as int[] of their IDs).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using NorroVio;
using OverseerLib;

namespace Overseer
{
    /// <summary>
    /// The host must call Init with a controller before the grid loads data or starts its timer.
    /// Until then every handler that needs _Controller does nothing, and the context menu is
    /// disabled except for structure. To change the filter, set FilterGroupID and
    /// FilterResourceType, then call RefreshData.
    /// </summary>
    public class ResourceListGrid : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private GridControl grdResources;
        private GridView gvResources;
        private GridColumn colName;
        private GridColumn colType;
        private GridColumn colGroup;
        private GridColumn colStatus;
        private GridColumn colLastCheck;
        private GridColumn colDisabled;
        private Timer tmrRefresh;
        private ContextMenuStrip mnuResources;
        private ToolStripMenuItem mnuNew;
        private ToolStripMenuItem mnuEdit;
        private ToolStripMenuItem mnuDuplicate;
        private ToolStripMenuItem mnuDelete;
        private ToolStripMenuItem mnuTest;

        /// <summary>
        /// Null until Init is called. The context menu, double-click, key and timer handlers all
        /// test it.
        /// </summary>
        private ResourceController _Controller = null;
        /// <summary>
        /// A local table bound through its DefaultView. Rows are keyed by resource ID, so reloads
        /// can update them in place.
        /// </summary>
        private DataTable _Resources = null;
        /// <summary>
        /// Point.Empty means no drag is pending. It is set only by a left press inside a row.
        /// </summary>
        private Point _DragStart = Point.Empty;

        /// <summary>
        /// Read from the settings by RefreshData and used by RowStyle on every row paint. A changed
        /// setting therefore shows after the next RefreshData, not after a timer tick.
        /// </summary>
        private bool _bHighlightOnline, _bHighlightOffline, _bDisabledGray;
        private Color _OnlineColor, _OfflineColor;

        /// <summary>
        /// Passed to UpdateResourceStatuses on every reload. FilterGroupID also becomes the group
        /// given to resources created from the New Resource menu.
        /// </summary>
        public int FilterGroupID { get; set; }
        public ResourceType FilterResourceType { get; set; }
        /// <summary>
        /// Stops the periodic reload, e.g. while a backup or restore replaces the database.
        /// </summary>
        public bool DisableUpdates { get; set; }

        public ResourceListGrid()
        {
            InitializeComponent();

            _Resources = new DataTable("Resources");
            _Resources.Columns.Add("ID", typeof(int));
            _Resources.Columns.Add("Name", typeof(string));
            _Resources.Columns.Add("Type", typeof(string));
            _Resources.Columns.Add("Group", typeof(string));
            _Resources.Columns.Add("Status", typeof(string));
            _Resources.Columns.Add("LastCheck", typeof(DateTime));
            _Resources.Columns.Add("Disabled", typeof(bool));
            // Holds LastState as an int so RowStyle can compare it with ResourceState values. No
            // grid column shows it.
            _Resources.Columns.Add("State", typeof(int));
            // The primary key is what lets Rows.Find in UpdateStatuses locate a resource's
            // existing row.
            _Resources.PrimaryKey = new DataColumn[] { _Resources.Columns["ID"] };
            // Sorting happens in the view, so rows appended by UpdateStatuses still appear in name
            // order.
            _Resources.DefaultView.Sort = "Name";
        }

        public void Init(ResourceController pController)
        {
            _Controller = pController;
            // After every job that changes resources, the grid does a full RefreshData, which also
            // rereads the highlight settings.
            _Controller.ResourcesChanged += (sender, e) => { RefreshData(); };

            foreach (ResourceType rt in ResourceTypeHelper.AlphabeticalList)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(rt.GetDescription(), ResourceTypeHelper.GetImage16(rt));
                item.Tag = rt;
                // Each item's Tag carries its type, so the one handler serves every item.
                // FilterGroupID is read at click time, so the group chosen in the tree at that
                // moment is used.
                item.Click += (sender, e) => { _Controller.NewResource((ResourceType)((ToolStripMenuItem)sender).Tag, FilterGroupID); };
                mnuNew.DropDownItems.Add(item);
            }

            // Binding the DefaultView rather than the table is what applies the Name sort.
            grdResources.DataSource = _Resources.DefaultView;
            RefreshData();
            // The timer starts only after the controller is set and the first load is done.
            tmrRefresh.Enabled = true;
        }

        #region Data
        /// <summary>
        /// Reloads the resources of the current filter (group 0 and type Unknown mean all).
        /// </summary>
        public void RefreshData()
        {
            OverseerApp app = OverseerApp.GetInstance();
            _bHighlightOnline = app.Settings.GetSettingBool("HIGHLIGHT_ONLINE");
            _bHighlightOffline = app.Settings.GetSettingBool("HIGHLIGHT_OFFLINE");
            _bDisabledGray = app.Settings.GetSettingBool("DISABLED_GRAY");
            // Color.FromArgb(int) takes the stored value as a packed ARGB number. A value whose
            // alpha byte is 0 therefore gives a transparent colour.
            _OnlineColor = Color.FromArgb(app.Settings.GetSettingInt("HIGHLIGHT_ONLINE_COLOR"));
            _OfflineColor = Color.FromArgb(app.Settings.GetSettingInt("HIGHLIGHT_OFFLINE_COLOR"));

            // Unlike a timer tick, a full refresh empties the table first, so every row is added
            // anew.
            _Resources.Clear();
            UpdateStatuses();
        }

        /// <summary>
        /// Brings the rows up to date in place, so the selection and scroll position stay.
        /// </summary>
        private void UpdateStatuses()
        {
            ResourceList resources = new ResourceList();
            resources.UpdateResourceStatuses(FilterGroupID, FilterResourceType);

            // Group names are looked up once per reload. A GroupID that matches no group gives an
            // empty Group cell.
            Dictionary<int, string> groupNames = new Dictionary<int, string>();
            foreach (ResourceGroup group in List_ResourceGroups.GetList())
            {
                groupNames[group.ID] = group.Name;
            }

            List<int> resourceIDs = new List<int>();
            foreach (Resource resource in resources)
            {
                resourceIDs.Add(resource.ID);
                DataRow row = _Resources.Rows.Find(resource.ID);
                if (null == row)
                {
                    row = _Resources.NewRow();
                    row["ID"] = resource.ID;
                    _Resources.Rows.Add(row);
                }
                // SetIfChanged writes only the values that differ, so unchanged rows are not
                // marked as changed on each tick.
                SetIfChanged(row, "Name", resource.Name);
                SetIfChanged(row, "Type", resource.ResourceTypeString);
                SetIfChanged(row, "Group", groupNames.ContainsKey(resource.GroupID) ? groupNames[resource.GroupID] : "");
                SetIfChanged(row, "Status", resource.LastStateString);
                // DateTime.MinValue is stored as DBNull, so a resource with no check shows a blank
                // cell instead of a year-1 date.
                SetIfChanged(row, "LastCheck", DateTime.MinValue == resource.LastCheck ? (object)DBNull.Value : resource.LastCheck);
                SetIfChanged(row, "Disabled", resource.Disabled);
                SetIfChanged(row, "State", (int)resource.LastState);
            }

            // The loop walks backwards so RemoveAt never shifts a row that has not been checked
            // yet. Rows whose resources no longer come back under the filter are removed.
            for (int i = _Resources.Rows.Count - 1; i >= 0; i--)
            {
                if (!resourceIDs.Contains((int)_Resources.Rows[i]["ID"]))
                {
                    _Resources.Rows.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Compares boxed values with Equals. A new row's cells hold DBNull, which differs from any
        /// real value, so the first pass always writes. DBNull compared with DBNull is equal, so an
        /// unchecked resource is not rewritten.
        /// </summary>
        private static void SetIfChanged(DataRow pRow, string pColumn, object pValue)
        {
            if (!pRow[pColumn].Equals(pValue))
            {
                pRow[pColumn] = pValue;
            }
        }

        /// <summary>
        /// Fires every 5000 ms. An exception is only logged, and the next tick tries again.
        /// </summary>
        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            if (!DisableUpdates && null != _Controller)
            {
                try
                {
                    UpdateStatuses();
                }
                catch (Exception ex)
                {
                    Log.Write("ResourceListGrid refresh: {0}", ex.ToString());
                }
            }
        }
        #endregion

        #region Selection
        /// <summary>
        /// Collects the ID of each selected row. GetDataRow returns null for rows without a data
        /// row, and those are skipped.
        /// </summary>
        private List<int> SelectedResourceIDs
        {
            get
            {
                List<int> ids = new List<int>();
                foreach (int iRowHandle in gvResources.GetSelectedRows())
                {
                    DataRow row = gvResources.GetDataRow(iRowHandle);
                    if (null != row)
                    {
                        ids.Add((int)row["ID"]);
                    }
                }
                return ids;
            }
        }

        /// <summary>
        /// Each ID is loaded again with Resource.GetByID. IDs that no longer resolve to a resource
        /// are dropped, so the count can be lower than the number of selected rows.
        /// </summary>
        private MultiSelectResourceList SelectedResources
        {
            get
            {
                MultiSelectResourceList resources = new MultiSelectResourceList();
                foreach (int iID in SelectedResourceIDs)
                {
                    Resource resource = Resource.GetByID(iID);
                    if (null != resource)
                    {
                        resources.Add(resource);
                    }
                }
                return resources;
            }
        }
        #endregion

        #region Jobs
        private void EditSelected()
        {
            MultiSelectResourceList resources = SelectedResources;
            // An empty selection, or one whose resources no longer exist, does nothing.
            if (resources.Count > 0)
            {
                _Controller.EditResources(resources);
            }
        }

        private void DeleteSelected()
        {
            MultiSelectResourceList resources = SelectedResources;
            if (resources.Count > 0)
            {
                _Controller.DeleteResources(resources);
            }
        }

        /// <summary>
        /// Recomputed each time the menu opens. New needs a controller, Edit and Delete need at
        /// least one selected row, and Duplicate and Test need exactly one. For example, with two
        /// rows selected, Edit and Delete are enabled and Duplicate and Test are not.
        /// </summary>
        private void mnuResources_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int iSelected = gvResources.GetSelectedRows().Length;
            mnuNew.Enabled = null != _Controller;
            mnuEdit.Enabled = mnuDelete.Enabled = null != _Controller && iSelected > 0;
            mnuDuplicate.Enabled = mnuTest.Enabled = null != _Controller && 1 == iSelected;
        }

        private void mnuEdit_Click(object sender, EventArgs e)
        {
            EditSelected();
        }

        private void mnuDuplicate_Click(object sender, EventArgs e)
        {
            MultiSelectResourceList resources = SelectedResources;
            // The count is checked again because the selected resource may have disappeared since
            // the menu opened.
            if (1 == resources.Count)
            {
                _Controller.DuplicateResource(resources[0]);
            }
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            DeleteSelected();
        }

        private void mnuTest_Click(object sender, EventArgs e)
        {
            MultiSelectResourceList resources = SelectedResources;
            if (1 == resources.Count)
            {
                _Controller.TestResource(resources[0]);
            }
        }

        private void gvResources_RowClick(object sender, RowClickEventArgs e)
        {
            // Only a left double-click on a data row edits. Double-clicks elsewhere in the grid
            // are ignored.
            if ((2 == e.Clicks) && (MouseButtons.Left == e.Button) && gvResources.IsDataRow(e.RowHandle) && null != _Controller)
            {
                EditSelected();
            }
        }

        private void grdResources_ProcessGridKey(object sender, KeyEventArgs e)
        {
            if (null == _Controller)
            {
                return;
            }
            if (Keys.Enter == e.KeyCode)
            {
                EditSelected();
                // Marking the key handled keeps the grid from also acting on it.
                e.Handled = true;
            }
            else if (Keys.Delete == e.KeyCode)
            {
                DeleteSelected();
                e.Handled = true;
            }
        }
        #endregion

        #region Highlighting
        /// <summary>
        /// Disabled takes precedence over state: a disabled row never gets a back colour, only gray
        /// text when DISABLED_GRAY is on. Enabled rows in states other than Success and Failure
        /// keep the default look.
        /// </summary>
        private void gvResources_RowStyle(object sender, RowStyleEventArgs e)
        {
            DataRow row = gvResources.GetDataRow(e.RowHandle);
            if (null == row)
            {
                return;
            }
            if ((bool)row["Disabled"])
            {
                if (_bDisabledGray)
                {
                    e.Appearance.ForeColor = Color.Gray;
                }
            }
            else if ((int)ResourceState.Success == (int)row["State"] && _bHighlightOnline)
            {
                e.Appearance.BackColor = _OnlineColor;
            }
            else if ((int)ResourceState.Failure == (int)row["State"] && _bHighlightOffline)
            {
                e.Appearance.BackColor = _OfflineColor;
            }
        }
        #endregion

        #region Dragging resources to a group
        private void grdResources_MouseDown(object sender, MouseEventArgs e)
        {
            GridHitInfo hitInfo = gvResources.CalcHitInfo(e.Location);
            // A press outside a row, or with another button, cancels any pending drag.
            _DragStart = (MouseButtons.Left == e.Button && hitInfo.InRow) ? e.Location : Point.Empty;
        }

        private void grdResources_MouseMove(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left != e.Button || Point.Empty == _DragStart)
            {
                return;
            }
            // A rectangle the size of the system drag size, centred on the press point. For
            // example, with a 4x4 drag size and a press at (100,50), the rectangle starts at
            // (98,48), and the drag begins once the mouse leaves it.
            Rectangle rcDrag = new Rectangle(_DragStart.X - SystemInformation.DragSize.Width / 2, _DragStart.Y - SystemInformation.DragSize.Height / 2,
                SystemInformation.DragSize.Width, SystemInformation.DragSize.Height);
            if (!rcDrag.Contains(e.Location))
            {
                // Reset before DoDragDrop so that one press starts at most one drag.
                _DragStart = Point.Empty;
                List<int> ids = SelectedResourceIDs;
                if (ids.Count > 0)
                {
                    grdResources.DoDragDrop(new DataObject(ids.ToArray()), DragDropEffects.Move);
                }
            }
        }
        #endregion

        #region Layout
        /// <summary>
        /// Keeps the width and order of the columns under the "ResourceListGrid" registry node.
        /// </summary>
        public void SaveLayout()
        {
            RAL node = OverseerApp.GetInstance().ral.GetSubKeyNode("ResourceListGrid");
            foreach (GridColumn col in gvResources.Columns)
            {
                // Each column gets two values keyed by its FieldName, for example "Name Width" and
                // "Name Index".
                node.SetIntValue(col.FieldName + " Width", col.Width);
                node.SetIntValue(col.FieldName + " Index", col.VisibleIndex);
            }
        }

        public void LoadLayout()
        {
            RAL node = OverseerApp.GetInstance().ral.GetSubKeyNode("ResourceListGrid");
            // BeginInit and EndInit batch the column changes into one layout update.
            grdResources.BeginInit();
            foreach (GridColumn col in gvResources.Columns)
            {
                // The current value is the default when a key is missing, so the first run keeps
                // the designer layout.
                col.Width = node.GetIntValue(col.FieldName + " Width", col.Width);
                col.VisibleIndex = node.GetIntValue(col.FieldName + " Index", col.VisibleIndex);
            }
            grdResources.EndInit();
        }
        #endregion

        /// <summary>
        /// components holds the timer and the context menu, so disposing the control also stops the
        /// timer.
        /// </summary>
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
            this.grdResources = new DevExpress.XtraGrid.GridControl();
            this.gvResources = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastCheck = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDisabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tmrRefresh = new System.Windows.Forms.Timer(this.components);
            this.mnuResources = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDuplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTest = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.grdResources)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvResources)).BeginInit();
            this.mnuResources.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdResources
            // 
            this.grdResources.ContextMenuStrip = this.mnuResources;
            this.grdResources.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdResources.Location = new System.Drawing.Point(0, 0);
            this.grdResources.MainView = this.gvResources;
            this.grdResources.Name = "grdResources";
            this.grdResources.Size = new System.Drawing.Size(603, 441);
            this.grdResources.TabIndex = 0;
            this.grdResources.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvResources});
            this.grdResources.ProcessGridKey += new System.Windows.Forms.KeyEventHandler(this.grdResources_ProcessGridKey);
            this.grdResources.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdResources_MouseDown);
            this.grdResources.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdResources_MouseMove);
            // 
            // gvResources
            // 
            this.gvResources.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colType,
            this.colGroup,
            this.colStatus,
            this.colLastCheck,
            this.colDisabled});
            this.gvResources.GridControl = this.grdResources;
            this.gvResources.Name = "gvResources";
            this.gvResources.OptionsBehavior.Editable = false;
            this.gvResources.OptionsSelection.MultiSelect = true;
            this.gvResources.OptionsView.ShowGroupPanel = false;
            this.gvResources.OptionsView.ShowIndicator = false;
            this.gvResources.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gvResources_RowClick);
            this.gvResources.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gvResources_RowStyle);
            // 
            // colName
            // 
            this.colName.Caption = "Name";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 180;
            // 
            // colType
            // 
            this.colType.Caption = "Type";
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.Visible = true;
            this.colType.VisibleIndex = 1;
            this.colType.Width = 100;
            // 
            // colGroup
            // 
            this.colGroup.Caption = "Group";
            this.colGroup.FieldName = "Group";
            this.colGroup.Name = "colGroup";
            this.colGroup.Visible = true;
            this.colGroup.VisibleIndex = 2;
            this.colGroup.Width = 100;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "Status";
            this.colStatus.FieldName = "Status";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 3;
            this.colStatus.Width = 70;
            // 
            // colLastCheck
            // 
            this.colLastCheck.Caption = "Last Check";
            this.colLastCheck.FieldName = "LastCheck";
            this.colLastCheck.Name = "colLastCheck";
            this.colLastCheck.Visible = true;
            this.colLastCheck.VisibleIndex = 4;
            this.colLastCheck.Width = 120;
            // 
            // colDisabled
            // 
            this.colDisabled.Caption = "Disabled";
            this.colDisabled.FieldName = "Disabled";
            this.colDisabled.Name = "colDisabled";
            this.colDisabled.Visible = true;
            this.colDisabled.VisibleIndex = 5;
            this.colDisabled.Width = 55;
            // 
            // tmrRefresh
            // 
            this.tmrRefresh.Interval = 5000;
            this.tmrRefresh.Tick += new System.EventHandler(this.tmrRefresh_Tick);
            // 
            // mnuResources
            // 
            this.mnuResources.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNew,
            this.mnuEdit,
            this.mnuDuplicate,
            this.mnuDelete,
            this.mnuTest});
            this.mnuResources.Name = "mnuResources";
            this.mnuResources.Opening += new System.ComponentModel.CancelEventHandler(this.mnuResources_Opening);
            // 
            // mnuNew
            // 
            this.mnuNew.Image = global::Overseer.Properties.Resources.add_16;
            this.mnuNew.Name = "mnuNew";
            this.mnuNew.Text = "New Resource";
            // 
            // mnuEdit
            // 
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Text = "Edit...";
            this.mnuEdit.Click += new System.EventHandler(this.mnuEdit_Click);
            // 
            // mnuDuplicate
            // 
            this.mnuDuplicate.Name = "mnuDuplicate";
            this.mnuDuplicate.Text = "Duplicate...";
            this.mnuDuplicate.Click += new System.EventHandler(this.mnuDuplicate_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Image = global::Overseer.Properties.Resources.delete_16;
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.Text = "Delete";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // mnuTest
            // 
            this.mnuTest.Name = "mnuTest";
            this.mnuTest.Text = "Test...";
            this.mnuTest.Click += new System.EventHandler(this.mnuTest_Click);
            // 
            // ResourceListGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdResources);
            this.Name = "ResourceListGrid";
            this.Size = new System.Drawing.Size(603, 441);
            ((System.ComponentModel.ISupportInitialize)(this.grdResources)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvResources)).EndInit();
            this.mnuResources.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
