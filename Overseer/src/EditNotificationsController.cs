/*
 * Configures the data browser for notifications. It lists name and type columns, keys rows on ID,
 * and opens EditNotification to edit a record. Rows come from List_Notifications; new records
 * start as Notification(null), and existing ones are loaded by ID.
 */
using System;
using System.Data;
using System.Collections.Generic;

using DevExpress.Utils;

using PelviTra;
using static PelviTra.DataBrowserEx;
using OverseerLib;

namespace Overseer
{
	/// <summary>
	/// Data browser controller for notifications.
	/// </summary>
	public class EditNotificationsController : OverseerDataBrowserExController
	{
		#region DataBrowserExController Methods

		public override void AddFields(List<DataBrowserExField> pFieldList)
		{
			pFieldList.Add(new DataBrowserExField("Notification Name","Name"));
			pFieldList.Add(new DataBrowserExField("Notification Type","TypeName",100));
		}

		public override string CanDelete(int pKeyValue)
		{
			// Returns an empty string for every key, so no notification-specific check is made
			// here.
			return "";
		}

		public override NorroVio.DataEditableItem CreateNewDataItem()
		{
			return new Notification(null);
		}

		public override DataTable GetData(GetDataParams pParams)
		{
			// Builds the grid's table from the full notification list, passing pParams through to
			// the handler.
			return new DataBrowserExObjectListHandler<List_Notifications,Notification>(this).GetDataTable(List_Notifications.GetList(),pParams);
		}

		public override NorroVio.DataEditableItem GetDataItemByKey(int pKeyValue)
		{
			return Notification.GetByID(pKeyValue);
		}

		public override void SetSettings(DataBrowserExController.DataBrowserExSettings pSettings)
		{
			pSettings.KeyFieldName = "ID";
			pSettings.RecordEditForm = typeof(EditNotification);
			pSettings.RecordTypeName = "Notification";
			pSettings.RecordTypeNamePlural = "Notifications";
			pSettings.WindowIcon = Properties.Resources.notification;
		}

		#endregion
	}
}
