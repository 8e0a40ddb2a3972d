/*
 * The data a TimeOfWeek control paints: the statuses a span of the week can have, and the spans
 * (records), each a day of the week with a start and end time on 1 January 2000. It is the
 * control's appointment source (its list is the records) and reads and writes itself as XML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;

namespace PelviTra
{
    public class TimeOfWeekData : IListSource
    {
        public List<TimeOfWeekStatus> Statuses = new List<TimeOfWeekStatus>();
        public List<TimeOfWeekRecord> Records = new List<TimeOfWeekRecord>();

        bool IListSource.ContainsListCollection { get { return false; } }
        IList IListSource.GetList() { return Records; }

        /// <summary>
        /// A record with the next free ID, not yet added.
        /// </summary>
        public TimeOfWeekRecord NewRecord()
        {
            int iID = 0;
            Records.ForEach(r => iID = Math.Max(iID, r.ID));
            return new TimeOfWeekRecord { ID = iID + 1, Data = this };
        }

        public void AddRecord(TimeOfWeekRecord pRecord)
        {
            pRecord.Data = this;
            Records.Add(pRecord);
        }

        /// <summary>
        /// Puts pRecord in the place of the record with its ID.
        /// </summary>
        public void UpdateRecord(TimeOfWeekRecord pRecord)
        {
            int i = Records.FindIndex(r => r.ID == pRecord.ID);
            pRecord.Data = this;
            if (i >= 0)
                Records[i] = pRecord;
            else
                Records.Add(pRecord);
        }

        public string GetAsXML()
        {
            using (StringWriter sw = new StringWriter())
            {
                new XmlSerializer(typeof(TimeOfWeekData)).Serialize(sw, this);
                return sw.ToString();
            }
        }

        public void LoadXML(string pXML)
        {
            TimeOfWeekData data = (TimeOfWeekData)new XmlSerializer(typeof(TimeOfWeekData)).Deserialize(new StringReader(pXML));
            Statuses = data.Statuses;
            Records = data.Records;
            Records.ForEach(r => r.Data = this);
        }
    }

    public class TimeOfWeekStatus
    {
        public int StatusID;
        public string StatusName;
        [XmlIgnore]
        public Color StatusColor;

        /// <summary>
        /// StatusColor as ARGB, for the XML.
        /// </summary>
        public int StatusColorArgb
        {
            get { return StatusColor.ToArgb(); }
            set { StatusColor = Color.FromArgb(value); }
        }
    }

    public class TimeOfWeekRecord
    {
        [XmlIgnore]
        internal TimeOfWeekData Data;

        public int ID { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public DayOfWeek DOW { get; set; }
        public int StatusID { get; set; }

        /// <summary>
        /// The position of the record's status in Data.Statuses (the control's label index).
        /// </summary>
        [XmlIgnore]
        public int StatusIndex
        {
            get { return Data.Statuses.FindIndex(s => s.StatusID == StatusID); }
            set { StatusID = Data.Statuses[value].StatusID; }
        }

        /// <summary>
        /// The name of the record's status, shown on its span.
        /// </summary>
        [XmlIgnore]
        public string Subject
        {
            get { int i = StatusIndex; return i < 0 ? "" : Data.Statuses[i].StatusName; }
        }
    }
}
