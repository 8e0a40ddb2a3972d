using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace NorroVio
{
    public class DAL_SQLite : DAL
    {
        /// <summary>
        /// The same path feeds the Data Source, the mutex name and the backup file name.
        /// </summary>
        public String strDatabase;

        /// <summary>
        /// Enable support for older versions?
        /// </summary>
        public bool bLegacy = false;

        /// <summary>
        /// Every DAL_SQLite built for the same path string shares this mutex, across processes and
        /// sessions, because its name is derived from the path in the Global namespace.
        /// </summary>
        protected Mutex _LockMutex;
        /// <summary>
        /// When false, Lock returns the base lock and never waits on the mutex.
        /// </summary>
        public bool bBlocking = false;

        /// <summary>
        /// Valid values are "off", "normal", and "full".
        /// </summary>
        public String strSynchronous = "off";

        public DAL_SQLite(String pDatabase)
        {
            // SQLite gets LIMIT-style row limits, one column per ALTER TABLE, and schema updates
            // wrapped in BEGIN TRANSACTION and COMMIT.
            TopLimit = DALUtil.TopLimitOutput.LimitFormatted;
            bMultipleColumnsInAlterStatement = false;
            bUpdateDBInsideTransaction = true;

            strDatabase = pDatabase;

            // Full control for the built-in Users group lets processes under other accounts open
            // and wait on the same named mutex.
            MutexSecurity security = new MutexSecurity();
            security.AddAccessRule(new MutexAccessRule(new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null), MutexRights.FullControl, AccessControlType.Allow));
            bool created;
            // The backslash separates the kernel namespace from the name, so path backslashes
            // become dots; for example C:\Data\app.db maps to Global\C:.Data.app.db. The mutex is
            // created unowned, and a different spelling or case of the path gives a different
            // mutex.
            _LockMutex = new Mutex(false, String.Format("Global\\{0}", strDatabase.Replace("\\", ".")), out created, security);
        }

        public void CloseDatabase()
        {
            // ClearAllPools closes every pooled System.Data.SQLite connection in the process, for
            // all databases and not only this file.
            SQLiteConnection.ClearAllPools();
        }

        public override String GetBackupFilePath(String pDirectory)
        {
            // Example: C:\Data\app.db gives app_yyyy-MM-dd_HHmm.db inside pDirectory, with minute
            // resolution.
            return String.Format("{0}{1}_{2}.db", Utils.AddBS(pDirectory), System.IO.Path.GetFileNameWithoutExtension(strDatabase), DateTime.Now.ToString("yyyy-MM-dd_HHmm"));
        }

        public override String GetBeginTransactionCommand()
        {
            // Because this class sets bUpdateDBInsideTransaction, every CREATE and ALTER of one
            // UpdateDatabase run is committed together.
            return "BEGIN TRANSACTION";
        }

        public override String GetEndTransactionCommand()
        {
            return "COMMIT";
        }

        /// <summary>
        /// Returns true only when a value written to a scratch table reads back unchanged. Pools
        /// are cleared before and after the check, so it uses a fresh connection and leaves none
        /// open. Any exception is logged and gives false, including a failed CREATE when a
        /// TestWriteAccess table already exists.
        /// </summary>
        public bool TestWriteAccess()
        {
            try
            {
                CloseDatabase();
                using (DALConnection conn = ConnectDB())
                {
                    DALCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "CREATE TABLE TestWriteAccess (test int)";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "INSERT INTO TestWriteAccess values(123)";
                    cmd.ExecuteNonQuery();

                    cmd.CommandText = "SELECT test from TestWriteAccess";
                    // Comparing with the inserted value confirms that the write actually reached
                    // the file, not just that the statements ran.
                    if (123 == cmd.ExecuteScalarInt32())
                    {
                        cmd.CommandText = "DROP TABLE TestWriteAccess";
                        cmd.ExecuteNonQuery();
                        CloseDatabase();
                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                // The full exception text, stack trace included, is logged; the method still
                // reaches the cleanup below.
                Log.Write("DAL_SQLite.TestWriteAccess FAILED: {0}", exc.ToString());
            }

            CloseDatabase();
            return false;
        }

        /// <summary>
        /// In blocking mode WaitOne waits indefinitely for the mutex, and the DALLock receives the
        /// mutex the calling thread now owns. Mutex ownership is per thread, so release must happen
        /// on that same thread.
        /// </summary>
        public override DALLock Lock()
        {
            if (bBlocking)
            {
                _LockMutex.WaitOne();
                return new DALLock(_LockMutex);
            }
            else
            {
                return base.Lock();
            }
        }

        public override DbDataAdapter CreateDataAdapter(DALCommand pCmd)
        {
            // pCmd.cmd must be a SQLiteCommand from a connection of this class, or the cast throws
            // InvalidCastException.
            return new SQLiteDataAdapter((SQLiteCommand)pCmd.cmd);
        }

        public override DALConnection ConnectDB()
        {
            // The bools format as "True" or "False", and strSynchronous is inserted verbatim, so
            // it should be one of off, normal or full.
            String strConn = String.Format("Data Source={0};Pooling={1};Legacy Format={2};Synchronous={3}", strDatabase, bPooling, bLegacy, strSynchronous);
            SQLiteConnection thisConn = new SQLiteConnection(strConn);
            thisConn.Open();
            return new DALConnection(thisConn, this);
        }

        public override bool TableExists(String pTableName, DALConnection pConn)
        {
            using (DALCommand cmd = pConn.CreateCommand())
            {
                // sqlite_master lists every table, index and view in the file; type='table' limits
                // the match to tables.
                cmd.CommandText = "SELECT 1 FROM sqlite_master WHERE type='table' AND name=@TableName";
                cmd.AddParamWithValue("@TableName", pTableName);
                return cmd.ExecuteScalarExists();
            }
        }

        public override bool FieldExists(String pTableName, String pFieldName, DALConnection pConn)
        {
            using (DALCommand cmd = pConn.CreateCommand())
            {
                cmd.CommandText = String.Format("pragma table_info({0})", pTableName);
                using (DALDataReader pcurTableInfo = cmd.ExecuteReader())
                {
                    while (pcurTableInfo.Read())
                    {
                        // The column name is compared with C# ==, which is case-sensitive.
                        if (pFieldName == pcurTableInfo.GetString("name"))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        public override bool IndexExists(String pTableName, String pIndexName, DALConnection pConn)
        {
            using (DALCommand cmd = pConn.CreateCommand())
            {
                // Unlike the MSSQL version, the match requires both the owning table and the index
                // name.
                cmd.CommandText = "SELECT count(*) FROM sqlite_master WHERE type='index' AND tbl_name=@TableName AND name=@IndexName";
                cmd.AddParamWithValue("@TableName", pTableName);
                cmd.AddParamWithValue("@IndexName", pIndexName);
                return cmd.ExecuteScalarInt32() > 0;
            }
        }

        /// <summary>
        /// <para>Creates the field spec for a SQLite CREATE TABLE query.</para>
        /// <para>See base class DAL for usage examples.</para>
        /// </summary>
        /// <param name="xmlFieldSpec"></param>
        /// <returns></returns>
        public override String MakeFieldSpec(XmlElement xmlFieldSpec)
        {
            // Example: name="Id" type="int identity(1,1)" pk="true" produces "Id INTEGER not null
            // PRIMARY KEY ". In SQLite an INTEGER PRIMARY KEY column aliases the rowid and is
            // assigned automatically on insert.
            String strFieldSpec = xmlFieldSpec.GetAttribute("name") + " ";

            // The type is lowercased first, so matching is case-insensitive here; a type not
            // listed below adds nothing, leaving the column without a declared type.
            switch (xmlFieldSpec.GetAttribute("type").ToLower())
            {
                case "datetime":
                    strFieldSpec += "DATETIME";
                    break;
                case "varchar":
                case "char":
                case "text":
                    strFieldSpec += "TEXT";
                    break;
                case "decimal":
                case "numeric":
                    // The length and scale attributes are ignored, and these values are stored as
                    // floating point.
                    strFieldSpec += "REAL";
                    break;
                case "bit":
                case "int":
                case "int identity(1,1)":
                    // bit values are kept as 0 or 1 integers, and the identity form relies on the
                    // INTEGER PRIMARY KEY rowid behaviour.
                    strFieldSpec += "INTEGER";
                    break;
            }

            strFieldSpec += ("true" == xmlFieldSpec.GetAttribute("null")) ? " null " : " not null ";

            if ("" != xmlFieldSpec.GetAttribute("default"))
            {
                strFieldSpec += " default " + xmlFieldSpec.GetAttribute("default") + " ";
            }

            if ("true" == xmlFieldSpec.GetAttribute("pk"))
            {
                strFieldSpec += " PRIMARY KEY ";
            }
            return strFieldSpec;
        }

        public override String GetLastIDCommand()
        {
            // last_insert_rowid() is per connection, so it must run on the connection that did the
            // insert.
            return "SELECT last_insert_rowid()";
        }

        public override int GetUserTableCount(DALConnection pConn)
        {
            using (DALCommand cmd = pConn.CreateCommand())
            {
                // Counts every table entry in sqlite_master; zero tells UpdateDatabase to create
                // all tables without checking.
                cmd.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type='table'";
                return cmd.ExecuteScalarInt32();
            }
        }

        public override void DropField(String strTable, String strField, DALConnection conn)
        {
            using (DALCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = String.Format("pragma table_info({0})", strTable);

                List<String> FieldSpecs = new List<string>();
                List<String> FieldNames = new List<string>();
                List<String> PKNames = new List<string>();
                using (DALDataReader pcurTableInfo = cmd.ExecuteReader())
                {
                    while (pcurTableInfo.Read())
                    {
                        if (strField != pcurTableInfo.GetString("name"))
                        {
                            FieldNames.Add(pcurTableInfo.GetString("name"));
                            // Example output for one kept column: "Age INTEGER NOT NULL
                            // DEFAULT(0)".
                            String FieldSpec = String.Format("{0} {1}", pcurTableInfo.GetString("name"), pcurTableInfo.GetString("type"));
                            if (pcurTableInfo.GetBoolean("notnull"))
                            {
                                FieldSpec += " NOT NULL";
                            }

                            // dflt_value holds the default's SQL text, which is wrapped in
                            // parentheses; the DBNull check comes first so columns without a
                            // default add nothing.
                            if (!pcurTableInfo.IsDBNull("dflt_value") && !String.IsNullOrEmpty(pcurTableInfo.GetString("dflt_value")))
                            {
                                FieldSpec += String.Format(" DEFAULT({0})", pcurTableInfo.GetString("dflt_value"));
                            }

                            if (pcurTableInfo.GetBoolean("pk"))
                            {
                                PKNames.Add(pcurTableInfo.GetString("name"));
                            }

                            FieldSpecs.Add(FieldSpec);
                        }
                    }
                }

                if (1 == PKNames.Count)
                {
                    FieldSpecs[FieldNames.IndexOf(PKNames[0])] += " PRIMARY KEY ";
                }
                else if (PKNames.Count > 1)
                {
                    FieldSpecs.Add(String.Format("PRIMARY KEY ({0})", String.Join(",", PKNames.ToArray())));
                }

                // The scratch table name is fixed, so a leftover tmp_drop table makes this CREATE
                // fail before any data is touched.
                cmd.CommandText = String.Format("CREATE TABLE tmp_drop ({0})",
                    String.Join(",", FieldSpecs.ToArray()));
                cmd.ExecuteNonQuery();

                // The same column list is used on both sides, so each value lands in the column of
                // the same name; for example INSERT INTO tmp_drop (Id,Name) SELECT Id,Name FROM
                // Person.
                cmd.CommandText = String.Format("INSERT INTO tmp_drop ({0}) SELECT {0} FROM {1}",
                    String.Join(",", FieldNames.ToArray()), strTable);
                cmd.ExecuteNonQuery();

                cmd.CommandText = String.Format("DROP TABLE {0}", strTable);
                cmd.ExecuteNonQuery();

                // After the rename the rebuilt table takes the original name, so callers see the
                // same table without the dropped column.
                cmd.CommandText = String.Format("ALTER TABLE tmp_drop RENAME TO {0}", strTable);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
