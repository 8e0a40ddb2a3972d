/*
 * Loads one resource's incidents, check results and sent notifications for the window from Start
 * to End. Each list is queried on first access and cached, and a change to Start or End clears all
 * three caches. The constructor sets the window to the whole of the current day. Incidents and
 * notification logs first build an ID-to-name table that is handed to each entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NorroVio;

namespace OverseerLib
{
	public class ResourceHistory
	{
		private DateTime _Start = DateTime.MinValue;
		public DateTime Start
		{
			get { return _Start; }
			set 
			{
				// Assigning the same value keeps the cached lists; only a different value clears
				// them.
				if (value != _Start)
				{
					ResetAll();
					_Start = value;
				}
			}
		}

		private DateTime _End = DateTime.MinValue;
		public DateTime End
		{
			get { return _End; }
			set 
			{ 
				if(value != _End)
				{
					ResetAll();
					_End = value;
				}
			}
		}

		private int _ResourceID = 0;
		private List<IncidentEntry> _Incidents = null;
		private List<CheckLogEntry> _CheckLogs = null;
		private List<NotificationLogEntry> _NotificationLogs = null;

		public ResourceHistory(int pResourceID)
		{
			_ResourceID = pResourceID;
			DateTime dt = System.DateTime.Now;
			// Setting through the properties clears the caches, which are already empty at this
			// point. For example, a call at 15:20 gives 00:00:00 to 23:59:59 on that day.
			Start = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0);
			End = new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59);
		}

		/// <summary>
		/// After this call, the next read of each list queries the database again.
		/// </summary>
		public void ResetAll()
		{
			_Incidents = null;
			_CheckLogs = null;
			_NotificationLogs = null;
		}

		public List<IncidentEntry> Incidents
		{
			get
			{
				if (null == _Incidents)
				{
					// We need to include a reason for blank (since its nullable in the db)
					Hashtable reasons = new Hashtable();
					reasons.Add(0, "");

					// Hashtable.Add throws on a duplicate key, so a reason whose ID is 0 would
					// throw ArgumentException here.
					foreach (IncidentReason ir in IncidentReasons.GetList())
					{
						reasons.Add(ir.ID, ir.Name);
					}

					_Incidents = new List<IncidentEntry>();

					using (DALConnection db = OverseerApp.GetInstance().db.ConnectDB())
					using (DALCommand cmd = db.CreateCommand())
					{
						// An incident matches if it starts inside the window, ends inside it, or
						// spans the whole of it. For example, an incident from 22:00 yesterday to
						// 01:00 today matches today's window through tEnd.
						cmd.CommandText = "SELECT iID, tStart, tEnd, iReason,mDetails FROM Incidents WHERE iResourceID=@iResourceID AND  ((tStart BETWEEN @tStart AND @tEnd) OR (tEnd BETWEEN @tStart AND @tEnd) OR (@tStart BETWEEN tStart AND tEnd AND @tEnd BETWEEN tStart and tEnd)) ORDER BY tStart";
						cmd.AddParamWithValue("@iResourceID", _ResourceID);
						cmd.AddParamWithValue("@tStart", _Start);
						cmd.AddParamWithValue("@tEnd", _End);
						using (DALDataReader dr = cmd.ExecuteReader())
						{
							while (dr.Read())
							{
								_Incidents.Add(new IncidentEntry(dr, reasons));
							}
						}
					}
				}
				return _Incidents;
			}
		}

		public List<CheckLogEntry> CheckLogs
		{
			get
			{
				if (null == _CheckLogs)
				{
					_CheckLogs = new List<CheckLogEntry>();

					using (DALConnection db = OverseerApp.GetInstance().db.ConnectDB())
					using (DALCommand cmd = db.CreateCommand())
					{
						// Unlike incidents, a check matches only when its tChecked lies within the
						// window, both ends included.
						cmd.CommandText = "SELECT tChecked,iResult,nData,mError FROM CheckLog WHERE iResourceID=@iResourceID AND tChecked BETWEEN @tStart and @tEnd ORDER BY tChecked";
						cmd.AddParamWithValue("@iResourceID", _ResourceID);
						cmd.AddParamWithValue("@tStart", _Start);
						cmd.AddParamWithValue("@tEnd", _End);
						using (DALDataReader dr = cmd.ExecuteReader())
						{
							while (dr.Read())
							{
								_CheckLogs.Add(new CheckLogEntry(dr));
							}
						}
					}
				}
				return _CheckLogs;
			}
		}

		public List<NotificationLogEntry> NotificationLogs
		{
			get
			{
				if (null == _NotificationLogs)
				{
					Hashtable notifications = new Hashtable();
					notifications.Add(0, "Unknown");

					// Names come from the notifications that exist now, so a deleted
					// notification's ID has no entry in this table.
					foreach (Notification n in NotificationList.GetList())
					{
						notifications.Add(n.ID, n.Name);
					}

					_NotificationLogs = new List<NotificationLogEntry>();

					using (DALConnection db = OverseerApp.GetInstance().db.ConnectDB())
					using (DALCommand cmd = db.CreateCommand())
					{
						cmd.CommandText = "SELECT iNotificationID,tSent,bSuccess,mError FROM NotificationLog WHERE iResourceID=@iResourceID AND tSent BETWEEN @tStart and @tEnd ORDER BY tSent";
						cmd.AddParamWithValue("@iResourceID", _ResourceID);
						cmd.AddParamWithValue("@tStart", _Start);
						cmd.AddParamWithValue("@tEnd", _End);
						using (DALDataReader dr = cmd.ExecuteReader())
						{
							while (dr.Read())
							{
								_NotificationLogs.Add(new NotificationLogEntry(dr, notifications));
							}
						}
					}
				}
				return _NotificationLogs;
			}
		}
	}
}
