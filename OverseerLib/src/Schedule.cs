/*
 * Holds a check and notification schedule, loaded from a data row or created with defaults. Its
 * ScheduleExceptions are loaded on first access and saved only if they were loaded. Save writes
 * the schedule row first so that the exceptions are stored under its key. Delete removes the
 * exceptions before the schedule. List_Schedules loads every schedule ordered by name.
 */
using System;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// When a resource is checked and how its failures are notified. The *Val times are in seconds;
    /// a negative NotifyAfterVal means "after that many failures" and a negative NotifyMaxVal "after
    /// that many notifications". A NotifyEveryVal of 0 notifies once per incident.
    /// </summary>
    [Serializable]
    public class Schedule : OverseerDataEditableItem
    {
        /// <summary>
        /// Stored as an integer in iNotifyAfter (Immediately = 0, After = 1), so the member order
        /// must stay fixed.
        /// </summary>
        public enum NotifyAfterSetting
        {
            Immediately,
            After
        }

        /// <summary>
        /// Stored as an integer in iStopNotifying (Forever = 0, Notifications = 1).
        /// </summary>
        public enum StopNotifyingSetting
        {
            Forever,
            Notifications
        }

        public int ID { get; private set; }
        public string Name { get; set; }
        public bool Active { get; set; }
        public int CheckEveryVal { get; set; }
        public NotifyAfterSetting NotifyAfter { get; set; }
        public int NotifyAfterVal { get; set; }
        public int NotifyEveryVal { get; set; }
        public StopNotifyingSetting StopNotifying { get; set; }
        public int NotifyMaxVal { get; set; }
        public bool NotifyRecovery { get; set; }

        /// <summary>
        /// Not serialized, so a deserialized copy starts with null and reloads the exceptions by ID
        /// on first access.
        /// </summary>
        [NonSerialized]
        private ScheduleExceptions _Exceptions = null;

        public Schedule() : this(null) { }

        public Schedule(DALDataReader dr)
        {
            if (null == dr)
            {
                Name = "";
                Active = true;
                // 300 seconds is a five-minute check interval. NotifyAfterVal and NotifyMaxVal are
                // left at 0.
                CheckEveryVal = 300;
                NotifyAfter = NotifyAfterSetting.Immediately;
                NotifyEveryVal = 0;
                StopNotifying = StopNotifyingSetting.Forever;
                NotifyRecovery = true;
            }
            else
            {
                ID = dr.GetInt32("iID");
                Name = dr.GetString("cName");
                Active = dr.GetBoolean("bActive");
                CheckEveryVal = dr.GetInt32("iCheckEveryVal");
                NotifyAfter = (NotifyAfterSetting)dr.GetInt32("iNotifyAfter");
                NotifyAfterVal = dr.GetInt32("iNotifyAfterVal");
                NotifyEveryVal = dr.GetInt32("iNotifyEveryVal");
                StopNotifying = (StopNotifyingSetting)dr.GetInt32("iStopNotifying");
                NotifyMaxVal = dr.GetInt32("iNotifyMaxVal");
                NotifyRecovery = dr.GetBoolean("bNotifyRecovery");
            }
        }

        public override bool New { get { return 0 == ID; } }
        public override int KeyValue { get { return ID; } }

        public string ActiveString
        {
            get { return Active ? "Yes" : "No"; }
        }

        /// <summary>
        /// Loaded on first use; saved with the schedule.
        /// </summary>
        public ScheduleExceptions Exceptions
        {
            get
            {
                if (null == _Exceptions)
                {
                    _Exceptions = new ScheduleExceptions();
                    // For an unsaved schedule, ID is still 0 when this loads.
                    _Exceptions.Load(ID);
                }
                return _Exceptions;
            }
        }

        public int iResourcesUsingSchedule
        {
            // Counts the resources whose iScheduleID is this ID, running a fresh query on every
            // read.
            get { return QueryInt("SELECT COUNT(*) FROM Resources WHERE iScheduleID=@iScheduleID", "@iScheduleID", ID); }
        }

        /// <summary>
        /// The key is left out because Save passes ID separately.
        /// </summary>
        public override void GetFieldValues(DataFieldList pFieldValues)
        {
            pFieldValues.Add("cName", Name);
            pFieldValues.Add("bActive", Active);
            pFieldValues.Add("iCheckEveryVal", CheckEveryVal);
            pFieldValues.Add("iNotifyAfter", (int)NotifyAfter);
            pFieldValues.Add("iNotifyAfterVal", NotifyAfterVal);
            pFieldValues.Add("iNotifyEveryVal", NotifyEveryVal);
            pFieldValues.Add("iStopNotifying", (int)StopNotifying);
            pFieldValues.Add("iNotifyMaxVal", NotifyMaxVal);
            pFieldValues.Add("bNotifyRecovery", NotifyRecovery);
        }

        public override void Save()
        {
            // Saving the row first gives a new schedule its nonzero ID before the exceptions are
            // written under it.
            ID = CoreSave("Schedules", "iID", ID);
            // Exceptions that were never read are neither loaded nor saved.
            if (null != _Exceptions)
            {
                _Exceptions.Save(ID);
            }
        }

        public override void Delete()
        {
            // Exception rows for this schedule go first, then the schedule row.
            CoreDelete("ScheduleExceptions", "iScheduleID", ID);
            CoreDelete("Schedules", "iID", ID);
        }

        public static Schedule GetByID(int pID)
        {
            return GetByIDCore<Schedule>(DB, "Schedules", pID);
        }
    }

    public class List_Schedules : OverseerDataEditableItemList<Schedule>
    {
        public override DataEditableItem New()
        {
            return new Schedule(null);
        }

        public static List_Schedules GetList()
        {
            List_Schedules list = new List_Schedules();
            // Rows are loaded by the generic list's Load, ordered by name.
            list.Load("SELECT * FROM Schedules ORDER BY cName");
            return list;
        }
    }
}
