/*
 * Checks a Windows event log on the local or a remote machine for entries written since the
 * previous check that pass the configured filters, and reports each matching event. The
 * constructor splits the resource's filter-set filters and its own filters into include and
 * exclude lists, which FilterEvent applies. Test impersonates the stored credential and chooses
 * the classic EventLog API (Old) or the EventLogSession/EventLogReader API (New) from the local
 * and remote Windows versions. The matching GetEventsBetween overload then returns matches in
 * chronological order. While one event is being formatted or notified, its entry or record sits in
 * a current field so GetPTELP and SendNotification can reach it; the field is cleared afterwards.
 * Non-interactive runs finish by recording a failure or a recovery through the base class.
 */
using System;
using System.Collections.Generic;
using NorroVio;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;

namespace OverseerLib
{
    public class EventLogTester : ResourceTester
    {
        /// <summary>
        /// Casts the base class's _Resource to ResourceEventLog on every access.
        /// </summary>
        private ResourceEventLog _ResourceEventLog { get { return (ResourceEventLog)_Resource; } }

        /// <summary>
        /// Old reads through EventLog/EventLogEntry; New reads through
        /// EventLogSession/EventLogReader/EventLogRecord.
        /// </summary>
        public enum EventLogMethod { Old, New }
        /// <summary>
        /// Set at the start of every Test run; GetPTELP reads it to decide whether to pass
        /// _CurrentEventLogEntry or _CurrentEventLogRecord to the formatter.
        /// </summary>
        private EventLogMethod _CurrentMethod = EventLogMethod.New;
        /// <summary>
        /// Incident opened for the events of the current non-interactive check; SendNotification
        /// passes it to the text formatter.
        /// </summary>
        private Incident _CurrentIncident = null;
        /// <summary>
        /// Non-null only while a single classic entry is being formatted or notified.
        /// </summary>
        private EventLogEntry _CurrentEventLogEntry = null;
        /// <summary>
        /// Non-null only while a single new-API record is being formatted or notified. When both
        /// this and _CurrentEventLogEntry are null, SendNotification falls back to the base
        /// notification text.
        /// </summary>
        private EventLogRecord _CurrentEventLogRecord = null;
        /// <summary>
        /// Built once in the constructor, so filter changes made to the resource afterwards are not
        /// seen by this tester.
        /// </summary>
        private List<EventFilter> IncludeFilters = new List<EventFilter>();
        /// <summary>
        /// Any match in this list rejects an event, even if an include filter also matches.
        /// </summary>
        private List<EventFilter> ExcludeFilters = new List<EventFilter>();

        /// <summary>
        /// Filter-set filters are added first and the resource's own filters after them.
        /// FilterEvent only asks whether any filter matches, so this order does not change the
        /// outcome.
        /// </summary>
        public EventLogTester(ResourceEventLog pResource)
            : base(pResource)
        {
            // Sort our filters into include and exclude lists
            foreach (EventLogFilterSet els in _ResourceEventLog.FilterSets)
            {
                foreach (EventFilter f in els.EventFilters)
                {
                    if (EventFilter.IncludeExclude.Include == f.Include)
                    {
                        IncludeFilters.Add(f);
                    }
                    else
                    {
                        ExcludeFilters.Add(f);
                    }
                }
            }
            foreach (EventFilter f in _ResourceEventLog.EventFilters)
            {
                if (EventFilter.IncludeExclude.Include == f.Include)
                {
                    IncludeFilters.Add(f);
                }
                else
                {
                    ExcludeFilters.Add(f);
                }
            }
        }


