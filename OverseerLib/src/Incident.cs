/*
 * Incident maps a row of Incidents that is saved and read back by ID, and GetCurrentForResource
 * finds a resource's open incident by its NULL tEnd. The three entry classes are read-only rows
 * for history views, each built from a reader already positioned on a row. The two that show names
 * look them up in a Hashtable the caller fills with IDs mapped to names.
 */
using System;
using System.Collections;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// A stretch of failure of a resource (an event batch for event logs): open while End is not set.
    /// </summary>
    [Serializable]
    public class Incident : OverseerDataEditableItem
    {
        public int ID { get; private set; }
        public int ResourceID { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public int ReasonID { get; set; }
        public string Details { get; set; }

        public Incident(DALDataReader dr)
        {
            if (null == dr)
            {
                // A null reader leaves every field at its default except Details, so ID 0 marks
                // the incident as New and ReasonID 0 means no reason.
                Details = "";
            }
            else
            {
                ID = dr.GetInt32("iID");
                ResourceID = dr.GetInt32("iResourceID");
                Start = dr.GetDateTime("tStart");
                End = dr.GetDateTime("tEnd");
                // A NULL reason reads as 0, and GetFieldValues turns 0 back into NULL, so "no
                // reason" survives a save and reload.
                ReasonID = dr.IsDBNull("iReason") ? 0 : dr.GetInt32("iReason");
                Details = dr.GetString("mDetails");
            }
        }

        public override bool New { get { return 0 == ID; } }
        public override int KeyValue { get { return ID; } }

        public override void GetFieldValues(DataFieldList pFieldValues)
        {
            pFieldValues.Add("iResourceID", ResourceID);
            pFieldValues.Add("tStart", Utils.DBNullIfMinValue(Start));
            pFieldValues.Add("tEnd", Utils.DBNullIfMinValue(End));
            pFieldValues.Add("iReason", 0 == ReasonID ? (object)DBNull.Value : ReasonID);
            pFieldValues.Add("mDetails", Details);
        }

        public override void Save()
        {
            ID = CoreSave("Incidents", "iID", ID);
        }

        public static Incident GetByID(int pID)
        {
            return GetByIDCore<Incident>(DB, "Incidents", pID);
        }

        /// <summary>
        /// The resource's open incident, or null.
        /// </summary>
        public static Incident GetCurrentForResource(int pResourceID)
        {
            using (DALConnection conn = DB.ConnectDB())
            using (DALCommand cmd = conn.CreateCommand())
            {
                // If more than one incident of the resource is open, the one with the latest start
                // wins, because only the first row is read.
                cmd.CommandText = "SELECT * FROM Incidents WHERE iResourceID=@iResourceID AND tEnd IS NULL ORDER BY tStart DESC";
                cmd.AddParamWithValue("@iResourceID", pResourceID);
                using (DALDataReader dr = cmd.ExecuteReader())
                {
                    // With no row the method returns null; the Incident is built before the reader
                    // and the connection are disposed.
                    return dr.Read() ? new Incident(dr) : null;
                }
            }
        }
    }

    /// <summary>
    /// An incident as the history shows it, with its reason's name.
    /// </summary>
    public class IncidentEntry
    {
        public int ID { get; private set; }
        public DateTime Start { get; private set; }
        public DateTime End { get; private set; }
        public string Reason { get; private set; }
        public string Details { get; private set; }

        public IncidentEntry(DALDataReader dr, Hashtable pReasons)
        {
            ID = dr.GetInt32("iID");
            Start = dr.GetDateTime("tStart");
            End = dr.GetDateTime("tEnd");
            int iReason = dr.IsDBNull("iReason") ? 0 : dr.GetInt32("iReason");
            // Reason 0 (NULL in the row) or an ID missing from pReasons gives an empty name rather
            // than an error.
            Reason = pReasons.ContainsKey(iReason) ? (string)pReasons[iReason] : "";
            Details = dr.GetString("mDetails");
        }
    }

    /// <summary>
    /// One check as the history shows it.
    /// </summary>
    public class CheckLogEntry
    {
        public DateTime Checked { get; private set; }
        public ResourceState Result { get; private set; }
        public double Data { get; private set; }
        public string Error { get; private set; }

        public CheckLogEntry(DALDataReader dr)
        {
            Checked = dr.GetDateTime("tChecked");
            // The stored int is cast to ResourceState without a range check, so an unknown value
            // keeps its number.
            Result = (ResourceState)dr.GetInt32("iResult");
            // nData is read as a decimal and converted to double for display, so 12.5m becomes
            // 12.5.
            Data = Convert.ToDouble(dr.GetDecimal("nData"));
            Error = dr.GetString("mError");
        }
    }

    /// <summary>
    /// One notification sent, as the history shows it, with the notification's name.
    /// </summary>
    public class NotificationLogEntry
    {
        public string Notification { get; private set; }
        public DateTime Sent { get; private set; }
        public bool Success { get; private set; }
        public string Error { get; private set; }

        public NotificationLogEntry(DALDataReader dr, Hashtable pNotifications)
        {
            int iNotification = dr.GetInt32("iNotificationID");
            // An ID missing from pNotifications takes the name stored under key 0, and if that key
            // is also absent the Hashtable indexer yields null.
            Notification = pNotifications.ContainsKey(iNotification) ? (string)pNotifications[iNotification] : (string)pNotifications[0];
            Sent = dr.GetDateTime("tSent");
            Success = dr.GetBoolean("bSuccess");
            Error = dr.GetString("mError");
        }
    }
}
