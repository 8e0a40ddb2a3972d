/*
 * Drives the browser screen for incident reasons. It shows one name column, creates blank reasons
 * for adding, looks up reasons by ID for EditIncidentReason, and blocks deletion while incidents
 * still use a reason. It derives from OverseerDataBrowserExController, and CanDelete calls
 * IncidentReason.GetByID directly.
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
    public class EditIncidentReasonsController : OverseerDataBrowserExController
    {
        public override void AddFields(List<DataBrowserExField> pFieldList)
        {
            pFieldList.Add(new DataBrowserExField("Reason Name", "Name", -1, DevExpress.Utils.FormatType.None, "", true));
        }

        public override string CanDelete(int pKeyValue)
        {
            // A count of 2 returns "Incident reason is used by 2 incidents. Unable to delete". A
            // count of 0 returns the empty string, which lets the delete go ahead. A null lookup
            // throws here.
            int iIncidentsUsingReason = IncidentReason.GetByID(pKeyValue).iIncidentsUsingReason;
            if (iIncidentsUsingReason > 0)
            {
                return string.Format("Incident reason is used by {0} incidents. Unable to delete", iIncidentsUsingReason);
            }
            else
            {
                return "";// no issue, let it be deleted
            }
        }

        public override DataEditableItem CreateNewDataItem()
        {
            return new IncidentReason(null);
        }

        public override DataTable GetData(GetDataParams pParams)
        {
            // Builds the table from the full reason list and the browser's parameters.
            return new DataBrowserExObjectListHandler<List_IncidentReasons, IncidentReason>(this).GetDataTable(List_IncidentReasons.GetList(), pParams);
        }

        public override DataEditableItem GetDataItemByKey(int pKeyValue)
        {
            return IncidentReason.GetByID(pKeyValue);
        }

        public override void SetSettings(DataBrowserExController.DataBrowserExSettings pSettings)
        {
            pSettings.KeyFieldName = "ID";
            pSettings.RecordEditForm = typeof(EditIncidentReason);
            pSettings.RecordTypeName = "Incident Reason";
            pSettings.RecordTypeNamePlural = "Incident Reasons";
            pSettings.WindowIcon = Overseer.Properties.Resources.incidentreason;
        }
    }
}