        /// <summary>
        /// Interactive runs only report the newest matching event as text and record nothing.
        /// Non-interactive runs store a baseline on the very first check, and on later checks
        /// process every matching event written after LastCheck and up to the check time.
        /// </summary>
        public override ResourceCheckResult Test(bool bInteractive)
        {
            OverseerLog.Write("Checking {0} on {1}", _ResourceEventLog.LogName, _ResourceEventLog.MachineName);
            ResourceCheckResult Result = new ResourceCheckResult();
            try
            {
                // Disposing the impersonator at the end of the using block ends the impersonation
                // after either API has finished reading.
                using (WNetImpersonator wni = new WNetImpersonator())
                {
                    wni.MachineName = _ResourceEventLog.MachineName;
                    wni.SetCredential(_ResourceEventLog.PasswordID);
                    // Local checks skip the logon and the WNet login and run as the current
                    // account.
                    wni.DoLogonUser = !wni.IsLocal; // Satisfies event log permissions issue
                    wni.DoWnet2Login = !wni.IsLocal; // Satisfies Application crash-dump permissions issue
                    wni.Lock();

                    // The local version is tested first. For example, local 6.1 with remote 5.2
                    // selects Old, and local 6.1 with remote 6.3 selects New.
                    _CurrentMethod = EventLogMethod.New;
                    // If local or remote machine is not Vista/W2K8 or higher, use old way
                    if (OverseerApp.GetInstance(null).LocalWindowsVersion < 6.0)
                    {
                        OverseerLog.Write("Local machine is pre-Vista/W2K8+({0}); using old event log code", OverseerApp.GetInstance(null).LocalWindowsVersion);
                        _CurrentMethod = EventLogMethod.Old;
                    }
                    else if (wni.RemoteMachineWindowsVersion < 6.0)
                    {
                        OverseerLog.Write("Remote machine({0}) is pre-Vista/W2K8+({1}); using old event log code", wni.MachineName, wni.RemoteMachineWindowsVersion);
                        _CurrentMethod = EventLogMethod.Old;
                    }
                    else
                    {
                        OverseerLog.Write("Remote machine({0}) is Vista/W2K8+({1}); using new event log code", wni.MachineName, wni.RemoteMachineWindowsVersion);
                        _CurrentMethod = EventLogMethod.New;
                    }

                    switch (_CurrentMethod)
                    {
                        case EventLogMethod.New:
                            // An empty or whitespace machine name becomes ".", the local computer.
                            // The impersonator's domain, user and secure password authenticate the
                            // session with Negotiate.
                            using (EventLogSession els = new EventLogSession((_ResourceEventLog.MachineName.Trim().Length > 0 ? _ResourceEventLog.MachineName : "."), wni.DomainName, wni.UserWithoutDomain, wni.SecurePassword, SessionAuthentication.Negotiate))
                            {
                                EventLogQuery elq = new EventLogQuery(_ResourceEventLog.LogName, PathType.LogName);
                                elq.Session = els;
                                // Newest-first order is required: the record overload of
                                // GetEventsBetween stops reading at the first record at or before
                                // its start time.
                                elq.ReverseDirection = true;

                                if (bInteractive)
                                {
                                    // A start of DateTime.MinValue searches the whole log, and
                                    // bGetOneOnly stops at the first match, so the list holds at
                                    // most the newest matching record.
                                    using (EventLogRecordList EventList = GetEventsBetween(elq, DateTime.MinValue, DateTime.Now, true))
                                    {
                                        if (EventList.Count > 0)
                                        {
                                            Result.State = ResourceState.Success;
                                            // GetPTELP picks the record up from this field to fill
                                            // the subject and body. The field is reset right after
                                            // so later notifications do not reuse it.
                                            _CurrentEventLogRecord = EventList[0];
                                            ParameterTextFormatter ptf = new ParameterTextFormatter();
                                            CustomText ct = CustomText.GetByID(_ResourceEventLog.CustomTextID);
                                            // No incident exists in interactive mode, so null is
                                            // passed for it.
                                            Result.strInteractiveText = string.Format("Last Matching Event:\r\n\r\nSubject: {0}\r\n\r\nBody:\r\n{1}", ptf.FormatValue(ct.EventLogSubject, GetPTELP(Result, null)), ptf.FormatValue(ct.EventLogBody, GetPTELP(Result, null)));
                                            _CurrentEventLogRecord = null;
                                        }
                                        else
                                        {
                                            Result.State = ResourceState.Success;
                                            Result.strInteractiveText = "No matching events found";
                                        }
                                    }
                                }
                                else
                                {
                                    // On the first ever check no events are read. The current time
                                    // is stored as the baseline, so only events written after it
                                    // are reported later.
                                    if (DateTime.MinValue == _Resource.LastCheck)
                                    {
                                        // do not alert on initial check but still track first check as last check, whether it was success or failure

                                        ResourceCheckResult firstResult = new ResourceCheckResult();
                                        firstResult.Check = DateTime.Now;
                                        firstResult.State = ResourceState.Success;
                                        // The check is written to the resources table first and
                                        // then applied to the in-memory resource, so the next
                                        // run's LastCheck is this time.
                                        UpdateLastCheckInResourcesTable(firstResult);
                                        _Resource.SetLastCheckAndState(firstResult);
                                        Result = firstResult;
                                    }
                                    else
                                    {
                                        // Captured once so the same instant is the query's upper
                                        // bound, the result's Check and every event result's
                                        // Check. The window is exclusive of LastCheck and
                                        // inclusive of CheckTime.
                                        DateTime CheckTime = DateTime.Now;
                                        using (EventLogRecordList EventList = GetEventsBetween(elq, _Resource.LastCheck, CheckTime))
                                        {
                                            Result.Check = CheckTime;
                                            Result.State = ResourceState.Success;
                                            // The last check is stored and the EveryCheck actions
                                            // run whether or not any event matched.
                                            UpdateLastCheckInResourcesTable(new ResourceCheckResult() { Check = CheckTime, State = ResourceState.Success });
                                            ExecuteActions(ActionTriggerType.EveryCheck, new ResourceCheckResult() { strError = "", State = ResourceState.Success, Check = CheckTime });

                                            if (EventList.Count > 0)
                                            {
                                                // Loaded once per check. Keys of the non-duplicate
                                                // events in this batch are appended in the loop, so
                                                // a repeat within the same batch is also flagged.
                                                // For example, two events with key "Src|7036" in one
                                                // batch: the first is added and the second is a
                                                // duplicate.
                                                List<string> lDuplicateKeys = GetCurrentDuplicateKeys();
                                                // One incident covers all events of this batch and
                                                // is closed after the loop.
                                                _CurrentIncident = AddIncident(CheckTime);

                                                foreach (EventLogRecord Entry in EventList)
                                                {
                                                    _CurrentEventLogRecord = Entry;
                                                    string sDuplicateKey = GetDuplicateKey(_CurrentEventLogRecord);
                                                    // With DetectDuplicates off, no event is a duplicate
                                                    // and no keys are collected.
                                                    bool bIsDuplicate = (_ResourceEventLog.DetectDuplicates && lDuplicateKeys.Contains(sDuplicateKey));
                                                    if (_ResourceEventLog.DetectDuplicates && (!bIsDuplicate))
                                                    {
                                                        lDuplicateKeys.Add(sDuplicateKey);
                                                    }

                                                    ResourceCheckResult r = new ResourceCheckResult();
                                                    r.Check = CheckTime;
                                                    r.State = ResourceState.Success;
                                                    ParameterTextFormatter ptf = new ParameterTextFormatter();
                                                    CustomText ct = CustomText.GetByID(_ResourceEventLog.CustomTextID);
                                                    r.strError = ptf.FormatValue(ct.EventLogBody, GetPTELP(r, _CurrentIncident));
                                                    // The key goes into mData and the duplicate flag
                                                    // into dData (1 for a duplicate, 0 otherwise).
                                                    r.mData = sDuplicateKey;
                                                    r.dData = (bIsDuplicate ? 1 : 0);

                                                    // Duplicates are still written to the check log and
                                                    // still run NewEvent actions; only their
                                                    // notifications are skipped.
                                                    WriteToCheckLog(_CurrentIncident.ID, r);

                                                    ExecuteActions(ActionTriggerType.NewEvent, r, _CurrentIncident, GetPTELP(r, _CurrentIncident));

                                                    if (bIsDuplicate)
                                                    {
                                                        OverseerLog.Write("Filtering duplicate event log entry:{0}", sDuplicateKey);
                                                    }
                                                    else
                                                    {
                                                        SendNotifications(_CurrentIncident, r);
                                                    }
                                                    // Cleared so a notification sent after the loop
                                                    // falls back to the base text instead of describing
                                                    // the last event.
                                                    _CurrentEventLogRecord = null;
                                                }
                                                CloseIncident(_CurrentIncident, CheckTime);
                                            }
                                        }
                                    }
                                }
                            }
                            break;

                        case EventLogMethod.Old:
                            // Same machine-name rule as the New branch. This branch reads through
                            // the classic API under the impersonation set up above.
                            using (EventLog el = new EventLog(_ResourceEventLog.LogName, (_ResourceEventLog.MachineName.Trim().Length > 0 ? _ResourceEventLog.MachineName : ".")))
                            {
                                if (bInteractive)
                                {
                                    // This overload returns chronological order, and with
                                    // bGetOneOnly the list holds at most the newest match, so
                                    // index Count - 1 is that event.
                                    using (EventLogEntryList EventList = GetEventsBetween(el, DateTime.MinValue, DateTime.Now, true))
                                    {
                                        // Show the last event

                                        if (EventList.Count > 0)
                                        {
                                            EventLogEntry el2 = EventList[EventList.Count - 1];
                                            Result.State = ResourceState.Success;
                                            _CurrentEventLogEntry = el2;
                                            ParameterTextFormatter ptf = new ParameterTextFormatter();
                                            CustomText ct = CustomText.GetByID(_ResourceEventLog.CustomTextID);
                                            Result.strInteractiveText = string.Format("Last Matching Event:\nSubject:{0}\nBody:{1}", ptf.FormatValue(ct.EventLogSubject, GetPTELP(Result, null)), ptf.FormatValue(ct.EventLogBody, GetPTELP(Result, null)));
                                            _CurrentEventLogEntry = null;
                                        }
                                        else
                                        {
                                            Result.State = ResourceState.Success;
                                            Result.strInteractiveText = "No matching events found";
                                        }
                                    }
                                }
                                else
                                {
                                    // Same first-check baseline as in the New branch.
                                    if (DateTime.MinValue == _Resource.LastCheck)
                                    {
                                        // do not alert on initial check but still track first check as last check, whether it was success or failure

                                        ResourceCheckResult firstResult = new ResourceCheckResult();
                                        firstResult.Check = DateTime.Now;
                                        firstResult.State = ResourceState.Success;
                                        UpdateLastCheckInResourcesTable(firstResult);
                                        _Resource.SetLastCheckAndState(firstResult);
                                        Result = firstResult;
                                    }
                                    else
                                    {
                                        DateTime CheckTime = DateTime.Now;
                                        // Same processing as the New branch, applied to classic
                                        // entries: duplicate keys, one incident per batch, a
                                        // check-log row per event, and notifications only for
                                        // non-duplicates.
                                        using (EventLogEntryList EventList = GetEventsBetween(el, _Resource.LastCheck, CheckTime))
                                        {
                                            Result.Check = CheckTime;
                                            Result.State = ResourceState.Success;
                                            UpdateLastCheckInResourcesTable(new ResourceCheckResult() { Check = CheckTime, State = ResourceState.Success });
                                            ExecuteActions(ActionTriggerType.EveryCheck, new ResourceCheckResult() { strError = "", State = ResourceState.Success, Check = CheckTime });

                                            if (EventList.Count > 0)
                                            {
                                                List<string> lDuplicateKeys = GetCurrentDuplicateKeys();

                                                _CurrentIncident = AddIncident(CheckTime);

                                                foreach (EventLogEntry Entry in EventList)
                                                {
                                                    _CurrentEventLogEntry = Entry;
                                                    string sDuplicateKey = GetDuplicateKey(_CurrentEventLogEntry);
                                                    bool bIsDuplicate = (_ResourceEventLog.DetectDuplicates && lDuplicateKeys.Contains(sDuplicateKey));
                                                    if (_ResourceEventLog.DetectDuplicates && (!bIsDuplicate))
                                                    {
                                                        lDuplicateKeys.Add(sDuplicateKey);
                                                    }

                                                    ResourceCheckResult r = new ResourceCheckResult();
                                                    r.Check = CheckTime;
                                                    r.State = ResourceState.Success;
                                                    ParameterTextFormatter ptf = new ParameterTextFormatter();
                                                    CustomText ct = CustomText.GetByID(_ResourceEventLog.CustomTextID);
                                                    r.strError = ptf.FormatValue(ct.EventLogBody, GetPTELP(r, _CurrentIncident));
                                                    r.mData = sDuplicateKey;
                                                    r.dData = (bIsDuplicate ? 1 : 0);

                                                    WriteToCheckLog(_CurrentIncident.ID, r);

                                                    ExecuteActions(ActionTriggerType.NewEvent, r, _CurrentIncident, GetPTELP(r, _CurrentIncident));

                                                    if (bIsDuplicate)
                                                    {
                                                        OverseerLog.Write("Filtering duplicate event log entry:{0}", sDuplicateKey);
                                                    }
                                                    else
                                                    {
                                                        SendNotifications(_CurrentIncident, r);
                                                    }
                                                    _CurrentEventLogEntry = null;
                                                }
                                                CloseIncident(_CurrentIncident, CheckTime);
                                            }
                                        }
                                    }
                                }
                            }
                            break;

                    }
                }
            }
            catch (ThreadAbortException ex) { throw ex; }
            catch (Exception ex)
            {
                // Any other error, including impersonation, connection or read failures, turns the
                // result into a Failure carrying the exception message.
                OverseerLog.Write("Exception: {0}", ex.ToString());
                Result.State = ResourceState.Failure;
                Result.strError = ex.Message;
            }
            // Check is still MinValue after an exception or an interactive run, so it is stamped
            // with the current time.
            if (DateTime.MinValue == Result.Check)
            {
                Result.Check = DateTime.Now;
            }
            // Only non-interactive runs are recorded. A failure goes to RecordCheck; any other
            // state goes to RecordRecovery with the resource's current incident.
            if (!bInteractive && ResourceState.Failure == Result.State)
            {
                RecordCheck(Result);
            }
            else if (!bInteractive)
            {
                RecordRecovery(_Resource.GetCurrentIncident(), Result);
            }
            return Result;
        }

