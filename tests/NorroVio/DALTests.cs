/*
 * Runs the NorroVio data layer against a throwaway SQLite file: it builds and alters a schema from
 * XML, saves and reads back items, and checks a failed reader query under blocking mode and the
 * scalar of an empty set. It then checks the order in which item lists fill a DataTable, and
 * default versus stored values in RAL settings. Person reaches its database through a static
 * field, which each DALTests constructor points at that test's own file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using NorroVio;
using Xunit;

namespace Overseer.Tests.NorroVioTests
{
	/// <summary>A row of the Person table, saved the way the program's items save themselves.</summary>
	public class Person : DataEditableItem
	{
		/// <summary>
		/// Static because GetByID has no instance to ask. It holds whichever database the latest
		/// DALTests constructor assigned.
		/// </summary>
		public static DAL DB;
		public int ID;
		public string Name { get; set; }
		public int Score { get; set; }
		public Person(string pName) { Name = pName; }
		/// <summary>
		/// Reads iScore, so it works only once Schema2 has added that column. The first test reads
		/// a Person back only after that update.
		/// </summary>
		public Person(DALDataReader dr) { ID = dr.GetInt32("iID"); Name = dr.GetString("cName"); Score = dr.GetInt32("iScore"); }
		public override bool New { get { return 0 == ID; } }
		public override int KeyValue { get { return ID; } }
		public override DAL GetDB() { return DB; }
		public override void GetFieldValues(DataFieldList pFieldValues) { pFieldValues.Add("cName", Name); pFieldValues.Add("iScore", Score); }
		/// <summary>
		/// CoreSave's result becomes the ID, so New turns false after the first Save. The test
		/// expects a second Save on the same object to change that row rather than add one.
		/// </summary>
		public override void Save() { ID = CoreSave("Person", "iID", ID); }
		public static Person GetByID(int pID) { return GetByIDCore<Person>(DB, "Person", pID); }
	}

	public class DALTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so each test gets its own folder and
		/// database file, and Dispose deletes them.
		/// </summary>
		private readonly string _strDir = Path.Combine(Path.GetTempPath(), "norrovio-" + Guid.NewGuid().ToString("N"));
		private readonly DAL_SQLite _DB;
		private const string Schema1 = "<db><table name=\"Person\"><field name=\"iID\" type=\"int identity(1,1)\" pk=\"true\"/><field name=\"cName\" type=\"varchar\" length=\"50\" null=\"true\"/><index name=\"ixPersonName\" on=\"cName\"/></table></db>";
		/// <summary>
		/// Same as Schema1 plus the iScore column with default 0 and a Pet table, so UpdateDatabase
		/// must add a column and a table while keeping the index.
		/// </summary>
		private const string Schema2 = "<db><table name=\"Person\"><field name=\"iID\" type=\"int identity(1,1)\" pk=\"true\"/><field name=\"cName\" type=\"varchar\" length=\"50\" null=\"true\"/><field name=\"iScore\" type=\"int\" default=\"0\"/><index name=\"ixPersonName\" on=\"cName\"/></table><table name=\"Pet\"><field name=\"iID\" type=\"int identity(1,1)\" pk=\"true\"/></table></db>";

		public DALTests()
		{
			Directory.CreateDirectory(_strDir);
			_DB = new DAL_SQLite(Path.Combine(_strDir, "test.db"));
			_DB.bPooling = false;
			Person.DB = _DB;
		}

		public void Dispose()
		{
			Directory.Delete(_strDir, true);
		}

		[Fact]
		public void UpdateDatabase_CreatesThenAltersTables()
		{
			Assert.Equal("", _DB.UpdateDatabase(Schema1));
			using (DALConnection conn = _DB.ConnectDB())
			{
				Assert.True(_DB.TableExists("Person", conn));
				Assert.False(_DB.FieldExists("Person", "iScore", conn));
			}
			// Inserted between the two updates, so the read at the end shows that altering Person
			// kept its rows. In a fresh table with identity(1,1) this row gets iID 1.
			using (DALConnection conn = _DB.ConnectDB()) conn.QuickExec("INSERT INTO Person (cName) VALUES('kept')");
			Assert.Equal("", _DB.UpdateDatabase(Schema2));
			using (DALConnection conn = _DB.ConnectDB())
			{
				Assert.True(_DB.FieldExists("Person", "iScore", conn));
				Assert.True(_DB.TableExists("Pet", conn));
				Assert.True(_DB.IndexExists("Person", "ixPersonName", conn));
			}
			Assert.Equal("kept", Person.GetByID(1).Name);
		}

		[Fact]
		public void CoreSave_InsertsThenUpdates_GetByIDCoreReadsBack()
		{
			_DB.UpdateDatabase(Schema2);
			Person p = new Person("Ann") { Score = 3 };
			p.Save();
			Assert.NotEqual(0, p.ID);
			p.Score = 7;
			p.Save();
			Person back = Person.GetByID(p.ID);
			Assert.Equal("Ann", back.Name);
			Assert.Equal(7, back.Score);
			// No row has the next key, and GetByID is expected to return null rather than throw.
			Assert.Null(Person.GetByID(p.ID + 1));
			// a reader query that fails leaves the database free for other threads
			_DB.bBlocking = true;
			using (DALConnection conn = _DB.ConnectDB())
			using (DALCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = "SELECT cName FROM Nowhere";
				Assert.ThrowsAny<Exception>(() => cmd.ExecuteReader());
			}
			// If the failed reader had left the database locked, this read would block and Join
			// would give false after 10 seconds. IsBackground keeps a hung thread from holding the
			// test process open.
			Thread other = new Thread(() => Person.GetByID(p.ID)) { IsBackground = true };
			other.Start();
			Assert.True(other.Join(10000));
		}

		[Fact]
		public void ScalarOfEmptySet_IsZero()
		{
			_DB.UpdateDatabase(Schema2);
			using (DALConnection conn = _DB.ConnectDB())
			using (DALCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = "SELECT MAX(iScore) FROM Person";
				// MAX over an empty table is NULL in SQL, and ExecuteScalarInt32 is expected to
				// turn that into 0.
				Assert.Equal(0, cmd.ExecuteScalarInt32());
			}
		}
	}

	public class ListTests
	{
		private class Item : DataEditableItem
		{
			public int ID { get; set; }
			public string Name { get; set; }
			public override int KeyValue { get { return ID; } }
		}

		private static DataTable MakeTable()
		{
			DataTable table = new DataTable();
			table.Columns.Add("object", typeof(object));
			table.Columns.Add("ID", typeof(int));
			table.Columns.Add("Name", typeof(string));
			return table;
		}

		private static string Names(DataTable pTable)
		{
			List<string> names = new List<string>();
			foreach (DataRow row in pTable.Rows) names.Add((string)row["Name"]);
			return string.Join(",", names);
		}

		[Fact]
		public void GenericUpdateTable_KeepsListOrder()
		{
			DataEditableItemList<Item> list = new DataEditableItemList<Item>();
			list.Add(new Item { ID = 1, Name = "a" });
			list.Add(new Item { ID = 2, Name = "b" });
			list.Add(new Item { ID = 3, Name = "c" });
			DataTable table = MakeTable();
			list.UpdateTable(table);
			Assert.Equal("a,b,c", Names(table));
			list.Insert(1, new Item { ID = 4, Name = "d" });
			list.UpdateTable(table);
			// The new item was inserted at index 1 after the table was first filled, so its row
			// must land second rather than be appended.
			Assert.Equal("a,d,b,c", Names(table));
		}

		[Fact]
		public void UpdateTable_KeepsListOrder()
		{
			DataEditableItemList list = new DataEditableItemList();
			list.Add(new Item { ID = 1, Name = "a" });
			list.Add(new Item { ID = 2, Name = "b" });
			list.Add(new Item { ID = 3, Name = "c" });
			DataTable table = MakeTable();
			list.UpdateTable(table);
			Assert.Equal("a,b,c", Names(table));
			// Removes "c" before the insert, so the table must drop that row and also place "d"
			// second.
			list.RemoveAt(2);
			list.Insert(1, new Item { ID = 4, Name = "d" });
			list.UpdateTable(table);
			Assert.Equal("a,d,b", Names(table));
		}
	}

	public class RALTests
	{
		[Fact]
		public void AbsentValueGivesDefault_SetValueIsRead()
		{
			// A random subkey name keeps each run's values apart from earlier runs.
			RAL ral = new RAL("OverseerTests", Guid.NewGuid().ToString("N"), false);
			Assert.Equal(12344, ral.GetIntValue("Service TCP Port", 12344));
			Assert.Equal("x", ral.GetStringValue("Path", "x"));
			Assert.False(ral.GetBoolValue("FirstRunDone", false));
			ral.SetBoolValue("FirstRunDone", true);
			ral.SetIntValue("Service TCP Port", 5000);
			Assert.True(ral.GetBoolValue("FirstRunDone", false));
			Assert.Equal(5000, ral.GetIntValue("Service TCP Port", 12344));
			RAL node = ral.GetSubKeyNode("WindowPos");
			// A subkey node with nothing stored yet returns the given default.
			Assert.Equal(-1, node.GetIntValue("Left", -1));
		}
	}
}
