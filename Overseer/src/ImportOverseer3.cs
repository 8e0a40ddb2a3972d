/*
 * Imports an Overseer 3.0 setup from a chosen folder holding Overseer.db and OverseerSecure.db
 * into the current OverseerLib objects. The import button checks the folder, then reads the old
 * tables in a fixed order: credentials, email notifications, incident reasons, groups, settings,
 * and last resources. The earlier steps fill Hashtables that map old row IDs to new object IDs,
 * and the resource step uses them to link each new resource to its password, group and
 * notification group. Two helpers either reuse a schedule or notification group with the same
 * values, or create one and add it to the shared list so later rows reuse it. All work runs on the
 * UI thread, with a progress bar stepped once per resource row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using NorroVio;
using OverseerLib;

namespace Overseer
{
	public partial class ImportOverseer3 : DevExpress.XtraEditors.XtraForm
	{
		public ImportOverseer3()
		{
			InitializeComponent();
			// The field starts with a default install folder, so the browse dialog opens there and
			// the import can run without browsing.
			this.txtOverseerDatabaseLocation.Text = @"C:\Program Files\Overseer\";
		}

		private void btnBrowseLocation_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog fbd = new FolderBrowserDialog())
			{
				// The dialog starts at whatever path is in the text box, and the text is replaced
				// only when the user confirms with OK.
				fbd.SelectedPath = this.txtOverseerDatabaseLocation.Text;
				if (System.Windows.Forms.DialogResult.OK == fbd.ShowDialog())
				{
					this.txtOverseerDatabaseLocation.Text = fbd.SelectedPath;
				}
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnImport_Click(object sender, EventArgs e)
		{
			#region Validation
			// The three checks run in order and each returns early with its own message box, so
			// nothing is disabled or written until the folder and both database files exist.
			if (false == System.IO.Directory.Exists(this.txtOverseerDatabaseLocation.Text))
			{
				MessageBox.Show(this, "Valid directory is required", "Invalid Directory", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// The file path is the trimmed folder text passed through Utils.AddBS with the file
			// name appended; the same expression builds the paths opened further down.
			if (false == System.IO.File.Exists(string.Format("{0}Overseer.db", Utils.AddBS(this.txtOverseerDatabaseLocation.Text.Trim()))))
			{
				MessageBox.Show(this, "Overseer.db file is not found in directory", "Invalid Directory", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (false == System.IO.File.Exists(string.Format("{0}OverseerSecure.db", Utils.AddBS(this.txtOverseerDatabaseLocation.Text.Trim()))))
			{
				MessageBox.Show(this, "OverseerSecure.db file is not found in directory", "Invalid Directory", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			#endregion

			// All inputs are disabled before the long synchronous import so the user cannot start
			// a second import or close the form through Cancel midway; the form is closed at the
			// end rather than re-enabled.
			this.txtOverseerDatabaseLocation.Enabled =
				this.btnBrowseLocation.Enabled =
				this.btnCancel.Enabled =
				this.btnImport.Enabled = false;

			// Maps each old Credentials iID to the ID of the credential created for it; it must be
			// complete before the resource rows are read, since they look up iCredentialID here.
			Hashtable htCredentialIDs = new Hashtable();

			#region read in old passwords
			DAL_SQLite dalSQLiteSecure = new DAL_SQLite(string.Format("{0}OverseerSecure.db", Utils.AddBS(this.txtOverseerDatabaseLocation.Text.Trim())));
			using (DALConnection dalConnSecure = dalSQLiteSecure.ConnectDB())
			using (DALCommand dalCmdSecure = dalConnSecure.CreateCommand())
			{
				dalCmdSecure.CommandText = "SELECT * FROM Credentials";

				using (DALDataReader dr = dalCmdSecure.ExecuteReader())
				{
					while (dr.Read())
					{
						// Only the name and username are copied into the new credential, which
						// matches the closing message that passwords were not imported.
						Credential cred = new Credential(null);

						cred.Name = dr.GetString("cName");
						cred.Username = dr.GetString("cUsername");
						cred.Save();

						// The new ID is read after Save, so the map holds the ID the saved record
						// reports.
						htCredentialIDs.Add(dr.GetInt32("iID"), cred.ID);
					}
				}
			}
			#endregion

			#region read in old configuration
			DAL_SQLite dalSQLiteOld = new DAL_SQLite(string.Format("{0}Overseer.db", Utils.AddBS(this.txtOverseerDatabaseLocation.Text.Trim())));
			using (DALConnection dalConnOld = dalSQLiteOld.ConnectDB())
			using (DALCommand dalCmdOld = dalConnOld.CreateCommand())
			{
				// Maps old notification iID to new notification ID; GetOrCreateNotificationGroup
				// uses it to turn each resource's old links into new IDs.
				Hashtable htNotificationIDs = new Hashtable();
				// Only rows with iType 2 are read, and each one becomes an email notification
				// whose address is taken from cVal1.
				dalCmdOld.CommandText = "SELECT * FROM Notifications WHERE iType=2";
				using (DALDataReader dr = dalCmdOld.ExecuteReader())
				{
					while (dr.Read())
					{
						OverseerLib.Notifications.NotificationEmail imported = new OverseerLib.Notifications.NotificationEmail(null);

						imported.Name = dr.GetString("cName");
						imported.EmailAddress = dr.GetString("cVal1");
						imported.Save();

						htNotificationIDs.Add(dr.GetInt32("iID"), imported.ID);
					}
				}

				dalCmdOld.CommandText = "SELECT * FROM IncidentReasons";
				using (DALDataReader dr = dalCmdOld.ExecuteReader())
				{
					// Incident reasons are matched by name against the list loaded here, and only
					// names not already present are created; no ID map is kept for them.
					IncidentReasons notifications = IncidentReasons.GetList();

					while (dr.Read())
					{
						IncidentReason irFind = (IncidentReason)notifications.Find(ir => ((IncidentReason)ir).Name == dr.GetString("cName"));
						if (null == irFind)
						{
							OverseerLib.IncidentReason imported = new OverseerLib.IncidentReason(null);

							imported.Name = dr.GetString("cName");
							imported.Save();
						}
					}
				}

				Hashtable htGroupIDs = new Hashtable();
				dalCmdOld.CommandText = "SELECT * FROM Groups";
				using (DALDataReader dr = dalCmdOld.ExecuteReader())
				{
					OverseerLib.List_ResourceGroups groups = OverseerLib.List_ResourceGroups.GetList();

					while (dr.Read())
					{
						// An existing group with the same name is reused, otherwise a new one is
						// saved; in both cases the old iID is mapped to the group used, so
						// resources in that old group land in it.
						OverseerLib.ResourceGroup foundG = groups.Find(g => g.Name == dr.GetString("cName"));
						if (null == foundG)
						{
							foundG = new OverseerLib.ResourceGroup(null);

							foundG.Name = dr.GetString("cName");
							foundG.Save();
						}

						htGroupIDs.Add(dr.GetInt32("iID"), foundG.ID);
					}
				}

				#region Settings
				// Each Settings row is matched by its old name and written under the new setting
				// name; names with no case are ignored.
				OverseerLib.OverseerApp config = OverseerApp.GetInstance();

				dalCmdOld.CommandText = "SELECT * FROM Settings";
				using (DALDataReader dr = dalCmdOld.ExecuteReader())
				{
					while (dr.Read())
					{
						switch (dr.GetString("cName"))
						{
							case "DATA RETENTION DAYS":
								// Convert.ToInt32 requires the stored text to be an integer
								// string.
								config.SetSetting("LOG_RETENTION_DAYS", Convert.ToInt32(dr.GetString("cValue")));
								break;
							case "DEFAULT ERROR BODY":
								config.SetSetting("CUSTOM_TEXT_FAILURE_BODY", dr.GetString("cValue"));
								break;
							case "DEFAULT ERROR SUBJECT":
								config.SetSetting("CUSTOM_TEXT_FAILURE_SUBJECT", dr.GetString("cValue"));
								break;
							case "DEFAULT RECOVERY BODY":
								config.SetSetting("CUSTOM_TEXT_RECOVERY_BODY", dr.GetString("cValue"));
								break;
							case "DEFAULT RECOVERY SUBJECT":
								config.SetSetting("CUSTOM_TEXT_RECOVERY_SUBJECT", dr.GetString("cValue"));
								break;
							case "EMAIL FROM ADDRESS":
								config.SetSetting("EMAIL_FROM_ADDRESS", dr.GetString("cValue"));
								break;
							case "EMAIL FROM NAME":
								config.SetSetting("EMAIL_FROM_NAME", dr.GetString("cValue"));
								break;
							case "EMAIL RELAY SERVER":
								config.SetSetting("SMTP_RELAY_SERVER", dr.GetString("cValue"));
								break;
							// skip the visual export - it was never used in Overseer 3.0
							case "LOG DSN":
								config.SetSetting("EXTERNAL_LOG_DSN_NAME", dr.GetString("cValue"));
								break;
							case "LOG DSN PASSWORD":
								config.SetSetting("EXTERNAL_LOG_DSN_PASSWORD", dr.GetString("cValue"));
								break;
							case "LOG DSN USERNAME":
								config.SetSetting("EXTERNAL_LOG_DSN_USERNAME", dr.GetString("cValue"));
								break;
							case "LOG FAILURE":
								// Only the stored value 1 becomes true; 0 or any other integer
								// becomes false.
								config.SetSetting("EXTERNAL_LOG_FAILURE", 1 == Convert.ToInt32(dr.GetString("cValue")));
								break;
							case "LOG FILE":
								config.SetSetting("EXTERNAL_LOG_TEXTFILE", dr.GetString("cValue"));
								break;
							case "LOG RECOVERY":
								config.SetSetting("EXTERNAL_LOG_RECOVERY", 1 == Convert.ToInt32(dr.GetString("cValue")));
								break;
							case "LOG SETTING":
								config.SetSetting("EXTERNAL_LOGGING_SETTING", 1 == Convert.ToInt32(dr.GetString("cValue")));
								break;
							case "LOG SUCCESS":
								config.SetSetting("EXTERNAL_LOG_SUCCESS", 1 == Convert.ToInt32(dr.GetString("cValue")));
								break;
							case "RELAY PASSWORD":
								config.SetSetting("SMTP_RELAY_PASSWORD", dr.GetString("cValue"));
								break;
							case "RELAY USERNAME":
								config.SetSetting("SMTP_RELAY_USERNAME", dr.GetString("cValue"));
								break;
							case "USE BUILT IN DA":
								config.SetSetting("USE_DELIVERY_AGENT", 1 == Convert.ToInt32(dr.GetString("cValue")));
								break;
							// skip the system tray - it was always used in Overseer 3.0
							// skip close to tray - it was never used Overseer 3.0
							// skip maximize restore - it was a no-op in Overseer 3.0
						}
					}
				}
				#endregion
				#region Schedules
				// we want to reuse existing schedules when appropriate so we don't go overboard creating new ones
				OverseerLib.Schedules scheduleList = OverseerLib.Schedules.GetList();
				// Loaded once and passed to every GetOrCreateNotificationGroup call, which appends
				// new groups so later resources can reuse them.
				OverseerLib.List_NotificationGroups notificationGroupList = OverseerLib.List_NotificationGroups.GetList();
				// we're now ready to import resources
				progressBar.Visible = true;
				// make sure we know how many resources to import
				dalCmdOld.CommandText = "SELECT COUNT(*) FROM Resources";
				progressBar.Properties.Minimum = 0;
				// The maximum is the count of all resource rows, and the loop below steps once per
				// row even when a row is skipped, so the bar ends full.
				progressBar.Properties.Maximum = dalCmdOld.ExecuteScalarInt32();
				progressBar.Properties.Step = 1;
				// read in our resources
				dalCmdOld.CommandText = "SELECT * FROM Resources";
				using (DALDataReader dr = dalCmdOld.ExecuteReader())
				{
					while (dr.Read())
					{
						Resource justMade = null;
						#region Resources
						// A row whose iType has no case leaves justMade null, so it is skipped but
						// still counted on the progress bar.
						switch (dr.GetInt32("iType"))
						{
							case 1: // HTTP
								OverseerLib.ResourceHTTP http = new OverseerLib.ResourceHTTP(null);
								http.URL = dr.GetString("cVal1");
								http.IgnoreSSLWarnings = dr.GetBoolean("iVal1");
								// this may be null if we are importing a resource from an external overseer install 
								// that was originally configured to use access rights in SiteMinder
								if (htCredentialIDs.ContainsKey(dr.GetInt32("iCredentialID")))
								{
									// The Hashtable returns object, so the cast to int unboxes the
									// new credential ID stored at the credential step.
									http.PasswordID = (int)htCredentialIDs[dr.GetInt32("iCredentialID")];
								}
								justMade = http;
								break;

							case 2: // Ping
								OverseerLib.ResourcePing ping = new OverseerLib.ResourcePing(null);
								ping.Host = dr.GetString("cVal1");
								// A stored 0 means fail on high latency; any other value means
								// fail when unreachable.
								ping.FailIf = 0 == dr.GetInt32("iVal1") ? OverseerLib.ResourcePing.FailType.LATENCY_HIGHER : OverseerLib.ResourcePing.FailType.UNREACHABLE;
								ping.Latency = dr.GetInt32("iVal2");
								ping.Count = dr.GetInt32("iVal3");
								// The tolerance is iVal4 as a percentage of iVal3, capped at 100.
								// For example iVal4 = 2 and iVal3 = 4 give 50, while 6 and 4 give
								// 150, which is cut to 100; Convert.ToInt32 rounds to the nearest
								// even integer, so 12.5 becomes 12.
								ping.TolerancePercent = Math.Min(100, Convert.ToInt32((Convert.ToDouble(dr.GetInt32("iVal4")) / Convert.ToDouble(dr.GetInt32("iVal3"))) * 100));
								justMade = ping;
								break;

							case 3: // Service
								OverseerLib.ResourceService service = new OverseerLib.ResourceService(null);
								service.ServiceName = dr.GetString("cVal1");
								service.MachineName = dr.GetString("cVal2");
								// this may be null if we are importing a resource from an external overseer install 
								// that was originally configured to use access rights in SiteMinder
								if (htCredentialIDs.ContainsKey(dr.GetInt32("iCredentialID")))
								{
									service.PasswordID = (int)htCredentialIDs[dr.GetInt32("iCredentialID")];
								}
								// Only a stored 1 turns on restart; every other value leaves it
								// off.
								service.RestartIfDown = 1 == dr.GetInt32("iVal1");

								justMade = service;
								break;

							case 4: // Event Log
								OverseerLib.ResourceEventLog eventlog = new OverseerLib.ResourceEventLog(null);
								eventlog.MachineName = dr.GetString("cVal1");
								eventlog.LogName = dr.GetString("cVal2");
								// The old custom subject and body become a custom text of their own.
								if ("" != dr.GetString("cVal3") || "" != dr.GetString("cVal4"))
								{
									OverseerLib.CustomText customText = OverseerLib.CustomText.CreateDefault(OverseerLib.CustomText.CustomTextType.EventLog);
									// The custom text is named after the resource so imported
									// texts can be told apart.
									customText.Name = string.Format("Imported 3.0 {0}", dr.GetString("cName"));
									customText.EventLogSubject = dr.GetString("cVal3");
									customText.EventLogBody = dr.GetString("cVal4");
									customText.Save();
									eventlog.CustomTextID = customText.ID;
								}

								System.Xml.XmlDocument filters = new System.Xml.XmlDocument();
								// With no resolver, LoadXml does not fetch external DTDs or
								// entities referenced by the stored filter XML.
								filters.XmlResolver = null;
								filters.LoadXml(dr.GetString("cVal5"));
								List<OverseerLib.EventFilter> filterList = new List<OverseerLib.EventFilter>();
								// Each Filter element directly under the Filters root becomes one
								// EventFilter; other elements are ignored, and the resulting list
								// replaces the resource's filters.
								foreach (System.Xml.XmlElement filter in filters.SelectNodes("/Filters/Filter"))
								{
									filterList.Add(new OverseerLib.EventFilter(filter));
								}
								eventlog.EventFilters = filterList;
								// this may be null if we are importing a resource from an external overseer install 
								// that was originally configured to use access rights in SiteMinder
								if (htCredentialIDs.ContainsKey(dr.GetInt32("iCredentialID")))
								{
									eventlog.PasswordID = (int)htCredentialIDs[dr.GetInt32("iCredentialID")];
								}

								justMade = eventlog;
								break;

							case 5: // Disk Space
								OverseerLib.ResourceDiskSpace diskspace = new OverseerLib.ResourceDiskSpace(null);
								diskspace.Path = dr.GetString("cVal1");
								// A stored 0 selects the percentage test and any other value the
								// megabytes test; both thresholds are copied whichever test is
								// chosen.
								diskspace.FailIf = 0 == dr.GetInt32("iVal1") ? OverseerLib.ResourceDiskSpace.FailType.PercentageBelow : OverseerLib.ResourceDiskSpace.FailType.MegabytesBelow;
								diskspace.PercentFree = dr.GetInt32("iVal2");
								diskspace.MegabytesFree = dr.GetInt32("iVal3");

								// this may be null if we are importing a resource from an external overseer install 
								// that was originally configured to use access rights in SiteMinder
								if (htCredentialIDs.ContainsKey(dr.GetInt32("iCredentialID")))
								{
									diskspace.PasswordID = (int)htCredentialIDs[dr.GetInt32("iCredentialID")];
								}

								justMade = diskspace;
								break;

							case 6: // EMData
								OverseerLib.ResourceSensatronics em = new OverseerLib.ResourceSensatronics(null);
								em.Address = dr.GetString("cVal1");
								em.GroupName = dr.GetString("cVal2");
								// Values other than 0, 1 and 2 leave SensorType as the new object
								// set it.
								switch (dr.GetInt32("iVal1"))
								{
									case 0:
										em.SensorType = "Temperature";
										break;
									case 1:
										em.SensorType = "Humidity";
										break;
									case 2:
										em.SensorType = "Wetness";
										break;
								}
								em.WarnBelowLimit = dr.GetBoolean("iVal2");
								em.LowerLimit = dr.GetInt32("iVal3");
								em.WarnAboveLimit = dr.GetBoolean("iVal4");
								em.UpperLimit = dr.GetInt32("iVal5");

								justMade = em;
								break;

							case 7: // Process Monitor
								OverseerLib.ResourceProcessMonitor pro = new OverseerLib.ResourceProcessMonitor(null);
								pro.MachineName = dr.GetString("cVal1");
								pro.ProcessName = dr.GetString("cVal2");
								// Both 0 and 1 map to LessThanInstances. Other values leave FailIf unset.
								switch (dr.GetInt32("iVal1"))
								{
									case 0:
										pro.FailIf = OverseerLib.ResourceProcessMonitor.FailType.LessThanInstances;
										break;
									case 1: // Overseer 3.0 never used Instances exactly
										pro.FailIf = OverseerLib.ResourceProcessMonitor.FailType.LessThanInstances;
										break;
									case 2:
										pro.FailIf = OverseerLib.ResourceProcessMonitor.FailType.MemoryUsageExceeds;
										break;
									case 3: // instances or memory: the instance count is checked
										pro.FailIf = OverseerLib.ResourceProcessMonitor.FailType.LessThanInstances;
										break;
									case 4: // instances and memory: the instance count is checked
										pro.FailIf = OverseerLib.ResourceProcessMonitor.FailType.LessThanInstances;
										break;
								}
								// Instance count and memory limit are both copied whatever FailIf
								// became, so the memory value is kept for rows that map to the
								// instance test.
								pro.Instances = dr.GetInt32("iVal2");
								pro.MemoryUsage = dr.GetInt32("iVal3");

								// this may be null if we are importing a resource from an external overseer install 
								// that was originally configured to use access rights in SiteMinder
								if (htCredentialIDs.ContainsKey(dr.GetInt32("iCredentialID")))
								{
									pro.PasswordID = (int)htCredentialIDs[dr.GetInt32("iCredentialID")];
								}

								justMade = pro;
								break;
						}

						if (null != justMade)
						{
							// Fields common to every resource type are set here, after the
							// type-specific switch, so each case only fills its own fields.
							justMade.Name = dr.GetString("cName");
							// An old group ID with no mapping leaves GroupID as the new resource
							// set it.
							if (htGroupIDs.ContainsKey(dr.GetInt32("iGroupID")))
							{
								justMade.GroupID = (int)htGroupIDs[dr.GetInt32("iGroupID")];
							}

							// The old table stores an active flag while the new model stores
							// disabled, so the value is inverted: bActive false gives Disabled
							// true.
							justMade.Disabled = (false == dr.GetBoolean("bActive"));

							// The five timing and alert values pick an existing schedule with the
							// same values, or a new inactive one.
							OverseerLib.Schedule useSchedule = this.GetOrCreateScheduleLikeThis(
								scheduleList,
								dr.GetInt32("iInterval"),
								dr.GetInt32("iNotifyAfter"),
								dr.GetInt32("iNotifyEvery"),
								dr.GetInt32("iNotifyMax"),
								dr.GetBoolean("bAlertRecovery")
							);
							justMade.ScheduleID = useSchedule.ID;

							// This opens its own connection to the old database for each resource,
							// since the outer reader on dalCmdOld is still open.
							justMade.NotificationGroupID = GetOrCreateNotificationGroup(
								notificationGroupList,
								dalSQLiteOld,
								htNotificationIDs,
								dr.GetInt32("iID")
							);

							// Saved only after type fields, name, group, schedule and notification
							// group are all set.
							justMade.Save();
						}
						#endregion

						this.progressBar.PerformStep();
						// The import runs on the UI thread without pumping messages, so Update
						// forces the bar to repaint after each step.
						this.progressBar.Update();
					}
				}
				#endregion
			}
			#endregion

			// The message mentions schedules being inactive because GetOrCreateScheduleLikeThis
			// saves new schedules with Active false.
			MessageBox.Show(this, "Import Complete\n\nNOTE: For security reasons, your passwords were not imported.\nPlease set your passwords by going to Manage->Passwords.\nAll schedules have been created as inactive to prevent resources requiring passwords from failing-- please enable these schedules under Manage->Schedules.","Import Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
			this.Close();
		}

		/// <summary>
		/// Returns the ID of a notification group whose notification IDs are the same set as the
		/// resource's mapped links, creating and saving a new group when none matches.
		/// </summary>
		private int GetOrCreateNotificationGroup(OverseerLib.List_NotificationGroups pNotificationGroups, DAL_SQLite pConfigDB, Hashtable pOldNotificationIDs, int pResourceID)
		{
			using (DALConnection conn = pConfigDB.ConnectDB())
			using (DALCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = "SELECT iNotificationID FROM Resource2Notifications WHERE iResourceID=@iResourceID";
				cmd.AddParamWithValue("@iResourceID", pResourceID);

				List<int> notificationIDs = new List<int>();
				using (DALDataReader dr = cmd.ExecuteReader())
				{
					while (dr.Read())
					{
						// Old notification IDs that were not imported, such as rows whose iType
						// was not 2, have no mapping and are dropped here.
						if (pOldNotificationIDs.ContainsKey(dr.GetInt32("iNotificationID")))
						{
							notificationIDs.Add((int)pOldNotificationIDs[dr.GetInt32("iNotificationID")]);
						}
					}
				}

				foreach (OverseerLib.NotificationGroup test in pNotificationGroups)
				{
					// A group matches when the counts are equal and each of its IDs is in the
					// resource's list. For example, old links 5 and 7 mapped to 12 and 15 match a
					// group holding 15 and 12, but not one holding 12 alone.
					if (notificationIDs.Count == test.NotificationIDs.Count)
					{
						bool maybe = true;
						foreach (int foundID in test.NotificationIDs)
						{
							if (false == notificationIDs.Contains(foundID))
							{
								maybe = false;
							}
						}
						if (maybe)
						{
							// The first matching group in list order is returned, so with several
							// equal groups the earliest one is used.
							return test.ID;
						}
					}
				}

				// A resource with no mapped notifications gets a group with an empty ID list, or
				// reuses an existing empty one.
				OverseerLib.NotificationGroup ng = new OverseerLib.NotificationGroup(null);
				ng.Name = "Imported 3.0 Notification Group";
				foreach (int foundID in notificationIDs)
				{
					ng.NotificationIDs.Add(foundID);
				}
				ng.Save();
				// Adding the new group to the shared list lets later resources with the same set
				// reuse it instead of creating another.
				pNotificationGroups.Add(ng);

				return ng.ID;
			}
		}

		/// <summary>
		/// Returns the first schedule in the list whose interval, notify-after, notify-every,
		/// notify-max and recovery values all match, or creates one.
		/// </summary>
		private Schedule GetOrCreateScheduleLikeThis(Schedules pScheduleList, int pInterval, int pNotifyAfter, int pNotifyEvery, int pNotifyMax, bool pAlertRecovery)
		{
			foreach (Schedule test in pScheduleList)
			{
				bool maybe1 = (test.CheckEveryVal == pInterval);
				bool maybe2 = (
					(Schedule.NotifyAfterSetting.Immediately == test.NotifyAfter && 0 == pNotifyAfter) ||
					(Schedule.NotifyAfterSetting.After == test.NotifyAfter && test.NotifyAfterVal == pNotifyAfter)
				);
				bool maybe3 = (test.NotifyEveryVal == pNotifyEvery);
				bool maybe4 = (test.NotifyMaxVal == pNotifyMax);
				bool maybe5 = (test.NotifyRecovery == pAlertRecovery);
				// For example, a row with interval 60, notify-after 3, every 10, max 5 and
				// recovery on matches a schedule with After and value 3 and those same numbers;
				// with notify-after 0 it needs Immediately.
				if (maybe1 && maybe2 && maybe3 && maybe4 && maybe5)
				{
					return test;
				}
			}

			Schedule s = new Schedule(null);
			s.Name = "Imported 3.0 Schedule";
			s.CheckEveryVal = pInterval;
			// Zero in the old data means notify at once, and any other value becomes a notify-after
			// count. This is the same rule as the Immediately/After test in the matching loop
			// above, so a created schedule matches later rows with the same values.
			s.NotifyAfter = (0 == pNotifyAfter ? Schedule.NotifyAfterSetting.Immediately : Schedule.NotifyAfterSetting.After);
			s.NotifyAfterVal = pNotifyAfter;
			s.NotifyEveryVal = pNotifyEvery;
			s.NotifyMaxVal = pNotifyMax;
			s.NotifyRecovery = pAlertRecovery;
			// New schedules are saved inactive; a reused existing schedule keeps its own Active
			// state.
			s.Active = false;

			s.Save();
			// Adding it to the list makes later rows with the same values reuse this schedule.
			pScheduleList.Add(s);

			return s;
		}
	}
}
