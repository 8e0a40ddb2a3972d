/*
 * Drives the browser screen for resource groups. It lists each group's name and resource count,
 * creates blank groups, loads one group by ID for EditGroup, and refuses to delete a group that
 * still holds resources. CanDelete reaches the group through GetDataItemByKey.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using NorroVio;
using PelviTra;
using static PelviTra.DataBrowserEx;

using OverseerLib;

namespace Overseer
{
    public class EditGroupsController : DataBrowserExController
    {
        public override void AddFields(List<DataBrowserExField> pFieldList)
        {
            pFieldList.Add(new DataBrowserExField("Group Name", "Name", -1, DevExpress.Utils.FormatType.None, "", true));
            pFieldList.Add(new DataBrowserExField("Resources", "ResourceCount", -1, DevExpress.Utils.FormatType.None, "", true));
        }

        /// <summary>
        /// An empty string allows the delete, and any other text is the refusal shown. For example,
        /// ResourceCount 3 returns the message and 0 returns "". A null lookup throws when
        /// ResourceCount is read, and an item of another type fails the cast.
        /// </summary>
        public override string CanDelete(int pKeyValue)
        {
            ResourceGroup group = (ResourceGroup)GetDataItemByKey(pKeyValue);
            if (group.ResourceCount > 0)
            {
                return "Unable to delete groups with resources. Please re-assign resources to another group before deleting."; 
            }
            else
            {
                return ""; // no issue, let it be deleted
            }
        }

        public override DataEditableItem CreateNewDataItem()
        {
            return new ResourceGroup(null);
        }

        public override DataTable GetData(GetDataParams pParams)
        {
            // The handler gets this controller, the full group list and the browser's parameters,
            // and builds the table from them.
            return new DataBrowserExObjectListHandler<List_ResourceGroups, ResourceGroup>(this).GetDataTable(List_ResourceGroups.GetList(), pParams);
        }

        public override DataEditableItem GetDataItemByKey(int pKeyValue)
        {
            return ResourceGroup.GetByID(pKeyValue);
        }

        public override void SetSettings(DataBrowserExController.DataBrowserExSettings pSettings)
        {
            // Rows are keyed by "ID". The int keys given to CanDelete and GetDataItemByKey go to
            // ResourceGroup.GetByID.
            pSettings.KeyFieldName = "ID";
            pSettings.RecordEditForm = typeof(EditGroup);
            pSettings.RecordTypeName = "Resource Group";
            pSettings.RecordTypeNamePlural = "Resource Groups";
            pSettings.WindowIcon = Overseer.Properties.Resources.ResourceGroup;
        }
    }
}
