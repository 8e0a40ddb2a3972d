/*
 * One include or exclude rule for event-log entries: an entry matches when its source (if one is
 * given), its event ID (if not 0), its level and its message (if a keyword is given) all fit. The
 * rules of a resource or filter set are kept as <Filters><Filter .../></Filters>.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Eventing.Reader;
using System.Globalization;
using System.Text;
using System.Xml;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// The no-argument constructor gives an include rule that fits every source, event ID and level
    /// and has no keyword.
    /// </summary>
    [Serializable]
    public class EventFilter : DataEditableItem
    {
        /// <summary>
        /// Include is written to and read from XML by its name, not its number.
        /// </summary>
        public enum IncludeExclude
        {
            Include = 0,
            Exclude = 1
        }

        public IncludeExclude Include { get; set; }
        public string Source { get; set; }
        /// <summary>
        /// 0 means any event ID.
        /// </summary>
        public int EventID { get; set; }
        public bool Errors { get; set; }
        public bool Warnings { get; set; }
        public bool Informational { get; set; }
        public bool SuccessAudit { get; set; }
        public bool FailureAudit { get; set; }
        public string Keyword { get; set; }

        public EventFilter()
        {
            Include = IncludeExclude.Include;
            Source = "";
            Keyword = "";
            Errors = true;
            Warnings = true;
            Informational = true;
            SuccessAudit = true;
            FailureAudit = true;
        }

        /// <summary>
        /// Reads the attributes ToXml writes; a missing or malformed attribute makes Enum.Parse or
        /// XmlConvert throw instead of taking a default.
        /// </summary>
        public EventFilter(XmlElement pFilter)
        {
            Include = (IncludeExclude)Enum.Parse(typeof(IncludeExclude), pFilter.GetAttribute("Include"));
            Source = pFilter.GetAttribute("Source");
            EventID = XmlConvert.ToInt32(pFilter.GetAttribute("EventID"));
            Errors = XmlConvert.ToBoolean(pFilter.GetAttribute("Errors"));
            Warnings = XmlConvert.ToBoolean(pFilter.GetAttribute("Warnings"));
            Informational = XmlConvert.ToBoolean(pFilter.GetAttribute("Informational"));
            SuccessAudit = XmlConvert.ToBoolean(pFilter.GetAttribute("SuccessAudit"));
            FailureAudit = XmlConvert.ToBoolean(pFilter.GetAttribute("FailureAudit"));
            Keyword = pFilter.GetAttribute("Keyword");
        }

        public XmlElement ToXml(XmlDocument pDocument)
        {
            XmlElement filter = pDocument.CreateElement("Filter");
            filter.SetAttribute("Include", Include.ToString());
            // A null Source or Keyword is written as "", which Matches treats the same as unset.
            filter.SetAttribute("Source", Source ?? "");
            filter.SetAttribute("EventID", XmlConvert.ToString(EventID));
            filter.SetAttribute("Errors", XmlConvert.ToString(Errors));
            filter.SetAttribute("Warnings", XmlConvert.ToString(Warnings));
            filter.SetAttribute("Informational", XmlConvert.ToString(Informational));
            filter.SetAttribute("SuccessAudit", XmlConvert.ToString(SuccessAudit));
            filter.SetAttribute("FailureAudit", XmlConvert.ToString(FailureAudit));
            filter.SetAttribute("Keyword", Keyword ?? "");
            return filter;
        }

        /// <summary>
        /// The filters stored as pXml ("" gives none).
        /// </summary>
        public static List<EventFilter> ListFromXml(string pXml)
        {
            // Null as well as "" gives an empty list; any other text must be well-formed XML, and
            // only Filter children of a root named Filters are read, in document order.
            List<EventFilter> list = new List<EventFilter>();
            if (!String.IsNullOrEmpty(pXml))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(pXml);
                foreach (XmlElement filter in doc.SelectNodes("/Filters/Filter"))
                {
                    list.Add(new EventFilter(filter));
                }
            }
            return list;
        }

        public static string ListToXml(List<EventFilter> pFilters)
        {
            XmlDocument doc = new XmlDocument();
            // An empty list still yields a bare Filters element, which ListFromXml reads back as
            // no filters.
            doc.AppendChild(doc.CreateElement("Filters"));
            foreach (EventFilter filter in pFilters)
            {
                doc.DocumentElement.AppendChild(filter.ToXml(doc));
            }
            return doc.OuterXml;
        }

        public string Type
        {
            get { return Include.ToString(); }
        }

        /// <summary>
        /// E.g. "Source: Print; Event ID: 7; Errors, Warnings; Keyword: disk".
        /// </summary>
        public string Desc
        {
            get
            {
                // Levels are listed in a fixed order; with none checked, the part after the last
                // "; " is empty.
                List<string> levels = new List<string>();
                if (Errors) levels.Add("Errors");
                if (Warnings) levels.Add("Warnings");
                if (Informational) levels.Add("Informational");
                if (SuccessAudit) levels.Add("Success Audit");
                if (FailureAudit) levels.Add("Failure Audit");
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("Source: {0}", String.IsNullOrEmpty(Source) ? "All Sources" : Source);
                if (0 != EventID)
                {
                    sb.AppendFormat("; Event ID: {0}", EventID);
                }
                sb.AppendFormat("; {0}", String.Join(", ", levels.ToArray()));
                if (!String.IsNullOrEmpty(Keyword))
                {
                    sb.AppendFormat("; Keyword: {0}", Keyword);
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Each criterion that is set must fit: an empty Source, EventID 0 or empty Keyword fits
        /// anything. Source is compared whole but ignoring case, Keyword as a case-insensitive
        /// substring of the message.
        /// </summary>
        private bool Matches(string pSource, long pEventID, bool pError, bool pWarning, bool pSuccessAudit, bool pFailureAudit, string pMessage)
        {
            if (!String.IsNullOrEmpty(Source) && !String.Equals(Source, pSource, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            if (0 != EventID && EventID != pEventID)
            {
                return false;
            }
            // One level flag decides, checked in this order; an entry that is none of error,
            // warning or audit is judged by Informational.
            bool bLevel = pError ? Errors : pWarning ? Warnings : pSuccessAudit ? SuccessAudit : pFailureAudit ? FailureAudit : Informational;
            if (!bLevel)
            {
                return false;
            }
            return String.IsNullOrEmpty(Keyword) || CultureInfo.InvariantCulture.CompareInfo.IndexOf(pMessage ?? "", Keyword, CompareOptions.IgnoreCase) >= 0;
        }

        public bool Matches(EventLogEntry pEntry)
        {
            // InstanceId carries bits above the event ID, and masking keeps the low 16 bits:
            // 0xC0000007 & 0xFFFF gives 7.
            return Matches(pEntry.Source, pEntry.InstanceId & 0xFFFF,
                EventLogEntryType.Error == pEntry.EntryType,
                EventLogEntryType.Warning == pEntry.EntryType,
                EventLogEntryType.SuccessAudit == pEntry.EntryType,
                EventLogEntryType.FailureAudit == pEntry.EntryType,
                pEntry.Message);
        }

        public bool Matches(EventLogRecord pRecord)
        {
            // A missing level or keyword mask counts as 0, so such a record is judged as
            // Informational.
            byte iLevel = pRecord.Level ?? 0;
            long iKeywords = pRecord.Keywords ?? 0;
            // Critical is folded into the error case, and audits come from the keyword bits rather
            // than the level, so an error record with audit bits still counts as an error. A null
            // description is matched as "".
            return Matches(pRecord.ProviderName, pRecord.Id,
                (byte)StandardEventLevel.Critical == iLevel || (byte)StandardEventLevel.Error == iLevel,
                (byte)StandardEventLevel.Warning == iLevel,
                0 != (iKeywords & (long)StandardEventKeywords.AuditSuccess),
                0 != (iKeywords & (long)StandardEventKeywords.AuditFailure),
                pRecord.FormatDescription());
        }
    }
}
