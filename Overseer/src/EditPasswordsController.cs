/*
 * Drives the browser screen for passwords (credentials): name and user name columns, blank
 * credentials for adding, EditPassword as the record form. A password that resources still use
 * is not deleted.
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
    /// Supplies the generic browser for credentials with its parts: Name and Username columns,
    /// settings naming EditPassword as the record form, rows built from the whole List_Credentials
    /// list, single credentials fetched by ID, and a delete check. CanDelete returns an empty
    /// string when no resource uses the credential; otherwise it returns a message.
    /// </summary>
    public class EditPasswordsController : OverseerDataBrowserExController
    {
        public override void AddFields(List<DataBrowserExField> pFieldList)
        {
            pFieldList.Add(new DataBrowserExField("Password Name", "Name", -1));
            pFieldList.Add(new DataBrowserExField("Username", "Username", -1));
        }

        public override string CanDelete(int pKeyValue)
        {
            // Scans the whole resource list on each call and counts the resources whose PasswordID
            // equals the key.
            int iResources = ResourceList.GetList(0, ResourceType.Unknown).Cast<Resource>().Count(r => r.PasswordID == pKeyValue);
            if (iResources > 0)
            {
                // For example, with three such resources the text is "Password is used by 3
                // resources."
                return string.Format("Password is used by {0} resources.", iResources);
            }

            return "";
        }

        public override DataEditableItem CreateNewDataItem()
        {
            return new Credential(null);
        }

        public override DataTable GetData(GetDataParams pParams)
        {
            return new DataBrowserExObjectListHandler<List_Credentials, Credential>(this).GetDataTable(List_Credentials.GetList(), pParams);
        }

        public override DataEditableItem GetDataItemByKey(int pKeyValue)
        {
            return Credential.GetByID(pKeyValue);
        }

        public override void SetSettings(DataBrowserExController.DataBrowserExSettings pSettings)
        {
            // The ID column is the key, and its int value reaches CanDelete and GetDataItemByKey.
            pSettings.KeyFieldName = "ID";
            pSettings.RecordEditForm = typeof(EditPassword);
            pSettings.RecordTypeName = "Password";
            pSettings.RecordTypeNamePlural = "Passwords";
            pSettings.WindowIcon = Overseer.Properties.Resources.OverseerIcon;
        }
    }
}
