/*
 * Implements the database layer for Microsoft SQL Server over SqlClient. Either constructor fills
 * the server, database and login fields, parsing a connection string if one is given. ConnectDB
 * rebuilds and opens a fresh connection from those fields on every call. Existence checks query
 * INFORMATION_SCHEMA and sysindexes with bound parameters. MakeFieldSpec renders XML field
 * elements as T-SQL column definitions for the base class's CREATE TABLE and ALTER TABLE logic.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace NorroVio
{
	/// <summary>
	/// Provides a database abstraction layer for ADO.NET connections to a Microsoft SQL Server database instance.
	/// </summary>
	public class DAL_MSSQL : DAL
	{
		/// <summary>
		/// ConnectDB reads these on every call, so changing them affects only connections opened
		/// afterwards.
		/// </summary>
		public String Server;
		public String Database;
		public String User;
		public String Password;
        /// <summary>
        /// When true, ConnectDB ignores User and Password and requests Windows authentication.
        /// </summary>
        public bool IntegratedSecurity = false;
	
		/// <summary>
		/// <para>Creates the abstraction layer for the given server and database.</para>
		/// <para>If neither user nor password is given, integrated security is used.</para>
		/// <para>Example:</para>
        /// <para>dal = new DAL_MSSQL("localhost", "test", "programmer2", "");</para>
		/// </summary>
        /// <param name="pServer">The server or sometimes hostname of the database server.</param>
        /// <param name="pDatabase">The database name.</param>
        /// <param name="pUser">The database server user login.</param>
        /// <param name="pPassword">The database server user password.</param>
		/// <returns></returns>
		public DAL_MSSQL(String pServer, String pDatabase, String pUser = "", String pPassword = "")
		{
            // bUpdateDBInsideTransaction keeps its base value of false, so UpdateDatabase runs
            // here without an explicit transaction.
            TopLimit = DALUtil.TopLimitOutput.TopFormatted;
            bMultipleColumnsInAlterStatement = true;

            Server = pServer;
            Database = pDatabase;
            User = pUser;
            Password = pPassword;

            // Integrated security applies only when both the user and the password are null or
            // empty; a user with an empty password still uses a SQL login.
            if (String.IsNullOrEmpty(User) && String.IsNullOrEmpty(Password))
            {
                IntegratedSecurity = true;
            }
		}

        /// <summary>
        /// Reads the semicolon-separated key=value items it recognises; unknown keys are ignored,
        /// and fields whose keys are absent stay at their defaults.
        /// </summary>
        public DAL_MSSQL(String pConnString)
        {
            TopLimit = DALUtil.TopLimitOutput.TopFormatted;
            bMultipleColumnsInAlterStatement = true;

            // "Persist Security Info=true;server=myServerAddress;database=myDataBase;User=myUsername;Password=myPassword"
            // "Persist Security Info=true;server=myServerAddress;database=myDataBase;Integrated Security=SSPI"
            string[] items = pConnString.Split(';');
            String item;
            String[] pair;
            String key, value;
            for (int i = 0; i < items.Length; i++)
            {
                item = items[i];
                // Only items that split into exactly a key and a value are used; the empty item
                // after a trailing ';' has one part and is skipped.
                pair = item.Split(new char[] { '=' }, 2);
                if (2 == pair.Length)
                {
                    // Keys are lowercased and trimmed, so "Data Source " and "data source" both
                    // match the same case.
                    key = pair[0].Trim().ToLower();
                    value = pair[1].Trim();
                    switch (key)
                    {
                        case "integrated security":
                        case "trusted_connection":
                            // Only "true", "yes" or "sspi" in any letter case enable it; for example
                            // "Integrated Security=SSPI" and "Integrated Security=yes" give true and
                            // "Integrated Security=no" gives false.
                            IntegratedSecurity = "true" == value.Trim().ToLower() || "yes" == value.Trim().ToLower() || "SSPI" == value.Trim().ToUpper();
                            break;

                        case "server":
                        case "data source":
                            Server = value.Trim();
                            break;

                        case "database":
                        case "initial catalog":
                            Database = value.Trim();
                            break;

                        case "user":
                        case "user id":
                        case "uid":
                            User = value.Trim();
                            break;

                        case "password":
                        case "pwd":
                            Password = value.Trim();
                            break;
                    }
                }
            }
        }

        public override String GetBackupFilePath(String pDirectory)
        {
            // The name is the database name without extension plus a minute-resolution timestamp,
            // for example Sales_yyyy-MM-dd_HHmm.db, so two backups in the same minute get the same
            // path.
            return String.Format("{0}{1}_{2}.db", Utils.AddBS(pDirectory), System.IO.Path.GetFileNameWithoutExtension(Database), DateTime.Now.ToString("yyyy-MM-dd_HHmm"));
        }

        public override void SetIdentityInsert(DALCommand pCmd, String pTable, bool pSetting)
        {
            // Overwrites the caller's CommandText and clears its parameters, so the caller must
            // set the insert text again after calling this.
            pCmd.CommandText = String.Format("SET IDENTITY_INSERT {0} {1}", pTable, pSetting ? "ON" : "OFF");
            pCmd.ClearParams();
            pCmd.ExecuteNonQuery();
        }

        public override String GetBeginTransactionCommand()
        {
            // Sent by UpdateDatabase only when bUpdateDBInsideTransaction is true, which this
            // class leaves false.
            return "BEGIN TRANSACTION";
        }

        public override String GetEndTransactionCommand()
        {
            return "COMMIT";
        }

        public override DbDataAdapter CreateDataAdapter(DALCommand pCmd)
        {
            // pCmd.cmd must be a SqlCommand, meaning it came from a connection made by this class;
            // any other command type throws InvalidCastException.
            return new SqlDataAdapter((SqlCommand)pCmd.cmd);
        }

		/// <summary>
		/// Overriding DAL.ConnectDB() we connect to a MS SQL Server instance, using integrated (trusted)
		/// security when IntegratedSecurity is set and the given user login otherwise.
		/// </summary>
		/// <returns></returns>
		public override DALConnection ConnectDB()
		{
            // The bool bPooling is formatted as "True" or "False", which SqlClient accepts for
            // Pooling.
            String strConn;

            if (IntegratedSecurity)
            {
                strConn = String.Format("Persist Security Info=true;server={0};database={1};Integrated Security=SSPI;Pooling={2}",
                    Server, Database, bPooling);
            }
            else
            {
                SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
                csb.PersistSecurityInfo = true;
                csb.DataSource = Server ?? "";
                csb.InitialCatalog = Database ?? "";
                csb.UserID = User ?? "";
                csb.Password = Password ?? "";
                csb.Pooling = bPooling;
                strConn = csb.ConnectionString;
            }

			SqlConnection myConn = new SqlConnection(strConn);
			// A connection failure throws SqlException, which derives from DbException, so
			// UpdateDatabase returns its message instead of throwing.
			myConn.Open();

            return new DALConnection(myConn, this);
		}

		public override bool TableExists(String pTableName, DALConnection pConn)
		{
            using (DALCommand cmd = pConn.CreateCommand())
            {
                // Only base tables match, so a view with the name reports false; the name is not
                // schema-qualified, so a table of that name in any schema counts.
                cmd.CommandText = SanitizeQuery("SELECT 1 FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE='BASE TABLE' AND TABLE_NAME=@TableName");
                cmd.AddParamWithValue("@TableName", pTableName);
                return cmd.ExecuteScalarExists();
            }
		}

		public override bool FieldExists(String pTableName, String pFieldName, DALConnection pConn)
		{
            using (DALCommand cmd = pConn.CreateCommand())
            {
                // Any object in INFORMATION_SCHEMA.COLUMNS with the table name matches, views
                // included.
                cmd.CommandText = SanitizeQuery("SELECT 1 FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME=@TableName AND COLUMN_NAME=@ColumnName");
                cmd.AddParamWithValue("@TableName", pTableName);
                cmd.AddParamWithValue("@ColumnName", pFieldName);
                return cmd.ExecuteScalarExists();
            }
		}

        public override bool IndexExists(String pTableName, String pIndexName, DALConnection pConn)
        {
            using (DALCommand cmd = pConn.CreateCommand())
            {
                // The index is looked up by name in sysindexes within pTableName.
                cmd.CommandText = SanitizeQuery("SELECT 1 FROM sysindexes WHERE name=@IndexName AND id=OBJECT_ID(@TableName)");
                cmd.AddParamWithValue("@IndexName", pIndexName);
                cmd.AddParamWithValue("@TableName", pTableName);
                return cmd.ExecuteScalarExists();
            }
        }

        /// <summary>
        /// <para>Creates the field spec for a MS SQL Server CREATE TABLE query.</para>
        /// <para>See base class DAL for usage examples.</para>
        /// </summary>
        /// <param name="xmlFieldSpec"></param>
        /// <returns></returns>
        public override String MakeFieldSpec(XmlElement xmlFieldSpec)
        {
            // Example: name="Price" type="decimal" length="10" scale="2" null="false" default="0"
            // produces "Price decimal(10,2)  not null  default 0 ".
            String strFieldSpec = xmlFieldSpec.GetAttribute("name") + " ";

            // first manage "char(x)" "decimal(x,y)" "numeric(x,y)" databases
            String lower_type = xmlFieldSpec.GetAttribute("type").ToLower();
            // The type is lowercased before matching, so "VARCHAR" also gets its length.
            switch (lower_type)
            {
                case "varchar":
                    strFieldSpec += "varchar(" + xmlFieldSpec.GetAttribute("length") + ") ";
                    break;
                case "char":
                    strFieldSpec += "char(" + xmlFieldSpec.GetAttribute("length") + ") ";
                    break;
                case "decimal":
                    strFieldSpec += "decimal(" + xmlFieldSpec.GetAttribute("length") + "," + xmlFieldSpec.GetAttribute("scale") + ") ";
                    break;
                case "numeric":
                    strFieldSpec += "numeric(" + xmlFieldSpec.GetAttribute("length") + "," + xmlFieldSpec.GetAttribute("scale") + ") ";
                    break;
                default:
                    // Any other type text is copied verbatim, so values such as "int
                    // identity(1,1)" or "datetime" go straight into the SQL.
                    strFieldSpec += xmlFieldSpec.GetAttribute("type") + " ";
                    break;
            }

            // Only the exact string "true" makes the column nullable; a missing or differently
            // cased attribute yields not null.
            strFieldSpec += ("true" == xmlFieldSpec.GetAttribute("null")) ? " null " : " not null ";

            if ("" != xmlFieldSpec.GetAttribute("default"))
            {
                // The default is inserted raw, so text defaults must carry their own quotes in the
                // XML, for example default="'none'".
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
            // @@IDENTITY returns the last identity value generated in the current session, so it
            // must run on the same connection as the insert.
            return "SELECT @@IDENTITY";
        }

        public override int GetUserTableCount(DALConnection pConn)
        {
            using (DALCommand cmd = pConn.CreateCommand())
            {
                // Counts only base tables; UpdateDatabase treats zero as an empty database.
                cmd.CommandText = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE='BASE TABLE'";
                return cmd.ExecuteScalarInt32();
            }
        }
	}
}
