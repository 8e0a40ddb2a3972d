/*
 * Mirrors a list of DataEditableItem into a DataTable whose "object" column holds each item,
 * matching rows to items by KeyValue. UpdateTable removes rows whose key has left the list, then
 * walks the list in order. It rewrites each matched row and inserts a row for each new item just
 * after the last row it touched. Column values come from properties of the first item's runtime
 * type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Collections;
using System.Reflection;

namespace NorroVio
{
    public class DataEditableItemList<T> : List<T> where T : DataEditableItem
    {
        virtual public DataEditableItem New()
        {
            throw new NotSupportedException();
        }
        public bool ContainsKey(int pKey)
        {
            foreach (DataEditableItem dei in this)
            {
                if (dei.KeyValue == pKey)
                {
                    return true;
                }
            }
            return false;
        }
        public DataEditableItem GetAtKey(int pKey)
        {
            foreach (DataEditableItem dei in this)
            {
                if (dei.KeyValue == pKey)
                {
                    return dei;
                }
            }
            return null;
        }
        public void RemoveAtKey(int pKey)
        {
            // Removes every item with that key, not only the first.
            RemoveAll(delegate(T dei) { return dei.KeyValue == pKey; });
        }
        virtual public void UpdateTable(DataTable pTable)
        {
            List<DataRow> RemoveRow = new List<DataRow>();
            // Keyed by the item's KeyValue so rows can be found directly below; two rows holding
            // the same key make Add throw.
            Dictionary<int, DataRow> Existing = new Dictionary<int, DataRow>();
            foreach (DataRow dr in pTable.Rows)
            {
                if (ContainsKey(((DataEditableItem)dr["object"]).KeyValue))
                {
                    Existing.Add(((DataEditableItem)dr["object"]).KeyValue, dr);
                }
                else
                {
                    RemoveRow.Add(dr);
                }
            }
            foreach (DataRow dr in RemoveRow)
            {
                pTable.Rows.Remove(dr);
            }
            int iPosition = 0;
            Dictionary<string, PropertyInfo> oProps = new Dictionary<string, PropertyInfo>();
            // On an empty list this map stays empty, but every row was removed above and the loop
            // below does nothing.
            if (this.Count > 0)
            {
                // Only the first item's type is read, so every column other than "object" needs a
                // property of that name on it, or the lookup below throws.
                T t = this[0];
                foreach (PropertyInfo ProProp in t.GetType().GetProperties())
                {
                    oProps.Add(ProProp.Name, ProProp);
                }
            }
            foreach (DataEditableItem dei in this)
            {
                if (Existing.ContainsKey(dei.KeyValue))
                {
                    DataRow dr = Existing[dei.KeyValue];
                    // Example: rows [A, B] and list [A, N, B] with N new: A is refreshed at index
                    // 0 and sets 1, N goes in at 1 and sets 2, and B is still found through the
                    // dictionary.
                    iPosition = pTable.Rows.IndexOf(dr) + 1;
                    foreach (DataColumn dt in pTable.Columns)
                    {
                        if ("object" == dt.ColumnName)
                        {
                            dr["object"] = dei;
                        }
                        else
                        {
                            dr[dt] = oProps[dt.ColumnName].GetValue(dei, null);
                        }
                    }
                }
                else
                {
                    ArrayList FieldValues = new ArrayList();
                    foreach (DataColumn dt in pTable.Columns)
                    {
                        if ("object" == dt.ColumnName)
                        {
                            FieldValues.Add(dei);
                        }
                        else
                        {
                            FieldValues.Add(oProps[dt.ColumnName].GetValue(dei, null));
                        }
                    }
                    DataRow dr = pTable.NewRow();
                    dr.ItemArray = FieldValues.ToArray();
                    pTable.Rows.InsertAt(dr, iPosition);
                    iPosition = pTable.Rows.IndexOf(dr) + 1;
                }
            }
        }
    }
}
