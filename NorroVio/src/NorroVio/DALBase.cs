/*
 * Defines the provider-neutral base of the database layer, which turns an XML schema of the form
 * db/table/field and db/table/index into tables, columns and indexes. UpdateDatabase opens a
 * connection through ConnectDB and counts the user tables once. It then creates each missing table
 * or adds its missing columns, and builds any index whose name is not found yet. Derived providers
 * supply the connection, the existence checks, the field-spec text and the transaction commands.
 * Their constructors tune the shared protected flags that steer query rewriting, ALTER batching
 * and transactional updates.
 */
using System;
using System.Text;
using System.Xml;
using System.Data.Common;

namespace NorroVio
{
	/// <summary>
	/// Provides a database abstraction layer (if the database is implemented using DALConnection).
	/// An instance of DAL may exist to contain generic methods and properties for a given database type.
	/// E.g., if the database is a MySQL database over the ODBC channel, DAL will provide generic methods
	/// for finding and closing database connections, checking if fields and tables exist, but will make no
	/// assumptions regarding the actual content of the database.
	/// Derived classes will be required to implement specific aspects of the database abstraction layer
	/// (in the above stated example, it would be the DAL_MySQL class).
	/// </summary>
	public class DAL
	{
        /// <summary>
        /// Selects how SanitizeQuery rewrites row-limit syntax via DALUtil.TopLimitParse; each
        /// provider constructor sets it (MSSQL uses TopFormatted, SQLite uses LimitFormatted).
        /// </summary>
        protected DALUtil.TopLimitOutput TopLimit = DALUtil.TopLimitOutput.TopFormatted;
        /// <summary>
        /// When true, AlterTable gathers every missing column into one statement such as ALTER
        /// TABLE t ADD a int null , b int null; when false it runs one ALTER TABLE per column.
        /// </summary>
        protected bool bMultipleColumnsInAlterStatement = true;
        /// <summary>
        /// When true, UpdateDatabase brackets all schema work between GetBeginTransactionCommand
        /// and GetEndTransactionCommand, so a provider that sets it must override both.
        /// </summary>
        protected bool bUpdateDBInsideTransaction = false;
		/// <summary>
		/// Determines whether a database can employ connection pooling.
		/// </summary>
		public bool bPooling = true;

        /// <summary>
        /// XML database schema.
        /// </summary>
        public string strSchemaXML = "";

        #region Exclusive Data Control

        /// <summary>
        /// These are raised only by StartExclusiveDataOperation and EndExclusiveDataOperation,
        /// giving subscribers a hook before and after a caller's exclusive work; nothing in this
        /// class raises them on its own.
        /// </summary>
        public event EventHandler BeforeExclusiveDataOperation;
        public event EventHandler AfterExclusiveDataOperation;

        /// <summary>
        /// Handlers run synchronously on the caller's thread, and nothing happens when there are no
        /// subscribers; callers are expected to pair each start with an EndExclusiveDataOperation.
        /// </summary>
        public void StartExclusiveDataOperation() { if (null != BeforeExclusiveDataOperation) BeforeExclusiveDataOperation(this, new EventArgs()); } //raise off the Trigger event and pass any EventHandler parameters
        public void EndExclusiveDataOperation() { if (null != AfterExclusiveDataOperation) AfterExclusiveDataOperation(this, new EventArgs()); } //raise off the Trigger event and pass any EventHandler parameters

        #endregion

		/// <summary>
		/// <para>Implements a non-standard DAL method for the creation of database connections.</para>
		/// <para>Because most of the other DAL methods rely on specific connection details,
		/// all collaborating DAL-objects will have to rely on the ConnectDB() method for connection
		/// creation.</para>
		/// <para>Of course, if wherever DAL-objects are used exclusively without the use of any
		/// such specific connection details, then there should be no reason to require the use
		/// of ConnectDB().</para>
		/// </summary>
		/// <returns></returns>
		public virtual DALConnection ConnectDB()
		{
            // Every schema method here depends on this; both shown overrides open the provider
            // connection before wrapping it in a DALConnection.
            throw new NotImplementedException();
		}

        /// <summary>
        /// Providers cast the wrapped command to their own command type, so the command must come
        /// from a connection made by the same DAL.
        /// </summary>
        public virtual DbDataAdapter CreateDataAdapter(DALCommand pCmd)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The base lock wraps null rather than a mutex, so nothing is waited on; DAL_SQLite
        /// overrides this to block on a shared mutex.
        /// </summary>
        public virtual DALLock Lock()
        {
            return new DALLock(null);
        }

