/*
 * The search a DataBrowserEx asks its controller's GetData for: the field searched, and either the
 * text it must contain or, for a date field, the first and last day it must fall on.
 */
using System;

namespace PelviTra
{
    public class GetDataParams
    {
        public string SearchFieldName = "";
        public string SearchFieldValue = "";
        public DateTime SearchFieldDatetimeStart;
        public DateTime SearchFieldDatetimeEnd;
    }
}
