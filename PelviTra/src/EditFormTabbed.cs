/*
 * Edit dialog with its editors on pages (pfPropertyPages, headers hidden) picked from a tree on the
 * left (propertyTree). Its Save stores the item and refreshes the browser it came from.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace PelviTra
{
    public class EditFormTabbed : EditFormBase
    {
        protected PropertyPageTree propertyTree;
        protected HiddenTabView pfPropertyPages;
        protected XtraTabPage pgPage1;

        public EditFormTabbed()
        {
            propertyTree = new PropertyPageTree();
            pfPropertyPages = new HiddenTabView();
            pgPage1 = new XtraTabPage();
            ((ISupportInitialize)propertyTree).BeginInit();
            ((ISupportInitialize)pfPropertyPages).BeginInit();
            SuspendLayout();
            propertyTree.Location = new Point(12, 12);
            propertyTree.Name = "propertyTree";
            propertyTree.PropertyPages = pfPropertyPages;
            propertyTree.Size = new Size(180, 360);
            propertyTree.TabIndex = 0;
            pfPropertyPages.Location = new Point(198, 12);
            pfPropertyPages.Name = "pfPropertyPages";
            pfPropertyPages.Size = new Size(424, 360);
            pfPropertyPages.TabIndex = 1;
            pfPropertyPages.TabPages.Add(pgPage1);
            pgPage1.Name = "pgPage1";
            cmdSave.Location = new Point(384, 381);
            cmdSave.TabIndex = 3;
            cmdCancel.Location = new Point(465, 381);
            cmdCancel.TabIndex = 4;
            ClientSize = new Size(634, 412);
            Controls.Add(propertyTree);
            Controls.Add(pfPropertyPages);
            ((ISupportInitialize)propertyTree).EndInit();
            ((ISupportInitialize)pfPropertyPages).EndInit();
            ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            propertyTree.RedrawTree();
            base.OnLoad(e);
        }

        public override void Save()
        {
            _DataItem.Save();
            if (null != Browser)
            {
                Browser.RefreshData(_DataItem.KeyValue);
            }
        }
    }

    /// <summary>
    /// The page tree of EditFormTabbed: a top node captioned ParentNodeCaption shows the first page,
    /// and under it one node per other visible page shows that page, captioned with its text.
    /// </summary>
    public class PropertyPageTree : SimpleTreeControl
    {
        public string ParentNodeCaption { get; set; } = "";
        internal HiddenTabView PropertyPages;

        public PropertyPageTree()
        {
            AfterFocusNode += new NodeEventHandler(PropertyPageTree_AfterFocusNode);
        }

        /// <summary>
        /// Rebuilds the nodes after pages were shown, hidden or renamed; the page shown stays.
        /// </summary>
        public void RedrawTree()
        {
            XtraTabPage pgShown = PropertyPages.SelectedTabPage;
            TreeListNode nodeShown = null;
            ClearNodes();
            TreeListNode nodeParent = AppendNode(null, null);
            nodeParent.SetValue("name", ParentNodeCaption);
            nodeParent.Tag = PropertyPages.TabPages[0];
            foreach (XtraTabPage page in PropertyPages.TabPages)
            {
                if (page != nodeParent.Tag && page.PageVisible)
                {
                    TreeListNode node = AppendNode(null, nodeParent);
                    node.SetValue("name", page.Text);
                    node.Tag = page;
                    if (page == pgShown)
                        nodeShown = node;
                }
            }
            ExpandAll();
            SetFocusedNode(nodeShown ?? nodeParent);
        }

        private void PropertyPageTree_AfterFocusNode(object sender, NodeEventArgs e)
        {
            if (null != e.Node)
            {
                PropertyPages.ShowPage((XtraTabPage)e.Node.Tag);
            }
        }
    }
}
