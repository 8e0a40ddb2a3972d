/*
 * Builds a DataBrowserEx table from a list of items: one column per field of the controller plus
 * the key column, filled from the items' properties of those names, keeping only the items that
 * match the search (text contained in the field, case ignored; for a date field, a day within the
 * range).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using NorroVio;

namespace PelviTra
{
    /// <summary>
    /// Every field name and the key field name must be a public property of T, since column types
    /// are read from T's properties by name; GetProperty returns null for any other name and
    /// reading PropertyType then throws.
    /// </summary>
    public class DataBrowserExObjectListHandler<L, T> where L : DataEditableItemList<T> where T : DataEditableItem
    {
        private DataBrowserExController _Controller;

        public DataBrowserExObjectListHandler(DataBrowserExController pController)
        {
            _Controller = pController;
        }

        public DataTable GetDataTable(L pList, GetDataParams pParams)
        {
            List<string> lstFields = new List<string>();
            foreach (DataBrowserEx.DataBrowserExField field in _Controller.Fields)
                lstFields.Add(field.FieldName);
            // The key column is appended only when no field already uses its name, so fields Name
            // and Date with key ID give columns Name, Date, ID, and a field named ID adds no
            // second ID column.
            if (!lstFields.Contains(_Controller.Settings.KeyFieldName))
                lstFields.Add(_Controller.Settings.KeyFieldName);

            DataTable table = new DataTable();
            foreach (string strField in lstFields)
            {
                Type type = typeof(T).GetProperty(strField).PropertyType;
                // A DataTable column cannot be of a Nullable type, so int? becomes int here and a
                // null value is stored as DBNull below.
                table.Columns.Add(strField, Nullable.GetUnderlyingType(type) ?? type);
            }
            foreach (T item in pList)
            {
                if (Matches(item, pParams))
                {
                    DataRow row = table.NewRow();
                    foreach (string strField in lstFields)
                        row[strField] = GetValue(item, strField) ?? DBNull.Value;
                    table.Rows.Add(row);
                }
            }
            return table;
        }

        private static object GetValue(T pItem, string pPropertyName)
        {
            // The item's runtime type is used, so a property declared only on a subclass of T is
            // still found.
            return pItem.GetType().GetProperty(pPropertyName).GetValue(pItem, null);
        }

        private bool Matches(T pItem, GetDataParams pParams)
        {
            // With no search field there is no filter and every item is kept.
            if (string.IsNullOrEmpty(pParams.SearchFieldName))
                return true;
            object value = GetValue(pItem, pParams.SearchFieldName);
            DataBrowserEx.DataBrowserExField field = _Controller.Fields.GetFieldByName(pParams.SearchFieldName);
            // The date filter applies only when the search field is one of the controller's Fields
            // with a DateTime format.
            if (null != field && DevExpress.Utils.FormatType.DateTime == field.formatType)
            {
                // Both ends are compared by date only and inclusively, so a start of 1 March 15:00
                // and an end of 3 March 09:00 keep items dated any time on 1 to 3 March; a null
                // value converts to DateTime.MinValue.
                DateTime tValue = Convert.ToDateTime(value).Date;
                return tValue >= pParams.SearchFieldDatetimeStart.Date && tValue <= pParams.SearchFieldDatetimeEnd.Date;
            }
            // Empty search text keeps the item; otherwise the value's text must contain it,
            // ignoring case, so "ann" matches "Joanna".
            return string.IsNullOrEmpty(pParams.SearchFieldValue) ||
                Convert.ToString(value).IndexOf(pParams.SearchFieldValue, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
