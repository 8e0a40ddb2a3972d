/*
 * The general application object of a BRASATEC product: its machine settings in the registry (ral),
 * its one database (SQLite by default, Microsoft SQL Server when chosen) brought up to date from the
 * schema the product supplies, the application settings kept in that database, and its licence. A
 * product derives from it, supplies its schema, licence and database file name, keeps the single
 * instance and calls Init once that instance is reachable.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;

namespace NorroVio
{
	/// <summary>
	/// Reports start-up progress, e.g. to the console's splash screen.
	/// </summary>
	public delegate void AppStartupCallback(string pMessage);

	public abstract class BRASATECApp
	{
		/// <summary>
		/// The values are the ones stored in the registry value "DBType".
		/// </summary>
		public enum DBType
		{
			[Description("SQLite")]
			SQLite = 0,
			[Description("Microsoft SQL Server")]
			MSSQL = 1
		}

		/// <summary>
		/// The running application, for the helpers of this library (CoreEmailSender).
		/// </summary>
		internal static BRASATECApp Instance = null;

		private readonly string _strCompany;
		private readonly string _strProduct;
		private readonly AppStartupCallback _StartupCallback;

		public RAL ral { get; private set; }
		public DAL db { get; private set; }
		public AppSettings Settings { get; private set; }
		public License License { get; private set; }

		protected BRASATECApp(string pCompany, string pProduct, AppStartupCallback pCallback)
		{
			_strCompany = pCompany;
			_strProduct = pProduct;
			_StartupCallback = pCallback;
			ral = new RAL(pCompany, pProduct, false);
			Instance = this;
		}

		#region Product parts
		/// <summary>
		/// One db/table/field schema document holding every table of the product.
		/// </summary>
		protected abstract string GetSchemaXML();
		protected abstract License CreateLicense();
		protected abstract string DatabaseFileName { get; }
		/// <summary>
		/// Runs after each (re)opening of the database, once db and Settings are set.
		/// </summary>
		protected virtual void OnDatabaseReady() { }
		#endregion

		/// <summary>
		/// Opens the database and the licence. The derived class calls it once its instance can be
		/// reached by GetInstance, because OnDatabaseReady may already need it.
		/// </summary>
		protected void Init()
		{
			Reload();
			ReportProgress("Checking license...");
			License = CreateLicense();
		}

		protected void ReportProgress(string pMessage)
		{
			Log.Write(pMessage);
			if (null != _StartupCallback)
			{
				_StartupCallback(pMessage);
			}
		}

		#region Database settings (registry)
		public DBType DatabaseType
		{
			get { return (DBType)ral.GetIntValue("DBType", (int)DBType.SQLite); }
			set { ral.SetIntValue("DBType", (int)value); }
		}

		/// <summary>
		/// By default the file lives in a data folder every program of the product on this machine
		/// shares (e.g. C:\ProgramData\Company\Product, /usr/share/Company/Product under Mono).
		/// </summary>
		public string SQLiteDatabasePath
		{
			get { return ral.GetStringValue("SQLite Database", Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), _strCompany), _strProduct), DatabaseFileName)); }
			private set { ral.SetStringValue("SQLite Database", value); }
		}

		public string MSSQLServerName
		{
			get { return ral.GetStringValue("MSSQL Server", "(local)"); }
			set { ral.SetStringValue("MSSQL Server", value); }
		}

		public string MSSQLDatabaseName
		{
			get { return ral.GetStringValue("MSSQL Database", _strProduct); }
			set { ral.SetStringValue("MSSQL Database", value); }
		}

		public string MSSQLUserName
		{
			get { return ral.GetStringValue("MSSQL Username", _strProduct.ToLower()); }
			set { ral.SetStringValue("MSSQL Username", value); }
		}

		/// <summary>
		/// Kept encrypted in the registry.
		/// </summary>
		public string MSSQLPassword
		{
			get { return Crypto.Decrypt(ral.GetStringValue("MSSQL Password", Crypto.Encrypt(_strProduct.ToLower()))); }
			set { ral.SetStringValue("MSSQL Password", Crypto.Encrypt(value)); }
		}

		public bool MSSQLIntegrated
		{
			get { return ral.GetBoolValue("MSSQL Integrated", false); }
			set { ral.SetBoolValue("MSSQL Integrated", value); }
		}

		public bool SupportsDatabaseType(DBType pType)
		{
			return Enum.IsDefined(typeof(DBType), pType);
		}
		#endregion

		#region Database
		/// <summary>
		/// (Re)opens the database the settings above choose and brings it up to date.
		/// </summary>
		public void Reload()
		{
			ReportProgress("Opening database...");
			DAL dal;
			switch (DatabaseType)
			{
				case DBType.MSSQL:
					dal = MSSQLIntegrated ? new DAL_MSSQL(MSSQLServerName, MSSQLDatabaseName) : new DAL_MSSQL(MSSQLServerName, MSSQLDatabaseName, MSSQLUserName, MSSQLPassword);
					break;
				default:
					dal = OpenSQLite(SQLiteDatabasePath);
					break;
			}
			UpdateDatabase(dal);
			db = dal;
			Settings = new AppSettings(dal);
			OnDatabaseReady();
		}

		private DAL_SQLite OpenSQLite(string pFile)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(pFile)));
			DAL_SQLite dal = new DAL_SQLite(pFile);
			dal.bPooling = false; // the console and the service share the file
			dal.bBlocking = ral.GetBoolValue("Blocking", false);
			return dal;
		}

		private void UpdateDatabase(DAL pDAL)
		{
			ReportProgress("Updating database...");
			string strSchema = GetSchemaXML();
			string strError;
			// Only one program at a time brings the database up to date.
			using (Mutex m = new Mutex(false, String.Format(@"Global\{0}UpdateDB", _strProduct)))
			{
				m.WaitOne();
				try
				{
					strError = pDAL.UpdateDatabase(strSchema);
				}
				finally
				{
					m.ReleaseMutex();
				}
			}
			if ("" != strError)
			{
				throw new Exception(String.Format("Error Creating/Updating Database:\r\n{0}", strError));
			}
			pDAL.strSchemaXML = strSchema;
		}

		/// <summary>
		/// Copies the SQLite database to pDestination, uses it from then on and removes the old file.
		/// </summary>
		public bool MoveSQLiteDatabase(string pDestination)
		{
			try
			{
				string strSource = SQLiteDatabasePath;
				((DAL_SQLite)db).CloseDatabase();
				File.Copy(strSource, pDestination, true);
				SQLiteDatabasePath = pDestination;
				Reload();
				File.Delete(strSource);
				return true;
			}
			catch (Exception ex)
			{
				Log.Write("MoveSQLiteDatabase({0}) failed: {1}", pDestination, ex.ToString());
				return false;
			}
		}

		/// <summary>
		/// Uses the existing SQLite database pFile from then on, if it can be written.
		/// </summary>
		public bool ChangeSQLiteDatabase(string pFile)
		{
			try
			{
				if (!OpenSQLite(pFile).TestWriteAccess())
				{
					return false;
				}
				SQLiteDatabasePath = pFile;
				Reload();
				return true;
			}
			catch (Exception ex)
			{
				Log.Write("ChangeSQLiteDatabase({0}) failed: {1}", pFile, ex.ToString());
				return false;
			}
		}
		#endregion

		#region Settings (older form of Settings.*)
		public string GetSetting(string pName) { return Settings.GetSetting(pName); }
		public bool GetSettingBool(string pName) { return Settings.GetSettingBool(pName); }
		public int GetSettingInt(string pName) { return Settings.GetSettingInt(pName); }
		public void SetSetting(string pName, string pValue) { Settings.SetSetting(pName, pValue); }
		public void SetSetting(string pName, bool pValue) { Settings.SetSetting(pName, pValue); }
		public void SetSetting(string pName, int pValue) { Settings.SetSetting(pName, pValue); }
		#endregion
	}
}
