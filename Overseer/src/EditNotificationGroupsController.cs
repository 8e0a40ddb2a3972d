/*
 * Drives the browser screen for notification groups: a name column, blank groups for adding,
 * EditNotificationGroup as the record form. A group that resources still notify is not deleted.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

using NorroVio;
using PelviTra;
using static PelviTra.DataBrowserEx;

using OverseerLib;

namespace Overseer
{
    /// <summary>
    /// Supplies the generic browser for notification groups with its parts: columns from AddFields,
    /// settings from SetSettings, rows built from the whole List_NotificationGroups list, single
    /// groups fetched by ID, and a delete check. CanDelete returns an empty string when nothing
    /// refers to the group; otherwise it returns a message.
    /// </summary>
    public class EditNotificationGroupsController : OverseerDataBrowserExController
    {
        public override void AddFields(List<DataBrowserExField> pFieldList)
        {
            pFieldList.Add(new DataBrowserExField("Notification Group Name", "Name", -1));
        }

        public override string CanDelete(int pKeyValue)
        {
            // Scans the whole resource list on each call and counts the resources whose
            // NotificationGroupID equals the key.
            int iResources = ResourceList.GetList(0, ResourceType.Unknown).Cast<Resource>().Count(r => r.NotificationGroupID == pKeyValue);
            if (iResources > 0)
            {
                // For example, with two referring resources the text is "Notification group is
                // used by 2 resources."
                return string.Format("Notification group is used by {0} resources.", iResources);
            }

            return "";
        }

        public override DataEditableItem CreateNewDataItem()
        {
            return new NotificationGroup(null);
        }

        public override DataTable GetData(GetDataParams pParams)
        {
            return new DataBrowserExObjectListHandler<List_NotificationGroups, NotificationGroup>(this).GetDataTable(List_NotificationGroups.GetList(), pParams);
        }

        public override DataEditableItem GetDataItemByKey(int pKeyValue)
        {
            return NotificationGroup.GetByID(pKeyValue);
        }

        public override void SetSettings(DataBrowserExController.DataBrowserExSettings pSettings)
        {
            // The ID column is the key, and its int value is what CanDelete and GetDataItemByKey
            // receive.
            pSettings.KeyFieldName = "ID";
            pSettings.RecordEditForm = typeof(EditNotificationGroup);
            pSettings.RecordTypeName = "Notification Group";
            pSettings.RecordTypeNamePlural = "Notification Groups";
            pSettings.WindowIcon = Overseer.Properties.Resources.notification;
        }
    }
}
