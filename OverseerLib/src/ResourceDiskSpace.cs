/*
 * Describes a free-space check on a local drive or a UNC share, storing its settings in the base
 * resource's generic slots and handing the check itself to DiskSpaceTester.
 */
using System;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// Free space of a drive or share (e.g. "C:\", "\\SERVER\C$", a folder): fails when less than
    /// PercentFree percent or MegabytesFree megabytes are free.
    /// </summary>
    [Serializable]
    public class ResourceDiskSpace : Resource
    {
        public enum FailType
        {
            PercentageBelow = 0,
            MegabytesBelow = 1
        }

        public ResourceDiskSpace() : this(null) { }

        public ResourceDiskSpace(DALDataReader dr) : base(dr)
        {
            Type = ResourceType.DiskSpace;
            // A null reader marks a brand-new resource, which gets a 10 percent and 100 megabyte
            // threshold instead of stored values.
            if (null == dr)
            {
                PercentFree = 10;
                MegabytesFree = 100;
            }
        }

        public override string ImportStringInstructions
        {
            get { return @"Each line should have a drive or share, such as 'C:\' or '\\SERVER1\C$'"; }
        }

        public override void ImportFromFile(string pLine)
        {
            // The whole trimmed line is taken as the path; no other field is set.
            Path = pLine.Trim();
        }

        /// <summary>
        /// The machine of a \\machine\share path, else this one.
        /// </summary>
        public override string cHostName
        {
            get
            {
                // Example: \\SERVER1\C$ loses its two leading backslashes and is split at the next
                // one, giving SERVER1. A path such as C:\ gives the local machine's name.
                if (Path.StartsWith(@"\\"))
                {
                    return Path.Substring(2).Split('\\')[0];
                }
                return Environment.MachineName;
            }
        }

        public override string GetDefaultName()
        {
            return String.Format("Disk space of {0}", Path);
        }

        public virtual string Path
        {
            get { return cVal1; }
            set { cVal1 = value; }
        }

        public virtual FailType FailIf
        {
            get { return (FailType)iVal1; }
            set { iVal1 = (int)value; }
        }

        public virtual int PercentFree
        {
            get { return iVal2; }
            set { iVal2 = value; }
        }

        /// <summary>
        /// The value is stored as a whole number, so the threshold is in whole megabytes.
        /// </summary>
        public virtual int MegabytesFree
        {
            get { return iVal3; }
            set { iVal3 = value; }
        }

        public override ResourceTester GetTester()
        {
            return new DiskSpaceTester(this);
        }
    }
}