        /// <summary>
        /// Returns an empty string on success or the DbException message on failure. Other
        /// exceptions, such as malformed XML or a provider that lacks an override, propagate to the
        /// caller. With pUpdateExistingTablesOnly set, missing tables are skipped together with
        /// their indexes.
        /// </summary>
        public virtual string UpdateDatabase(string xmlSchema, bool pUpdateExistingTablesOnly = false)
        {
            try
            {
                // LoadXml
                XmlDocument xmldoc = new XmlDocument();
                // A malformed schema raises XmlException here, which the DbException handler below
                // does not catch.
                xmldoc.LoadXml(xmlSchema);

                // Connect
                using (DALConnection conn = ConnectDB())
                {
                    // Counting once lets an empty database skip the per-table TableExists query,
                    // because every table in the schema must then be created.
                    bool bTablesEmpty = 0 == GetUserTableCount(conn);

                    if (bUpdateDBInsideTransaction)
                    {
                        // The transaction is opened with plain SQL text, so if a step below
                        // throws, the end command is never sent by this method.
                        conn.QuickExec(GetBeginTransactionCommand());
                    }

                    bool bOkToIndex;
                    String strTable;
                    // For each table ...
                    foreach (XmlElement xmlTable in xmldoc.SelectNodes("/db/table"))
                    {
                        // Reset for each table and cleared only when a missing table is skipped,
                        // since its indexes could not be created on a table that does not exist.
                        bOkToIndex = true;
                        strTable = xmlTable.GetAttribute("name");
                        // When bTablesEmpty is true, the || short-circuits and TableExists is
                        // never called.
                        if (bTablesEmpty || !TableExists(strTable, conn))
                        {
                            if (pUpdateExistingTablesOnly)
                            {
                                bOkToIndex = false;
                            }
                            else
                            {
                                CreateTable(xmlTable, conn);
                            }
                        }
                        else
                        {
                            // AlterTable only adds columns that are absent; existing columns keep
                            // their type, nullability and default even when the schema changes
                            // them.
                            AlterTable(xmlTable, conn);
                        }
                        if (bOkToIndex)
                        {
                            // For each index ...
                            foreach (XmlElement xmlIndex in xmlTable.SelectNodes("index"))
                            {
                                // Indexes are matched by name only, so an existing index whose
                                // "on" columns changed in the schema is left as it is.
                                if (!IndexExists(strTable, xmlIndex.GetAttribute("name"), conn))
                                {
                                    CreateIndex(xmlTable, xmlIndex, conn);
                                }
                            }
                        }
                    }

                    if (bUpdateDBInsideTransaction)
                    {
                        // Reached only when every table and index was processed without an
                        // exception.
                        conn.QuickExec(GetEndTransactionCommand());
                    }
                }
            }
            catch (DbException exc)
            {
                // Callers detect failure by a non-empty return, so only database errors become a
                // message here.
                return exc.Message;
            }

            return "";
        }

		/// <summary>
		/// Checks whether a specified table exists.
		/// </summary>
		/// <param name="pTableName">The name of the table to look for.</param>
		/// <param name="pConn">An active connection.</param>
		/// <returns></returns>
		public virtual bool TableExists(String pTableName, DALConnection pConn)
		{
			// UpdateDatabase calls this for every schema table unless the database has no user
			// tables, so each provider must override it.
			throw new NotImplementedException();
		}

		/// <summary>
		/// Checks whether a specified field exists in a given table.
		/// </summary>
		/// <param name="pTableName">The name of the table to look in.</param>
		/// <param name="pFieldName">The name of the field to look for.</param>
		/// <param name="pConn">An active connection.</param>
		/// <returns></returns>
		public virtual bool FieldExists(String pTableName, String pFieldName, DALConnection pConn)
		{
			// AlterTable calls this once per schema field, and DropField uses it to decide whether
			// to drop.
			throw new NotImplementedException();
		}

		/// <summary>
		/// Checks whether an index exists for a given table.
		/// </summary>
		/// <param name="pTableName">The name of the table to look in.</param>
		/// <param name="pIndexName">The name of the index to look for.</param>
		/// <param name="pConn">An active connection.</param>
		/// <returns></returns>
		public virtual bool IndexExists(String pTableName, String pIndexName, DALConnection pConn)
		{
			// UpdateDatabase calls this before every CreateIndex, so the result decides whether an
			// index is created again.
			throw new NotImplementedException();
		}

