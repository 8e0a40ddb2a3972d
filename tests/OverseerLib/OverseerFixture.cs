using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using NorroVio;
using OverseerLib;
using Xunit;

namespace Overseer.Tests.OverseerLibTests
{
	/// <summary>
	/// Brings the one OverseerApp of the test process up on an empty data folder (the SQLite path
	/// is a machine setting, kept in the tests' own registry).
	/// </summary>
	public class OverseerFixture : IDisposable
	{
		public readonly string DataFolder = Path.Combine(Path.GetTempPath(), "overseer-" + Guid.NewGuid().ToString("N"));
		public readonly string DatabaseFile;
		public readonly OverseerApp App;

		public OverseerFixture()
		{
			DatabaseFile = Path.Combine(DataFolder, "Overseer.db");
			new OverseerRAL().SetStringValue("SQLite Database", DatabaseFile);
			App = OverseerApp.GetInstance(null);
		}

		public void Dispose()
		{
			((DAL_SQLite)App.db).CloseDatabase();
			Directory.Delete(DataFolder, true);
		}

		public static int FreePort()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int iPort = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return iPort;
		}
	}

	[CollectionDefinition("OverseerApp")]
	public class OverseerAppCollection : ICollectionFixture<OverseerFixture>
	{
	}
}
