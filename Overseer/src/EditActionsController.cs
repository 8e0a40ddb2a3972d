/*
 * Drives the browser screen for actions: name and program columns, blank actions for adding,
 * EditAction as the record form. Deleting an action also removes it from the resources that run
 * it (OverseerAction.Delete).
 */
using System.Collections.Generic;
using System.Data;

using NorroVio;
using PelviTra;
using static PelviTra.DataBrowserEx;

using OverseerLib;

namespace Overseer
{
    public class EditActionsController : OverseerDataBrowserExController
    {
        public override void AddFields(List<DataBrowserExField> pFieldList)
        {
            pFieldList.Add(new DataBrowserExField("Action Name", "Name", -1));
            pFieldList.Add(new DataBrowserExField("Program", "Program", -1));
        }

        public override string CanDelete(int pKeyValue)
        {
            return "";
        }

        public override DataEditableItem CreateNewDataItem()
        {
            return new OverseerAction(null);
        }

        public override DataTable GetData(GetDataParams pParams)
        {
            return new DataBrowserExObjectListHandler<List_Actions, OverseerAction>(this).GetDataTable(List_Actions.GetList(), pParams);
        }

        public override DataEditableItem GetDataItemByKey(int pKeyValue)
        {
            return OverseerAction.GetByID(pKeyValue);
        }

        public override void SetSettings(DataBrowserExController.DataBrowserExSettings pSettings)
        {
            pSettings.KeyFieldName = "ID";
            pSettings.RecordEditForm = typeof(EditAction);
            pSettings.RecordTypeName = "Action";
            pSettings.RecordTypeNamePlural = "Actions";
            pSettings.WindowIcon = Overseer.Properties.Resources.OverseerIcon;
        }
    }
}
