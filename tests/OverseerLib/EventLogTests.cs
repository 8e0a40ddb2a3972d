/*
 * Tests the event-log resource against this machine's own logs. A resource with event filters is
 * saved and read back by ID, and its tester is then run both interactively with Test(true) and as
 * a scheduled check with Test(false). The order of calls matters because what a scheduled check
 * reports depends on the checks made before it. Results of scheduled checks are read from the
 * CheckLog table of the database that the shared fixture opened.
 */
using System;
using System.Diagnostics;
using System.Threading;
using NorroVio;
using OverseerLib;
using Xunit;

namespace Overseer.Tests.OverseerLibTests
{
	[Collection("OverseerApp")]
	public class EventLogTests
	{
		private readonly OverseerFixture _Fixture;

		public EventLogTests(OverseerFixture pFixture)
		{
			_Fixture = pFixture;
		}

		[Fact]
		public void EventLogTester_FindsAWrittenEventThroughItsFilter()
		{
			// The source is created only when it is missing, so later runs reuse it and tell their
			// own events apart by the random marker.
			if (!EventLog.SourceExists("OverseerEventTest"))
			{
				EventLog.CreateEventSource("OverseerEventTest", "EventTests");
			}
			string strMarker = "marker-" + Guid.NewGuid().ToString("N");
			ResourceEventLog log = new ResourceEventLog() { Name = "Test log", DetectDuplicates = true, LogName = EventLog.LogNameFromSourceName("OverseerEventTest", ".") };
			// The filter skips informational events and asks for the marker, so the error entry
			// written later is the one the assertions look for.
			log.EventFilters.Add(new EventFilter() { Source = "OverseerEventTest", Keyword = strMarker, Informational = false });
			log.Save();
			Thread.Sleep(500); // a new resource's old history is cleared in the background
			Resource resource = Resource.GetByID(log.ID);

			Assert.Equal("No matching events found", resource.GetTester().Test(true).strInteractiveText);
			Assert.Equal(ResourceState.Success, resource.GetTester().Test(false).State); // first scheduled check only records its time

			// Pauses of over a second put the two writes strictly after the previous check and
			// strictly before the next one.
			Thread.Sleep(1100);
			EventLog.WriteEntry("OverseerEventTest", "backup of " + strMarker + " failed", EventLogEntryType.Error, 12);
			EventLog.WriteEntry("OverseerEventTest", "backup of " + strMarker + " started", EventLogEntryType.Information, 11);
			Thread.Sleep(1100);

			ResourceCheckResult shown = resource.GetTester().Test(true);
			Assert.Contains("backup of " + strMarker + " failed", shown.strInteractiveText);

			// A scheduled check that finds the error still reports Success, so the matched text is
			// looked for in the CheckLog row instead.
			ResourceCheckResult scheduled = resource.GetTester().Test(false);
			Assert.Equal(ResourceState.Success, scheduled.State);
			using (DALConnection conn = _Fixture.App.db.ConnectDB())
			using (DALCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = "SELECT mError FROM CheckLog WHERE iResourceID=@iID";
				cmd.AddParamWithValue("@iID", resource.ID);
				Assert.Contains(strMarker + " failed", cmd.ExecuteScalarString());
			}
			resource.Delete();
		}

		[Fact]
		public void UnreadableLog_IsBookedAsAFailure_UntilItCanBeReadAgain()
		{
			string strLog = "L" + Guid.NewGuid().ToString("N").Substring(0, 7); // only 8 characters of a log's name count
			ResourceEventLog log = new ResourceEventLog() { Name = "Missing log", LogName = strLog };
			log.Save();
			Thread.Sleep(500); // a new resource's old history is cleared in the background
			Assert.Equal(ResourceState.Success, Resource.GetByID(log.ID).GetTester().Test(false).State); // first check only records its time

			Resource resource = Resource.GetByID(log.ID);
			// The second scheduled check tries a log that does not exist and must fail with a
			// message saying so.
			ResourceCheckResult failed = resource.GetTester().Test(false);
			Assert.Equal(ResourceState.Failure, failed.State);
			Assert.Contains("could not be found", failed.strError);
			resource = Resource.GetByID(log.ID);
			Assert.InRange(resource.LastCheck, failed.Check.AddSeconds(-1), failed.Check); // checked again after "check every", not at once
			Assert.Equal(ResourceState.Failure, resource.LastState);
			Incident incident = resource.GetCurrentIncident();
			Assert.NotNull(incident);

			// Creating a source makes the log exist, so the interactive check now finds it empty
			// and the scheduled check closes the open incident.
			EventLog.CreateEventSource("Source" + strLog, strLog);
			ResourceCheckResult shown = resource.GetTester().Test(true);
			Assert.Equal("No matching events found", shown.strInteractiveText);
			Assert.NotEqual(DateTime.MinValue, shown.Check);
			Assert.Equal(ResourceState.Success, resource.GetTester().Test(false).State);
			Assert.Null(resource.GetCurrentIncident());
			resource.Delete();
			// Removes the log that was created for the source, so nothing is left over for the
			// next run.
			EventLog.Delete(strLog);
		}
	}
}
