/*
 * A non-generic list of schedules ordered by name, with a lookup by ID in the loaded items.
 * GetDefault returns the first schedule, or creates, saves and returns one named "Default
 * Schedule" when none exist.
 */
using System;
using System.Net.NetworkInformation;
using NorroVio;

namespace OverseerLib
{
	#region SchedulesList

	/// <summary>
	/// Schedules are read from the application's one database, sorted by name.
	/// </summary>
	public class Schedules : OverseerDataEditableItemList
	{
		#region Public Methods

		public override NorroVio.DataEditableItem New()
		{
			return new Schedule(null);
		}

		public Schedule GetByID(int pID)
		{
			// Searches the loaded items in order and returns null when no schedule has that ID.
			foreach (Schedule s in this)
			{
				if (s.ID == pID)
				{
					return s;
				}
			}
			return null;
		}

		#endregion

		#region Static Methods

		public static Schedule GetDefault()
		{
			Schedules l = Schedules.GetList();
			// Only an empty table gets a default, so a second call finds the saved one instead of
			// creating another.
			if (0 == l.Count)
			{
				Schedule s = new Schedule(null);
				s.Name = "Default Schedule";
				s.Save();
				return s;
			}
			else
			{
				// First by cName, so for example "Alpha" is returned ahead of "Default Schedule".
				return (Schedule)l[0];
			}
		}

		public static Schedules GetList()
		{
			Schedules DataList = new Schedules();

			using (DALConnection db = OverseerApp.GetInstance().db.ConnectDB())
			using (DALCommand cmd = db.CreateCommand())
			{
				cmd.CommandText = "SELECT * FROM Schedules ORDER BY cName";
				using (DALDataReader dr = cmd.ExecuteReader())
				{
					while (dr.Read())
					{
						DataList.Add(new Schedule(dr));
					}
				}
			}

			return DataList;
		}

		#endregion
	}

	#endregion
}
