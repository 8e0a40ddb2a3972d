/*
 * Thin wrappers over ADO.NET connections, commands, readers and scalar results that route SQL text
 * and execution through a DAL instance. A DALConnection hands out DALCommands, and setting
 * CommandText passes the text through the DAL's SanitizeQuery. ExecuteNonQuery, ExecuteScalar and
 * ExecuteReader take the DAL's lock, a DALLock that releases a mutex when disposed. Scalar and
 * non-query calls drop the lock before returning, while ExecuteReader hands it to the
 * DALDataReader, which holds it until disposed. The helpers map database NULLs to 0, false, an
 * empty string or DateTime.MinValue.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Data.Common;
using System.Threading;

namespace NorroVio
{
    public class DALConnection : IDisposable
    {
        public DbConnection conn;
        public DAL dal;
        public DALConnection(DbConnection pConn, DAL pDal)
        {
            conn = pConn;
            dal = pDal;
        }
        public DALCommand CreateCommand()
        {
            return new DALCommand(conn.CreateCommand(), this);
        }
        public void QuickExec(string pSQL)
        {
            using (DALCommand cmd = CreateCommand())
            {
                cmd.CommandText = pSQL;
                cmd.ExecuteNonQuery();
            }
        }
        #region IDisposable Members
        /// <summary>
        /// Closes, then disposes, the wrapped connection. Callers nest their command using blocks
        /// inside the connection's, so commands are disposed first.
        /// </summary>
        public void Dispose()
        {
            conn.Close();
            conn.Dispose();
        }
        #endregion
    }

    public class DALCommand : IDisposable
    {
        public DbCommand cmd;
        DALConnection _conn;
        public DALCommand(DbCommand pCmd, DALConnection pConn)
        {
            cmd = pCmd;
            cmd.CommandTimeout = 300; //5 minutes
            _conn = pConn;
        }
        public void Dispose()
        {
            cmd.Dispose();
        }
        public void ClearParams()
        {
            cmd.Parameters.Clear();
        }
        /// <summary>
        /// Updates an existing parameter of that name in place, otherwise adds one, so repeated
        /// calls with the same name never create duplicates.
        /// </summary>
        public void SetParamValue(string strName, object value)
        {
            if (cmd.Parameters.Contains(strName))
            {
                cmd.Parameters[strName].Value = value;
            }
            else
            {
                AddParamWithValue(strName, value);
            }
        }
        public void AddParamWithValue(string strName, object value)
        {
            DbParameter param = cmd.CreateParameter();
            param.ParameterName = strName;
            param.Value = value;
            cmd.Parameters.Add(param);
        }
        public string CommandText
        {
            get {
                return cmd.CommandText;
            }
            set {
                // Only text set through this property passes through SanitizeQuery. GetLastID
                // writes cmd.CommandText directly and does not.
                cmd.CommandText = _conn.dal.SanitizeQuery(value);
            }
        }
        public void ExecuteNonQuery()
        {
            // The lock is held only for this call. The using block releases it even if the command
            // throws.
            using (_conn.dal.Lock())
            {
                cmd.ExecuteNonQuery();
            }
        }
        public int GetLastID()
        {
            // Replaces this command's text and clears its parameters, so the previous statement is
            // lost. It must run on the same command right after the insert, as CoreSave does.
            cmd.CommandText = _conn.dal.GetLastIDCommand();
            cmd.Parameters.Clear();
            return this.ExecuteScalarInt32();
        }
        public DALScalar ExecuteScalar()
        {
            using (_conn.dal.Lock())
            {
                // The scalar is read inside the lock and wrapped, so the lock is released before
                // the caller converts the value.
                return new DALScalar(cmd.ExecuteScalar());
            }
        }
        public bool ExecuteScalarExists()
        {
            return ExecuteScalar().Exists;
        }
        public bool ExecuteScalarBool()
        {
            return ExecuteScalar().ValueBool;
        }
        public Int32 ExecuteScalarInt32()
        {
            return ExecuteScalar().ValueInt32;
        }
        public string ExecuteScalarString()
        {
            return ExecuteScalar().ValueString;
        }
        public DateTime ExecuteScalarDateTime()
        {
            return ExecuteScalar().ValueDateTime;
        }
        public DALDataReader ExecuteReader()
        {
            // On success the lock is not disposed here. Ownership passes to the DALDataReader,
            // which releases it in Dispose, so an undisposed reader keeps the mutex held.
            DALLock dl = _conn.dal.Lock();
            try
            {
                return new DALDataReader(cmd.ExecuteReader(), dl);
            }
            catch
            {
                // Releases the lock only when creating the reader fails, then rethrows the
                // original exception.
                dl.Dispose();
                throw;
            }
        }
        public DataTable ExecuteDataTable()
        {
            DataTable dt = new DataTable();
            // The fill uses a data adapter supplied by the DAL and takes no DAL lock in this
            // method.
            using (DbDataAdapter adpt = _conn.dal.CreateDataAdapter(this))
            {
                adpt.Fill(dt);
            }
            return dt;
        }
    }

    public class DALScalar
    {
        public object ScalarReturn;
        public bool Exists
        {
            get
            {
                // True for any non-null result, including DBNull.Value. A NULL column value still
                // counts as existing; only a query returning no row gives null.
                return (null != ScalarReturn);
            }
        }
        public int ValueInt32
        {
            get
            {
                return (ScalarReturn == null || DBNull.Value == ScalarReturn) ? 0 : Convert.ToInt32(ScalarReturn);
            }
        }
        public string ValueString
        {
            get
            {
                return ScalarReturn == null ? "" : Convert.ToString(ScalarReturn);
            }
        }
        public bool ValueBool
        {
            get
            {
                // Converts to Int32 and treats only positive values as true. For example, 1 gives
                // true, while 0, -1 and NULL give false.
                return (ScalarReturn == null || DBNull.Value == ScalarReturn) ? false : (0 < Convert.ToInt32(ScalarReturn));
            }
        }
        public DateTime ValueDateTime
        {
            get
            {
                // NULL and no row both map to DateTime.MinValue, the same sentinel that
                // DALDataReader.GetDateTime returns.
                return (ScalarReturn == null || DBNull.Value == ScalarReturn) ? DateTime.MinValue : Convert.ToDateTime(ScalarReturn);
            }
        }
        public DALScalar(object obj)
        {
            ScalarReturn = obj;
        }
    }
    public class DALDataReader : IDisposable
    {
        public DbDataReader reader;
        protected DALLock _dalLock = null;
        public DALDataReader(DbDataReader pReader, DALLock pDalLock)
        {
            reader = pReader;
            _dalLock = pDalLock;
        }
        /// <summary>
        /// Closes the reader before releasing the lock taken by ExecuteReader, so the mutex is
        /// freed only once the result set is finished.
        /// </summary>
        public void Dispose()
        {
            reader.Close();
            reader.Dispose();
            if (null != _dalLock)
                _dalLock.Dispose();
        }
        public bool Read()
        {
            return reader.Read();
        }
        public bool HasRows
        {
            get
            {
                return reader.HasRows;
            }
        }
        public string GetString(string pFieldName)
        {
            // A NULL column reads as an empty string. GetInt32, GetDecimal and GetBoolean below do
            // no such mapping.
            return reader.IsDBNull(reader.GetOrdinal(pFieldName)) ? "" : reader.GetString(reader.GetOrdinal(pFieldName));
        }
        public int GetInt32(string pFieldName)
        {
            return reader.GetInt32(reader.GetOrdinal(pFieldName));
        }
        public decimal GetDecimal(string pFieldName)
        {
            return reader.GetDecimal(reader.GetOrdinal(pFieldName));
        }
        public bool GetBoolean(string pFieldName)
        {
            return reader.GetBoolean(reader.GetOrdinal(pFieldName));
        }
        public DateTime GetDateTime(string pFieldName)
        {
            if (IsDBNull(pFieldName))
            {
                return DateTime.MinValue;
            }
            return reader.GetDateTime(reader.GetOrdinal(pFieldName));
        }
        public bool IsDBNull(string pFieldName)
        {
            return reader.IsDBNull(reader.GetOrdinal(pFieldName));
        }
    }
    public class DALLock : IDisposable
    {
        protected Mutex _Mutex = null;
        public DALLock(Mutex pMutex)
        {
            _Mutex = pMutex;
        }
        #region IDisposable Members

        public void Dispose()
        {
            // A null mutex makes disposal a no-op. ReleaseMutex requires the calling thread to own
            // the mutex, so a DALDataReader should be disposed on the thread that opened it.
            if (null != _Mutex)
                _Mutex.ReleaseMutex();
        }

        #endregion
    }
}
