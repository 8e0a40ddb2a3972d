/*
 * Adapts the generic data browser to schedules by listing two columns per schedule, loading the
 * full schedule list into a table, fetching or creating single schedules for editing, and refusing
 * deletion while resources still use a schedule.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PelviTra;
using static PelviTra.DataBrowserEx;

using OverseerLib;
using NorroVio;

namespace Overseer
{
    public class EditSchedulesController : OverseerDataBrowserExController
    {
        public override void AddFields(List<DataBrowserExField> pFieldList)
        {
            pFieldList.Add(new DataBrowserExField("Schedule Name", "Name", -1));
            pFieldList.Add(new DataBrowserExField("Active", "ActiveString", 50));
        }

        /// <summary>
        /// Returns an empty string when no resource uses the schedule. Otherwise it returns a
        /// message with the count, so 3 using resources gives "Schedule is used by 3 resources."
        /// </summary>
        public override string CanDelete(int pKeyValue)
        {
            int resourcecount = Schedule.GetByID(pKeyValue).iResourcesUsingSchedule;
            if (resourcecount > 0)
            {
                return string.Format("Schedule is used by {0} resources.", resourcecount);
            }

            return "";
        }

        public override DataEditableItem CreateNewDataItem()
        {
            return new Schedule();
        }

        public override DataTable GetData(GetDataParams pParams)
        {
            // The handler is built around this controller and turns the whole schedule list into a
            // table shaped by pParams.
            DataBrowserExObjectListHandler<List_Schedules, Schedule> dataHandler = new DataBrowserExObjectListHandler<List_Schedules, Schedule>(this);
            return dataHandler.GetDataTable(List_Schedules.GetList(), pParams);
        }

        public override DataEditableItem GetDataItemByKey(int pKeyValue)
        {
            // This is the same ID lookup that CanDelete uses.
            return Schedule.GetByID(pKeyValue);
        }

        public override void SetSettings(DataBrowserExController.DataBrowserExSettings pSettings)
        {
            pSettings.KeyFieldName = "ID";
            pSettings.RecordEditForm = typeof(EditSchedule);
            pSettings.RecordTypeName = "Schedule";
            pSettings.RecordTypeNamePlural = "Schedules";
            pSettings.WindowIcon = global::Overseer.Properties.Resources.schedule;
        }
    }
}
