/*
 * The monitoring loop of the service. Every second it re-reads the resources and starts the check
 * of each one that is due - enabled, its schedule active and not inside one of the schedule's
 * exceptions, and its "check every" seconds passed since its last check - on a worker thread of
 * its own (the tester keeps the books). A stop ends the loop and aborts the checks still running.
 * Nothing is monitored while the licence does not cover it: an expired trial, more resources than
 * licensed, or a SQL Server database without the SQL add-on. At its start and then once a day it
 * deletes the check log older than the option "Check History Days" (LOG_RETENTION_DAYS).
 */
using System;
using System.Collections.Generic;
using System.Threading;
using NorroVio;
using OverseerLib;

namespace OverseerSvc
{
    public class ResourceMonitor
    {
        private readonly ManualResetEvent _StopEvent = new ManualResetEvent(false);
        private readonly Dictionary<int, Thread> _Checks = new Dictionary<int, Thread>();
        private Thread _Thread = null;
        private string _strNotLicensed = null;
        private DateTime _LastPurge = DateTime.MinValue;

        public void Start()
        {
            _Thread = new Thread(Run);
            _Thread.Name = "ResourceMonitor";
            _Thread.Start();
        }

        public void Stop()
        {
            _StopEvent.Set();
            _Thread.Join();
            List<Thread> checks;
            lock (_Checks)
            {
                checks = new List<Thread>(_Checks.Values);
            }
            foreach (Thread check in checks)
            {
                check.Abort();
            }
            foreach (Thread check in checks)
            {
                check.Join();
            }
        }

        private void Run()
        {
            do
            {
                try
                {
                    if (DateTime.Now.Subtract(_LastPurge).TotalDays >= 1)
                    {
                        _LastPurge = DateTime.Now;
                        PurgeCheckLog(_LastPurge);
                    }
                    CheckDueResources(DateTime.Now);
                }
                catch (Exception l_e)
                {
                    OverseerLog.Write("ResourceMonitor - EXCEPTION:{0}", l_e.ToString());
                }
            } while (!_StopEvent.WaitOne(1000));
        }

        private void CheckDueResources(DateTime pNow)
        {
            if (!MonitoringLicensed())
            {
                return;
            }
            Dictionary<int, Schedule> schedules = new Dictionary<int, Schedule>();
            foreach (Resource resource in ResourceList.GetList(0, ResourceType.Unknown))
            {
                Schedule schedule;
                if (!schedules.TryGetValue(resource.ScheduleID, out schedule))
                {
                    // as the tester does, a resource without a schedule gets the default one
                    schedule = Schedule.GetByID(resource.ScheduleID) ?? new Schedule();
                    schedules[resource.ScheduleID] = schedule;
                }
                lock (_Checks)
                {
                    if (!_Checks.ContainsKey(resource.ID) && IsDue(resource, schedule, pNow))
                    {
                        Thread check = new Thread(Check);
                        check.Name = String.Format("Check {0}", resource.ID);
                        _Checks[resource.ID] = check;
                        check.Start(resource);
                    }
                }
            }
        }

        private void Check(object pResource)
        {
            Resource resource = (Resource)pResource;
            try
            {
                resource.GetTester().Test(false);
            }
            catch (ThreadAbortException)
            {
                OverseerLog.Write("Check of {0} aborted", resource.Name);
            }
            catch (Exception l_e)
            {
                OverseerLog.Write("Check of {0} - EXCEPTION:{1}", resource.Name, l_e.ToString());
            }
            finally
            {
                lock (_Checks)
                {
                    _Checks.Remove(resource.ID);
                }
            }
        }

        /// <summary>
        /// Deletes the check log older than LOG_RETENTION_DAYS days before pNow (none while it is 0).
        /// </summary>
        public static void PurgeCheckLog(DateTime pNow)
        {
            OverseerApp app = OverseerApp.GetInstance(null);
            int iDays = app.Settings.GetSettingInt("LOG_RETENTION_DAYS");
            if (iDays <= 0)
            {
                return;
            }
            using (DALConnection conn = app.db.ConnectDB())
            using (DALCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = "DELETE FROM CheckLog WHERE tChecked < @tOldest";
                cmd.AddParamWithValue("@tOldest", pNow.AddDays(-iDays));
                cmd.ExecuteNonQuery();
            }
            OverseerLog.Write("Check log older than {0} days deleted", iDays);
        }

        private bool MonitoringLicensed()
        {
            OverseerApp app = OverseerApp.GetInstance(null);
            string strNotLicensed = null;
            if (app.License.IsTrial && app.License.TrialLicense.IsExpired)
            {
                strNotLicensed = "the trial has expired";
            }
            else if (ResourceList.GetTotalResources() > app.License.ResourcesLicensed)
            {
                strNotLicensed = "the resource license limit has been exceeded";
            }
            else if (BRASATECApp.DBType.MSSQL == app.DatabaseType && !app.License.MSSQLLicensed)
            {
                strNotLicensed = "the MSSQL database is in use without a valid SQL add-on license";
            }
            if (strNotLicensed != _strNotLicensed)
            {
                OverseerLog.Write(null == strNotLicensed ? "Resources are monitored" : "Resources are NOT monitored: {0}", strNotLicensed);
                _strNotLicensed = strNotLicensed;
            }
            return null == strNotLicensed;
        }

        /// <summary>
        /// Whether pResource is to be checked at pNow under pSchedule.
        /// </summary>
        public static bool IsDue(Resource pResource, Schedule pSchedule, DateTime pNow)
        {
            return !pResource.Disabled && pSchedule.Active && pNow.Subtract(pResource.LastCheck).TotalSeconds >= pSchedule.CheckEveryVal
                && 0 == pSchedule.Exceptions.GetAppointments(pNow, pNow.AddTicks(1)).Count;
        }
    }
}
