/*
 * Describes an event-log watch whose filter settings are kept as text in the base resource's memo
 * slots. The constructor parses mVal1 into EventFilter objects and mVal2 into filter-set IDs, and
 * callers edit those lists in place. GetFieldValues writes the lists back into the slots before
 * the base collects the fields, so the slots match the lists only after that call. The check
 * itself is handed to EventLogTester.
 */
using System;
using System.Collections.Generic;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// An event log of a machine ("" = this one): every new entry that its filters (its own and
    /// those of its filter sets) let through is reported, optionally leaving out duplicates of an
    /// entry seen within DuplicateMinutes.
    /// </summary>
    [Serializable]
    public class ResourceEventLog : Resource
    {
        public enum DuplicateDetectionMethod
        {
            Source_EventID_Message = 0,
            Source_EventID = 1
        }

        private List<EventFilter> _EventFilters;
        private List<int> _FilterSetIDs;

        public ResourceEventLog() : this(null) { }

        public ResourceEventLog(DALDataReader dr) : base(dr)
        {
            Type = ResourceType.EventLog;
            _EventFilters = EventFilter.ListFromXml(mVal1);
            _FilterSetIDs = ParseIDList(mVal2);
            // Only a new resource, built without a reader, gets the 60-minute default; a loaded
            // one keeps its stored value.
            if (null == dr)
            {
                DuplicateMinutes = 60;
            }
        }

        /// <summary>
        /// "3,5" gives 3 and 5; "" none.
        /// </summary>
        internal static List<int> ParseIDList(string pIDs)
        {
            List<int> list = new List<int>();
            // Empty pieces are dropped, so "3,,5" and a trailing comma still give 3 and 5. A null
            // string gives an empty list, and a piece that is not a number makes Convert.ToInt32
            // throw.
            foreach (string strID in (pIDs ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                list.Add(Convert.ToInt32(strID));
            }
            return list;
        }

        public override CustomText.CustomTextType CustomTextTypeNeeded
        {
            get { return CustomText.CustomTextType.EventLog; }
        }

        public override string ImportStringInstructions
        {
            get { return "Each line should have 'Machine name,Log name', such as 'SERVER1,Application'"; }
        }

        public override void ImportFromFile(string pLine)
        {
            // The line needs at least one comma, or reading blocks[1] throws; anything after a
            // second comma is ignored.
            string[] blocks = pLine.Split(',');
            MachineName = blocks[0].Trim();
            LogName = blocks[1].Trim();
        }

        public override string cHostName
        {
            // Only an empty string falls back to the local machine's name.
            get { return "" == MachineName ? Environment.MachineName : MachineName; }
        }

        public override string GetDefaultName()
        {
            return String.Format("{0} Log on {1}", LogName, cHostName);
        }

        public virtual string MachineName
        {
            get { return cVal1; }
            set { cVal1 = value; }
        }

        public virtual string LogName
        {
            get { return cVal2; }
            set { cVal2 = value; }
        }

        public virtual bool DetectDuplicates
        {
            get { return 1 == iVal1; }
            set { iVal1 = value ? 1 : 0; }
        }

        public virtual int DuplicateMinutes
        {
            get { return iVal2; }
            set { iVal2 = value; }
        }

        public virtual DuplicateDetectionMethod DetectionMethod
        {
            get { return (DuplicateDetectionMethod)iVal3; }
            set { iVal3 = (int)value; }
        }

        /// <summary>
        /// The resource's own filters, edited in place; kept in mVal1.
        /// </summary>
        public List<EventFilter> EventFilters
        {
            get { return _EventFilters; }
            set { _EventFilters = value; }
        }

        /// <summary>
        /// The filter sets the resource uses, edited in place; kept in mVal2.
        /// </summary>
        public List<int> FilterSetIDs
        {
            get { return _FilterSetIDs; }
        }

        public IEnumerable<EventLogFilterSet> FilterSets
        {
            get
            {
                List<EventLogFilterSet> sets = new List<EventLogFilterSet>();
                // IDs whose set GetByID cannot find are skipped, so the result can be shorter than
                // FilterSetIDs. Each read builds a new list and repeats the lookups.
                foreach (int id in _FilterSetIDs)
                {
                    EventLogFilterSet set = EventLogFilterSet.GetByID(id);
                    if (null != set)
                    {
                        sets.Add(set);
                    }
                }
                return sets;
            }
        }

        public override void GetFieldValues(DataFieldList pFieldValues)
        {
            // Both slots must be refreshed before base.GetFieldValues runs, or the base would
            // write the values loaded at construction and in-place edits would be lost. Example:
            // IDs 3 and 5 become "3,5", which ParseIDList turns back into 3 and 5.
            mVal1 = EventFilter.ListToXml(_EventFilters);
            List<string> ids = new List<string>();
            foreach (int id in _FilterSetIDs)
            {
                ids.Add(id.ToString());
            }
            mVal2 = String.Join(",", ids.ToArray());
            base.GetFieldValues(pFieldValues);
        }

        public override ResourceTester GetTester()
        {
            return new EventLogTester(this);
        }
    }
}
