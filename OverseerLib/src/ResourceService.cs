/*
 * Describes a Windows service check on a local or remote machine, storing its settings in the base
 * resource's generic slots and handing the check to ServiceTester.
 */
using System;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// A Windows service on a machine ("" = this one): fails when it is (not) running, and can be
    /// restarted when it is down.
    /// </summary>
    [Serializable]
    public class ResourceService : Resource
    {
        public enum FailType
        {
            eIsNotRunning = 0,
            eIsRunning = 1
        }

        public ResourceService() : this(null) { }

        /// <summary>
        /// No defaults are set for a new resource, so every setting keeps the base value.
        /// </summary>
        public ResourceService(DALDataReader dr) : base(dr)
        {
            Type = ResourceType.Service;
        }

        public override string ImportStringInstructions
        {
            get { return "Each line should have 'Machine name,Service name', such as 'SERVER1,W3SVC'"; }
        }

        public override void ImportFromFile(string pLine)
        {
            // The line needs at least one comma, or reading blocks[1] throws; text after a second
            // comma is dropped.
            string[] blocks = pLine.Split(',');
            MachineName = blocks[0].Trim();
            ServiceName = blocks[1].Trim();
        }

        public override string cHostName
        {
            get { return "" == MachineName ? Environment.MachineName : MachineName; }
        }

        public override string GetDefaultName()
        {
            // Example: service W3SVC with an empty machine name gives "W3SVC on" followed by the
            // local machine's name.
            return String.Format("{0} on {1}", ServiceName, cHostName);
        }

        public virtual string MachineName
        {
            get { return cVal1; }
            set { cVal1 = value; }
        }

        public virtual string ServiceName
        {
            get { return cVal2; }
            set { cVal2 = value; }
        }

        public virtual bool RestartIfDown
        {
            get { return 1 == iVal1; }
            set { iVal1 = value ? 1 : 0; }
        }

        public virtual FailType FailIf
        {
            // Stored as 0 for eIsNotRunning and 1 for eIsRunning.
            get { return (FailType)iVal2; }
            set { iVal2 = (int)value; }
        }

        public override ResourceTester GetTester()
        {
            return new ServiceTester(this);
        }
    }
}
