/*
 * Exercises the service side from the shared "OverseerApp" fixture: a communicator lists processes
 * over loopback TCP, event log sources are read from the registry, the monitor decides when a
 * resource is due against a schedule with exception appointments, and old check log rows are
 * purged. Some tests change shared state, such as registered channels and the retention setting,
 * and undo it in finally blocks so later tests in the collection start clean.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Remoting.Channels;
using DevExpress.XtraScheduler;
using NorroVio;
using OverseerLib;
using OverseerSvc;
using Overseer.Tests.OverseerLibTests;
using Xunit;
using Resource = OverseerLib.Resource;

namespace Overseer.Tests.OverseerSvcTests
{
	[Collection("OverseerApp")]
	public class ServiceTests
	{
		private readonly OverseerFixture _Fixture;

		public ServiceTests(OverseerFixture pFixture)
		{
			_Fixture = pFixture;
		}

		[Fact]
		public void ServiceCommunicator_OverTcpOnLoopback_ListsAProcessTheTestStarted()
		{
			// A free port avoids clashing with a listener already on the machine; both values are
			// written before Register is called.
			_Fixture.App.ral.SetIntValue("Service TCP Port", OverseerFixture.FreePort());
			_Fixture.App.ral.SetStringValue("Service Host", "127.0.0.1");
			ServiceCommunicator.Register();
			// Six random digits make the command line unique, so the assertion matches this
			// sleeper and not some other sleep process, and 100000 seconds or more keeps it alive
			// through the query.
			string strSeconds = new Random().Next(100000, 999999).ToString();
			Process sleeper = Process.Start("sleep", strSeconds);
			try
			{
				List<ProcessInfo> processes = _Fixture.App.GetServiceCommunicator().GetProcessList("127.0.0.1", 0);
				// EndsWith still matches when the recorded command line starts with a path to the
				// executable.
				Assert.Contains(processes, p => "sleep" == p.Name && null != p.CommandLine && p.CommandLine.EndsWith("sleep " + strSeconds));
			}
			finally
			{
				// Waiting for exit keeps the process from outliving the test, and unregistering
				// every channel lets a later Register succeed instead of failing on an already
				// registered channel.
				sleeper.Kill();
				sleeper.WaitForExit();
				foreach (IChannel channel in ChannelServices.RegisteredChannels)
				{
					ChannelServices.UnregisterChannel(channel);
				}
			}
		}

		[Fact]
		public void EventLogSources_OfThisMachineByName_AreReadFromItsRegistry()
		{
			// The empty using block only makes sure the key exists; this needs write access to
			// HKLM.
			using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\EventLog\Backups\NightlyBackup"))
			{
			}
			// The assertion expects the source name in lower case, though the key is mixed case.
			Assert.Contains("nightlybackup", new ServiceCommunicator().GetEventLogSources("localhost", 0, "Backups"));
		}

		[Fact]
		public void Monitor_ChecksWhenCheckEveryHasPassed_NotBefore_NorInsideAnException()
		{
			// Noon keeps the one-hour and ±5-minute windows inside a single day.
			DateTime dtNow = DateTime.Today.AddHours(12);
			Schedule schedule = new Schedule() { CheckEveryVal = 60 };
			Resource resource = new ResourcePing();
			// CheckEvery is 60 seconds and the last check was 30 s ago, so the resource is not due
			// yet; at +31 s, 61 s have passed and it is due.
			resource.SetLastCheckAndState(new ResourceCheckResult() { Check = dtNow.AddSeconds(-30), State = ResourceState.Success });
			Assert.False(ResourceMonitor.IsDue(resource, schedule, dtNow));
			Assert.True(ResourceMonitor.IsDue(resource, schedule, dtNow.AddSeconds(31)));
			resource.Disabled = true;
			Assert.False(ResourceMonitor.IsDue(resource, schedule, dtNow.AddSeconds(31)));
			resource.Disabled = false;
			schedule.Active = false;
			Assert.False(ResourceMonitor.IsDue(resource, schedule, dtNow.AddSeconds(31)));
			schedule.Active = true;

			// The exception runs from 12:00 to 13:00, so 12:00:31 is blocked, while at 14:00 the
			// check is allowed again.
			Appointment exception = schedule.Exceptions.Appointments.CreateAppointment(AppointmentType.Normal, dtNow, dtNow.AddHours(1));
			schedule.Exceptions.Appointments.Add(exception);
			Assert.False(ResourceMonitor.IsDue(resource, schedule, dtNow.AddSeconds(31)));
			Assert.True(ResourceMonitor.IsDue(resource, schedule, dtNow.AddHours(2)));
			schedule.Exceptions.Appointments.Remove(exception);

			// a daily exception from yesterday covers the same time today; one every other day does not
			Appointment daily = schedule.Exceptions.Appointments.CreateAppointment(AppointmentType.Pattern, dtNow.AddDays(-1).AddMinutes(-5), dtNow.AddDays(-1).AddMinutes(5));
			daily.RecurrenceInfo.Type = RecurrenceType.Daily;
			schedule.Exceptions.Appointments.Add(daily);
			Assert.False(ResourceMonitor.IsDue(resource, schedule, dtNow.AddSeconds(31)));
			// With periodicity 2, yesterday's occurrence next repeats tomorrow, so today is free.
			daily.RecurrenceInfo.Periodicity = 2;
			Assert.True(ResourceMonitor.IsDue(resource, schedule, dtNow.AddSeconds(31)));
		}

		[Fact]
		public void Monitor_DeletesTheCheckLogOlderThanTheRetentionDays()
		{
			DateTime dtNow = DateTime.Now;
			using (DALConnection conn = _Fixture.App.db.ConnectDB())
			using (DALCommand cmd = conn.CreateCommand())
			{
				// Rows are dated 31 and 29 days back, one on each side of the 30-day cutoff.
				cmd.CommandText = "INSERT INTO CheckLog (iResourceID, tChecked) VALUES(-15, @tChecked)";
				cmd.AddParamWithValue("@tChecked", dtNow.AddDays(-31));
				cmd.ExecuteNonQuery();
				cmd.SetParamValue("@tChecked", dtNow.AddDays(-29));
				cmd.ExecuteNonQuery();
			}
			_Fixture.App.Settings.SetSetting("LOG_RETENTION_DAYS", 30);
			try
			{
				ResourceMonitor.PurgeCheckLog(dtNow);
			}
			finally
			{
				// Reset in finally so a failing purge still leaves the setting restored.
				_Fixture.App.Settings.SetSetting("LOG_RETENTION_DAYS", 90);
			}
			using (DALConnection conn = _Fixture.App.db.ConnectDB())
			using (DALCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = "SELECT COUNT(*) FROM CheckLog WHERE iResourceID=-15";
				// Only the 29-day row should survive.
				Assert.Equal(1, cmd.ExecuteScalarInt32());
				cmd.CommandText = "SELECT COUNT(*) FROM CheckLog WHERE iResourceID=-15 AND tChecked < @tOldest";
				cmd.AddParamWithValue("@tOldest", dtNow.AddDays(-30));
				Assert.Equal(0, cmd.ExecuteScalarInt32());
			}
		}
	}
}
