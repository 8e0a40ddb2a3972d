/*
 * Base class for records that save, load and delete themselves as single table rows. Subclasses
 * override New, GetFieldValues, GetDB and the other virtual members, whose base versions here
 * throw NotSupportedException. They call CoreSave, CoreDelete and GetByIDCore with their table and
 * key names. CoreSave builds an INSERT or an UPDATE from the field dictionary that GetFieldValues
 * fills.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;

namespace NorroVio
{
    [Serializable]
    public class DataEditableItem
    {
        virtual public bool New
        {
            get
            {
                // The default reports an existing record, so CoreSave updates unless a subclass
                // overrides this.
                return false;
            }
        }
        virtual public void GetFieldValues(DataFieldList pFieldValues)
        {
            throw new System.NotSupportedException();
        }
        virtual public void Save()
        {
            throw new System.NotSupportedException();
        }
        virtual public void Delete()
        {
            throw new System.NotSupportedException();
        }
        virtual public DAL GetDB()
        {
            throw new System.NotSupportedException();
        }
        virtual public int KeyValue
        {
            get
            {
                throw new System.NotSupportedException();
            }
        }

        protected virtual int CoreSave(string pTableName, string pKeyFieldName, int pKeyFieldValue)
        {
            int iReturn = pKeyFieldValue;
            DataFieldList FieldValues = new DataFieldList();
            GetFieldValues(FieldValues);
            using (DALConnection sConn = GetDB().ConnectDB())
            using (DALCommand CmdUpdate = sConn.CreateCommand())
            {
                // The key parameter is added in both cases, but only the UPDATE's WHERE clause
                // uses it.
                CmdUpdate.AddParamWithValue(string.Format("@{0}", pKeyFieldName), pKeyFieldValue);
                StringBuilder FieldStringA = new StringBuilder("");
                StringBuilder FieldStringB = new StringBuilder("");
                StringBuilder FieldStringC = new StringBuilder("");
                foreach (string strFieldName in FieldValues.Keys)
                {
                    FieldStringA.Append(string.Format(",{0}", strFieldName));
                    FieldStringB.Append(string.Format(",@{0}", strFieldName));
                    FieldStringC.Append(string.Format(",{0}=@{0}", strFieldName));
                    CmdUpdate.AddParamWithValue(string.Format("@{0}", strFieldName), FieldValues[strFieldName]);
                }
                // Drops the leading comma from each list. At least one field is needed, because
                // StringBuilder.Remove throws on an empty builder.
                FieldStringA.Remove(0, 1);
                FieldStringB.Remove(0, 1);
                FieldStringC.Remove(0, 1);
                if (New)
                {
                    // For example, fields sName and iAge on table T give INSERT INTO T
                    // (sName,iAge) VALUES(@sName,@iAge). GetLastID then reuses this command to
                    // return the new key.
                    CmdUpdate.CommandText = string.Format("INSERT INTO {0} ({1}) VALUES({2})", pTableName, FieldStringA.ToString(), FieldStringB.ToString());
                    CmdUpdate.ExecuteNonQuery();
                    iReturn = CmdUpdate.GetLastID();
                }
                else
                {
                    // The same fields with key iID give UPDATE T SET sName=@sName,iAge=@iAge WHERE
                    // iID=@iID, and the passed key value is returned unchanged.
                    CmdUpdate.CommandText = string.Format("UPDATE {0} SET {1} WHERE {2}=@{2}", pTableName, FieldStringC.ToString(), pKeyFieldName);
                    CmdUpdate.ExecuteNonQuery();
                }
            }
            return iReturn;
        }
        protected static T GetByIDCore<T>(DAL pDAL, string pTableName, int pID) where T : DataEditableItem
        {
            using (DALConnection sConn = pDAL.ConnectDB())
            using (DALCommand CmdSelect = sConn.CreateCommand())
            {
                // The key column here is always iID, whatever key name the subclass uses
                // elsewhere.
                CmdSelect.CommandText = string.Format("SELECT * FROM {0} WHERE iID=@iID", pTableName);
                CmdSelect.AddParamWithValue("@iID", pID);
                using (DALDataReader rRead = CmdSelect.ExecuteReader())
                {
                    if (rRead.Read())
                    {
                        // T needs a public constructor taking a DALDataReader, which reads the
                        // current row while the reader and its lock are still open. Without one,
                        // GetConstructor returns null and the Invoke call fails.
                        ConstructorInfo ciCon = typeof(T).GetConstructor(new Type[] { typeof(DALDataReader) });
                        return (T)ciCon.Invoke(new object[] { rRead });
                    }
                }
            }
            // If no row matches, the result is null.
            return default(T);
        }
        protected void CoreDelete(string pTableName, string pKeyFieldName, int pKeyFieldValue)
        {
            using (DALConnection sConn = GetDB().ConnectDB())
            using (DALCommand CmdUpdate = sConn.CreateCommand())
            {
                CmdUpdate.AddParamWithValue(string.Format("@{0}", pKeyFieldName), pKeyFieldValue);
                CmdUpdate.CommandText = string.Format("DELETE FROM {0} WHERE {1}=@{1}", pTableName, pKeyFieldName);
                CmdUpdate.ExecuteNonQuery();
            }
        }
    }
}
