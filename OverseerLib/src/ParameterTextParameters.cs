/*
 * Gathers the values a notification template can show from a resource, its tester, a check result
 * and an incident. Most properties fall back to a fixed sample value when their source object is
 * null, so a template can be previewed without a real check. The event-log subclass also copies
 * the message, source, time, ID and level from either a classic EventLogEntry or an
 * EventLogRecord.
 */
using System;
using System.Diagnostics;

namespace OverseerLib
{
    public class ParameterTextParameters
    {
        private Resource _Resource = null;
        private ResourceTester _ResourceTester = null;
        private ResourceCheckResult _Result = null;
        private Incident _Incident = null;

        public int ResourceID
        {
            // A missing resource gives ID 0, while the string properties below give sample text
            // such as "Test Resource".
            get { return _Resource == null ? 0 : _Resource.ID; }
        }

        public string ResourceStatus
        {
            get { return _Result == null ? "Test Status" : _Result.State.ToString(); }
        }

        public string ResourceName
        {
            get { return _Resource == null ? "Test Resource" : _Resource.Name; }
        }

        public string ResourceType
        {
            get 
            { 
                return _Resource == null ? "Test Type" : _Resource.ResourceTypeString;
            }
        }

        public string Error
        {
            get { return _Result == null ? "Test Error" : _Result.strError; }
        }

        public DateTime FailTime
        {
            // Without an incident, the fail time is now minus 1 day, 2 hours, 34 minutes and 56
            // seconds, which gives a sample downtime of that length.
            get { return _Incident == null ? DateTime.Now.Subtract( new TimeSpan(1, 2, 34, 56 ) ) : _Incident.Start; }
        }

        public string DBQuery_SQLQuery
        {
            get 
            {
                // Because of the is checks, these two properties return "" rather than sample text
                // when the resource or tester is null or of another type.
                if (_Resource is ResourceDBQuery)
                {
                    return ((ResourceDBQuery)_Resource).SQLQuery;
                }
                else
                {
                    return "";
                }
            }
        }

        public string DBQuery_Result
        {
            get
            {
                if (_ResourceTester is DBQueryTester)
                {
                    return ((DBQueryTester)_ResourceTester).StringResult;
                }
                else
                {
                    return "";
                }
            }
        }

        public ParameterTextParameters(Resource pResource, ResourceTester pResourceTester, ResourceCheckResult pResult, Incident pIncident)
        {
            _Resource = pResource;
            _ResourceTester = pResourceTester;
            _Result = pResult;
            _Incident = pIncident;
        }
    }

    public class ParameterTextEventLogParameters : ParameterTextParameters
    {
        public string Message { get; set; }        
        public string Source { get; set; }
        public string MachineName { get; set; }
        public string LogName { get; set; }        
        public DateTime Time { get; set; }
        public int EventID { get; set; }
        public string Level { get; set; }
        
        #region Ctor
        public ParameterTextEventLogParameters(Resource pResource, ResourceTester pResourceTester, 
            ResourceCheckResult pResult, Incident pIncident, EventLogEntry pEntry)
            : base(pResource, pResourceTester, pResult, pIncident)
        {            
            Message = pEntry.Message;
            Source = pEntry.Source;
            MachineName = pEntry.MachineName;
#pragma warning disable 612,618
            LogName = ((ResourceEventLog) pResource).LogName;
#pragma warning restore 612,618
            Time = pEntry.TimeGenerated;
            // Only the low 16 bits of InstanceId are kept, so 0xC0000BB8 & 0xFFFF gives 0x0BB8,
            // which is 3000.
            EventID = Convert.ToInt32((pEntry.InstanceId & 0xFFFF));
            Level = pEntry.EntryType.ToString();
        }

        /// <summary>
        /// The record form takes Message from FormatDescription and EventID from Id without
        /// masking.
        /// </summary>
        public ParameterTextEventLogParameters(Resource pResource, ResourceTester pResourceTester, ResourceCheckResult pResult, Incident pIncident, System.Diagnostics.Eventing.Reader.EventLogRecord pRecord)
            : base(pResource, pResourceTester, pResult, pIncident)
        {            
            Message = pRecord.FormatDescription();
            Source = pRecord.ProviderName;
            MachineName = pRecord.MachineName;
#pragma warning disable 612,618
            LogName = ((ResourceEventLog) pResource).LogName;
#pragma warning restore 612,618
            // TimeCreated is nullable, so a record without it gets DateTime.MinValue.
            Time = pRecord.TimeCreated == null ? DateTime.MinValue : pRecord.TimeCreated.Value;
            EventID = pRecord.Id;
            Level = pRecord.LevelDisplayName;
        }
        #endregion Ctor
    }
}
