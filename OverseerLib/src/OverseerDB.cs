/*
 * Opens the configuration and data databases, using either two SQLite files or two MSSQL
 * connections depending on the DBType setting read through OverseerRAL. While holding a named
 * mutex shared across processes, it reads two XML schemas embedded in the assembly and passes each
 * to UpdateDatabase on its database. Any messages returned are joined, and a non-empty result
 * throws after the mutex is released. The backup methods copy the SQLite files only.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using NorroVio;
using System.Net.NetworkInformation;

namespace OverseerLib
{
	public class OverseerDB
	{
		/// <summary>
		/// Stored as an integer setting (SQLite = 0, MSSQL = 1). SQLite is used when the setting is
		/// absent.
		/// </summary>
		private enum DBType
		{
			SQLite, 
			MSSQL
		}
		public DAL ConfigDB;
		public DAL DataDB;

		public OverseerDB()
		{                      
			OverseerRAL sr = new OverseerRAL();
			string szCDBServer;
			string szCDBDatabase;
			string szCDBUsername;
			string szCDBPassword;
			string szDDBServer;
			string szDDBDatabase;
			string szDDBUsername;
			string szDDBPassword;
			string szSQLiteCDBFile;
			string szSQLiteDDBFile;

			switch ((DBType)sr.GetIntValue("DBType", (int)DBType.SQLite))
			{
				case DBType.SQLite:
					// This is the Data subfolder of the folder holding this assembly. The default
					// file names below are placed there unless the settings name other paths.
					string dbDir = String.Format("{0}Data\\", Utils.AddBS(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)));

					szSQLiteCDBFile = sr.GetStringValue("SQLite Config Database", String.Format("{0}Overseer4Config.db", dbDir));
					ConfigDB = new DAL_SQLite(szSQLiteCDBFile);
					((DAL_SQLite)ConfigDB).bPooling = false; // needed to not have db locking issues
					((DAL_SQLite)ConfigDB).bBlocking = (1 == sr.GetIntValue("Blocking", 0)); // SQLite can be floaky on network drives due to locking, allow user to override the locking
	
					szSQLiteDDBFile = sr.GetStringValue("SQLite Data Database", String.Format("{0}Overseer4Data.db", dbDir));
					DataDB = new DAL_SQLite(szSQLiteDDBFile);
					((DAL_SQLite)DataDB).bPooling = false; // needed to not have db locking issues
					((DAL_SQLite)DataDB).bBlocking = (1 == sr.GetIntValue("Blocking", 0)); // SQLite can be floaky on network drives due to locking, allow user to override the locking
					break;

				case DBType.MSSQL:
					szCDBServer = sr.GetStringValue("MSSQL Config Server", "(local)");
					szCDBDatabase = sr.GetStringValue("MSSQL Config Database", "Overseer");
					szCDBUsername = sr.GetStringValue("MSSQL Config Username", "overseer");

					// Password is 'overseer' by default
					szCDBPassword = Crypto.Decrypt(sr.GetStringValue("MSSQL Config Password", Crypto.Encrypt("overseer")));

					ConfigDB = new DAL_MSSQL(szCDBServer, szCDBDatabase, szCDBUsername, szCDBPassword);

					szDDBServer = sr.GetStringValue("MSSQL Data Server", "(local)");
					szDDBDatabase = sr.GetStringValue("MSSQL Data Database", "Overseer");
					szDDBUsername = sr.GetStringValue("MSSQL Data Username", "overseer");

					// Password is 'overseer' by default
					szDDBPassword = Crypto.Decrypt(sr.GetStringValue("MSSQL Data Password", Crypto.Encrypt("overseer")));

					DataDB = new DAL_MSSQL(szDDBServer, szDDBDatabase, szDDBUsername, szDDBPassword);
					break;
			}

			// Make sure multiple processes are not trying to apply updates
			Mutex m = new Mutex(false, @"Global\OverseerUpdateDB");
			string szMsg = "";
			// WaitOne with no timeout blocks until no other holder remains.
			if (m.WaitOne())
			{
				try
				{
					// Resource names are the default namespace followed by the file name. Both
					// schemas are read before either database is updated.
					StreamReader srSchema = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("OverseerLib.OverseerConfigDB.xml"));
					string szXMLCDB = srSchema.ReadToEnd();
					srSchema.Close();
					srSchema = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("OverseerLib.OverseerDataDB.xml"));
					string szXMLDDB = srSchema.ReadToEnd();
					srSchema.Close();

					// The config database is updated before the data database. An empty string
					// from both calls means success.
					szMsg += ConfigDB.UpdateDatabase(szXMLCDB);
					szMsg += DataDB.UpdateDatabase(szXMLDDB);
				}
				finally
				{
					// Releasing in finally frees the mutex even when reading a schema or updating
					// a database throws.
					m.ReleaseMutex();
					m.Close();
				}
			}
			if ("" != szMsg)
			{
				// The exception is raised only after the mutex has been released, so other
				// processes can still proceed.
				throw new Exception(String.Format("Error Creating/Updating Database:\r\n{0}", szMsg));
			}
		}

		#region Public Methods

		/// <summary>
		/// Copies a file only when the SQLite path is stored in the settings and the file exists;
		/// otherwise the copy is skipped silently.
		/// </summary>
		public void BackupConfigDB(String pDestinationDirectory)
		{
			OverseerRAL sr = new OverseerRAL();

			switch ((DBType)sr.GetIntValue("DBType", (int)DBType.SQLite))
			{
				case DBType.SQLite:
					string szFile = sr.GetStringValue("SQLite Config Database", "");
					if (szFile.Length > 0 && File.Exists(szFile))
					{
						// The copy always gets the fixed name Overseer4Config.db and replaces any
						// earlier backup there.
						File.Copy(szFile, String.Format("{0}Overseer4Config.db", Utils.AddBS(pDestinationDirectory)), true);
					}
					break;

				case DBType.MSSQL:
					// handled by MSSQL maintenance
					break;
			}
		}

		public void BackupDataDB(String pDestinationDirectory)
		{
			OverseerRAL sr = new OverseerRAL();

			switch ((DBType)sr.GetIntValue("DBType", (int)DBType.SQLite))
			{
				case DBType.SQLite:
					string szFile = sr.GetStringValue("SQLite Data Database", "");
					if (szFile.Length > 0 && File.Exists(szFile))
					{
						// The data backup is always named Overseer4Data.db and overwrites an
						// existing one.
						File.Copy(szFile, String.Format("{0}Overseer4Data.db", Utils.AddBS(pDestinationDirectory)), true);
					}
					break;

				case DBType.MSSQL:
					// handled by MSSQL maintenance
					break;
			}
		}
		#endregion
	}
}
