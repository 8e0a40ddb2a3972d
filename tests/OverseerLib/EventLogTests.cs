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
			if (!EventLog.SourceExists("OverseerEventTest"))
			{
				EventLog.CreateEventSource("OverseerEventTest", "EventTests");
			}
			string strMarker = "marker-" + Guid.NewGuid().ToString("N");
			ResourceEventLog log = new ResourceEventLog() { Name = "Test log", DetectDuplicates = true, LogName = EventLog.LogNameFromSourceName("OverseerEventTest", ".") };
			log.EventFilters.Add(new EventFilter() { Source = "OverseerEventTest", Keyword = strMarker, Informational = false });
			log.Save();
			Thread.Sleep(500); // a new resource's old history is cleared in the background
			Resource resource = Resource.GetByID(log.ID);

			Assert.Equal("No matching events found", resource.GetTester().Test(true).strInteractiveText);
			Assert.Equal(ResourceState.Success, resource.GetTester().Test(false).State); // first scheduled check only records its time

			Thread.Sleep(1100);
			EventLog.WriteEntry("OverseerEventTest", "backup of " + strMarker + " failed", EventLogEntryType.Error, 12);
			EventLog.WriteEntry("OverseerEventTest", "backup of " + strMarker + " started", EventLogEntryType.Information, 11);
			Thread.Sleep(1100);

			ResourceCheckResult shown = resource.GetTester().Test(true);
			Assert.Contains("backup of " + strMarker + " failed", shown.strInteractiveText);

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
	}
}
