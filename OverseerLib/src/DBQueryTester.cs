/*
 * Runs the resource's query and reads its scalar result (StringResult, also %SQLRESULT% in
 * notification texts); dData is the time the query took in milliseconds.
 */
using System;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading;

namespace OverseerLib
{
    /// <summary>
    /// Tester for a ResourceDBQuery: it opens a connection of the resource's kind, runs its query
    /// with ExecuteScalar, and turns the elapsed time and the scalar into a ResourceCheckResult.
    /// StringResult keeps the last scalar read and still holds the previous run's value when a test
    /// throws before setting it.
    /// </summary>
    public class DBQueryTester : ResourceTester
    {
        /// <summary>
        /// Typed view of the base class's resource, which the constructor receives as a
        /// ResourceDBQuery.
        /// </summary>
        private ResourceDBQuery _ResourceDBQuery { get { return (ResourceDBQuery)_Resource; } }

        public string StringResult { get; private set; }

        public DBQueryTester(ResourceDBQuery pResource) : base(pResource)
        {
            StringResult = "";
        }

        /// <summary>
        /// MSSQL builds a SqlClient string from server and database, with Windows login or a stored
        /// credential; every other DBType goes through ODBC by DSN name.
        /// </summary>
        private DbConnection CreateConnection()
        {
            if (ResourceDBQuery._DBType.MSSQL == _ResourceDBQuery.DBType)
            {
                SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
                csb.DataSource = _ResourceDBQuery.ServerName;
                csb.InitialCatalog = _ResourceDBQuery.DatabaseName;
                if (ResourceDBQuery._MSSQLLoginType.WindowsIntegratedAuthentication == _ResourceDBQuery.SQLLoginType)
                {
                    csb.IntegratedSecurity = true;
                }
                else
                {
                    Credential cred = Credential.GetByID(_ResourceDBQuery.PasswordID);
                    // A missing credential gives an empty user and password, so the problem
                    // surfaces as a login error when the connection opens, not here.
                    csb.UserID = null == cred ? "" : cred.Username;
                    csb.Password = null == cred ? "" : cred.Password;
                }
                return new SqlConnection(csb.ConnectionString);
            }
            OdbcConnectionStringBuilder ocsb = new OdbcConnectionStringBuilder();
            ocsb.Dsn = _ResourceDBQuery.DSNName;
            // UID and PWD are added only when a DSN user name is set; otherwise no login is put in
            // the string.
            if (_ResourceDBQuery.DSNUserName.Length > 0)
            {
                ocsb["UID"] = _ResourceDBQuery.DSNUserName;
                ocsb["PWD"] = _ResourceDBQuery.DSNPassword;
            }
            return new OdbcConnection(ocsb.ConnectionString);
        }

        /// <summary>
        /// pResult pOp pValue, numerically when both are numbers, else as text.
        /// </summary>
        private static bool Compare(string pResult, string pOp, string pValue)
        {
            // Both strings are parsed with the invariant culture, so "1.5" means the same on any
            // locale. Example: "10" against "9" both parse and compare as 10 > 9, whereas as text
            // "10" would sort first. A pair such as "abc" and "5" falls back to case-insensitive
            // ordinal text.
            double dResult, dValue;
            int iCompare;
            if (double.TryParse(pResult, NumberStyles.Float, CultureInfo.InvariantCulture, out dResult) && double.TryParse(pValue, NumberStyles.Float, CultureInfo.InvariantCulture, out dValue))
            {
                iCompare = dResult.CompareTo(dValue);
            }
            else
            {
                iCompare = String.Compare(pResult, pValue, StringComparison.OrdinalIgnoreCase);
            }
            // Any operator not listed here, including "=" and "==", is treated as equality.
            switch (pOp)
            {
                case "!=": return 0 != iCompare;
                case ">": return iCompare > 0;
                case "<": return iCompare < 0;
                case ">=": return iCompare >= 0;
                case "<=": return iCompare <= 0;
                default: return 0 == iCompare;
            }
        }

        protected override ResourceCheckResult CoreTest()
        {
            OverseerLog.Write("Querying {0}", _ResourceDBQuery.cHostName);
            ResourceCheckResult ret = new ResourceCheckResult();
            try
            {
                // The timing covers creating and opening the connection as well as the query.
                DateTime dtStart = DateTime.Now;
                using (DbConnection conn = CreateConnection())
                {
                    conn.Open();
                    using (DbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = _ResourceDBQuery.SQLQuery;
                        object oResult = cmd.ExecuteScalar();
                        // Null (no rows) and DBNull (a NULL value) both become "", which Compare
                        // then sees as empty text.
                        StringResult = null == oResult || DBNull.Value == oResult ? "" : Convert.ToString(oResult, CultureInfo.InvariantCulture);
                    }
                }
                // Example: 1234.6 ms becomes 1235 through Convert.ToInt32's rounding.
                int iDuration = Convert.ToInt32(DateTime.Now.Subtract(dtStart).TotalMilliseconds);
                ret.dData = iDuration;
                // The slow check comes first, so a query that is both slow and has a failing
                // result reports only the time.
                if (_ResourceDBQuery.FailSlow && iDuration > _ResourceDBQuery.SlowLimit)
                {
                    ret.State = ResourceState.Failure;
                    ret.strError = String.Format("Query took {0}ms, which exceeds the limit of {1}ms", iDuration, _ResourceDBQuery.SlowLimit);
                }
                else if (_ResourceDBQuery.FailScalar && Compare(StringResult, _ResourceDBQuery.FailScalarOp, _ResourceDBQuery.FailScalarValue))
                {
                    // Example: with FailScalarOp "<" and FailScalarValue "5", a result of "3"
                    // fails with "Query result '3' < '5'".
                    ret.State = ResourceState.Failure;
                    ret.strError = String.Format("Query result '{0}' {1} '{2}'", StringResult, _ResourceDBQuery.FailScalarOp, _ResourceDBQuery.FailScalarValue);
                }
                else
                {
                    ret.State = ResourceState.Success;
                    ret.strInteractiveText = String.Format("Query returned '{0}' in {1}ms", StringResult, iDuration);
                }
            }
            catch (ThreadAbortException tae)
            {
                // Thread aborts are passed on instead of being turned into a Failure like the
                // other exceptions below.
                throw tae;
            }
            catch (Exception ex)
            {
                // Any other exception, from connecting or from the query, is logged in full and
                // becomes a Failure carrying only its message.
                OverseerLog.Write("Exception: {0}", ex.ToString());
                ret.State = ResourceState.Failure;
                ret.strError = ex.Message;
            }
            return ret;
        }
    }
}
