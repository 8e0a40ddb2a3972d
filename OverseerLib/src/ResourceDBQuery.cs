using System;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// A SQL query run through an ODBC data source or on a SQL Server database (SQL Server login
    /// from the resource's password, or Windows integrated): fails on error, optionally when its
    /// scalar result compares to FailScalarValue by FailScalarOp, or when slower than SlowLimit ms.
    /// </summary>
    [Serializable]
    public class ResourceDBQuery : Resource
    {
        public enum _DBType
        {
            ODBC = 0,
            MSSQL = 1
        }

        public enum _MSSQLLoginType
        {
            SQLServerAuthentication = 0,
            WindowsIntegratedAuthentication = 1
        }

        public ResourceDBQuery() : this(null) { }

        public ResourceDBQuery(DALDataReader dr) : base(dr)
        {
            Type = ResourceType.DBQuery;
            if (null == dr)
            {
                FailScalarOp = "=";
                SlowLimit = 1000;
            }
        }

        public override string cHostName
        {
            get { return _DBType.MSSQL == DBType ? ServerName : DSNName; }
        }

        public virtual _DBType DBType
        {
            get { return (_DBType)iVal1; }
            set { iVal1 = (int)value; }
        }

        public virtual _MSSQLLoginType SQLLoginType
        {
            get { return (_MSSQLLoginType)iVal2; }
            set { iVal2 = (int)value; }
        }

        public virtual bool FailScalar
        {
            get { return 1 == iVal3; }
            set { iVal3 = value ? 1 : 0; }
        }

        public virtual bool FailSlow
        {
            get { return 1 == iVal4; }
            set { iVal4 = value ? 1 : 0; }
        }

        public virtual int SlowLimit
        {
            get { return iVal5; }
            set { iVal5 = value; }
        }

        public virtual string ServerName
        {
            get { return cVal1; }
            set { cVal1 = value; }
        }

        public virtual string DatabaseName
        {
            get { return cVal2; }
            set { cVal2 = value; }
        }

        public virtual string DSNName
        {
            get { return cVal3; }
            set { cVal3 = value; }
        }

        public virtual string DSNUserName
        {
            get { return cVal4; }
            set { cVal4 = value; }
        }

        /// <summary>
        /// Kept encrypted in its slot.
        /// </summary>
        public virtual string DSNPassword
        {
            get { return Crypto.Decrypt(cVal5); }
            set { cVal5 = Crypto.Encrypt(value ?? ""); }
        }

        /// <summary>
        /// One of "=", "!=", "&gt;", "&lt;", "&gt;=", "&lt;=".
        /// </summary>
        public virtual string FailScalarOp
        {
            get { return cVal6; }
            set { cVal6 = value; }
        }

        public virtual string FailScalarValue
        {
            get { return cVal7; }
            set { cVal7 = value; }
        }

        public virtual string SQLQuery
        {
            get { return mVal1; }
            set { mVal1 = value; }
        }

        public override ResourceTester GetTester()
        {
            return new DBQueryTester(this);
        }
    }
}
