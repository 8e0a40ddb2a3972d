/*
 * Describes a process-monitoring check as a Resource whose properties map onto generic storage
 * slots. Machine, process and command-line filter go in cVal1 to cVal3, and FailIf, Instances,
 * MemoryUsage and CPUUsage go in iVal2 to iVal5. An empty machine name stands for the local
 * computer in both the host name and the default display name. GetTester pairs it with
 * ProcessMonitorTester.
 */
using System;
using System.ComponentModel;

namespace OverseerLib
{
    [Serializable()]
    public class ResourceProcessMonitor : Resource
    {
        public ResourceProcessMonitor() : this(null) { }

        public ResourceProcessMonitor(NorroVio.DALDataReader dr) : base(dr)
        {
            Type = ResourceType.ProcessMonitor;
        }

        public override string cHostName
        {

            get
            {
                // Only an exact empty string falls back to the local machine name; a null
                // MachineName is returned as null.
                return "" == this.MachineName ? Environment.MachineName : this.MachineName;
            }
        }
        
        public override string ImportStringInstructions
        {
            get
            {
                return "Each line should have 'Machine name,Process name', such as 'SERVER1,notepad'";
            }
        }

        public override void ImportFromFile(string pLine)
        {
            // Splits on every comma and uses the first two parts: 'SERVER1,notepad' gives machine
            // SERVER1 and process notepad. Further parts are ignored, and neither part is trimmed.
            string[] blocks = pLine.Split(",".ToCharArray());
            MachineName = blocks[0];
            ProcessName = blocks[1];
        }

        /// <summary>
        /// e.g. 'notepad on SERVER1', or the local machine's name in place of SERVER1 when
        /// MachineName is empty.
        /// </summary>
        public override string GetDefaultName()
        {
            return string.Format("{0} on {1}",ProcessName, ("" == MachineName ? Environment.MachineName : MachineName));
        }

        #region Data Properties

        public virtual string MachineName
        {
            get
            {
                return cVal1;
            }
            set
            {
                cVal1 = value;
            }
        }

        public virtual string ProcessName
        {
            get
            {
                return cVal2;
            }
            set
            {
                cVal2 = value;
            }
        }

        public virtual string CommandLineContains
        {
            get
            {
                return cVal3;
            }
            set
            {
                cVal3 = value;
            }
        }

        /// <summary>
        /// The Description attributes hold display labels, and the numeric values are what FailIf
        /// stores, so they must not be renumbered.
        /// </summary>
        public enum FailType
        {
            [Description("Process is not running")]
            IsNotRunning = 0,
            [Description("Process is running")]
            IsRunning = 1,
            [Description("More than # processes")]
            MoreThanInstances = 2,
            [Description("Not exactly # processes")]
            NotExactlyInstances = 3,
            [Description("Less than # processes")]
            LessThanInstances = 4,
            [Description("Memory usage exceeds #")]
            MemoryUsageExceeds = 5,
            [Description("CPU usage exceeds %")]
            CPUUsageExceeds = 6 
        }

        /// <summary>
        /// Stored in iVal2 as its integer value and cast back on read.
        /// </summary>
        public virtual FailType FailIf
        {
            get
            {
                return (FailType)iVal2;
            }
            set
            {
                iVal2 = (int)value;
            }
        }

        public virtual int Instances
        {
            get
            {
                return iVal3;
            }
            set
            {
                iVal3 = value;
            }
        }

        public virtual int MemoryUsage
        {
            get
            {
                return iVal4;
            }
            set
            {
                iVal4 = value;
            }
        }

        public virtual int CPUUsage
        {
            get
            {
                return iVal5;
            }
            set
            {
                iVal5 = value;
            }
        }

        #endregion

        public override ResourceTester GetTester()
        {
            return new ProcessMonitorTester(this);
        }
    }
}
