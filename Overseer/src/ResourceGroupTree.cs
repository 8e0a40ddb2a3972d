/*
 * Shows resource groups as top-level tree nodes, each with child nodes per resource type labelled
 * with a count, for example "Servers(5)". UpdateTree rereads the settings, rebuilds every node
 * from the group list, optionally adds an "All Groups" node with ID 0, then restores the collapsed
 * state and the focused node. Each node stores its group ID and resource type in the "group" and
 * "type" columns. Focus changes raise SelectTreeEntry, and dropping an int[] onto a group node
 * with a positive ID raises DragResourcesToGroup. Icons come from a lazily built image list whose
 * order must match the image indexes used in AddGroupNode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;

using OverseerLib;
using PelviTra;
using NorroVio;

namespace Overseer
{
    public class ResourceGroupTree : SimpleTreeControl
    {
        /// <summary>
        /// Holds the count for each resource type of one group, or the totals. AddGroupNode looks
        /// up every type in ResourceTypeHelper.AlphabeticalList, so each of those types must be
        /// present as a key or the lookup throws.
        /// </summary>
        private class ResourceCountsByType : Dictionary<ResourceType, Int32>
        {
            public ResourceCountsByType()
                : base()
            {
            }
        }

        #region events
        public delegate void SelectTreeEntryEvent(object sender, SelectTreeEntryEventArgs e);
        /// <summary>
        /// Raised from the AfterFocusNode handler with the focused node's group ID and type.
        /// </summary>
        public event SelectTreeEntryEvent SelectTreeEntry;
        
        public class SelectTreeEntryEventArgs : EventArgs
        {
            private int _GroupID;
            public int iGroupID { get { return _GroupID; } private set { _GroupID = value; } }

            private ResourceType _Type;
            public ResourceType resourceType { get { return _Type; } private set { _Type = value; } }

            public SelectTreeEntryEventArgs(int pGroupID, ResourceType pType)
            {
                this.iGroupID = pGroupID;
                this.resourceType = pType;
            }
        }
        
        public delegate void DragResourcesToGroupEvent(object sender, DragResourcesToGroupEventArgs e);
        /// <summary>
        /// Raised only when a drop lands on a node with a positive group ID and a type value of
        /// zero.
        /// </summary>
        public event DragResourcesToGroupEvent DragResourcesToGroup;
        public class DragResourcesToGroupEventArgs : EventArgs
        {
            private int _GroupID;
            public int iGroupID { get { return _GroupID; } private set { _GroupID = value; } }

            private int[] _ResourceIDs;
            public int[] ResourceIDs { get { return _ResourceIDs; } private set { _ResourceIDs = value; } }

            public DragResourcesToGroupEventArgs(int pGroupID, int[] pResourceIDs)
            {
                this.iGroupID = pGroupID;
                this.ResourceIDs = pResourceIDs;
            }
        }

        /// <summary>
        /// These settings flags are read in RefreshSettings: show types with zero count, add the
        /// "All Groups" node, and use 16 instead of 24 pixel icons. _treeImageList caches the icons
        /// until settings are reread.
        /// </summary>
        private bool _AllTypes = false;
        private bool _AllGroups = false;
        private bool _SmallIcons = false;
        private ImageCollection _treeImageList = null;
        #endregion //events

        #region constructor
        public ResourceGroupTree()
            : base()
        {
            InitializeComponent();

            this.Columns.AddField("group");
            this.Columns.AddField("type");

            this.AfterFocusNode += new NodeEventHandler(ResourceGroupTree_AfterFocusNode);
        }

        /// <summary>
        /// Disposing and nulling the cached image list makes the next treeImageList access rebuild
        /// it, so a changed icon size takes effect.
        /// </summary>
        public void RefreshSettings()
        {
            _AllTypes = OverseerApp.GetInstance().Settings.GetSettingBool("RESOURCE_GROUP_TREE_ALL_TYPES");
            _AllGroups = OverseerApp.GetInstance().Settings.GetSettingBool("RESOURCE_GROUP_TREE_ALL_GROUPS");
            _SmallIcons = OverseerApp.GetInstance().Settings.GetSettingBool("RESOURCE_GROUP_TREE_SMALL_ICONS");
            if (null != _treeImageList)
            {
                _treeImageList.Dispose();
            }
            _treeImageList = null;
        }

        private void ResourceGroupTree_AfterFocusNode(object sender, NodeEventArgs e)
        {
            if (null != SelectTreeEntry)
            {
                // The direct casts rely on AddGroupNode storing an Int32 group ID and a
                // ResourceType value in these columns.
                SelectTreeEntry(this, new SelectTreeEntryEventArgs((Int32)e.Node.GetValue("group"), (ResourceType)e.Node.GetValue("type")));
            }
        }
        #endregion //constructor

        #region methods
        /// <summary>
        /// Builds the list on first access. Index 0 is the group icon, followed by one icon per
        /// type in alphabetical order, which gives the indexes AddGroupNode assigns.
        /// </summary>
        public ImageCollection treeImageList
        {
            get
            {
                if (null == _treeImageList)
                {
                    _treeImageList = new ImageCollection();

                    if (_SmallIcons)
                    {
                        _treeImageList.ImageSize = new System.Drawing.Size(16, 16);

                        _treeImageList.AddImage(Overseer.Properties.Resources.ResourceGroup_16, "ResourceGroup");

                        foreach (ResourceType resType in ResourceTypeHelper.AlphabeticalList)
                        {
                            _treeImageList.AddImage(ResourceTypeHelper.GetImage16(resType), resType.GetDescription());
                        }
                    }
                    else
                    {
                        _treeImageList.ImageSize = new System.Drawing.Size(24, 24);

                        _treeImageList.AddImage(Overseer.Properties.Resources.ResourceGroup_24, "ResourceGroup");

                        foreach (ResourceType resType in ResourceTypeHelper.AlphabeticalList)
                        {
                            _treeImageList.AddImage(ResourceTypeHelper.GetImage24(resType), resType.GetDescription());
                        }
                    }
                    
                }
                return _treeImageList;
            }
        }

        public void UpdateTree()
        {
            RefreshSettings();

            // These stay -1 and Unknown when nothing is focused, so no focus is restored unless a
            // rebuilt node has group -1.
            int focusedGroup = -1;
            ResourceType focusedType = ResourceType.Unknown;
            if (null != this.FocusedNode)
            {
                focusedGroup = Convert.ToInt32(this.FocusedNode.GetValue("group"));
                focusedType = (ResourceType)Convert.ToInt32(this.FocusedNode.GetValue("type"));
            }
            // Reading the property rebuilds the images here, because RefreshSettings has just
            // cleared the cache.
            this.SelectImageList = treeImageList;

            //remember nodes expansion
            List<int> nodesCollapsedList = new List<int>();
            // Only top-level nodes are checked, and they are keyed by group ID. A group that is
            // new after the rebuild is not in the list, so it comes back expanded.
            foreach (TreeListNode node in this.Nodes)
            {
                if (false == node.Expanded)
                {
                    nodesCollapsedList.Add(Convert.ToInt32((node.GetValue("group"))));
                } 
            }

            // All nodes are removed before rebuilding, which is why the expansion and focus state
            // were captured first.
            this.ClearNodes();

            #region add group entries
            foreach (ResourceGroup group in List_ResourceGroups.GetList())
            {
                ResourceCountsByType counts = new ResourceCountsByType();
                foreach (ResourceType resType in ResourceTypeHelper.AlphabeticalList)
                {
                    counts.Add(resType, group.GetResourceCount(resType));
                }

                AddGroupNode(group.ID, group.Name, group.ResourceCount, counts);
            }
            #endregion //add group entries

            #region add total entry
            ResourceCountsByType totalCounts = new ResourceCountsByType();
            foreach (ResourceType resType in ResourceTypeHelper.AlphabeticalList)
            {
                totalCounts.Add(resType, ResourceList.GetTotalResources(resType));
            }

            // The "All Groups" node uses ID 0, so the drag handlers never accept it as a drop
            // target, because they require a group above 0.
            if (_AllGroups)
            {
                AddGroupNode(0, "All Groups", OverseerLib.ResourceList.GetTotalResources(), totalCounts);
            }
            #endregion //add total entry

            //apply collapsed settings
            foreach (TreeListNode node in this.Nodes)
            {
                Int32 checkGroupID = Convert.ToInt32(node.GetValue("group"));
                // For example, if group 7 was collapsed before the rebuild, its new node is
                // collapsed again, and every other group is expanded.
                node.Expanded = (false == (nodesCollapsedList.Contains(checkGroupID)));
                if (focusedGroup == checkGroupID)
                {
                    // Unknown means the group node itself had focus. Otherwise the child with the
                    // same type is searched for. If that child is no longer shown, because its
                    // count fell to zero and _AllTypes is off, focus is not restored within this
                    // group.
                    if (focusedType == ResourceType.Unknown)
                    {
                        this.FocusedNode = node;
                    }
                    else
                    {
                        foreach (TreeListNode childNode in node.Nodes)
                        {
                            if (Convert.ToInt32(childNode.GetValue("type")) == (Int32)focusedType)
                            {
                                this.FocusedNode = childNode;
                            }
                        }
                    }
                }
            }                
        }

        private void AddGroupNode(Int32 pID, string pName, Int32 pCount, ResourceCountsByType pTypeCounts)
        {
            // Passing a null parent makes this a root node. Its column values are set afterwards.
            TreeListNode groupNode = this.AppendNode(null, null);
            groupNode.SetValue("name", String.Format("{0}({1})", pName, pCount));
            groupNode.SetValue("group", pID);
            groupNode.SetValue("type", ResourceType.Unknown);
            groupNode.ImageIndex = groupNode.SelectImageIndex = 0;
            // The index advances for every type, including skipped ones, so each child keeps the
            // image of its own type. For example, the third type in the list uses index 3 even
            // when the first two types are hidden.
            int imageIndex = 1;
            foreach (ResourceType resType in ResourceTypeHelper.AlphabeticalList)
            {
                int count = pTypeCounts[resType];

                // Types with no resources are hidden unless the all-types setting is on.
                if (count > 0 || _AllTypes)
                {
                    TreeListNode childNode = this.AppendNode(null, groupNode);
                    childNode.SetValue("name", String.Format("{0}({1})", resType.GetDescription(), count));
                    childNode.SetValue("group", pID);
                    childNode.SetValue("type", resType);
                    childNode.ImageIndex = childNode.SelectImageIndex = imageIndex;
                }
                imageIndex++;
            }
        }
        #endregion //methods

        #region gui handling

        /// <summary>
        /// AllowDrop is required for the DragOver and DragDrop handlers to fire. Editing, column
        /// headers, horizontal lines and the indicator are turned off.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ResourceGroupTree
            // 
            this.AllowDrop = true;
            this.OptionsBehavior.Editable = false;
            this.OptionsView.ShowColumns = false;
            this.OptionsView.ShowHorzLines = false;
            this.OptionsView.ShowIndicator = false;
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.ResourceGroupTree_DragDrop);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.ResourceGroupTree_DragOver);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private void ResourceGroupTree_DragOver(object sender, DragEventArgs e)
        {
            // The drag coordinates arrive in screen space and must be converted to client space
            // before hit testing.
            TreeListHitInfo hitInfo = this.CalcHitInfo(this.PointToClient(new Point(e.X, e.Y)));
            if (null != hitInfo.Node)
            {
                // Only a node with a positive group ID and a zero type value accepts a move. For
                // example, group 4's own node shows Move, while its child type nodes and the "All
                // Groups" node (ID 0) show None.
                if (Convert.ToInt32(hitInfo.Node.GetValue("group")) > 0 &&
                    0 == Convert.ToInt32(hitInfo.Node.GetValue("type")))
                {
                    e.Effect = DragDropEffects.Move;
                    return;
                }
            }
            e.Effect = DragDropEffects.None;
        }

        private void ResourceGroupTree_DragDrop(object sender, DragEventArgs e)
        {
            TreeListHitInfo hitInfo = this.CalcHitInfo(this.PointToClient(new Point(e.X, e.Y)));
            if (null != hitInfo.Node)
            {
                if (Convert.ToInt32(hitInfo.Node.GetValue("group")) > 0 &&
                    0 == Convert.ToInt32(hitInfo.Node.GetValue("type")))
                {
                    //valid drop target => invoke event
                    if (null != DragResourcesToGroup)
                    {
                        // The dragged data is expected in int[] format. The drop target check
                        // repeats the DragOver check, because a drop reports its own position.
                        DragResourcesToGroup(this, new DragResourcesToGroupEventArgs((Int32)hitInfo.Node.GetValue("group"), (int[])e.Data.GetData(typeof(int[]))));
                    }
                }
            }
        }
        #endregion //gui handling
    }
}
