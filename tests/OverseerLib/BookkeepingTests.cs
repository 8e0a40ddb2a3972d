/*
 * Covers what happens around a check. A TCP socket resource that fails and then recovers opens and
 * closes an incident, writes CheckLog, NotificationLog and ActionLog rows, mails through a local
 * SMTP sink and runs a program. External logging writes the ticked kinds of check to a text file
 * or an ODBC data source, and mail falls back to direct delivery when the relay is unreachable.
 * SmtpSink stands in for the mail server, and Count reads single values from the application
 * database to check the bookkeeping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using NorroVio;
using OverseerLib;
using OverseerLib.Notifications;
using OverseerLib.Resources;
using Xunit;

namespace Overseer.Tests.OverseerLibTests
{
	/// <summary>
	/// A tiny SMTP server on 127.0.0.1 that keeps every message it is given.
	/// </summary>
	public class SmtpSink : IDisposable
	{
		/// <summary>
		/// Port 0 lets the operating system choose a free port, which Port then reads from the
		/// bound endpoint.
		/// </summary>
		private readonly TcpListener _Listener;
		public readonly List<string> Messages = new List<string>();
		public int Port { get { return ((IPEndPoint)_Listener.LocalEndpoint).Port; } }

		public SmtpSink() : this(0)
		{
		}

		public SmtpSink(int pPort)
		{
			_Listener = new TcpListener(IPAddress.Loopback, pPort);
			_Listener.Start();
			// A background thread, so a sink left open does not keep the test process alive.
			new Thread(Serve) { IsBackground = true }.Start();
		}

		/// <summary>
		/// Serves one connection at a time: it greets, answers 250 to every other command, collects
		/// DATA lines until a lone dot and ends the session on QUIT. Once Dispose stops the
		/// listener, AcceptTcpClient throws and the catch ends the thread.
		/// </summary>
		private void Serve()
		{
			try
			{
				while (true)
				{
					using (TcpClient client = _Listener.AcceptTcpClient())
					using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
					using (StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
					{
						writer.WriteLine("220 localhost");
						for (string line = reader.ReadLine(); null != line; line = reader.ReadLine())
						{
							string cmd = line.ToUpperInvariant();
							if (cmd.StartsWith("DATA"))
							{
								writer.WriteLine("354 go ahead");
								StringBuilder sb = new StringBuilder();
								// Lines are kept as sent, with no removal of leading dots, and
								// each message becomes one list entry.
								for (string data = reader.ReadLine(); "." != data; data = reader.ReadLine())
								{
									sb.AppendLine(data);
								}
								// Locked because this serving thread adds messages while the test
								// thread reads the list.
								lock (Messages) Messages.Add(sb.ToString());
								writer.WriteLine("250 queued");
							}
							else if (cmd.StartsWith("QUIT"))
							{
								writer.WriteLine("221 bye");
								break;
							}
							else
							{
								writer.WriteLine("250 ok");
							}
						}
					}
				}
			}
			catch (Exception) { }
		}

		public void Dispose()
		{
			_Listener.Stop();
		}
	}

	[Collection("OverseerApp")]
	public class BookkeepingTests
	{
		private readonly OverseerFixture _Fixture;

		public BookkeepingTests(OverseerFixture pFixture)
		{
			_Fixture = pFixture;
		}

		private int Count(string pSQL, int pID)
		{
			using (DALConnection conn = _Fixture.App.db.ConnectDB())
			using (DALCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = pSQL;
				cmd.AddParamWithValue("@iID", pID);
				return cmd.ExecuteScalarInt32();
			}
		}

		[Fact]
		public void ScheduledFailure_OpensAnIncident_LogsAndMailsOnce_RecoveryClosesIt_AndRunsItsAction()
		{
			using (SmtpSink smtp = new SmtpSink())
			{
				AppSettings settings = _Fixture.App.Settings;
				// Points mail at the sink; these settings stay set after the test.
				settings.SetSetting("SMTP_RELAY_SERVER", "127.0.0.1");
				settings.SetSetting("SMTP_RELAY_SERVER_PORT", smtp.Port.ToString());
				settings.SetSetting("EMAIL_FROM_ADDRESS", "overseer@localhost");
				settings.SetSetting("EMAIL_FROM_NAME", "Overseer");

				NotificationEmail mail = new NotificationEmail() { Name = "Admin", EmailAddress = "admin@localhost" };
				mail.Save();
				NotificationGroup group = new NotificationGroup(null) { Name = "Admins" };
				group.NotificationIDs.Add(mail.ID);
				group.Save();

				// %ID% in the parameters becomes the resource's ID, as the marker file check below
				// shows.
				OverseerAction touch = new OverseerAction() { Name = "Mark", Program = "/usr/bin/touch", Parameters = Path.Combine(_Fixture.DataFolder, "marker_%ID%") };
				touch.Save();
				// A free port with nothing listening makes the socket check fail until the
				// listener below is started.
				int iPort = OverseerFixture.FreePort();
				ResourceTCPSocket socket = new ResourceTCPSocket() { Name = "Intranet web", Host = "127.0.0.1", Port = iPort, NotificationGroupID = group.ID };
				// The action runs on recovery only, so the failed checks leave no marker.
				socket.ResourceActions.Add(new ResourceAction() { ActionID = touch.ID, Trigger = ActionTriggerType.Recovery });
				socket.Save();
				Thread.Sleep(500); // a new resource's old history is cleared in the background
				Resource resource = Resource.GetByID(socket.ID);

				ResourceCheckResult failure = resource.GetTester().Test(false);
				Assert.Equal(ResourceState.Failure, failure.State);
				Incident incident = resource.GetCurrentIncident();
				Assert.NotNull(incident);
				// The failure opened an incident, its check row is tied to it, and iLastState
				// records the failure on the resource.
				Assert.Equal(1, Count("SELECT COUNT(*) FROM CheckLog WHERE iIncidentID=@iID", incident.ID));
				Assert.Equal((int)ResourceState.Failure, Count("SELECT iLastState FROM Resources WHERE iID=@iID", resource.ID));
				resource.GetTester().Test(false); // still down: logged, not mailed again
				Assert.Equal(2, Count("SELECT COUNT(*) FROM CheckLog WHERE iIncidentID=@iID", incident.ID));
				// Two failed checks but one mail, since only the change of state notifies.
				Assert.Single(smtp.Messages);
				Assert.Contains("Intranet web has failed", smtp.Messages[0]);
				Assert.Equal(1, Count("SELECT COUNT(*) FROM NotificationLog WHERE bSuccess=1 AND iIncidentID=@iID", incident.ID));

				// Listening on the checked port makes the next check succeed.
				TcpListener up = new TcpListener(IPAddress.Loopback, iPort);
				up.Start();
				try
				{
					Assert.Equal(ResourceState.Success, resource.GetTester().Test(false).State);
				}
				finally
				{
					up.Stop();
				}
				// Recovery closes the incident, mails once more, sets iLastState back and runs the
				// recovery action, which creates marker_ followed by the resource ID.
				Assert.Null(resource.GetCurrentIncident());
				Assert.Equal(2, smtp.Messages.Count);
				Assert.Contains("Intranet web has recovered", smtp.Messages[1]);
				Assert.Equal((int)ResourceState.Success, Count("SELECT iLastState FROM Resources WHERE iID=@iID", resource.ID));
				Assert.True(File.Exists(Path.Combine(_Fixture.DataFolder, "marker_" + resource.ID)));
				Assert.Equal(1, Count("SELECT COUNT(*) FROM ActionLog WHERE bSuccess=1 AND iResourceID=@iID", resource.ID));
				// Deleted so the resource is not left in the shared database.
				resource.Delete();
			}
		}

		[Fact]
		public void ExternalLog_GetsTheTickedKindsOfCheck_AsATextFileLine_OrAnODBCRow()
		{
			// the ODBC data source: a SQLite database behind a DSN of the test's own odbc.ini
			string strDir = Path.Combine(_Fixture.DataFolder, "external");
			Directory.CreateDirectory(strDir);
			string strDB = Path.Combine(strDir, "log.db");
			DAL_SQLite log = new DAL_SQLite(strDB);
			using (DALConnection conn = log.ConnectDB())
			{
				conn.QuickExec("CREATE TABLE OverseerLog (tChecked DATETIME, cResource TEXT, cType TEXT, cState TEXT, mError TEXT)");
			}
			// A minimal odbc.ini naming one DSN with the SQLite3 driver; the ODBCINI environment
			// variable points unixODBC at this file.
			File.WriteAllText(Path.Combine(strDir, "odbc.ini"), String.Format("[OverseerLog]\nDriver=SQLite3\nDatabase={0}\n", strDB));
			Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(strDir, "odbc.ini"));
			AppSettings settings = _Fixture.App.Settings;
			// As the assertions show, 1 sends checks to the text file and 2 to the data source;
			// only failures and recoveries are ticked.
			settings.SetSetting("EXTERNAL_LOGGING_SETTING", 1);
			settings.SetSetting("EXTERNAL_LOG_TEXTFILE", Path.Combine(strDir, "checks.log"));
			settings.SetSetting("EXTERNAL_LOG_DSN_NAME", "OverseerLog");
			settings.SetSetting("EXTERNAL_LOG_SUCCESS", false);
			settings.SetSetting("EXTERNAL_LOG_FAILURE", true);
			settings.SetSetting("EXTERNAL_LOG_RECOVERY", true);

			int iPort = OverseerFixture.FreePort();
			ResourceTCPSocket socket = new ResourceTCPSocket() { Name = "Mail relay", Host = "127.0.0.1", Port = iPort };
			socket.Save();
			Thread.Sleep(500); // a new resource's old history is cleared in the background
			Resource resource = Resource.GetByID(socket.ID);
			TcpListener up = new TcpListener(IPAddress.Loopback, iPort);
			try
			{
				resource.GetTester().Test(false); // a failure, to the text file
				settings.SetSetting("EXTERNAL_LOGGING_SETTING", 2);
				up.Start();
				resource.GetTester().Test(false); // a recovery, to the data source
				resource.GetTester().Test(false); // a success: not ticked
			}
			finally
			{
				up.Stop();
				// Logging is switched off again so the checks of later tests are not written out.
				settings.SetSetting("EXTERNAL_LOGGING_SETTING", 0);
				resource.Delete();
			}
			string[] lines = File.ReadAllLines(Path.Combine(strDir, "checks.log"));
			Assert.Single(lines);
			// The line holds time, name, type, state and error separated by tabs, with the time as
			// yyyy-MM-dd HH:mm:ss.
			Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\tMail relay\tTCP Socket\tFailure\t.+$", lines[0]);
			using (DALConnection conn = log.ConnectDB())
			using (DALCommand cmd = conn.CreateCommand())
			{
				// The recovery is stored with state Success, and the single row in the table shows
				// the plain success after it was not logged.
				cmd.CommandText = "SELECT COUNT(*) FROM OverseerLog WHERE cResource='Mail relay' AND cType='TCP Socket' AND cState='Success' AND tChecked IS NOT NULL";
				Assert.Equal(1, cmd.ExecuteScalarInt32());
				cmd.CommandText = "SELECT COUNT(*) FROM OverseerLog";
				Assert.Equal(1, cmd.ExecuteScalarInt32());
			}
			// Releases the test's own handle on the log database.
			log.CloseDatabase();
		}

		[Fact]
		public void RelayDown_TheDeliveryAgentHandsTheMailToTheRecipientsDomain()
		{
			// "localhost" has no MX record, so the agent delivers to the domain itself, port 25 (needs root)
			AppSettings settings = _Fixture.App.Settings;
			settings.SetSetting("SMTP_RELAY_SERVER", "127.0.0.1");
			// A free port with no server behind it makes the relay unreachable, so the first send
			// fails.
			settings.SetSetting("SMTP_RELAY_SERVER_PORT", OverseerFixture.FreePort().ToString());
			settings.SetSetting("EMAIL_FROM_ADDRESS", "overseer@localhost");
			NotificationEmail mail = new NotificationEmail() { Name = "Admin", EmailAddress = "admin@localhost" };
			using (SmtpSink smtp = new SmtpSink(25))
			{
				// Send reports failure in its result rather than throwing, and bSuccess is false
				// while only the relay is tried.
				Assert.False(mail.GetSender(null, null, null).Send(true, null, DateTime.Now).bSuccess);
				settings.SetSetting("USE_DELIVERY_AGENT", true);
				try
				{
					NotificationSendResult result = mail.GetSender(null, null, null).Send(true, null, DateTime.Now);
					Assert.True(result.bSuccess, result.strError);
				}
				finally
				{
					// Direct delivery is switched off again, so later mail goes back to using the
					// relay.
					settings.SetSetting("USE_DELIVERY_AGENT", false);
				}
				// The sink on port 25 received exactly the one directly delivered message.
				Assert.Single(smtp.Messages);
			}
		}
	}
}
