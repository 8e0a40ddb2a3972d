/*
 * Checks what the shared fixture's application sets up on a fresh data folder, how settings
 * persist, and how the trial license behaves. All the tests read and change the same app instance,
 * so the license change is undone in a finally block.
 */
using System;
using System.IO;
using System.Xml;
using NorroVio;
using OverseerLib;
using Xunit;

namespace Overseer.Tests.OverseerLibTests
{
	[Collection("OverseerApp")]
	public class AppTests
	{
		private readonly OverseerFixture _Fixture;

		public AppTests(OverseerFixture pFixture)
		{
			_Fixture = pFixture;
		}

		[Fact]
		public void App_ComesUpOnEmptyFolder_WithEveryShippedTableAndDefaultRows()
		{
			Assert.True(File.Exists(_Fixture.DatabaseFile));
			XmlDocument schema = new XmlDocument();
			// strSchemaXML lists every table as a /db/table element, and each named table must
			// exist in the database.
			schema.LoadXml(_Fixture.App.db.strSchemaXML);
			Assert.NotNull(schema.SelectSingleNode("/db/table[@name='Settings']"));
			Assert.NotNull(schema.SelectSingleNode("/db/table[@name='CheckLog']"));
			using (DALConnection conn = _Fixture.App.db.ConnectDB())
			{
				foreach (XmlElement table in schema.SelectNodes("/db/table"))
				{
					Assert.True(_Fixture.App.db.TableExists(table.GetAttribute("name"), conn), table.GetAttribute("name"));
				}
			}
			// The default schedule and notification group are found through IDs kept as settings,
			// so both the settings and the rows must exist.
			Assert.NotNull(Schedule.GetByID(_Fixture.App.Settings.GetSettingInt("DEFAULT SCHEDULE")));
			Assert.NotNull(NotificationGroup.GetByID(_Fixture.App.Settings.GetSettingInt("DEFAULT NOTIFICATION GROUP")));
			Assert.Equal(CustomText.CustomTextType.EventLog, List_CustomTexts.GetDefaultCustomText(CustomText.CustomTextType.EventLog).Type);
			Assert.NotEmpty(List_ResourceGroups.GetList());
		}

		[Fact]
		public void Settings_RoundTripThroughTheDatabase()
		{
			_Fixture.App.Settings.SetSetting("TEST STRING", "relay.local");
			_Fixture.App.Settings.SetSetting("TEST INT", 42);
			_Fixture.App.Settings.SetSetting("TEST BOOL", true);
			_Fixture.App.Settings.SetSetting("TEST DOUBLE", 2.5);
			// App.SetSetting overwrites the value just stored through Settings, so the later 43
			// wins.
			_Fixture.App.SetSetting("TEST INT", 43);

			// A separate AppSettings on the same database can only see these values if they
			// reached storage.
			AppSettings other = new AppSettings(_Fixture.App.db);
			Assert.Equal("relay.local", other.GetSetting("TEST STRING"));
			Assert.Equal(43, other.GetSettingInt("TEST INT"));
			Assert.True(other.GetSettingBool("TEST BOOL"));
			Assert.Equal(2.5, other.GetSettingDouble("TEST DOUBLE"));
			// An unknown key comes back as an empty string.
			Assert.Equal("", other.GetSetting("NEVER STORED"));
		}

		[Fact]
		public void License_FreshInstallIsATrialWithDaysLeft_AndATypedKeyIsRefused()
		{
			OverseerLicense license = _Fixture.App.License;
			Assert.True(license.IsTrial);
			Assert.False(license.TrialLicense.IsExpired);
			Assert.InRange(license.TrialLicense.DaysLeft, 1, 30);
			Assert.StartsWith("Trial - ", license.LicenseString);

			// A typed key is stored as given but does not end the trial.
			license.SetLicenseInfo("Some Body", "ABCDE-FGHIJ-KLMNO-PQRST");
			try
			{
				Assert.Equal("ABCDE-FGHIJ-KLMNO-PQRST", license.LicenseKey);
				Assert.True(license.IsTrial);
			}
			finally
			{
				// Clearing the info puts the shared app's license back to empty for the other
				// tests.
				license.SetLicenseInfo("", "");
			}
		}
	}
}
