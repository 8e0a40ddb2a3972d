/*
 * Exercises the report datasets and the resource history panel against the shared application
 * database. Each test makes a fresh, uniquely named group and writes resources, incidents and
 * check-log rows into it. It then fills a ReportDS dataset for that group or for one resource and
 * compares the rows with figures worked out by hand. Resources are mostly inserted by SQL, and
 * incidents go through Incident.Save. One test drives the ResourceHistory control on a real form
 * to set an incident's reason and details, then reads them back through the incident report.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using NorroVio;
using OverseerLib;
using OverseerLib.Reports;
using Overseer.Tests.OverseerLibTests;
using PelviTra;
using Xunit;

namespace Overseer.Tests.OverseerTests
{
	/// <summary>
	/// Belongs to the OverseerApp collection, so these tests share the fixture's application and
	/// database with the other test classes and do not run in parallel with them.
	/// </summary>
	[Collection("OverseerApp")]
	public class ReportTests
	{
		/// <summary>
		/// The fixture is requested only so xUnit builds the shared application first; the helpers
		/// reach it through OverseerApp.GetInstance.
		/// </summary>
		public ReportTests(OverseerFixture pFixture)
		{
		}

		/// <summary>
		/// The GUID in the name keeps each call's group distinct, so a group report sees only the
		/// rows the calling test wrote.
		/// </summary>
		private static int NewGroup()
		{
			ResourceGroup group = new ResourceGroup(null) { Name = "Reports " + Guid.NewGuid().ToString("N") };
			group.Save();
			return group.ID;
		}

		/// <summary>
		/// Names the given resource, puts it in the group and saves it disabled through
		/// Resource.Save, returning the same object with its new ID.
		/// </summary>
		private static OverseerLib.Resource NewResource(OverseerLib.Resource pResource, int pGroupID, string pName)
		{
			pResource.Name = pName;
			pResource.GroupID = pGroupID;
			pResource.Disabled = true;
			pResource.Save();
			return pResource;
		}

		/// <summary>
		/// A resource row written directly: Resource.Save clears the history of a new ID on a
		/// thread of its own, which would race with the history the tests write.
		/// </summary>
		private static int InsertResource(int pGroupID, ResourceType pType, string pName)
		{
			using (DALConnection conn = OverseerApp.GetInstance(null).db.ConnectDB())
			using (DALCommand cmd = conn.CreateCommand())
			{
				// Only name, group and type are written, and the row is disabled as NewResource's
				// are; no type-specific settings are stored.
				cmd.CommandText = "INSERT INTO Resources (cName, iGroupID, iType, bDisabled) VALUES(@cName, @iGroupID, @iType, 1)";
				cmd.AddParamWithValue("@cName", pName);
				cmd.AddParamWithValue("@iGroupID", pGroupID);
				cmd.AddParamWithValue("@iType", (int)pType);
				cmd.ExecuteNonQuery();
				// Takes the highest ID as the row just inserted, which holds while no other
				// Resources row is written in between.
				cmd.CommandText = "SELECT MAX(iID) FROM Resources";
				return cmd.ExecuteScalarInt32();
			}
		}

		/// <summary>
		/// A ReasonID of 0 leaves the incident without a reason; the tests pass DateTime.MinValue
		/// as End for an incident that is still open.
		/// </summary>
		private static void AddIncident(int pResourceID, DateTime pStart, DateTime pEnd, int pReasonID = 0)
		{
			new Incident(null) { ResourceID = pResourceID, Start = pStart, End = pEnd, ReasonID = pReasonID }.Save();
		}

		/// <summary>
		/// Logs a check outside any incident, with zero data and an empty error, so only its time
		/// and result count in the reports.
		/// </summary>
		private static void AddCheck(int pResourceID, DateTime pChecked, ResourceState pResult)
		{
			using (DALConnection conn = OverseerApp.GetInstance(null).db.ConnectDB())
			using (DALCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = "INSERT INTO CheckLog (iResourceID, tChecked, iResult, nData, mError) VALUES(@iResourceID, @tChecked, @iResult, 0, '')";
				cmd.AddParamWithValue("@iResourceID", pResourceID);
				cmd.AddParamWithValue("@tChecked", pChecked);
				cmd.AddParamWithValue("@iResult", (int)pResult);
				cmd.ExecuteNonQuery();
			}
		}

		[Fact]
		public void Availability_IsTheShareOfEachIntervalThatNoIncidentCovers()
		{
			// Whole days ten days back put the four-day range wholly in the past, so the
			// still-open incident covers day 3 entirely.
			DateTime d0 = DateTime.Today.AddDays(-10);
			int iGroupID = NewGroup();
			int iPingID = InsertResource(iGroupID, ResourceType.Ping, "web gateway");
			AddIncident(iPingID, d0.AddHours(6), d0.AddHours(12));
			AddIncident(iPingID, d0.AddHours(10), d0.AddHours(13));                // overlaps the first: 7h down on day 0
			AddIncident(iPingID, d0.AddHours(47), d0.AddHours(49));                // 1h on day 1, 1h on day 2
			AddIncident(iPingID, d0.AddHours(60), DateTime.MinValue);              // still open: from noon of day 2 on
			AddIncident(iPingID, d0.AddDays(-3), d0.AddDays(-2));                  // before the range
			AddCheck(iPingID, d0.AddHours(1), ResourceState.Success);
			AddCheck(iPingID, d0.AddHours(7), ResourceState.Failure);
			AddCheck(iPingID, d0.AddHours(20), ResourceState.Success);

			ReportDS.AvailabilityDS ds = new ReportDS.AvailabilityDS();
			// Day intervals over d0 to d0+4 give one row per day, each running from midnight to
			// the next midnight.
			ds.FillGroup(iGroupID, d0, d0.AddDays(4), AvailabilityInterval.Day);
			Assert.Equal(4, ds.Rows.Count);
			// Worked: day 0 is down from 6h to 13h = 7h, so 17/24 = 70.83; day 1 loses 1h, so
			// 23/24 = 95.83; day 2 loses 48h–49h and 60h–72h = 13h, so 11/24 = 45.83; day 3 is
			// fully covered by the open incident, giving 0.
			Assert.Equal(new object[] { 70.83, 95.83, 45.83, 0.0 }, new object[] { ds.Rows[0]["Availability %"], ds.Rows[1]["Availability %"], ds.Rows[2]["Availability %"], ds.Rows[3]["Availability %"] });
			Assert.Equal(d0.AddDays(1), ds.Rows[0]["To"]);
			// Day 0 holds all three checks, one of them failed, and counts the two overlapping
			// incidents separately; the incident days before the range is not counted.
			Assert.Equal(new object[] { 3, 1, 2 }, new object[] { ds.Rows[0]["Checks"], ds.Rows[0]["Failed Checks"], ds.Rows[0]["Incidents"] });

			ds.FillResource(iPingID, "web gateway", d0, d0.AddDays(4), AvailabilityInterval.WholeRange);
			Assert.Equal(1, ds.Rows.Count);
			// The whole range is one 96-hour interval with 7 + 1 + 13 + 24 = 45 hours down,
			// rounded to two places like the daily rows.
			Assert.Equal(Math.Round(100.0 * (1 - 45.0 / 96), 2), ds.Rows[0]["Availability %"]);
			Assert.Equal("web gateway", ds.Rows[0]["Resource"]);
		}

		[Fact]
		public void IncidentReport_ListsTheIncidentsOfTheRange_WithTheirReason()
		{
			DateTime d0 = DateTime.Today.AddDays(-20);
			int iGroupID = NewGroup();
			int iPingID = InsertResource(iGroupID, ResourceType.Ping, "router");
			int iHttpID = InsertResource(iGroupID, ResourceType.HTTP, "intranet");
			int iOtherID = InsertResource(NewGroup(), ResourceType.Ping, "elsewhere");
			IncidentReason reason = new IncidentReason(null) { Name = "Power cut" };
			reason.Save();
			AddIncident(iPingID, d0.AddHours(1), d0.AddHours(3), reason.ID);
			// Its end at 2h falls inside the range, so it is listed even though it began a day
			// earlier.
			AddIncident(iHttpID, d0.AddDays(-1), d0.AddHours(2));                  // began before the range
			AddIncident(iHttpID, d0.AddDays(5), d0.AddDays(6));                    // after the range
			AddIncident(iOtherID, d0.AddHours(1), d0.AddHours(2));                 // another group

			ReportDS.ResourceIncidentsDS ds = new ReportDS.ResourceIncidentsDS();
			// Two days from d0 take in the router's incident and the intranet one that reaches
			// into the range; the later intranet incident and the other group's incident are left
			// out.
			ds.FillGroup(iGroupID, d0, d0.AddDays(2));
			Assert.Equal(2, ds.Rows.Count);
			// Select filters the rows by resource name, so the router row is found whatever order
			// the rows come in.
			DataRow row = ds.Select("Resource='router'")[0];
			Assert.Equal(d0.AddHours(1), row["Start"]);
			Assert.Equal("Power cut", row["Reason"]);
			Assert.Single(ds.Select("Resource='intranet'"));

			// Ten days from d0 reach both intranet incidents, and the resource fill looks at that
			// resource alone, not its group.
			ds.FillResource(iHttpID, "intranet", d0, d0.AddDays(10));
			Assert.Equal(2, ds.Rows.Count);
		}

		[Fact]
		public void HistoryTab_GivesTheChosenIncidentAReasonAndDetails_WhichTheIncidentReportShows()
		{
			DateTime d0 = DateTime.Today;
			int iPingID = InsertResource(NewGroup(), ResourceType.Ping, "gateway");
			AddIncident(iPingID, d0.AddHours(1), d0.AddHours(2));
			// The second incident stays open, so the report below shows its End as DBNull.
			AddIncident(iPingID, d0.AddHours(3), DateTime.MinValue);
			IncidentReason reason = new IncidentReason(null) { Name = "Power cut " + Guid.NewGuid() };
			reason.Save();

			using (Form form = new Form())
			{
				Overseer.ResourceHistory history = new Overseer.ResourceHistory();
				form.Controls.Add(history);
				form.Show();
				// Loads the resource's incidents into grdIncidents once the control sits on a
				// shown form.
				history.Init(iPingID);
				GridView gvIncidents = (GridView)((GridControl)history.Controls.Find("grdIncidents", true)[0]).MainView;
				ComboBoxEdit ddlReason = (ComboBoxEdit)history.Controls.Find("ddlReason", true)[0];
				TextEdit txtDetails = (TextEdit)history.Controls.Find("txtDetails", true)[0];
				// Focuses the second grid row, which the report assertions below show to be the
				// open incident.
				gvIncidents.FocusedRowHandle = 1;
				// The item is built with the reason ID and an empty text, so the combo's IndexOf
				// has to match on the item's value.
				ddlReason.SelectedIndex = ddlReason.Properties.Items.IndexOf(new DropdownItem("", reason.ID));
				txtDetails.Text = "UPS in rack 2 failed";
				((SimpleButton)history.Controls.Find("btnSaveIncident", true)[0]).PerformClick();

				// Saving updates the grid's IncidentEntry as well as the database.
				Assert.Equal(reason.Name, ((IncidentEntry)gvIncidents.GetRow(1)).Reason);
				gvIncidents.FocusedRowHandle = 0;
				// Moving the focus to the other incident reloads the editors, which show empty
				// text for an incident with no reason or details.
				Assert.Equal(new object[] { "", "" }, new object[] { ddlReason.Text, txtDetails.Text });
			}

			ReportDS.ResourceIncidentsDS ds = new ReportDS.ResourceIncidentsDS();
			ds.FillResource(iPingID, "gateway", d0, d0.AddDays(1));
			// The report gives a missing reason and missing details as empty strings, while the
			// open incident's End comes out as DBNull.
			Assert.Equal(new object[] { "", "" }, new object[] { ds.Rows[0]["Reason"], ds.Rows[0]["Details"] });
			Assert.Equal(new object[] { reason.Name, "UPS in rack 2 failed", DBNull.Value }, new object[] { ds.Rows[1]["Reason"], ds.Rows[1]["Details"], ds.Rows[1]["End"] });
		}

		[Fact]
		public void ResourceList_HasTheResourcesOfTheGroupAndType()
		{
			int iGroupID = NewGroup();
			NewResource(new ResourcePing() { Host = "10.1.1.1" }, iGroupID, "switch");
			NewResource(new ResourceHTTP() { URL = "http://intranet.local/" }, iGroupID, "intranet");
			NewResource(new ResourcePing(), NewGroup(), "elsewhere");

			ReportDS.ResourceListDS ds = new ReportDS.ResourceListDS();
			// ResourceType.Unknown lists every type in the group.
			ds.Fill(iGroupID, ResourceType.Unknown);
			Assert.Equal(2, ds.Rows.Count);
			ds.Fill(iGroupID, ResourceType.Ping);
			Assert.Equal(1, ds.Rows.Count);
			Assert.Equal(new object[] { "switch", "Ping", "10.1.1.1", ResourceGroup.GetByID(iGroupID).Name }, new object[] { ds.Rows[0]["Resource"], ds.Rows[0]["Type"], ds.Rows[0]["Host"], ds.Rows[0]["Group"] });
			// Group 0 lists every group, so the count includes resources other tests saved; only
			// the lower bound of the three made here holds.
			ds.Fill(0, ResourceType.Unknown);
			Assert.True(ds.Rows.Count >= 3);
		}
	}
}
