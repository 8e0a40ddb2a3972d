/*
 * Round-trips the stored model objects through the shared fixture's database: groups, resources
 * with dependencies, credentials, notifications and notification groups, schedules with exception
 * appointments, and custom texts. It also covers event filters with their XML form and a
 * program-running action. Most tests save objects, read them back by ID or through the list
 * classes, compare what came back and then delete them, asserting after each delete that it took
 * effect. Where the stored form itself matters, RawColumn reads the raw column and skips the
 * model.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using NorroVio;
using OverseerLib;
using OverseerLib.Notifications;
using Xunit;

namespace Overseer.Tests.OverseerLibTests
{
	[Collection("OverseerApp")]
	public class ModelTests
	{
		private readonly OverseerFixture _Fixture;

		public ModelTests(OverseerFixture pFixture)
		{
			_Fixture = pFixture;
		}

		private string RawColumn(string pSQL, int pID)
		{
			using (DALConnection conn = _Fixture.App.db.ConnectDB())
			using (DALCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = pSQL;
				cmd.AddParamWithValue("@iID", pID);
				return cmd.ExecuteScalarString();
			}
		}

		[Fact]
		public void GroupAndCredential_SaveLoadDelete()
		{
			ResourceGroup group = new ResourceGroup(null) { Name = "Servers" };
			group.Save();
			// The ping is put in the group so that GetResourceCount can be checked per type: one
			// for Ping, zero for HTTP.
			ResourcePing ping = new ResourcePing() { Name = "gw", Host = "127.0.0.1", GroupID = group.ID };
			ping.Save();
			Assert.Equal("Servers", ResourceGroup.GetByID(group.ID).Name);
			Assert.Equal(1, ResourceGroup.GetByID(group.ID).GetResourceCount(ResourceType.Ping));
			Assert.Equal(0, ResourceGroup.GetByID(group.ID).GetResourceCount(ResourceType.HTTP));
			Assert.Contains(List_ResourceGroups.GetList(), g => g.ID == group.ID);
			// a dependency is stored once, however often the resource is saved
			ResourcePing router = new ResourcePing() { Name = "router", Host = "127.0.0.1" };
			router.Save();
			ping.DependencyIDs.Add(router.ID);
			ping.Save();
			ping.Save();
			// RawColumn returns text, which is why the count is compared with "1".
			Assert.Equal("1", RawColumn("SELECT COUNT(*) FROM ResourceDependencies WHERE iResourceID=@iID", ping.ID));
			// The router goes before the resource that depends on it, and the group goes once its
			// resource is gone; after that GetByID returns null for the group.
			router.Delete();
			ping.Delete();
			group.Delete();
			Assert.Null(ResourceGroup.GetByID(group.ID));

			Credential cred = new Credential() { Name = "Admin", Username = @"DOMAIN\admin", Password = "s3cret" };
			cred.Save();
			// The stored password column must differ from what was typed, while the loaded object
			// gives the typed password back.
			Assert.NotEqual("s3cret", RawColumn("SELECT cPassword FROM Credentials WHERE iID=@iID", cred.ID));
			Credential loaded = Credential.GetByID(cred.ID);
			Assert.Equal(@"DOMAIN\admin", loaded.Username);
			Assert.Equal("s3cret", loaded.Password);
			// a password with letters outside ASCII comes back as typed
			loaded.Password = "p\u00e4ssw\u00f6rd";
			loaded.Save();
			Assert.Equal("p\u00e4ssw\u00f6rd", Credential.GetByID(cred.ID).Password);
			loaded.Delete();
			Assert.DoesNotContain(List_Credentials.GetList(), c => c.ID == cred.ID);
		}

		[Fact]
		public void NotificationWithGroup_SaveLoadDelete()
		{
			// The carrier address asserted below shows the phone number losing its brackets, blank
			// and dash, so only ten digits stand in front of the carrier's domain.
			NotificationSMS sms = new NotificationSMS() { Name = "On call", PhoneNumber = "(555) 123-4567", iCarrierID = (int)CellPhoneCarriers.Verizon, Limit = true, LimitValue = 3 };
			sms.Save();
			// SwitchType turns a plain Notification into the email kind, and the cast is needed to
			// reach EmailAddress.
			NotificationEmail mail = (NotificationEmail)new Notification(null) { Name = "Ops" }.SwitchType(NotificationType.Email);
			mail.EmailAddress = "ops@example.com";
			mail.Save();
			NotificationGroup group = new NotificationGroup(null) { Name = "Ops team" };
			group.NotificationIDs.Add(sms.ID);
			group.NotificationIDs.Add(mail.ID);
			group.Save();

			NotificationSMS loadedSMS = (NotificationSMS)Notification.GetByID(sms.ID);
			Assert.Equal("(555) 123-4567", loadedSMS.PhoneNumber);
			Assert.True(loadedSMS.Limit);
			Assert.Equal("5551234567@vtext.com", ((CellPhoneCarrierList.CellPhoneCarrier)new CellPhoneCarrierList()[CellPhoneCarriers.Verizon]).GetEmailAddress(loadedSMS.PhoneNumber));
			Assert.Equal("ops@example.com", ((NotificationEmail)Notification.GetByID(mail.ID)).EmailAddress);
			// The IDs are sorted before the comparison, so it does not depend on the order in
			// which the group loads them.
			Assert.Equal(new[] { sms.ID, mail.ID }, NotificationGroup.GetByID(group.ID).NotificationIDs.OrderBy(i => i));

			// Deleting a member notification also drops it from the group, which keeps the other
			// member.
			sms.Delete();
			Assert.Null(Notification.GetByID(sms.ID));
			Assert.Equal(new[] { mail.ID }, NotificationGroup.GetByID(group.ID).NotificationIDs);
			group.Delete();
			mail.Delete();
			Assert.DoesNotContain(List_NotificationGroups.GetList(), g => g.ID == group.ID);
		}

		[Fact]
		public void ScheduleWithExceptionAndCustomText_SaveLoadDelete()
		{
			// The negative NotifyAfterVal and NotifyMaxVal must come back unchanged, as the
			// assertions below check.
			Schedule schedule = new Schedule() { Name = "Office hours", CheckEveryVal = 60, NotifyAfter = Schedule.NotifyAfterSetting.After, NotifyAfterVal = -3, StopNotifying = Schedule.StopNotifyingSetting.Notifications, NotifyMaxVal = -5, NotifyRecovery = false };
			// A four-hour exception from 22:00 to 02:00 the next day, which Periodicity 7 repeats
			// every seven days.
			DevExpress.XtraScheduler.Appointment maintenance = schedule.Exceptions.Appointments.CreateAppointment(DevExpress.XtraScheduler.AppointmentType.Pattern, new DateTime(2030, 1, 5, 22, 0, 0), new DateTime(2030, 1, 6, 2, 0, 0));
			maintenance.Subject = "Maintenance";
			maintenance.RecurrenceInfo.Periodicity = 7;
			schedule.Exceptions.Appointments.Add(maintenance);
			schedule.Save();
			Schedule loaded = Schedule.GetByID(schedule.ID);
			Assert.Equal(60, loaded.CheckEveryVal);
			Assert.Equal(Schedule.NotifyAfterSetting.After, loaded.NotifyAfter);
			Assert.Equal(-3, loaded.NotifyAfterVal);
			Assert.Equal(-5, loaded.NotifyMaxVal);
			Assert.False(loaded.NotifyRecovery);
			Assert.Equal(1, loaded.Exceptions.Appointments.Count);
			Assert.Equal("Maintenance", loaded.Exceptions.Appointments[0].Subject);
			Assert.Equal(new DateTime(2030, 1, 6, 2, 0, 0), loaded.Exceptions.Appointments[0].End);
			// The second queried at 01:00 a week after the first window lies in its repeat and
			// finds one appointment; the one three days after falls between repeats and finds
			// none.
			Assert.Single(loaded.Exceptions.GetAppointments(new DateTime(2030, 1, 13, 1, 0, 0), new DateTime(2030, 1, 13, 1, 0, 1)));
			Assert.Empty(loaded.Exceptions.GetAppointments(new DateTime(2030, 1, 9, 1, 0, 0), new DateTime(2030, 1, 9, 1, 0, 1)));
			// After the appointment is removed and the schedule saved again, no exceptions may be
			// stored.
			loaded.Exceptions.Appointments[0].Delete();
			loaded.Save();
			Assert.Equal(0, Schedule.GetByID(schedule.ID).Exceptions.Appointments.Count);
			loaded.Delete();
			Assert.Null(Schedule.GetByID(schedule.ID));

			// The %NAME% placeholder must be stored as literal text, not filled in.
			CustomText text = new CustomText(null) { Name = "Terse", FailureSubject = "%NAME% down" };
			text.Save();
			Assert.Equal("%NAME% down", CustomText.GetByID(text.ID).FailureSubject);
			Assert.Contains(List_CustomTexts.GetList(), t => t.ID == text.ID);
			text.Delete();
			Assert.Null(CustomText.GetByID(text.ID));
		}

		[Fact]
		public void EventFilter_IncludeAndExcludeMatch_AndSurviveTheirXml()
		{
			if (!EventLog.SourceExists("OverseerFilterTest"))
			{
				EventLog.CreateEventSource("OverseerFilterTest", "FilterTests");
			}
			string strLog = EventLog.LogNameFromSourceName("OverseerFilterTest", ".");
			EventLog.WriteEntry("OverseerFilterTest", "disk C: is full", EventLogEntryType.Error, 7);
			EventLog.WriteEntry("OverseerFilterTest", "backup done", EventLogEntryType.Information, 8);
			EventLogEntry error = null, info = null;
			// The written entries are picked out by their message text; if earlier runs left the
			// same messages, the last match wins.
			foreach (EventLogEntry e in new EventLog(strLog).Entries)
			{
				if ("disk C: is full" == e.Message) error = e;
				if ("backup done" == e.Message) info = e;
			}

			// With warnings and informational entries turned off, this filter must match the error
			// entry of its source but not the information entry.
			EventFilter errors = new EventFilter() { Source = "OverseerFilterTest", Warnings = false, Informational = false };
			Assert.True(errors.Matches(error));
			Assert.False(errors.Matches(info));
			// The keyword BACKUP has to match "backup done" despite the case; the test expects
			// true for the information entry with ID 8 and false for the error.
			EventFilter byKeyword = new EventFilter() { Include = EventFilter.IncludeExclude.Exclude, Keyword = "BACKUP", EventID = 8 };
			Assert.True(byKeyword.Matches(info));
			Assert.False(byKeyword.Matches(error));
			Assert.False(new EventFilter() { Source = "Other" }.Matches(error));

			// Both filters go to XML and back, and the copies must keep their Include setting and
			// match as before.
			List<EventFilter> back = EventFilter.ListFromXml(EventFilter.ListToXml(new List<EventFilter> { errors, byKeyword }));
			Assert.True(back[0].Matches(error) && !back[0].Matches(info));
			Assert.Equal(EventFilter.IncludeExclude.Exclude, back[1].Include);
			Assert.True(back[1].Matches(info));
		}

		[Fact]
		public void OverseerAction_RunsAProgramWithItsParametersFilledIn()
		{
			// The error text holds double quotes, which shows how %ERROR% inside a quoted
			// parameter reaches the program.
			ResourceCheckResult result = new ResourceCheckResult() { State = ResourceState.Failure, strError = "no \"route\"" };
			OverseerAction echo = new OverseerAction() { Name = "Echo", Program = "/bin/echo", Parameters = "%NAME% failed: \"%ERROR%\"" };
			ActionResult ran = echo.ExecuteAction(null, null, null, result, null);
			Assert.True(ran.bSuccess, ran.strError);
			// The expected line shows %NAME% becoming "Test Resource" when the arguments are null,
			// and the quotes of the error surviving the quoted parameter.
			Assert.Equal("Test Resource failed: no \"route\"", ran.strOutput.Trim());

			// The shell writes to stderr and exits with 3; that must count as a failure, with the
			// stderr text in strError.
			OverseerAction fails = new OverseerAction() { Program = "/bin/sh", Parameters = "-c \"echo oops >&2; exit 3\"" };
			ActionResult failed = fails.ExecuteAction(null, null, null, result, null);
			Assert.False(failed.bSuccess);
			Assert.Equal("oops", failed.strError.Trim());
		}
	}
}
