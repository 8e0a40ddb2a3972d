/*
 * Defines a notification recipient with an optional send limit, plus the mapping from
 * NotificationType to the concrete class that carries it. A recipient is built from a data reader
 * row, or gets defaults when the reader is null. GetByID reads iType first and then builds the
 * matching concrete class, passing it the same reader. SwitchType builds another kind with a null
 * reader and copies the shared fields onto it. Save writes the columns listed by GetFieldValues
 * and keeps the returned key. Concrete classes therefore need a constructor taking a single reader
 * argument.
 */
using System;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// Someone to notify, by e-mail (Notifications.NotificationEmail) or text message
    /// (Notifications.NotificationSMS); this base holds what both share. With Limit set, at most
    /// LimitValue notifications are sent to it per LimitMeasure, whatever resource sends them.
    /// </summary>
    [Serializable]
    public class Notification : OverseerDataEditableItem
    {
        /// <summary>
        /// Stored as an integer in iLimitMeasure (Hour = 0, Day = 1), so reordering these members
        /// changes the meaning of saved rows.
        /// </summary>
        public enum LimitMeasureValue
        {
            Hour,
            Day
        }

        public int ID { get; private set; }
        public string Name { get; set; }
        public NotificationType Type { get; set; }
        public bool Limit { get; set; }
        public int LimitValue { get; set; }
        public LimitMeasureValue LimitMeasure { get; set; }

        /// <summary>
        /// A null reader gives an unsaved item: ID stays 0, so New is true. Limit stays false even
        /// though 10 per hour is preset.
        /// </summary>
        public Notification(DALDataReader dr)
        {
            if (null == dr)
            {
                Name = "";
                Type = NotificationType.Email;
                LimitValue = 10;
                LimitMeasure = LimitMeasureValue.Hour;
            }
            else
            {
                ID = dr.GetInt32("iID");
                Name = dr.GetString("cName");
                // The stored integer is cast without a range check.
                Type = (NotificationType)dr.GetInt32("iType");
                Limit = dr.GetBoolean("bLimit");
                LimitValue = dr.GetInt32("iLimitValue");
                LimitMeasure = (LimitMeasureValue)dr.GetInt32("iLimitMeasure");
            }
        }

        public override bool New { get { return 0 == ID; } }
        public override int KeyValue { get { return ID; } }

        public string TypeName
        {
            get { return NotificationTypes.GetTypeName(Type); }
        }

        /// <summary>
        /// For example, Day gives "per day" and Hour gives "per hour".
        /// </summary>
        public static string GetLimitMeasureName(LimitMeasureValue pMeasure)
        {
            return String.Format("per {0}", pMeasure.ToString().ToLower());
        }

        /// <summary>
        /// How far back the limit counts from pTime.
        /// </summary>
        public DateTime GetLimitStart(DateTime pTime)
        {
            // Only Day goes back one day; any other value, Hour included, goes back one hour. For
            // example, 14:30 with Hour gives 13:30.
            return LimitMeasureValue.Day == LimitMeasure ? pTime.AddDays(-1) : pTime.AddHours(-1);
        }

        /// <summary>
        /// A notification of type pType carrying this one's ID, name and limits.
        /// </summary>
        public Notification SwitchType(NotificationType pType)
        {
            // The null reader takes the default branch of the new kind's constructor, and the
            // lines below then overwrite those defaults. The copy keeps this ID, so saving it
            // writes to the same row with the new iType.
            Notification n = (Notification)Activator.CreateInstance(NotificationTypes.GetObjectType(pType), new object[] { null });
            n.ID = ID;
            n.Name = Name;
            n.Type = pType;
            n.Limit = Limit;
            n.LimitValue = LimitValue;
            n.LimitMeasure = LimitMeasure;
            return n;
        }

        /// <summary>
        /// The sender of this kind of notification; pResource, pTester and pIncident are null for a
        /// test. Only the concrete kinds send.
        /// </summary>
        public virtual NotificationSender GetSender(Resource pResource, ResourceTester pTester, Incident pIncident)
        {
            throw new NotSupportedException(String.Format("{0} cannot be sent", GetType().Name));
        }

        /// <summary>
        /// These column names must match the ones the constructor reads. ID is left out because
        /// Save passes it separately as the key.
        /// </summary>
        public override void GetFieldValues(DataFieldList pFieldValues)
        {
            pFieldValues.Add("cName", Name);
            pFieldValues.Add("iType", (int)Type);
            pFieldValues.Add("bLimit", Limit);
            pFieldValues.Add("iLimitValue", LimitValue);
            pFieldValues.Add("iLimitMeasure", (int)LimitMeasure);
        }

        public override void Save()
        {
            // ID takes the key returned by CoreSave, which is passed the current ID.
            ID = CoreSave("Notifications", "iID", ID);
        }

        public override void Delete()
        {
            // Group membership rows that point at this ID are removed before the notification row
            // itself.
            CoreDelete("NotificationGroupMembers", "iNotificationID", ID);
            CoreDelete("Notifications", "iID", ID);
        }

        /// <summary>
        /// Loads the notification as its concrete kind.
        /// </summary>
        public static Notification GetByID(int pID)
        {
            using (DALConnection conn = DB.ConnectDB())
            using (DALCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "SELECT * FROM Notifications WHERE iID=@iID";
                cmd.AddParamWithValue("@iID", pID);
                using (DALDataReader dr = cmd.ExecuteReader())
                {
                    if (dr.Read())
                    {
                        // The same reader, still on this row, goes to the concrete constructor,
                        // which reads the remaining columns.
                        return (Notification)Activator.CreateInstance(NotificationTypes.GetObjectType((NotificationType)dr.GetInt32("iType")), new object[] { dr });
                    }
                }
            }
            // Reached when no row has that ID.
            return null;
        }
    }

    public static class NotificationTypes
    {
        public static string GetTypeName(NotificationType pType)
        {
            // Returns the enum member's name, for example "SMS".
            return pType.ToString();
        }

        public static Type GetObjectType(NotificationType pType)
        {
            switch (pType)
            {
                case NotificationType.SMS:
                    return typeof(Notifications.NotificationSMS);
                // Any value other than SMS, Email included, maps to the e-mail class.
                default:
                    return typeof(Notifications.NotificationEmail);
            }
        }
    }
}
