/*
 * Describes a ping check as a Resource whose generic storage slots hold its settings: Host in
 * cVal1, and Count, TolerancePercent, FailIf and Latency in iVal1 to iVal4. GetTester pairs it
 * with PingTester, which reads these properties.
 */
using System;

namespace OverseerLib
{
    [Serializable()]
    public class ResourcePing : Resource
    {
        #region Public Methods

        /// <summary>
        /// A new resource goes through the reader constructor with a null reader.
        /// </summary>
        public ResourcePing() : this(null) { }

        public ResourcePing(NorroVio.DALDataReader dr) : base(dr)
        {
            Type = ResourceType.Ping;
            // Count defaults to 1 only for a new resource; one built from a reader keeps whatever
            // the base loaded.
            if (null == dr)
            {
                Count = 1;
            }
        }

        public override string ImportStringInstructions
        {
            get
            {
                return "Each line should have a host, such as '192.168.0.1' or 'mail.microsoft.com'";
            }
        }

        /// <summary>
        /// The whole line, untrimmed, becomes the host.
        /// </summary>
        public override void ImportFromFile(string pLine)
        {
            Host = pLine;
        }

        public override string cHostName
        {
            get
            {
                return Host;
            }
        }

        #endregion

        #region Data Properties

        public virtual string Host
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

        public virtual int Count
        {
            get
            {
                return iVal1;
            }
            set
            {
                iVal1 = value;
            }
        }

        public virtual int TolerancePercent
        {
            get
            {
                return iVal2;
            }
            set
            {
                iVal2 = value;
            }
        }

        public enum FailType
        {
            UNREACHABLE = 0,
            LATENCY_HIGHER = 1,
            REACHABLE = 2
        }

        /// <summary>
        /// Stored as its integer value, so the enum numbers must stay fixed for stored resources to
        /// keep their meaning.
        /// </summary>
        public virtual FailType FailIf
        {
            get
            {
                return (FailType)iVal3;
            }
            set
            {
                iVal3 = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// In milliseconds; a successful reply counts as high latency only when it is strictly
        /// above this value.
        /// </summary>
        public virtual int Latency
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

        #endregion

        public override ResourceTester GetTester()
        {
            return new PingTester(this);
        }
    }
}