        /// <summary>
        /// Returns an empty list when detection is off or DuplicateMinutes is zero or negative; in
        /// that case only repeats within one batch are caught. Otherwise it returns the distinct
        /// mData keys of this resource's CheckLog rows inside the window whose nData is 0.
        /// </summary>
        private List<string> GetCurrentDuplicateKeys()
        {
            List<string> lResult = new List<string>();
            if (_ResourceEventLog.DetectDuplicates && _ResourceEventLog.DuplicateMinutes > 0)
            {
                // Build list of duplicates to match against

                using (DALConnection db = OverseerApp.GetInstance(null).db.ConnectDB())
                {
                    using (DALCommand cmd = db.CreateCommand())
                    {
                        cmd.CommandText = "SELECT DISTINCT CAST(mData AS VARCHAR(1000)) AS mData FROM CheckLog WHERE iResourceID=@iResourceID AND tChecked > @tDuplicateTimeFrameStart AND nData=0";
                        cmd.AddParamWithValue("@iResourceID", _ResourceEventLog.ID);
                        // Window start is now minus DuplicateMinutes. For example, 15 minutes at
                        // 10:30 selects rows checked after 10:15.
                        cmd.AddParamWithValue("@tDuplicateTimeFrameStart", DateTime.Now.Subtract(new TimeSpan(0, _ResourceEventLog.DuplicateMinutes, 0)));
                        using (DALDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                lResult.Add(dr.GetString("mData"));
                            }
                        }
                    }
                }
            }
            return lResult;
        }