		/// <summary>
		/// <para>Compiles a string that specifies the field specs for a particular field of
		/// a database table given an xml element for that particular field.  Its work
		/// is used in the CREATE TABLE command, but you can use it for ALTER TABLE and INSERT
		/// if you want too.</para>
		/// 
		/// <para>-- technical, but NOT REQUIRED FOR ABSTRACTION --</para>
		/// <para>Here is an example of what is produced from an xml node (bool bTechnical = true):</para>
		/// <para style="white-space: -o-pre-wrap; white-space: -pre-wrap; white-space: -moz-pre-wrap; white-space: pre-wrap; ">
		/// <datatable name="Person">
		///		<field name="LastName" type="char" length="15" null="false" />
		///		<field name="FirstName" type="char" length="15" null="false" />
		///		<field name="Age" type="int" null="true" />
		/// </datatable>
		/// 
		/// MakeFieldSpec( pdatatable.SelectNodes("field")[1], true ) //FirstName field's spec = "FirstName datatype(15) not null"
		/// 
		/// MakeFieldSpec( pdatatable.SelectNodes("field")[2], true ) //Age field's spec = "Age datatype null"
		///		</para>
		/// <para>-- techinical and NOT REQUIRED FOR ABSTRACTION --</para>
		/// <para>Uses key words "default" and "PRIMARY KEY" which are MySQL specific.</para>
		/// </summary>
		/// <param name="xmlFieldSpec">The xml element for the field you wish to have a spec compiled for.</param>
		/// <returns>The field spec string.</returns>
		public virtual String MakeFieldSpec(XmlElement xmlFieldSpec)
		{
            // Overrides must return name, type, null or not null, an optional default and an
            // optional PRIMARY KEY in one string, because CreateTable joins these with commas and
            // AlterTable appends them to ADD.
            throw new NotImplementedException();
		}

        public virtual String SanitizeQuery(String pQuery)
        {
            // Every MSSQL existence query goes through here, so the query text is adjusted to this
            // provider's TopLimit setting before it runs.
            return DALUtil.TopLimitParse(pQuery, TopLimit);
        }

        /// <summary>
        /// Providers return SQL whose scalar result is the key generated by the last insert on the
        /// connection.
        /// </summary>
        public virtual String GetLastIDCommand()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Called only when bUpdateDBInsideTransaction is true.
        /// </summary>
        public virtual String GetBeginTransactionCommand()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Paired with GetBeginTransactionCommand and sent after the last index is created.
        /// </summary>
        public virtual String GetEndTransactionCommand()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// UpdateDatabase treats a result of 0 as an empty database and creates every table without
        /// checking.
        /// </summary>
        public virtual int GetUserTableCount(DALConnection pConn)
        {
            throw new NotImplementedException();
        }

		/// <summary>
		/// <para>Creates an INDEX query for a given index spec and executes it.</para>
		/// <para>-- technical (only employs standard SQL) --</para>
		/// </summary>
		/// <param name="xmlTable"></param>
		/// <param name="xmlIndex"></param>
		/// <param name="conn"></param>
		/// <returns></returns>
		public virtual void CreateIndex(XmlElement xmlTable, XmlElement xmlIndex, DALConnection conn)
		{
            // The "on" attribute is inserted verbatim, so it may list several columns; for example
            // name="ixName" on="LastName, FirstName" in table Person gives CREATE INDEX ixName ON
            // Person(LastName, FirstName). All names are unquoted and must be valid identifiers as
            // written.
            using (DALCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = String.Format(
                    "CREATE INDEX {0} ON {1}({2})",
                    xmlIndex.GetAttribute("name"),
                    xmlTable.GetAttribute("name"),
                    xmlIndex.GetAttribute("on")
                );
                cmd.ExecuteNonQuery();
            }
		}

		/// <summary>
		/// Creates a CREATE TABLE query and executes it for a given xml datatable 
		/// node and the given database connection.
		/// </summary>
		/// <param name="xmlTable">The xml datatable node.</param>
		/// <param name="conn">The database connection.</param>
		/// <returns></returns>
		public virtual void CreateTable(XmlElement xmlTable, DALConnection conn)
		{
			String strTable = xmlTable.GetAttribute("name");
			// The capacity is only a presize taken from the table element's XML length; the
			// builder grows if needed.
			StringBuilder sbFieldSpecBuilder = new StringBuilder(xmlTable.OuterXml.Length);

			// foreach node in xmldoc.SelectNodes("/db/datatable/field")
			// xmldoc.SelectNodes("/db/datatable/field") -returns-> XmlNodeList {field, ...}
			foreach (XmlElement field in xmlTable.SelectNodes("field"))
			{
                // Each spec is followed by ", ", giving for example "LastName char(15)  not null ,
                // Age int  null , " before the trim below.
                sbFieldSpecBuilder.Append(String.Format("{0}, ", MakeFieldSpec(field)));
			}

			// A table element without field children builds no statement at all, so such a table
			// stays missing without an error.
			if (sbFieldSpecBuilder.Length > 0)
			{
				sbFieldSpecBuilder.Length -= 2; //get rid of last ", "

                using (DALCommand cmd = conn.CreateCommand())
                {
                    // Example result: CREATE TABLE Person (LastName char(15)  not null , Age int
                    // null ); the doubled spaces come from MakeFieldSpec and are accepted by SQL.
                    cmd.CommandText = String.Format("CREATE TABLE {0} ({1})", strTable, sbFieldSpecBuilder.ToString());
                    cmd.ExecuteNonQuery();
                }
			}
		}

