/*
 * Checks one resource. Test(true) only runs the check (the console's "Test" button). Test(false) is
 * the service's scheduled check: it runs the check and keeps the books - the resource's state
 * columns, an incident opened on failure and closed on recovery, the check log, the actions
 * triggered, the notifications the resource's schedule calls for and the entry of the external log
 * the options ask for - then records the result on the resource.
 */
using System;
using System.Data.Odbc;
using System.IO;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// Base class of the per-type testers. A subclass either overrides CoreTest to produce a result
    /// or overrides the virtual Test. _Resource is the resource being checked. The tester itself is
    /// passed to actions and notification senders along with it.
    /// </summary>
    public abstract class ResourceTester
    {
        protected Resource _Resource;

        protected ResourceTester(Resource pResource)
        {
            _Resource = pResource;
        }

        /// <summary>
        /// By default this throws NotSupportedException naming the concrete type. A tester that
        /// overrides neither CoreTest nor Test therefore fails on its first check instead of
        /// reporting a result.
        /// </summary>
        protected virtual ResourceCheckResult CoreTest()
        {
            throw new NotSupportedException(String.Format("{0} does not check by CoreTest", GetType().Name));
        }

        public virtual ResourceCheckResult Test(bool bInteractive)
        {
            ResourceCheckResult result = CoreTest();
            // A CoreTest that leaves Check unset (MinValue) is given the current time. That way
            // the check log, the incident start and the notification timing below all work from a
            // real check time.
            if (DateTime.MinValue == result.Check)
            {
                result.Check = DateTime.Now;
            }
            // An interactive check returns here without touching the database, incidents, actions
            // or notifications.
            if (!bInteractive)
            {
                RecordCheck(result);
            }
            return result;
        }

        protected void RecordCheck(ResourceCheckResult pResult)
        {
            // This runs first because it reads _Resource.LastState, the state before this check,
            // to choose which time column to stamp. _Resource.SetLastCheckAndState records this
            // result only at the end.
            UpdateLastCheckInResourcesTable(pResult);
            // The open incident, if any, separates a first failure from a continuing one, and a
            // plain success from a recovery.
            Incident incident = _Resource.GetCurrentIncident();
            if (ResourceState.Failure == pResult.State)
            {
                // A failure with no open incident opens one that starts at the check time and also
                // fires FirstFailure actions. Later failures reuse that incident.
                bool bFirstFailure = (null == incident);
                if (bFirstFailure)
                {
                    incident = AddIncident(pResult.Check);
                }
                // The check log is written before the notification rule runs. The failed-check
                // count in FailureNotificationDue therefore already includes this failure.
                WriteToCheckLog(incident.ID, pResult);
                WriteToExternalLog(pResult, "EXTERNAL_LOG_FAILURE");
                ParameterTextParameters parameters = new ParameterTextParameters(_Resource, this, pResult, incident);
                if (bFirstFailure)
                {
                    ExecuteActions(ActionTriggerType.FirstFailure, pResult, incident, parameters);
                }
                // Actions on failure run in a fixed order: FirstFailure (first failure only), then
                // EveryFailure, then EveryCheck.
                ExecuteActions(ActionTriggerType.EveryFailure, pResult, incident, parameters);
                ExecuteActions(ActionTriggerType.EveryCheck, pResult, incident, parameters);
                if (NotificationsAllowed() && FailureNotificationDue(incident, pResult.Check))
                {
                    SendNotifications(incident, pResult);
                }
            }
            else
            {
                // A success with no open incident is logged with incident ID 0 under
                // EXTERNAL_LOG_SUCCESS. A success with an open incident is a recovery: it is
                // logged under that incident and EXTERNAL_LOG_RECOVERY, and then the incident is
                // closed.
                WriteToCheckLog(null == incident ? 0 : incident.ID, pResult);
                WriteToExternalLog(pResult, null == incident ? "EXTERNAL_LOG_SUCCESS" : "EXTERNAL_LOG_RECOVERY");
                RecordRecovery(incident, pResult);
                // EveryCheck actions run after any Recovery actions and get the incident that was
                // just closed, or null after a plain success.
                ExecuteActions(ActionTriggerType.EveryCheck, pResult, incident, new ParameterTextParameters(_Resource, this, pResult, incident));
            }
            // The result is recorded on the in-memory resource last, after the database row, logs,
            // actions and notifications.
            _Resource.SetLastCheckAndState(pResult);
        }

        /// <summary>
        /// Closes pIncident, the failure that a successful check ends, with its Recovery actions and
        /// notifications; nothing when no incident is open.
        /// </summary>
        protected void RecordRecovery(Incident pIncident, ResourceCheckResult pResult)
        {
            if (null == pIncident)
            {
                return;
            }
            // The incident ends at the check time of the successful result that ends it.
            CloseIncident(pIncident, pResult.Check);
            ExecuteActions(ActionTriggerType.Recovery, pResult, pIncident, new ParameterTextParameters(_Resource, this, pResult, pIncident));
            if (NotificationsAllowed() && RecoveryNotificationDue(pIncident))
            {
                SendNotifications(pIncident, pResult);
            }
        }

        #region Notification rules
        private Schedule GetSchedule()
        {
            Schedule schedule = Schedule.GetByID(_Resource.ScheduleID);
            // When the resource's ScheduleID matches no schedule, a new Schedule is used instead.
            // The notification rules below then never receive null and go by that object's
            // settings.
            return null != schedule ? schedule : new Schedule();
        }

        /// <summary>
        /// False while a resource this one depends on is failing, unless the resource asks to be
        /// notified on dependency failures.
        /// </summary>
        private bool NotificationsAllowed()
        {
            // The dependency query runs only when the resource does not ask to be notified on
            // dependency failures.
            if (_Resource.bNotifyDependencyFailure || !DependencyDown())
            {
                return true;
            }
            OverseerLog.Write("Not notifying for {0}: a dependency is down", _Resource.Name);
            return false;
        }

        /// <summary>
        /// False while a resource this one depends on is failing, unless the option
        /// RESTART_SERVICES_ON_DEPENDENCY_FAILURE allows restarts then.
        /// </summary>
        protected bool RestartAllowed()
        {
            // The setting is read only when a dependency is down, because of short-circuit
            // evaluation.
            if (!DependencyDown() || OverseerApp.GetInstance(null).Settings.GetSettingBool("RESTART_SERVICES_ON_DEPENDENCY_FAILURE"))
            {
                return true;
            }
            OverseerLog.Write("Not restarting {0}: a dependency is down", _Resource.Name);
            return false;
        }

        /// <summary>
        /// Whether a resource this one depends on is failing.
        /// </summary>
        protected bool DependencyDown()
        {
            // With no dependencies this returns false without querying. Otherwise it counts
            // dependency rows whose stored iLastState is Failure. The IDs are written into the SQL
            // text as a list, and only the state is passed as a parameter.
            return 0 < _Resource.DependencyIDs.Count && 0 < QueryInt(String.Format("SELECT COUNT(*) FROM Resources WHERE iLastState=@iLastState AND iID IN({0})", Utils.MakeIDList(_Resource.DependencyIDs)), "@iLastState", (int)ResourceState.Failure);
        }

        private bool FailureNotificationDue(Incident pIncident, DateTime pNow)
        {
            Schedule schedule = GetSchedule();
            // LastNotify earlier than the incident start means nothing has been sent yet for this
            // incident, so the first-notification rule applies. Otherwise the repeat rules below
            // apply.
            if (_Resource.LastNotify < pIncident.Start)
            {
                // none sent yet for this incident
                if (Schedule.NotifyAfterSetting.Immediately == schedule.NotifyAfter)
                {
                    return true;
                }
                // A negative NotifyAfterVal counts failed checks. For example, -3 notifies once
                // CheckLog holds 3 failures for this incident, counting the current one. A
                // non-negative value is seconds since the incident started: with 300, a start at
                // 10:00 and a check at 10:04 gives 240 < 300, so nothing is sent yet.
                if (schedule.NotifyAfterVal < 0)
                {
                    return QueryInt("SELECT COUNT(*) FROM CheckLog WHERE iIncidentID=@iIncidentID AND iResult=@iResult", "@iIncidentID", pIncident.ID, "@iResult", (int)ResourceState.Failure) >= -schedule.NotifyAfterVal;
                }
                return pNow.Subtract(pIncident.Start).TotalSeconds >= schedule.NotifyAfterVal;
            }
            // Repeats are off when NotifyEveryVal is 0 or less. Otherwise at least that many
            // seconds must have passed since the last notification. For example, with 600, a last
            // notify at 10:05 and a check at 10:12 gives 420 < 600, so nothing is sent.
            if (schedule.NotifyEveryVal <= 0 || pNow.Subtract(_Resource.LastNotify).TotalSeconds < schedule.NotifyEveryVal)
            {
                return false;
            }
            if (Schedule.StopNotifyingSetting.Forever == schedule.StopNotifying)
            {
                return true;
            }
            // A negative NotifyMaxVal caps the number of sends, counted as distinct tSent times
            // logged for the incident. With -2, another send is allowed while fewer than 2 are
            // logged. SendNotifications gives every sender of one round the same time. A
            // non-negative value caps the seconds since the incident started.
            if (schedule.NotifyMaxVal < 0)
            {
                return QueryInt("SELECT COUNT(DISTINCT tSent) FROM NotificationLog WHERE iIncidentID=@iIncidentID", "@iIncidentID", pIncident.ID) < -schedule.NotifyMaxVal;
            }
            return pNow.Subtract(pIncident.Start).TotalSeconds < schedule.NotifyMaxVal;
        }

        private bool RecoveryNotificationDue(Incident pIncident)
        {
            if (!GetSchedule().NotifyRecovery)
            {
                return false;
            }
            // A recovery is announced only if a notification went out during this incident
            // (LastNotify at or after its start), unless
            // SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS is set.
            return _Resource.LastNotify >= pIncident.Start || OverseerApp.GetInstance(null).Settings.GetSettingBool("SEND_RECOVERY_WITH_NO_FAILURE_NOTIFICATIONS");
        }
        #endregion

        #region Bookkeeping
        /// <summary>
        /// pParams holds name/value pairs in turn. The loop stops at i + 1 &lt; Length, so a
        /// trailing unpaired entry is ignored. Each call opens its own connection.
        /// </summary>
        private static int QueryInt(string pSQL, params object[] pParams)
        {
            using (DALConnection conn = OverseerApp.GetInstance(null).db.ConnectDB())
            using (DALCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = pSQL;
                for (int i = 0; i + 1 < pParams.Length; i += 2)
                {
                    cmd.AddParamWithValue((string)pParams[i], pParams[i + 1]);
                }
                return cmd.ExecuteScalarInt32();
            }
        }

        private static void Execute(string pSQL, params object[] pParams)
        {
            using (DALConnection conn = OverseerApp.GetInstance(null).db.ConnectDB())
            using (DALCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = pSQL;
                for (int i = 0; i + 1 < pParams.Length; i += 2)
                {
                    cmd.AddParamWithValue((string)pParams[i], pParams[i + 1]);
                }
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes the check to the resource's state columns, moving the first-fail or recovery time
        /// the way Resource.SetLastCheckAndState does.
        /// </summary>
        protected void UpdateLastCheckInResourcesTable(ResourceCheckResult pResult)
        {
            // The column stamped with the check time is chosen from _Resource.LastState, the state
            // before this check: tLastRecovery when it was Failure, tFirstFail otherwise.
            Execute(String.Format("UPDATE Resources SET tLastCheck=@tCheck, iLastState=@iLastState, nLastData=@nLastData, {0}=@tCheck WHERE iID=@iID", ResourceState.Failure == _Resource.LastState ? "tLastRecovery" : "tFirstFail"),
                "@tCheck", pResult.Check, "@iLastState", (int)pResult.State, "@nLastData", pResult.dData, "@iID", _Resource.ID);
        }

        protected Incident AddIncident(DateTime pStart)
        {
            Incident incident = new Incident(null);
            incident.ResourceID = _Resource.ID;
            incident.Start = pStart;
            // The incident is saved at once because RecordCheck next writes its ID into CheckLog.
            incident.Save();
            return incident;
        }

        protected void CloseIncident(Incident pIncident, DateTime pEnd)
        {
            pIncident.End = pEnd;
            pIncident.Save();
        }

        protected void WriteToCheckLog(int pIncidentID, ResourceCheckResult pResult)
        {
            // Incident ID 0 stands for no incident. A null error or data text is stored as an
            // empty string.
            Execute("INSERT INTO CheckLog (iResourceID, iIncidentID, tChecked, iResult, nData, mError, mData) VALUES(@iResourceID, @iIncidentID, @tChecked, @iResult, @nData, @mError, @mData)",
                "@iResourceID", _Resource.ID, "@iIncidentID", pIncidentID, "@tChecked", pResult.Check, "@iResult", (int)pResult.State,
                "@nData", pResult.dData, "@mError", pResult.strError ?? "", "@mData", pResult.mData ?? "");
        }

        /// <summary>
        /// Shared by all testers in the process, so concurrent appends to the text log do not
        /// interleave.
        /// </summary>
        private static readonly object _ExternalLogLock = new object();

        /// <summary>
        /// Writes the check to the external log of the options (EXTERNAL_LOGGING_SETTING 1: a line
        /// appended to the text file EXTERNAL_LOG_TEXTFILE, 2: a row of the table OverseerLog of the
        /// ODBC data source EXTERNAL_LOG_DSN_NAME) when its kind, the setting pKindSetting, is ticked.
        /// A failure to write is logged and the bookkeeping goes on.
        /// </summary>
        protected void WriteToExternalLog(ResourceCheckResult pResult, string pKindSetting)
        {
            AppSettings settings = OverseerApp.GetInstance(null).Settings;
            int iLogTo = settings.GetSettingInt("EXTERNAL_LOGGING_SETTING");
            if (0 == iLogTo || !settings.GetSettingBool(pKindSetting))
            {
                return;
            }
            // Line breaks in the error become spaces so each check stays on one line. "\r\n" is
            // replaced first so the pair becomes one space: "a\r\nb" gives "a b".
            string strError = (pResult.strError ?? "").Replace("\r\n", " ").Replace('\n', ' ');
            try
            {
                if (1 == iLogTo)
                {
                    lock (_ExternalLogLock)
                    {
                        // One tab-separated line per check: time, resource name, type, state,
                        // error.
                        File.AppendAllText(settings.GetSetting("EXTERNAL_LOG_TEXTFILE"), String.Format("{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}\t{3}\t{4}{5}", pResult.Check, _Resource.Name, _Resource.ResourceTypeString, pResult.State, strError, Environment.NewLine));
                    }
                    return;
                }
                // Any EXTERNAL_LOGGING_SETTING other than 0 or 1 goes to the ODBC data source.
                OdbcConnectionStringBuilder ocsb = new OdbcConnectionStringBuilder();
                ocsb.Dsn = settings.GetSetting("EXTERNAL_LOG_DSN_NAME");
                // UID and PWD are added only when a user name is set. Otherwise the connection
                // uses whatever the DSN itself provides.
                if (settings.GetSetting("EXTERNAL_LOG_DSN_USERNAME").Length > 0)
                {
                    ocsb["UID"] = settings.GetSetting("EXTERNAL_LOG_DSN_USERNAME");
                    ocsb["PWD"] = settings.GetSetting("EXTERNAL_LOG_DSN_PASSWORD");
                }
                using (OdbcConnection conn = new OdbcConnection(ocsb.ConnectionString))
                using (OdbcCommand cmd = new OdbcCommand("INSERT INTO OverseerLog (tChecked, cResource, cType, cState, mError) VALUES(?, ?, ?, ?, ?)", conn))
                {
                    cmd.Parameters.AddWithValue("@tChecked", pResult.Check);
                    cmd.Parameters.AddWithValue("@cResource", _Resource.Name);
                    cmd.Parameters.AddWithValue("@cType", _Resource.ResourceTypeString);
                    cmd.Parameters.AddWithValue("@cState", pResult.State.ToString());
                    cmd.Parameters.AddWithValue("@mError", strError);
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                OverseerLog.Write("External log of {0} not written: {1}", _Resource.Name, ex.Message);
            }
        }

        protected void ExecuteActions(ActionTriggerType pTrigger, ResourceCheckResult pResult)
        {
            // Without an incident, the ActionLog rows of these actions get incident ID 0.
            ExecuteActions(pTrigger, pResult, null, new ParameterTextParameters(_Resource, this, pResult, null));
        }

        /// <summary>
        /// Runs the resource's actions for pTrigger and logs each in ActionLog.
        /// </summary>
        protected void ExecuteActions(ActionTriggerType pTrigger, ResourceCheckResult pResult, Incident pIncident, ParameterTextParameters pParams)
        {
            foreach (ResourceAction resourceAction in _Resource.ResourceActions)
            {
                if (pTrigger != resourceAction.Trigger)
                {
                    continue;
                }
                // An action ID that resolves to nothing is skipped and leaves no ActionLog row.
                OverseerAction action = OverseerAction.GetByID(resourceAction.ActionID);
                if (null == action)
                {
                    continue;
                }
                ActionResult result;
                try
                {
                    result = action.ExecuteAction(_Resource, this, pIncident, pResult, pParams);
                }
                catch (System.Threading.ThreadAbortException tae)
                {
                    // A thread abort is rethrown rather than recorded as a failed action. Any
                    // other exception becomes a failed result with its message and the current
                    // time.
                    throw tae;
                }
                catch (Exception ex)
                {
                    result = new ActionResult(false, "", ex.Message, DateTime.Now);
                }
                // Each action that ran is logged, whether it succeeded or failed.
                Execute("INSERT INTO ActionLog (iResourceID, iIncidentID, iActionID, tExecuted, bSuccess, mOutput, mError) VALUES(@iResourceID, @iIncidentID, @iActionID, @tExecuted, @bSuccess, @mOutput, @mError)",
                    "@iResourceID", _Resource.ID, "@iIncidentID", null == pIncident ? 0 : pIncident.ID, "@iActionID", action.ID,
                    "@tExecuted", result.Time, "@bSuccess", result.bSuccess, "@mOutput", result.strOutput ?? "", "@mError", result.strError ?? "");
            }
        }

        /// <summary>
        /// Sends the result to every notification of the resource's notification group now.
        /// </summary>
        protected void SendNotifications(Incident pIncident, ResourceCheckResult pResult)
        {
            NotificationGroup group = NotificationGroup.GetByID(_Resource.NotificationGroupID);
            if (null == group)
            {
                // With no group, nothing is sent and LastNotify is not moved.
                // FailureNotificationDue then keeps treating the incident as not yet notified.
                return;
            }
            // One timestamp serves the whole round. It is passed to every sender and stored as
            // LastNotify, both in memory and in the row.
            DateTime dtNow = DateTime.Now;
            foreach (int iNotificationID in group.NotificationIDs)
            {
                Notification notification = Notification.GetByID(iNotificationID);
                if (null != notification)
                {
                    SendNotification(notification.GetSender(_Resource, this, pIncident), pResult, dtNow);
                }
            }
            // LastNotify moves even when the group lists no notification that resolves.
            _Resource.SetLastNotify(dtNow);
            Execute("UPDATE Resources SET tLastNotify=@tLastNotify WHERE iID=@iID", "@tLastNotify", dtNow, "@iID", _Resource.ID);
        }

        /// <summary>
        /// Overridable hook for sending one notification. The base passes false as Send's first
        /// argument, along with the round's time.
        /// </summary>
        protected virtual void SendNotification(NotificationSender pSender, ResourceCheckResult pResult, DateTime pNotifyTime)
        {
            pSender.Send(false, pResult, pNotifyTime);
        }
        #endregion
    }
}
