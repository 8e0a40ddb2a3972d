/*
 * Runs each resource type's tester interactively against targets the test sets up on this machine.
 * The targets are the loopback address, an HttpListener, a TCP greeter thread, a pyftpdlib server,
 * the temp folder's disk, a sleep process, the EM1 device script, a registry-registered service
 * copied from sleep, and an ODBC data source over SQLite. Most tests first see the check pass,
 * then change FailIf or a limit, or stop the target, so that the same check fails. Servers started
 * as processes are polled with Connects until their port accepts, and what a test starts is
 * stopped or deleted at its end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using NorroVio;
using OverseerLib;
using OverseerLib.Resources;
using Xunit;

namespace Overseer.Tests.OverseerLibTests
{
	/// <summary>
	/// Each resource checked as the service checks it, against targets on this machine.
	/// </summary>
	[Collection("OverseerApp")]
	public class TesterTests
	{
		public TesterTests(OverseerFixture pFixture)
		{
		}

		/// <summary>
		/// Every check here goes through Test(true), the interactive form.
		/// </summary>
		private static ResourceCheckResult Check(Resource pResource)
		{
			return pResource.GetTester().Test(true);
		}

		/// <summary>
		/// Accepts connections on 127.0.0.1 and greets each with pGreeting.
		/// </summary>
		private static TcpListener StartGreeter(string pGreeting)
		{
			// Port 0 lets the system choose a free port, which callers read back from
			// LocalEndpoint.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			// Accepting runs on a background thread so the check can connect; stopping the
			// listener makes AcceptTcpClient throw, and the catch ends the loop.
			new Thread(() =>
			{
				try
				{
					while (true)
					{
						using (TcpClient client = listener.AcceptTcpClient())
						{
							byte[] data = Encoding.ASCII.GetBytes(pGreeting);
							client.GetStream().Write(data, 0, data.Length);
							// Holds the connection open briefly after the greeting before it is
							// closed.
							Thread.Sleep(100);
						}
					}
				}
				catch (Exception) { }
			}) { IsBackground = true }.Start();
			return listener;
		}

		[Fact]
		public void Ping_LocalhostAnswers_AndTheReachableRuleTrips()
		{
			// The default rule passes when loopback answers, and REACHABLE turns that same answer
			// into a failure.
			ResourcePing ping = new ResourcePing() { Host = "127.0.0.1", Count = 2 };
			ResourceCheckResult ok = Check(ping);
			Assert.Equal(ResourceState.Success, ok.State);
			Assert.StartsWith("Ping responded in", ok.strInteractiveText);

			ping.FailIf = ResourcePing.FailType.REACHABLE;
			Assert.Equal(ResourceState.Failure, Check(ping).State);
		}

		[Fact]
		public void HTTP_UpDownAndResponseText()
		{
			int iPort = OverseerFixture.FreePort();
			// A minimal server that answers every request with the same page, whatever the path.
			using (HttpListener server = new HttpListener())
			{
				server.Prefixes.Add(String.Format("http://127.0.0.1:{0}/", iPort));
				server.Start();
				new Thread(() =>
				{
					try
					{
						while (true)
						{
							HttpListenerContext ctx = server.GetContext();
							byte[] page = Encoding.UTF8.GetBytes("<html>all systems nominal</html>");
							ctx.Response.OutputStream.Write(page, 0, page.Length);
							ctx.Response.Close();
						}
					}
					catch (Exception) { }
				}) { IsBackground = true }.Start();

				// The URL is given without a scheme, and the first check must still succeed.
				ResourceHTTP web = new ResourceHTTP() { URL = String.Format("127.0.0.1:{0}/status", iPort) };
				Assert.Equal(ResourceState.Success, Check(web).State);
				// NOMINAL is found in the lower-case page, so the text is compared regardless of
				// case; "meltdown" is absent and fails this rule.
				web.FailIf = ResourceHTTP.FailType.ResponseDoesNotContain;
				web.ResponseText = "NOMINAL";
				Assert.Equal(ResourceState.Success, Check(web).State);
				web.ResponseText = "meltdown";
				Assert.Equal(ResourceState.Failure, Check(web).State);
				// Under ResponseContains the absent "meltdown" lets the check pass.
				web.FailIf = ResourceHTTP.FailType.ResponseContains;
				Assert.Equal(ResourceState.Success, Check(web).State);
				server.Stop();
				// Once the server is stopped, the Unreachable rule must report failure.
				web.FailIf = ResourceHTTP.FailType.Unreachable;
				Assert.Equal(ResourceState.Failure, Check(web).State);
			}
		}

		[Fact]
		public void TCPSocket_UpDownAndResponseText()
		{
			TcpListener greeter = StartGreeter("220 mail ready\r\n");
			int iPort = ((IPEndPoint)greeter.LocalEndpoint).Port;
			ResourceTCPSocket socket = new ResourceTCPSocket() { Host = "127.0.0.1", Port = iPort };
			Assert.Equal(ResourceState.Success, Check(socket).State);
			socket.FailIf = ResourceTCPSocket.FailType.ResponseContainsText;
			socket.ResponseText = "READY";
			Assert.Equal(ResourceState.Success, Check(socket).State);
			// A text that the greeting lacks makes the check fail, and strError has to quote the
			// greeting that was received.
			socket.ResponseText = "busy";
			ResourceCheckResult missing = Check(socket);
			Assert.Equal(ResourceState.Failure, missing.State);
			Assert.Contains("220 mail ready", missing.strError);
			// Stopping the greeter closes the port, so HostDoesNotConnect trips.
			greeter.Stop();
			socket.FailIf = ResourceTCPSocket.FailType.HostDoesNotConnect;
			Assert.Equal(ResourceState.Failure, Check(socket).State);
		}

		[Fact]
		public void FTP_ListsTheServersFolder()
		{
			// A fresh folder with three files gives the FTP listing a known count.
			string strDir = Path.Combine(Path.GetTempPath(), "ftp-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(strDir);
			foreach (string f in new[] { "a.txt", "b.txt", "c.txt" })
			{
				File.WriteAllText(Path.Combine(strDir, f), f);
			}
			int iPort = OverseerFixture.FreePort();
			// Debian's python3-pyftpdlib: an anonymous, read-only FTP server of strDir
			Process server = Process.Start(new ProcessStartInfo("/usr/bin/python3", String.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -d {1}", iPort, strDir)) { UseShellExecute = false, RedirectStandardError = true });
			try
			{
				// Waits at most 50 × 100 ms, five seconds, for the server to accept; the check
				// runs afterwards either way.
				for (int i = 0; i < 50 && !Connects(iPort); i++)
				{
					Thread.Sleep(100);
				}
				ResourceFTP ftp = new ResourceFTP(null) { URL = String.Format("ftp://127.0.0.1:{0}/", iPort) };
				Assert.Equal(ResourceState.Success, Check(ftp).State);
				// Three files against a limit of 2: FileCountGreaterThan fails with dData 3, and
				// FileCountLessThan passes with the same count.
				ftp.FailIf = ResourceFTP.FailType.FileCountGreaterThan;
				ftp.FileCount = 2;
				ResourceCheckResult tooMany = Check(ftp);
				Assert.Equal(ResourceState.Failure, tooMany.State);
				Assert.Equal(3, tooMany.dData);
				ftp.FailIf = ResourceFTP.FailType.FileCountLessThan;
				Assert.Equal(ResourceState.Success, Check(ftp).State);
			}
			finally
			{
				server.Kill();
				server.WaitForExit();
				Directory.Delete(strDir, true);
			}
		}

		/// <summary>
		/// A successful connection means the server is listening; the client is closed again at
		/// once.
		/// </summary>
		private static bool Connects(int pPort)
		{
			try
			{
				using (TcpClient c = new TcpClient("127.0.0.1", pPort)) { return true; }
			}
			catch (SocketException) { return false; }
		}

		[Fact]
		public void DiskSpace_OfAFolder()
		{
			// With PercentFree 0 the check passes, and dData must be above zero and at most 100.
			ResourceDiskSpace disk = new ResourceDiskSpace() { Path = Path.GetTempPath(), PercentFree = 0 };
			ResourceCheckResult ok = Check(disk);
			Assert.Equal(ResourceState.Success, ok.State);
			Assert.InRange(ok.dData, 0.0001, 100);
			disk.FailIf = ResourceDiskSpace.FailType.MegabytesBelow;
			// int.MaxValue megabytes is about two thousand terabytes of free space, so
			// MegabytesBelow must fail.
			disk.MegabytesFree = int.MaxValue;
			Assert.Equal(ResourceState.Failure, Check(disk).State);
		}

		[Fact]
		public void ProcessMonitor_FindsAProcessTheTestStarts()
		{
			// The unusual argument 4711 picks out the sleep started here from any other sleep that
			// may be running.
			ResourceProcessMonitor monitor = new ResourceProcessMonitor() { ProcessName = "sleep", CommandLineContains = "4711" };
			Process sleeper = Process.Start(new ProcessStartInfo("/bin/sleep", "4711") { UseShellExecute = false });
			try
			{
				Assert.Equal(ResourceState.Success, Check(monitor).State);
				monitor.FailIf = ResourceProcessMonitor.FailType.LessThanInstances;
				// One instance against Instances = 2 fails, and dData reports the one instance
				// found.
				monitor.Instances = 2;
				ResourceCheckResult one = Check(monitor);
				Assert.Equal(ResourceState.Failure, one.State);
				Assert.Equal(1, one.dData);
			}
			finally
			{
				sleeper.Kill();
				sleeper.WaitForExit();
			}
			// After the process is killed and waited for, IsNotRunning must report failure.
			monitor.FailIf = ResourceProcessMonitor.FailType.IsNotRunning;
			Assert.Equal(ResourceState.Failure, Check(monitor).State);
		}

		[Fact]
		public void Sensatronics_ReadsTheMonitorsSensor_AndTheUpperLimitTrips()
		{
			// the environmental-monitor stand-in of stubs/EM1Device, reporting 72.5 degrees
			string strDevice = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs/EM1Device/em1device.py"));
			int iPort = OverseerFixture.FreePort();
			// The arguments give the port and one group, Server Room, whose value of 72.5 the
			// check must read.
			Process device = Process.Start(new ProcessStartInfo("/usr/bin/python3", String.Format("{0} {1} \"Server Room=72.5,40\"", strDevice, iPort)) { UseShellExecute = false });
			try
			{
				for (int i = 0; i < 50 && !Connects(iPort); i++)
				{
					Thread.Sleep(100);
				}
				// 72.5 is below the upper limit of 80, so the check passes; lowering the limit to
				// 70 trips it.
				ResourceSensatronics sensor = new ResourceSensatronics() { Address = "127.0.0.1:" + iPort, GroupName = "Server Room", WarnAboveLimit = true, UpperLimit = 80 };
				ResourceCheckResult ok = Check(sensor);
				Assert.Equal(ResourceState.Success, ok.State);
				Assert.Equal(72.5, ok.dData);
				sensor.UpperLimit = 70;
				Assert.Equal(ResourceState.Failure, Check(sensor).State);
			}
			finally
			{
				device.Kill();
				device.WaitForExit();
			}
		}

		[Fact]
		public void Service_DownWhileADependencyIsDown_IsRestartedOnlyWithTheOption_AndReportedAsFound()
		{
			// a service of the service-manager stand-in: a copy of sleep under a name of its own
			string strName = "ovsvc" + Guid.NewGuid().ToString("N").Substring(0, 8);
			string strProgram = Path.Combine(Path.GetTempPath(), strName);
			// A copy under its own name lets this service's process be told apart from any other
			// sleep.
			File.Copy("/bin/sleep", strProgram);
			string strKey = @"SYSTEM\CurrentControlSet\Services\" + strName;
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(strKey))
			{
				// The service is registered under the Services key with the quoted program and the
				// argument 600, which keeps sleep running for ten minutes.
				key.SetValue("ImagePath", String.Format("\"{0}\" 600", strProgram));
			}
			ResourcePing dependency = new ResourcePing() { Host = "127.0.0.1" };
			dependency.Save();
			ResourceService service = new ResourceService() { ServiceName = strName, RestartIfDown = true };
			AppSettings settings = OverseerApp.GetInstance(null).Settings;
			ServiceController sc = new ServiceController(strName);
			try
			{
				service.DependencyIDs.Add(dependency.ID);
				using (DALConnection conn = OverseerApp.GetInstance(null).db.ConnectDB())
				using (DALCommand cmd = conn.CreateCommand())
				{
					// The dependency's last state is set to Failure directly in the database, so
					// the service has a failed dependency without a real outage.
					cmd.CommandText = "UPDATE Resources SET iLastState=@iLastState WHERE iID=@iID";
					cmd.AddParamWithValue("@iLastState", (int)ResourceState.Failure);
					cmd.AddParamWithValue("@iID", dependency.ID);
					cmd.ExecuteNonQuery();
				}
				// With the setting off, the check must leave the stopped service alone even though
				// RestartIfDown is set.
				Check(service);
				Assert.Equal(ServiceControllerStatus.Stopped, sc.Status);
				settings.SetSetting("RESTART_SERVICES_ON_DEPENDENCY_FAILURE", true);
				// With the setting on, the check restarts the service but reports the state it
				// found, Stopped.
				Assert.Equal(String.Format("Service {0} is not running (Stopped)", strName), Check(service).strError); // as the check found it
				sc.Refresh();
				Assert.Equal(ServiceControllerStatus.Running, sc.Status);
			}
			finally
			{
				// The setting is reset first, so later tests run with it off even if an assertion
				// failed.
				settings.SetSetting("RESTART_SERVICES_ON_DEPENDENCY_FAILURE", false);
				sc.Refresh();
				if (ServiceControllerStatus.Running == sc.Status)
				{
					sc.Stop();
					// Waits up to ten seconds for the stop; if the service does not stop in that
					// time, a TimeoutException is thrown.
					sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(10));
				}
				dependency.Delete();
				Registry.LocalMachine.DeleteSubKeyTree(strKey);
				File.Delete(strProgram);
			}
		}

		[Fact]
		public void DBQuery_ThroughAnODBCDataSource()
		{
			// A SQLite database behind a DSN of the test's own odbc.ini (Debian's unixodbc + libsqliteodbc).
			string strDir = Path.Combine(Path.GetTempPath(), "odbc-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(strDir);
			string strDB = Path.Combine(strDir, "stock.db");
			DAL_SQLite stock = new DAL_SQLite(strDB);
			using (DALConnection conn = stock.ConnectDB())
			{
				conn.QuickExec("CREATE TABLE stock (item TEXT, qty INTEGER)");
				conn.QuickExec("INSERT INTO stock VALUES('bolts', 42)");
			}
			// The database is closed before ODBC opens the same file through the driver.
			stock.CloseDatabase();
			// The OverseerStock DSN names the SQLite3 driver and the database file, and ODBCINI
			// points unixODBC at this file.
			File.WriteAllText(Path.Combine(strDir, "odbc.ini"), String.Format("[OverseerStock]\nDriver=SQLite3\nDatabase={0}\n", strDB));
			Environment.SetEnvironmentVariable("ODBCINI", Path.Combine(strDir, "odbc.ini"));
			try
			{
				ResourceDBQuery query = new ResourceDBQuery() { DBType = ResourceDBQuery._DBType.ODBC, DSNName = "OverseerStock", SQLQuery = "SELECT qty FROM stock WHERE item='bolts'" };
				DBQueryTester tester = (DBQueryTester)query.GetTester();
				ResourceCheckResult ok = tester.Test(true);
				Assert.Equal(ResourceState.Success, ok.State);
				// StringResult holds the query's value as text, "42".
				Assert.Equal("42", tester.StringResult);
				// With FailScalar, the operator "<" and the value 50, the condition 42 < 50 holds,
				// so the check must fail.
				query.FailScalar = true;
				query.FailScalarOp = "<";
				query.FailScalarValue = "50";
				Assert.Equal(ResourceState.Failure, Check(query).State);
			}
			finally
			{
				Directory.Delete(strDir, true);
			}
		}
	}
}
