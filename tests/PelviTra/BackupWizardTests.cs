/*
 * Drives the backup-and-restore wizard end to end on SQLite files in a per-instance temp
 * directory. A live database is filled, backed up through the wizard, and the backup is restored
 * into an empty database, comparing row listings each time. Private wizard controls are reached by
 * reflection to pick options and advance pages.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using NorroVio;
using PelviTra;
using Xunit;

namespace Overseer.Tests.PelviTraTests
{
	public class BackupWizardTests : IDisposable
	{
		private readonly string _strDir = Path.Combine(Path.GetTempPath(), "pelvitra-" + Guid.NewGuid().ToString("N"));
		private const string Schema = "<db><table name=\"Person\"><field name=\"iID\" type=\"int identity(1,1)\" pk=\"true\"/><field name=\"cName\" type=\"varchar\" length=\"50\" null=\"true\"/></table></db>";

		public BackupWizardTests()
		{
			Directory.CreateDirectory(_strDir);
		}

		public void Dispose()
		{
			// Pools are cleared first so no pooled connection still holds a file open when the
			// directory is deleted.
			SQLiteCloseAll();
			Directory.Delete(_strDir, true);
		}

		private static void SQLiteCloseAll()
		{
			System.Data.SQLite.SQLiteConnection.ClearAllPools();
		}

		private DAL_SQLite OpenDB(string pName)
		{
			DAL_SQLite db = new DAL_SQLite(Path.Combine(_strDir, pName));
			// Without pooling, each connection releases its file when closed.
			db.bPooling = false;
			// An empty string from UpdateDatabase signals success.
			Assert.Equal("", db.UpdateDatabase(Schema));
			db.strSchemaXML = Schema;
			return db;
		}

		private static T Field<T>(object pObject, string pName)
		{
			// An unknown field name makes GetField return null and GetValue then throws.
			return (T)pObject.GetType().GetField(pName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pObject);
		}

		private static string Names(DAL pDB)
		{
			using (DALConnection conn = pDB.ConnectDB())
			using (DALCommand cmd = conn.CreateCommand())
			{
				// Ordering by iID keeps the listing stable, e.g. "2=Bob;3=Cy;".
				cmd.CommandText = "SELECT iID, cName FROM Person ORDER BY iID";
				string s = "";
				foreach (System.Data.DataRow row in cmd.ExecuteDataTable().Rows)
					s += row["iID"] + "=" + row["cName"] + ";";
				return s;
			}
		}

		/// <summary>Options page, then progress page: reaching it runs the copy and moves on to the end.</summary>
		private static void RunWizard(BackupAndRestoreWizard pWizard)
		{
			WizardControl wizard = Field<WizardControl>(pWizard, "wizardControl1");
			wizard.SetNextPage();
			wizard.SetNextPage();
			Assert.Same(Field<CompletionWizardPage>(pWizard, "pgCompletion"), wizard.SelectedPage);
		}

		[Fact]
		public void BackupWritesTheRowsAndRestoreBringsThemBack()
		{
			DAL_SQLite live = OpenDB("live.db");
			// Deleting Ann leaves ids 2 and 3, so the comparisons also check that identity values
			// survive the round trip unchanged.
			using (DALConnection conn = live.ConnectDB())
				conn.QuickExec("INSERT INTO Person (cName) VALUES('Ann'); INSERT INTO Person (cName) VALUES('Bob'); DELETE FROM Person WHERE cName='Ann'; INSERT INTO Person (cName) VALUES('Cy')");
			string strRows = Names(live);
			Assert.Equal("2=Bob;3=Cy;", strRows);

			string strBackup;
			using (BackupAndRestoreWizard backup = new BackupAndRestoreWizard(live))
			{
				backup.SetDefaultBackupPath(_strDir);
				RunWizard(backup);
				Assert.True(backup.BackupCompleted);
				strBackup = backup.BackupFile;
			}
			Assert.Equal(strRows, Names(new DAL_SQLite(strBackup)));

			DAL_SQLite empty = OpenDB("empty.db");
			using (BackupAndRestoreWizard restore = new BackupAndRestoreWizard(empty))
			{
				// The restore option and source file are set before the pages are advanced.
				Field<RadioButton>(restore, "rbRestore").Checked = true;
				Field<TextEdit>(restore, "txtRestoreDatabase").Text = strBackup;
				RunWizard(restore);
			}
			Assert.Equal(strRows, Names(empty));
		}
	}
}
