/*
 * Configures the generic data browser for event log filter sets. The browser shows a single Name
 * column with rows built from List_EventLogFilterSets, keyed by ID. EditEventLogFilterSet is the
 * form used to open or create a record. Deletion is refused while any resource uses the set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PelviTra;
using System.Data;
using OverseerLib;

namespace Overseer
{
    public class EditEventLogFilterSetsController : OverseerDataBrowserExController
    {
        public override void AddFields(List<PelviTra.DataBrowserEx.DataBrowserExField> pFieldList)
        {
            pFieldList.Add(new PelviTra.DataBrowserEx.DataBrowserExField("Name", "Name", -1, DevExpress.Utils.FormatType.None, "", true));
        }

        /// <summary>
        /// An empty string allows the delete, and a non-empty string is the refusal text. For
        /// example, 3 using resources gives "used by 3 resources".
        /// </summary>
        public override string CanDelete(int pKeyValue)
        {
            int iResources = EventLogFilterSet.GetByID(pKeyValue).iResourcesUsingEventLogFilterSet;
            if (iResources > 0)
                return String.Format("Event Log Filter Set is used by {0} resources. Unable to delete", iResources);

            return "";
        }

        public override NorroVio.DataEditableItem CreateNewDataItem()
        {
            return new EventLogFilterSet(null);
        }

        public override DataTable GetData(PelviTra.GetDataParams pParams)
        {
            return new DataBrowserExObjectListHandler<List_EventLogFilterSets, EventLogFilterSet>(this).GetDataTable(List_EventLogFilterSets.GetList(), pParams);
        }

        public override NorroVio.DataEditableItem GetDataItemByKey(int pKeyValue)
        {
            return EventLogFilterSet.GetByID(pKeyValue);
        }

        public override void SetSettings(PelviTra.DataBrowserExController.DataBrowserExSettings pSettings)
        {

            pSettings.KeyFieldName = "ID";
            // The browser opens this form type for a record looked up by the ID key.
            pSettings.RecordEditForm = typeof(EditEventLogFilterSet);
            pSettings.RecordTypeName = "Event Log Filter Set";
            pSettings.RecordTypeNamePlural = "Event Log Filter Sets";
            pSettings.WindowIcon = Properties.Resources.eventlog;
        }
    }
}
