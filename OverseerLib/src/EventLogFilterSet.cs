/*
 * Stores a named set of event filters in EventLogFilterSets, with the filters kept in one XML
 * column that the reader constructor parses and GetFieldValues writes back. The reader constructor
 * also serves as the blank-item constructor when given null, and ID stays 0 until Save, which is
 * what New reports. iResourcesUsingEventLogFilterSet links the set to event-log resources by
 * scanning the ID lists they store, and List_EventLogFilterSets loads every set sorted by name.
 */
using System;
using System.Collections.Generic;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// A named set of event filters event-log resources can share; machine, password and log only
    /// serve the editor to list the log's sources.
    /// </summary>
    [Serializable]
    public class EventLogFilterSet : OverseerDataEditableItem
    {
        public int ID { get; private set; }
        public string Name { get; set; }
        public string cMachineName { get; set; }
        public int iPasswordID { get; set; }
        public string cLogName { get; set; }
        public List<EventFilter> EventFilters { get; set; }

        public EventLogFilterSet(DALDataReader dr)
        {
            // A null reader gives a blank set with ID 0 and an empty filter list, so New is true
            // and the first Save inserts it.
            if (null == dr)
            {
                Name = "";
                cMachineName = "";
                cLogName = "";
                EventFilters = new List<EventFilter>();
            }
            else
            {
                ID = dr.GetInt32("iID");
                Name = dr.GetString("cName");
                cMachineName = dr.GetString("cMachineName");
                iPasswordID = dr.GetInt32("iPasswordID");
                cLogName = dr.GetString("cLogName");
                EventFilters = EventFilter.ListFromXml(dr.GetString("mEventFilters"));
            }
        }

        public override bool New { get { return 0 == ID; } }
        public override int KeyValue { get { return ID; } }

        /// <summary>
        /// Recomputed on every read with a fresh query over all event-log resources, so avoid it in
        /// loops; each resource's mVal2 holds a list of set IDs, and a resource counts once even if
        /// its list names this set twice.
        /// </summary>
        public int iResourcesUsingEventLogFilterSet
        {
            get
            {
                int iCount = 0;
                using (DALConnection conn = DB.ConnectDB())
                using (DALCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "SELECT mVal2 FROM Resources WHERE iType=@iType";
                    cmd.AddParamWithValue("@iType", (int)ResourceType.EventLog);
                    using (DALDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            if (ResourceEventLog.ParseIDList(dr.GetString("mVal2")).Contains(ID))
                            {
                                iCount++;
                            }
                        }
                    }
                }
                return iCount;
            }
        }

        /// <summary>
        /// ID is left out of the fields because it goes to CoreSave separately as the key.
        /// </summary>
        public override void GetFieldValues(DataFieldList pFieldValues)
        {
            pFieldValues.Add("cName", Name);
            pFieldValues.Add("cMachineName", cMachineName);
            pFieldValues.Add("iPasswordID", iPasswordID);
            pFieldValues.Add("cLogName", cLogName);
            pFieldValues.Add("mEventFilters", EventFilter.ListToXml(EventFilters));
        }

        public override void Save()
        {
            // The value CoreSave returns becomes ID, so after the first save New turns false and
            // later saves go to the same row.
            ID = CoreSave("EventLogFilterSets", "iID", ID);
        }

        public override void Delete()
        {
            CoreDelete("EventLogFilterSets", "iID", ID);
        }

        public static EventLogFilterSet GetByID(int pID)
        {
            return GetByIDCore<EventLogFilterSet>(DB, "EventLogFilterSets", pID);
        }
    }

    public class List_EventLogFilterSets : OverseerDataEditableItemList<EventLogFilterSet>
    {
        public override DataEditableItem New()
        {
            // New items come from the null-reader constructor, so they start blank with ID 0.
            return new EventLogFilterSet(null);
        }

        public static List_EventLogFilterSets GetList()
        {
            List_EventLogFilterSets list = new List_EventLogFilterSets();
            list.Load("SELECT * FROM EventLogFilterSets ORDER BY cName");
            return list;
        }
    }
}
