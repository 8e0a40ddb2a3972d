/*
 * Copies table data between two DAL databases under an XML schema whose /db/table elements name
 * each table and whose field children list its columns and types. Either database can be brought
 * up to the schema through UpdateDatabase. CountRowsForAllTables totals the source rows, and
 * CopyAllTables or CopyOneTable wrap CopyTable in exclusive-operation calls on both databases.
 * CopyTable empties the target table, reads the whole source table into memory and inserts it row
 * by row inside a transaction, raising OnTableCopyProgress as it goes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace NorroVio
{
    public class DALImportExport
    {
        public delegate void TableCopyProgressEventHandler(object sender, TableCopyProgressEventArgs e);
        /// <summary>
        /// Carries the table name, the rows copied so far and the source row count.
        /// </summary>
        public class TableCopyProgressEventArgs : System.EventArgs
        {
            public string strTableName = "";
            public int iRowCount = 0;
            public int iTotalCount = 0;

            public TableCopyProgressEventArgs(string pTableName, int pRowCount, int pTotalCount)
            {
                strTableName = pTableName;
                iRowCount = pRowCount;
                iTotalCount = pTotalCount;
            }
        }

     

        #region Class members
        DAL _FromDAL = null, _ToDAL = null;
        XmlDocument _xmlSchema = new XmlDocument();
        #endregion

        #region Construction and destruction
        public DALImportExport(DAL pFrom, DAL pTo, string pSchema)
        {
            _FromDAL = pFrom;
            _ToDAL = pTo;
            // With no resolver, LoadXml does not fetch external resources referenced by the schema
            // text.
            _xmlSchema.XmlResolver = null;
            _xmlSchema.LoadXml(pSchema);
        }
        public void UpdateFromWithSchema(bool pExistingFilesOnly = false)
        {
            _FromDAL.UpdateDatabase(_xmlSchema.OuterXml, pExistingFilesOnly);
        }
        public void UpdateToWithSchema(bool pExistingFilesOnly = false)
        {
            _ToDAL.UpdateDatabase(_xmlSchema.OuterXml, pExistingFilesOnly);
        }
        #endregion

        #region Public functions
        private XmlElement GetXMLTableEntry(string pTableName)
        {
            // Returns null when no table element has that name, and CopyTable turns that into an
            // exception.
            return (XmlElement)(_xmlSchema.SelectSingleNode(string.Format("/db/table[@name='{0}']", pTableName)));
        }
        public int CountRowsForAllTables()
        {
            int iTotal = 0;
            using (DALConnection sFromConn = _FromDAL.ConnectDB())
            using (DALCommand CmdQuery = sFromConn.CreateCommand())
            {
                string strName;
                foreach (XmlElement TableNode in _xmlSchema.SelectNodes("/db/table"))
                {
                    strName = TableNode.GetAttribute("name");
                    // Tables missing from the source database add nothing. The same command is
                    // reused with new text for each table.
                    if (_FromDAL.TableExists(strName, sFromConn))
                    {
                        CmdQuery.CommandText = string.Format("SELECT COUNT(*) FROM {0}", strName);
                        iTotal += CmdQuery.ExecuteScalarInt32();
                    }
                }
            }
            return iTotal;
        }
        #endregion

        public void CopyAllTables()
        {
            // Both DALs enter exclusive mode before any table is copied and leave it after the
            // last, with Start and End called in the same order.
            _FromDAL.StartExclusiveDataOperation();
            _ToDAL.StartExclusiveDataOperation();
            foreach (XmlElement TableNode in _xmlSchema.SelectNodes("/db/table"))
            {
                CopyTable(TableNode.GetAttribute("name"));
            }
            _FromDAL.EndExclusiveDataOperation();
            _ToDAL.EndExclusiveDataOperation();
        }

        public void CopyOneTable(string pTableName)
        {
            _FromDAL.StartExclusiveDataOperation();
            _ToDAL.StartExclusiveDataOperation();
            CopyTable(pTableName);
            _FromDAL.EndExclusiveDataOperation();
            _ToDAL.EndExclusiveDataOperation();
        }

        #region Events
        public event NorroVio.DALImportExport.TableCopyProgressEventHandler OnTableCopyProgress;
        #endregion

        #region Internal Functions
        void CopyTable(string pTableName)
        {
            XmlElement xTable = GetXMLTableEntry(pTableName);
            if (null == xTable)
            {
                throw new Exception("Table does not exist in schema!");
            }
            using (DALConnection sFromConn = _FromDAL.ConnectDB())
            using (DALConnection sToConn = _ToDAL.ConnectDB())
            using (DALCommand CmdFromQuery = sFromConn.CreateCommand())
            using (DALCommand CmdToQuery = sToConn.CreateCommand())
            {
                // A table absent from either database is skipped with no error and no progress
                // event.
                if (_ToDAL.TableExists(pTableName, sToConn) && _FromDAL.TableExists(pTableName, sFromConn))
                {
                    if (OnTableCopyProgress != null)
                        OnTableCopyProgress(this, new TableCopyProgressEventArgs(pTableName, 0, 1));
                    // Every existing target row is removed first, so the copy replaces the table's
                    // contents rather than merging into them.
                    CmdToQuery.CommandText = string.Format("DELETE FROM {0}", pTableName);
                    CmdToQuery.ExecuteNonQuery();
                    CmdFromQuery.CommandText = string.Format("SELECT COUNT(*) FROM {0}", pTableName);
                    int iTotal = CmdFromQuery.ExecuteScalarInt32();
                    string strIdentity = "";
                    List<string> FieldList = new List<string>();
                    List<string> ParamList = new List<string>();
                    foreach (XmlElement FieldNode in xTable.SelectNodes("field"))
                    {
                        // A field whose type attribute contains "identity" in any letter case
                        // marks an identity column. Below, only whether one was found matters.
                        if (FieldNode.GetAttribute("type").ToLower().Contains("identity"))
                        {
                            strIdentity = FieldNode.GetAttribute("name");
                        }
                        FieldList.Add(FieldNode.GetAttribute("name"));
                        ParamList.Add(string.Format("@{0}", FieldNode.GetAttribute("name")));
                    }
                    if (!string.IsNullOrEmpty(strIdentity))
                    {
                        // Identity insert is switched on before the transaction begins and off
                        // after it ends, so source key values are kept in the target.
                        _ToDAL.SetIdentityInsert(CmdToQuery, pTableName, true);
                    }
                    CmdToQuery.CommandText = _ToDAL.GetBeginTransactionCommand();
                    CmdToQuery.ExecuteNonQuery();
                    // One INSERT is prepared, and only its parameters change per row. For example,
                    // fields iID and sName on table T give INSERT INTO T (iID,sName)
                    // VALUES(@iID,@sName).
                    CmdToQuery.CommandText = string.Format("INSERT INTO {0} ({1}) VALUES({2})", pTableName, string.Join(",", FieldList.ToArray()), string.Join(",", ParamList.ToArray()));
                    CmdFromQuery.CommandText = string.Format("SELECT * FROM {0}", pTableName);
                    // Loads the entire source table into a DataTable, so memory use grows with the
                    // table's size.
                    DataTable RecordTable = CmdFromQuery.ExecuteDataTable();
                    int iRowCount = 0;
                    foreach (DataRow Row in RecordTable.Rows)
                    {
                        CmdToQuery.ClearParams();
                        foreach (string strField in FieldList)
                        {
                            // Both DBNull and DateTime.MinValue go out as NULL, reversing the
                            // MinValue sentinel that the reader and scalar helpers use for NULL
                            // dates.
                            if (DBNull.Value == Row[strField] ||
                                (typeof(DateTime) == RecordTable.Columns[strField].DataType && DateTime.MinValue == (DateTime)Row[strField]))
                            {
                                CmdToQuery.AddParamWithValue(string.Format("@{0}", strField), DBNull.Value);
                            }
                            else
                            {
                                CmdToQuery.AddParamWithValue(string.Format("@{0}", strField), Row[strField]);
                            }
                        }
                        CmdToQuery.ExecuteNonQuery();
                        iRowCount++;
                        // Reports every 1000 rows. For example, with 2500 rows, events fire at
                        // 1000 and 2000, and no final event is raised at 2500.
                        if (null != OnTableCopyProgress && 0 == (iRowCount % 1000))
                            OnTableCopyProgress(this, new TableCopyProgressEventArgs(pTableName, iRowCount, iTotal));
                    }
                    // Parameters are cleared after the text is set, so the end-transaction command
                    // runs without the last row's values.
                    CmdToQuery.CommandText = _ToDAL.GetEndTransactionCommand();
                    CmdToQuery.ClearParams();
                    CmdToQuery.ExecuteNonQuery();
                    if (!string.IsNullOrEmpty(strIdentity))
                    {
                        _ToDAL.SetIdentityInsert(CmdToQuery, pTableName, false);
                    }
                }
            }
        }
        #endregion
    }
}
