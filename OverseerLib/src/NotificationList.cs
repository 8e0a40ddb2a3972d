/*
 * Builds the editable list of all notifications ordered by name, and supplies a blank default
 * notification when the list asks for a new item.
 */
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using SeriousBit.Licensing;
using System.Net.Mail;
using NorroVio;

namespace OverseerLib
{
	#region NotificationList

	/// <summary>
	/// Notifications are read from the application's one database.
	/// </summary>
	public class NotificationList : OverseerDataEditableItemList
	{
		#region Overrides

		public override DataEditableItem New()
		{
			return new Notification(null);
		}

		#endregion

		#region Static Methods

		public static NotificationList GetList()
		{
			NotificationList DataList = new NotificationList();

			using (DALConnection db = OverseerApp.GetInstance().db.ConnectDB())
			using (DALCommand cmd = db.CreateCommand())
			{
				cmd.CommandText = "SELECT * FROM Notifications ORDER BY cName";
				using (DALDataReader dr = cmd.ExecuteReader())
				{
					while (dr.Read())
					{
						// Each row becomes a base Notification rather than its concrete kind, so
						// calling GetSender on these items throws NotSupportedException. Use
						// Notification.GetByID to get a sendable object.
						DataList.Add(new Notification(dr));
					}
				}
			}
			return DataList;
		}

		#endregion
	}

	#endregion NotificationList
}
