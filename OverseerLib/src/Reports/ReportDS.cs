/*
 * The data of the console's three reports, one table each, filled from the database: the resource
 * list (by group and type), the incidents of a group or a resource over a range, and the
 * availability of a group's or a resource's resources over a range, per interval. Availability is
 * the share of the measured time (the interval up to now) that no incident covers; open incidents
 * last until now. A group ID of 0 means every group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using NorroVio;

namespace OverseerLib.Reports
{
    /// <summary>
    /// The periods the availability report splits its range into.
    /// </summary>
    public enum AvailabilityInterval
    {
        /// <summary>
        /// Description gives the text shown for each choice; WholeRange makes one row covering the
        /// whole range.
        /// </summary>
        [Description("Whole Range")]
        WholeRange,
        [Description("Day")]
        Day,
        [Description("Week")]
        Week,
        [Description("Month")]
        Month
    }

    /// <summary>
    /// Holds three DataTable types, each filled on demand and cleared at the start of every fill,
    /// so a table can be refilled with other parameters.
    /// </summary>
    public class ReportDS : DataSet
    {
        public class ResourceListDS : DataTable
        {
            public ResourceListDS() : base("ResourceList")
            {
                // The column order must match the order of the values passed to Rows.Add in Fill.
                Columns.Add("Group", typeof(string));
                Columns.Add("Resource", typeof(string));
                Columns.Add("Type", typeof(string));
                Columns.Add("Host", typeof(string));
                Columns.Add("Schedule", typeof(string));
                Columns.Add("Notification Group", typeof(string));
                Columns.Add("Disabled", typeof(bool));
                Columns.Add("Status", typeof(string));
                Columns.Add("Last Check", typeof(DateTime));
            }

            /// <summary>
            /// The resources of pGroupID (0 = all) and pType (Unknown = all), by group and name.
            /// </summary>
            public void Fill(int pGroupID, ResourceType pType)
            {
                Rows.Clear();
                // ID-to-name maps are built once per fill, so each row's group, schedule and
                // notification-group names are dictionary lookups.
                Dictionary<int, string> groups = new Dictionary<int, string>();
                foreach (ResourceGroup g in List_ResourceGroups.GetList())
                {
                    groups[g.ID] = g.Name;
                }
                Dictionary<int, string> schedules = new Dictionary<int, string>();
                foreach (Schedule s in List_Schedules.GetList())
                {
                    schedules[s.ID] = s.Name;
                }
                Dictionary<int, string> notificationGroups = new Dictionary<int, string>();
                foreach (NotificationGroup ng in List_NotificationGroups.GetList())
                {
                    notificationGroups[ng.ID] = ng.Name;
                }

                // Sorted by group name; OrderBy is stable, so resources within one group keep the
                // order ResourceList returns.
                foreach (Resource r in ResourceList.GetList(pGroupID, pType).Cast<Resource>().OrderBy(r => Lookup(groups, r.GroupID)))
                {
                    // A LastCheck of DateTime.MinValue marks a resource never checked and becomes
                    // DBNull, leaving the cell empty instead of showing year 1.
                    Rows.Add(Lookup(groups, r.GroupID), r.Name, r.ResourceTypeString, r.cHostName,
                        Lookup(schedules, r.ScheduleID), Lookup(notificationGroups, r.NotificationGroupID),
                        r.Disabled, r.LastStateString, DateTime.MinValue == r.LastCheck ? (object)DBNull.Value : r.LastCheck);
                }
            }

            /// <summary>
            /// An ID with no matching row gives "" rather than throwing.
            /// </summary>
            private static string Lookup(Dictionary<int, string> pNames, int pID)
            {
                string strName;
                return pNames.TryGetValue(pID, out strName) ? strName : "";
            }
        }

        public class ResourceIncidentsDS : DataTable
        {
            public ResourceIncidentsDS() : base("ResourceIncidents")
            {
                Columns.Add("Resource", typeof(string));
                Columns.Add("Start", typeof(DateTime));
                Columns.Add("End", typeof(DateTime));
                Columns.Add("Duration", typeof(string));
                Columns.Add("Reason", typeof(string));
                Columns.Add("Details", typeof(string));
            }

            /// <summary>
            /// Every resource of the group, of any type, in ResourceList order, each followed by
            /// its own incidents.
            /// </summary>
            public void FillGroup(int pGroupID, DateTime pStart, DateTime pEnd)
            {
                Rows.Clear();
                foreach (Resource r in ResourceList.GetList(pGroupID, ResourceType.Unknown))
                {
                    AddIncidents(r.ID, r.Name, pStart, pEnd);
                }
            }

            public void FillResource(int pResourceID, string pResourceName, DateTime pStart, DateTime pEnd)
            {
                Rows.Clear();
                AddIncidents(pResourceID, pResourceName, pStart, pEnd);
            }

            private void AddIncidents(int pResourceID, string pResourceName, DateTime pStart, DateTime pEnd)
            {
                // Reason names are reloaded for each resource, so a group fill queries them once
                // per resource; an unknown ReasonID shows as blank.
                Dictionary<int, string> reasons = new Dictionary<int, string>();
                foreach (IncidentReason ir in List_IncidentReasons.GetList())
                {
                    reasons[ir.ID] = ir.Name;
                }
                foreach (Incident incident in GetIncidents(pResourceID, pStart, pEnd))
                {
                    // An End of DateTime.MinValue marks an open incident: its End cell is DBNull
                    // and its duration runs to now.
                    bool bOpen = DateTime.MinValue == incident.End;
                    string strReason;
                    Rows.Add(pResourceName, incident.Start, bOpen ? (object)DBNull.Value : incident.End,
                        OverseerUtils.GetTimeString((bOpen ? DateTime.Now : incident.End) - incident.Start),
                        reasons.TryGetValue(incident.ReasonID, out strReason) ? strReason : "", incident.Details);
                }
            }
        }

        public class AvailabilityDS : DataTable
        {
            public AvailabilityDS() : base("Availability")
            {
                Columns.Add("Resource", typeof(string));
                Columns.Add("From", typeof(DateTime));
                Columns.Add("To", typeof(DateTime));
                Columns.Add("Checks", typeof(int));
                Columns.Add("Failed Checks", typeof(int));
                Columns.Add("Incidents", typeof(int));
                Columns.Add("Downtime", typeof(string));
                Columns.Add("Availability %", typeof(double));
            }

            public void FillGroup(int pGroupID, DateTime pStart, DateTime pEnd, AvailabilityInterval pInterval)
            {
                Rows.Clear();
                foreach (Resource r in ResourceList.GetList(pGroupID, ResourceType.Unknown))
                {
                    AddAvailability(r.ID, r.Name, pStart, pEnd, pInterval);
                }
            }

            public void FillResource(int pResourceID, string pResourceName, DateTime pStart, DateTime pEnd, AvailabilityInterval pInterval)
            {
                Rows.Clear();
                AddAvailability(pResourceID, pResourceName, pStart, pEnd, pInterval);
            }

            /// <summary>
            /// One row per interval of [pStart, pEnd) that has begun by now.
            /// </summary>
            private void AddAvailability(int pResourceID, string pResourceName, DateTime pStart, DateTime pEnd, AvailabilityInterval pInterval)
            {
                DateTime tNow = DateTime.Now;
                // Fetched once for the whole range and ordered by start, which the coverage sweep
                // below depends on.
                List<Incident> incidents = GetIncidents(pResourceID, pStart, pEnd);
                // Every interval scans the same CheckLogs of this history, read after Start and
                // End are set.
                ResourceHistory history = new ResourceHistory(pResourceID);
                history.Start = pStart;
                history.End = pEnd;

                // Intervals run from pStart until pEnd or now, whichever comes first, so an
                // interval not yet begun gets no row. With Day, pStart at 10:00 on the 1st and
                // pEnd at midnight of the 3rd give rows from 10:00 on the 1st to 00:00 on the 2nd
                // and from 00:00 on the 2nd to 00:00 on the 3rd.
                for (DateTime tFrom = pStart; tFrom < pEnd && tFrom < tNow; tFrom = NextStart(tFrom, pEnd, pInterval))
                {
                    DateTime tTo = NextStart(tFrom, pEnd, pInterval);
                    // The current interval is measured only up to now, so time still to come
                    // counts neither as downtime nor as uptime.
                    DateTime tMeasuredTo = tTo < tNow ? tTo : tNow;

                    // Incidents come by start time, so the covered time only grows and overlapping
                    // incidents count once.
                    TimeSpan tsDown = TimeSpan.Zero;
                    // tCovered is the end of downtime already counted. In 10:00–12:00, incidents
                    // 10:00–10:30 and 10:20–11:00 first add 30 min, then only 10:30–11:00, 60 min
                    // in all.
                    DateTime tCovered = tFrom;
                    int iIncidents = 0;
                    foreach (Incident incident in incidents)
                    {
                        DateTime tIncidentEnd = DateTime.MinValue == incident.End ? tNow : incident.End;
                        // An incident counts in every interval it overlaps, so one spanning
                        // midnight is counted in both days of a Day report.
                        if (incident.Start < tMeasuredTo && tIncidentEnd > tFrom)
                        {
                            iIncidents++;
                        }
                        // Downtime is clipped to the interval and to what is already counted; an
                        // incident wholly before tFrom or after tMeasuredTo gives an empty span
                        // and changes nothing.
                        DateTime tDownFrom = incident.Start > tCovered ? incident.Start : tCovered;
                        DateTime tDownTo = tIncidentEnd < tMeasuredTo ? tIncidentEnd : tMeasuredTo;
                        if (tDownTo > tDownFrom)
                        {
                            tsDown += tDownTo - tDownFrom;
                            tCovered = tDownTo;
                        }
                    }

                    int iChecks = 0;
                    int iFailedChecks = 0;
                    foreach (CheckLogEntry check in history.CheckLogs)
                    {
                        // Checks are counted in [tFrom, tTo), so each falls in exactly one
                        // interval.
                        if (check.Checked >= tFrom && check.Checked < tTo)
                        {
                            iChecks++;
                            if (ResourceState.Failure == check.Result)
                            {
                                iFailedChecks++;
                            }
                        }
                    }

                    // tTo is always later than tFrom and tFrom earlier than now, so the measured
                    // span is positive. With 60 min down out of 120 measured this gives 50,
                    // rounded to two decimals.
                    double nAvailability = 100.0 * (1.0 - tsDown.TotalSeconds / (tMeasuredTo - tFrom).TotalSeconds);
                    Rows.Add(pResourceName, tFrom, tTo, iChecks, iFailedChecks, iIncidents, OverseerUtils.GetTimeString(tsDown), Math.Round(nAvailability, 2));
                }
            }

            /// <summary>
            /// Day and Month boundaries fall on midnight and on the first of a month, so a first
            /// interval starting mid-day or mid-month is shorter; Week adds seven days to the date,
            /// so weeks begin on pStart's weekday rather than a fixed one.
            /// </summary>
            private static DateTime NextStart(DateTime pFrom, DateTime pEnd, AvailabilityInterval pInterval)
            {
                DateTime tNext;
                switch (pInterval)
                {
                    case AvailabilityInterval.Day:
                        tNext = pFrom.Date.AddDays(1);
                        break;
                    case AvailabilityInterval.Week:
                        tNext = pFrom.Date.AddDays(7);
                        break;
                    case AvailabilityInterval.Month:
                        tNext = new DateTime(pFrom.Year, pFrom.Month, 1).AddMonths(1);
                        break;
                    default:
                        tNext = pEnd;
                        break;
                }
                // Clamping to pEnd makes the last interval end exactly at pEnd, and WholeRange
                // yields the single interval from pStart to pEnd.
                return tNext < pEnd ? tNext : pEnd;
            }
        }

        /// <summary>
        /// The incidents of a resource that overlap [pStart, pEnd], open ones included, by start.
        /// </summary>
        private static List<Incident> GetIncidents(int pResourceID, DateTime pStart, DateTime pEnd)
        {
            List<Incident> incidents = new List<Incident>();
            using (DALConnection conn = OverseerApp.GetInstance(null).db.ConnectDB())
            using (DALCommand cmd = conn.CreateCommand())
            {
                // Overlap test with inclusive bounds: started by pEnd and either still open (tEnd
                // NULL) or ended at or after pStart. ORDER BY tStart is what the coverage sweep in
                // AddAvailability requires.
                cmd.CommandText = "SELECT * FROM Incidents WHERE iResourceID=@iResourceID AND tStart <= @tEnd AND (tEnd IS NULL OR tEnd >= @tStart) ORDER BY tStart";
                cmd.AddParamWithValue("@iResourceID", pResourceID);
                cmd.AddParamWithValue("@tStart", pStart);
                cmd.AddParamWithValue("@tEnd", pEnd);
                using (DALDataReader dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        incidents.Add(new Incident(dr));
                    }
                }
            }
            return incidents;
        }
    }
}
