/*
 * Drives the browser screen for custom texts. It shows one name column, creates blank texts for
 * adding, looks up texts by ID, and opens EditCustomText as the record form. Deletion is refused
 * while any resource still uses the text.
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
    public class EditCustomTextsController : OverseerDataBrowserExController
    {
        public override void AddFields(List<DataBrowserExField> pFieldList)
        {
            pFieldList.Add(new DataBrowserExField("Custom Text Name", "Name", -1, DevExpress.Utils.FormatType.None, "", true));
        }

        public override string CanDelete(int pKeyValue)
        {
            // If iResourcesUseThis is 5, the returned message is "5 resources use this custom
            // text". If it is 0, the empty string lets the delete proceed. A null lookup throws on
            // this field read.
            int iResourcesUsingCustomText = CustomText.GetByID(pKeyValue).iResourcesUseThis;
            if (iResourcesUsingCustomText > 0)
            {
                return string.Format("{0} resources use this custom text", iResourcesUsingCustomText);
            }
            else
            {
                return ""; // no issue, let it be deleted
            }
        }

        public override DataEditableItem CreateNewDataItem()
        {
            return new CustomText(null);
        }

        public override DataTable GetData(GetDataParams pParams)
        {
            return new DataBrowserExObjectListHandler<List_CustomTexts, CustomText>(this).GetDataTable(List_CustomTexts.GetList(), pParams);
        }

        public override DataEditableItem GetDataItemByKey(int pKeyValue)
        {
            return CustomText.GetByID(pKeyValue);
        }

        public override void SetSettings(DataBrowserExController.DataBrowserExSettings pSettings)
        {
            // Rows are keyed by "ID". The int key given to CanDelete and GetDataItemByKey goes
            // straight to CustomText.GetByID.
            pSettings.KeyFieldName = "ID";
            pSettings.RecordEditForm = typeof(EditCustomText);
            pSettings.RecordTypeName = "Custom Text";
            pSettings.RecordTypeNamePlural = "Custom Texts";
            pSettings.WindowIcon = Overseer.Properties.Resources.customtext;
        }
    }
}
