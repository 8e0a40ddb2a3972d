/*
 * Describes one grid column: its caption, its field name, and a data type and format string. The
 * controller uses these to build its DataTable columns, and AddColumn uses them to add the column
 * to a grid view and pick a display format.
 */
using System;
using NorroVio;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Views.Grid;

namespace PelviTra
{
    public class DataBrowserColumn
    {
        public string Caption;
        public string Name;
        /// <summary>
        /// Defaults to string, so the two-argument constructor gives a text column with no format.
        /// </summary>
        private Type _Type = typeof(string);
        public Type DataType
        {
            get { return _Type; }
        }
        private string _Format = "";

        public DataBrowserColumn(string pCaption, string pName, Type pType, string pFormat)
        {
            Caption = pCaption;
            Name = pName;
            _Type = pType;
            _Format = pFormat;
        }

        public DataBrowserColumn(string pCaption, string pName, Type pType)
        {
            Caption = pCaption;
            Name = pName;
            _Type = pType;
        }

        public DataBrowserColumn(string pCaption, string pName)
        {
            Caption = pCaption;
            Name = pName;
        }

        public void AddColumn(GridView pGridView)
        {
            DevExpress.XtraGrid.Columns.GridColumn xColumn = pGridView.Columns.AddField(Name);
            xColumn.Caption = Caption;
            xColumn.Visible = true;
            // A non-empty format string wins; for DateTime and numeric types the type is also switched
            // so the string is read as a date or number pattern.
            if (!string.IsNullOrEmpty(_Format)) {
                if (typeof(DateTime) == _Type) {
                    xColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                }
                else if (Type.GetTypeCode(_Type) >= TypeCode.SByte && Type.GetTypeCode(_Type) <= TypeCode.Decimal) {
                    xColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                }
                xColumn.DisplayFormat.FormatString = _Format;
            }
            else {
                // With no format, only DateTime columns get special handling: cells use the
                // NorroVio formatter, while grouping keeps the plain DateTime format.
                if (typeof(DateTime) == _Type) {
                    xColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    xColumn.DisplayFormat.Format = (new NorroVio.Utils.DateTimeFormatterWithDashForMinValue());
                    xColumn.GroupFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                }
            }

        }

    }
}