        /// <summary>
        /// Builds the duplicate key for a classic entry as Source|EventID or Source|EventID|hash of
        /// the message.
        /// </summary>
        private string GetDuplicateKey(EventLogEntry pEventLogEntry)
        {
            switch (_ResourceEventLog.DetectionMethod)
            {
                case ResourceEventLog.DuplicateDetectionMethod.Source_EventID_Message:
                    // The mask keeps the low 16 bits of InstanceId as the event ID. For example,
                    // InstanceId 0x40001B7C gives 7036, so the key is "Src|7036|<message hash>".
                    return string.Format("{0}|{1}|{2}", pEventLogEntry.Source, (pEventLogEntry.InstanceId & 0x0000FFFF), pEventLogEntry.Message.GetHashCode());
                case ResourceEventLog.DuplicateDetectionMethod.Source_EventID:
                    return string.Format("{0}|{1}", pEventLogEntry.Source, (pEventLogEntry.InstanceId & 0x0000FFFF));
                default:
                    // Any other detection method yields an empty key, which all such events share.
                    return "";
            }
        }

        /// <summary>
        /// Builds the duplicate key for a new-API record, in the same format as the classic
        /// overload.
        /// </summary>
        private string GetDuplicateKey(EventLogRecord pEventLogRecord)
        {
            switch (_ResourceEventLog.DetectionMethod)
            {
                case ResourceEventLog.DuplicateDetectionMethod.Source_EventID_Message:
                    // Id is already the event ID, so no masking is needed. A null
                    // FormatDescription is hashed as the empty string.
                    return string.Format("{0}|{1}|{2}", pEventLogRecord.ProviderName, pEventLogRecord.Id, (pEventLogRecord.FormatDescription() ?? "").GetHashCode());
                case ResourceEventLog.DuplicateDetectionMethod.Source_EventID:
                    return string.Format("{0}|{1}", pEventLogRecord.ProviderName, pEventLogRecord.Id);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Wraps the resource, this tester, the result, the incident and the current entry or
        /// record for the text formatter. The item passed depends on _CurrentMethod and is null
        /// outside the per-event steps.
        /// </summary>
        protected ParameterTextEventLogParameters GetPTELP(ResourceCheckResult pResult, Incident pIncident)
        {
            switch (_CurrentMethod)
            {
                case EventLogMethod.Old:
                    return new ParameterTextEventLogParameters(_Resource, this, pResult, pIncident, _CurrentEventLogEntry);

                case EventLogMethod.New:
                    return new ParameterTextEventLogParameters(_Resource, this, pResult, pIncident, _CurrentEventLogRecord);

                default:
                    // Only reached for a value outside Old and New.
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// While an event is current, the custom event-log subject and body for that event and
        /// _CurrentIncident replace the sender's text before the base class sends it.
        /// </summary>
        protected override void SendNotification(NotificationSender pSender, ResourceCheckResult pResult, DateTime pNotifyTime)
        {
            if (null == _CurrentEventLogRecord && null == _CurrentEventLogEntry)
            {
                // the log could not be read, or can again: the resource's failure or recovery text
                base.SendNotification(pSender, pResult, pNotifyTime);
                return;
            }
            ParameterTextFormatter ptf = new ParameterTextFormatter();
            CustomText ct = CustomText.GetByID(_ResourceEventLog.CustomTextID);
            pSender.NotificationSubject = ptf.FormatValue(ct.EventLogSubject, GetPTELP(pResult, _CurrentIncident));
            pSender.NotificationBody = ptf.FormatValue(ct.EventLogBody, GetPTELP(pResult, _CurrentIncident));

            base.SendNotification(pSender, pResult, pNotifyTime);
        }

        /// <summary>
        /// Disposing the list disposes every entry it holds. The using blocks in Test release the
        /// matched entries once they are processed.
        /// </summary>
        private class EventLogEntryList : List<EventLogEntry>, IDisposable
        {
            public void Dispose()
            {
                foreach (EventLogEntry Entry in this)
                {
                    Entry.Dispose();
                }
            }
        }

        /// <summary>
        /// Disposing the list disposes every record it holds, the same way EventLogEntryList does
        /// for entries.
        /// </summary>
        private class EventLogRecordList : List<EventLogRecord>, IDisposable
        {
            public void Dispose()
            {
                foreach (EventLogRecord Entry in this)
                {
                    Entry.Dispose();
                }
            }
        }

        /// <summary>
        /// Walks Entries from the highest index down and stops at the first entry written at or
        /// before dtStart. Entries after dtEnd are skipped, filtered-out entries are disposed, and
        /// the result is reversed to oldest-first. Example: start 10:00, end 10:05, entries 9:58,
        /// 10:02, 10:04, 10:06 give 10:02 then 10:04.
        /// </summary>
        private EventLogEntryList GetEventsBetween(EventLog pEventLog, DateTime dtStart, DateTime dtEnd, bool bGetOneOnly = false)
        {
            EventLogEntryList Result = new EventLogEntryList();

            EventLogEntryCollection Events = pEventLog.Entries;
            for (int i = Events.Count - 1; i >= 0; i--)
            {
                EventLogEntry Entry = Events[i];

                // if our start time is later in time than this entry, then we're done
                if (Entry.TimeWritten <= dtStart)
                {
                    break;
                }

                if (Entry.TimeWritten <= dtEnd)
                {
                    if (FilterEvent(Entry))
                    {
                        // Found one!
                        Result.Add(Entry);

                        // With bGetOneOnly the walk ends at the first match from the top, which is
                        // the newest one.
                        if (bGetOneOnly) { break; }
                    }
                    else
                    {
                        Entry.Dispose();
                    }
                }
            }
            Result.Reverse(); // Events must be in chronological order
            return Result;
        }

        /// <summary>
        /// Relies on the query reading newest-first, as set in Test, for the early stop at dtStart.
        /// The boundaries match the classic overload: dtStart is excluded and dtEnd is included.
        /// </summary>
        private EventLogRecordList GetEventsBetween(EventLogQuery pEventLogQuery, DateTime dtStart, DateTime dtEnd, bool bGetOneOnly = false)
        {
            EventLogRecordList Result = new EventLogRecordList();
            using (EventLogReader er = new EventLogReader(pEventLogQuery))
            {
                // Reading ends at the first null. Because of the as-cast, it also ends at the
                // first event that is not an EventLogRecord.
                for (EventRecord er2 = er.ReadEvent() as EventLogRecord; null != er2; er2 = er.ReadEvent() as EventLogRecord)
                {
                    EventLogRecord Entry = (EventLogRecord)er2;

                    // if our start time is later in time than this entry, then we're done
                    if (Entry.TimeCreated <= dtStart)
                    {
                        break;
                    }

                    if (Entry.TimeCreated <= dtEnd)
                    {
                        if (FilterEvent(Entry))
                        {
                            // Found one!
                            Result.Add(Entry);

                            if (bGetOneOnly) { break; }
                        }
                        else
                        {
                            Entry.Dispose();
                        }
                    }
                }
            }
            Result.Reverse(); // Events must be in chronological order
            return Result;
        }

        /// <summary>
        /// With no include filters, an entry passes unless an exclude filter matches. Otherwise it
        /// needs at least one matching include and no matching exclude. Example: include A and
        /// exclude B both match, so the result is false.
        /// </summary>
        private bool FilterEvent(EventLogEntry pEntry)
        {
            bool bResult = (0 == IncludeFilters.Count); // If there are no include filters, everything is included!
            foreach (EventFilter include in IncludeFilters)
            {
                if (include.Matches(pEntry))
                {
                    bResult = true;
                }
            }

            foreach (EventFilter exclude in ExcludeFilters)
            {
                if (exclude.Matches(pEntry))
                {
                    // Excludes trump includes, no matter what
                    bResult = false;
                }
            }
            return bResult;
        }

        /// <summary>
        /// Same include and exclude rule as the classic overload, applied to new-API records.
        /// </summary>
        private bool FilterEvent(EventLogRecord pRecord)
        {
            bool bResult = (0 == IncludeFilters.Count); // If there are no include filters, everything is included!
            foreach (EventFilter include in IncludeFilters)
            {
                if (include.Matches(pRecord))
                {
                    bResult = true;
                }
            }

            foreach (EventFilter exclude in ExcludeFilters)
            {
                if (exclude.Matches(pRecord))
                {
                    // Excludes trump includes, no matter what
                    bResult = false;
                }
            }
            return bResult;
        }

    }
}
