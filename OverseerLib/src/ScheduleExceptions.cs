/*
 * The exceptions of a schedule (times when its resources are not monitored) as the appointments of
 * a scheduler storage, so the schedule editor shows and edits them on its scheduler. Each is a row
 * of ScheduleExceptions bound to the storage through ScheduleException; Load and Save read and
 * write the rows of one schedule.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraScheduler;
using NorroVio;

namespace OverseerLib
{
    public class ScheduleExceptions : SchedulerStorage
    {
        /// <summary>
        /// One exception as the storage's bound list holds it.
        /// </summary>
        public class ScheduleException
        {
            public int iID { get; set; }
            public DateTime Start { get; set; }
            public DateTime End { get; set; }
            public string Subject { get; set; }
            public int Type { get; set; }
            public string RecurrenceInfo { get; set; }

            public ScheduleException()
            {
                // A new exception covers the first hour of today and has an empty subject.
                Start = DateTime.Today;
                End = DateTime.Today.AddHours(1);
                Subject = "";
            }
        }

        /// <summary>
        /// The list the storage shows and edits. Load replaces it with a new list, so anything
        /// still holding the earlier one no longer sees the storage's edits.
        /// </summary>
        private BindingList<ScheduleException> _Exceptions = new BindingList<ScheduleException>();

        public ScheduleExceptions()
        {
            // These names must match ScheduleException's property names. Renaming a property
            // without updating its mapping breaks the binding.
            Appointments.Mappings.AppointmentId = "iID";
            Appointments.Mappings.Start = "Start";
            Appointments.Mappings.End = "End";
            Appointments.Mappings.Subject = "Subject";
            Appointments.Mappings.Type = "Type";
            Appointments.Mappings.RecurrenceInfo = "RecurrenceInfo";
            Appointments.DataSource = _Exceptions;
        }

        public void Load(int pScheduleID)
        {
            BindingList<ScheduleException> exceptions = new BindingList<ScheduleException>();
            using (DALConnection conn = OverseerApp.GetInstance(null).db.ConnectDB())
            using (DALCommand cmd = conn.CreateCommand())
            {
                // Rows come back in start order, so the list does too.
                cmd.CommandText = "SELECT * FROM ScheduleExceptions WHERE iScheduleID=@iScheduleID ORDER BY tStart";
                cmd.AddParamWithValue("@iScheduleID", pScheduleID);
                using (DALDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        // iID keeps the row's database ID as the appointment ID.
                        exceptions.Add(new ScheduleException() { iID = dr.GetInt32("iID"), Start = dr.GetDateTime("tStart"), End = dr.GetDateTime("tEnd"), Subject = dr.GetString("cSubject"), Type = dr.GetInt32("iType"), RecurrenceInfo = dr.GetString("mRecurrenceInfo") });
                    }
                }
            }
            _Exceptions = exceptions;
            // The storage must be rebound because its DataSource still points to the previous
            // list.
            Appointments.DataSource = _Exceptions;
        }

        /// <summary>
        /// Replaces the schedule's rows with the exceptions as they are now.
        /// </summary>
        public void Save(int pScheduleID)
        {
            using (DALConnection conn = OverseerApp.GetInstance(null).db.ConnectDB())
            using (DALCommand cmd = conn.CreateCommand())
            {
                // The schedule parameter is added before both statements so the DELETE and the
                // INSERTs share it. Every row of the schedule is removed, then one row is inserted
                // per current exception. An empty list leaves the schedule with no rows.
                cmd.AddParamWithValue("@iScheduleID", pScheduleID);
                cmd.CommandText = "DELETE FROM ScheduleExceptions WHERE iScheduleID=@iScheduleID";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO ScheduleExceptions (iScheduleID, tStart, tEnd, cSubject, iType, mRecurrenceInfo) VALUES(@iScheduleID, @tStart, @tEnd, @cSubject, @iType, @mRecurrenceInfo)";
                // The per-row parameters are created once here. SetParamValue then gives them each
                // exception's values in the loop, reusing one command.
                cmd.AddParamWithValue("@tStart", DateTime.MinValue);
                cmd.AddParamWithValue("@tEnd", DateTime.MinValue);
                cmd.AddParamWithValue("@cSubject", "");
                cmd.AddParamWithValue("@iType", 0);
                cmd.AddParamWithValue("@mRecurrenceInfo", DBNull.Value);
                foreach (ScheduleException exception in _Exceptions)
                {
                    cmd.SetParamValue("@tStart", exception.Start);
                    cmd.SetParamValue("@tEnd", exception.End);
                    cmd.SetParamValue("@cSubject", exception.Subject ?? "");
                    cmd.SetParamValue("@iType", exception.Type);
                    // A null recurrence is stored as database NULL, and a null subject as an empty
                    // string. The inserted rows do not carry iID, so the database assigns their
                    // IDs.
                    cmd.SetParamValue("@mRecurrenceInfo", (object)exception.RecurrenceInfo ?? DBNull.Value);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