		/// <summary>
		/// <para>Creates an ALTER TABLE query for a given xml datatable node and performs
		/// the query.  Obviously, it should be better to only perform one query at a
		/// time, compiling all the new field specs (if there are multiple new fields)
		/// and performing only one query.</para>
		/// <para>The most common implicit use for this function is to allow the programmer
		/// to modify the database simply by modifying the XML schema (and I mean modify
		/// rather than append, because someone should also add the deleted field back
		/// directly).</para>
		/// <para>-- technical and not required for abstraction --</para>
		/// </summary>
		/// <param name="xmlTable">The active xml database node.</param>
		/// <param name="conn">The active database connection.</param>
		public virtual void AlterTable(XmlElement xmlTable, DALConnection conn)
		{
			String strTable = xmlTable.GetAttribute("name");
			String strFieldSpecs = "";

			// foreach node in SelectNodes("/db/datatable[@name='{0}']/field")
			// SelectNodes("/db/datatable[@name="Person"]/field") -returns-> XmlNodeList {xmlField, xmlField, ...}
			foreach (XmlElement xmlField in xmlTable.SelectNodes("field"))
			{
				// Only absent columns are processed; an existing column is skipped even if its
				// schema spec differs.
				if (FieldExists(strTable, xmlField.GetAttribute("name"), conn))
				{
					continue;
				}

				if (bMultipleColumnsInAlterStatement)
				{
					// In batch mode the specs are only collected here and run after the loop in
					// one statement.
					strFieldSpecs += String.Format("{0}, ", MakeFieldSpec(xmlField));
				}
				else
				{
                    // Per-column mode, chosen by DAL_SQLite, runs one ALTER TABLE ... ADD per
                    // missing field because that provider does not batch columns.
                    using (DALCommand cmd = conn.CreateCommand())
					{
						cmd.CommandText = String.Format("ALTER TABLE {0} ADD {1}", strTable, MakeFieldSpec(xmlField));
						cmd.ExecuteNonQuery();
					}
				}
			}

            // Nothing runs when no column was missing, so an up-to-date table costs only the
            // FieldExists queries.
            if (bMultipleColumnsInAlterStatement && strFieldSpecs.Length > 0)
            {
                // Trims the last ", ", so "A int  null , B int  null , " becomes "A int  null , B
                // int  null ".
                strFieldSpecs = strFieldSpecs.Substring(0, strFieldSpecs.Length - 2);
                using (DALCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = String.Format("ALTER TABLE {0} ADD {1}", strTable, strFieldSpecs);
                    cmd.ExecuteNonQuery();
                }
            }
		}

		/// <summary>
		/// <para>Drops the specified field if it exists.</para>
		/// <para>-- abstraction-style --</para>
		/// </summary>
		/// <param name="strTable">The database table.</param>
		/// <param name="strField">The database field.</param>
		/// <param name="conn">An active database connection.</param>
		public virtual void DropField(String strTable, String strField, DALConnection conn)
		{
			// When the field is absent this is a no-op, so repeated calls do no harm.
			if (FieldExists(strTable, strField, conn))
			{
                using (DALCommand cmd = conn.CreateCommand())
                {
                    // Standard DROP COLUMN; DAL_SQLite overrides this method with a table rebuild.
                    cmd.CommandText = String.Format("ALTER TABLE {0} DROP COLUMN {1}", strTable, strField);
                    cmd.ExecuteNonQuery();
                }
			}
		}

        /// <summary>
        /// Because the base is a no-op, callers may wrap explicit key inserts in SetIdentityInsert
        /// on any provider.
        /// </summary>
        public virtual void SetIdentityInsert(DALCommand pCmd, String pTable, bool pSetting)
        {
            // Do nothing by default.  Only MS SQL Server supports this command.
        }

        public virtual String GetBackupFilePath(String pDirectory)
        {
            // Providers build a timestamped .db file name inside pDirectory.
            throw new NotImplementedException();
        }
	}
}
