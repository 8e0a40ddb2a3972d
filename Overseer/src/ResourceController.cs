/*
 * The resource jobs of the main window (its New Resource menus and the resource grid): new, edit one
 * or several, duplicate, delete and test. Each job that changes resources raises ResourcesChanged.
 */
using System;
using System.Windows.Forms;
using OverseerLib;

namespace Overseer
{
    public class ResourceController
    {
        public event EventHandler ResourcesChanged;

        /// <summary>
        /// Opens the editor on a new resource of pType. pGroupID is the group selected in the tree
        /// (0 = none); it is used when the "DEFAULT RESOURCE GROUP" setting is "Currently Selected Group" (-1).
        /// </summary>
        public void NewResource(ResourceType pType, int pGroupID)
        {
            Resource resource = ResourceList.New(pType);
            if (-1 == OverseerApp.GetInstance().Settings.GetSettingInt("DEFAULT RESOURCE GROUP") && pGroupID > 0)
            {
                resource.GroupID = pGroupID;
            }
            EditResource(resource);
        }

        /// <summary>
        /// One resource opens in its editor, several in the multi-resource editor.
        /// </summary>
        public void EditResources(MultiSelectResourceList pResources)
        {
            if (1 == pResources.Count)
            {
                EditResource(pResources[0]);
                return;
            }
            using (EditResource frm = new EditResource(pResources))
            {
                if (DialogResult.OK == frm.ShowDialog())
                {
                    OnResourcesChanged();
                }
            }
        }

        public void EditResource(Resource pResource)
        {
            using (EditResource frm = new EditResource(pResource))
            {
                if (DialogResult.OK == frm.ShowDialog())
                {
                    OnResourcesChanged();
                }
            }
        }

        /// <summary>
        /// Opens the editor on an unsaved copy of the resource; saving it adds the copy.
        /// </summary>
        public void DuplicateResource(Resource pResource)
        {
            EditResource(pResource.DuplicateResource());
        }

        public void DeleteResources(MultiSelectResourceList pResources)
        {
            string strQuestion = 1 == pResources.Count ? String.Format("Delete resource '{0}'?", pResources[0].Name) : String.Format("Delete {0} resources?", pResources.Count);
            if (DialogResult.Yes == MessageBox.Show(strQuestion, "Delete Resources?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                foreach (Resource resource in pResources)
                {
                    resource.Delete();
                }
                OnResourcesChanged();
            }
        }

        public void TestResource(Resource pResource)
        {
            using (TestResourceForm frm = new TestResourceForm(pResource))
            {
                frm.ShowDialog();
            }
            OnResourcesChanged();
        }

        private void OnResourcesChanged()
        {
            if (null != ResourcesChanged)
            {
                ResourcesChanged(this, EventArgs.Empty);
            }
        }
    }
}
