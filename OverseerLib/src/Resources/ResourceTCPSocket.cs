/*
 * Defines the TCP socket resource type. Its settings are kept in the base Resource's generic
 * columns: Host in cVal1, ResponseText in cVal2, Port in iVal1, FailIf in iVal2, ResponseTimeout
 * in iVal3. They are filled by hand, from a database row, or from an import line. GetTester hands
 * the resource to a TCPSocketTester.
 */
using NorroVio;
using System;
using System.ComponentModel;

namespace OverseerLib.Resources
{
    /// <summary>
    /// A TCP port of a host: fails when it does not connect, or (ResponseContainsText) when what it
    /// sends within ResponseTimeout ms does not contain ResponseText.
    /// </summary>
    [Serializable]
    public class ResourceTCPSocket : Resource
    {
        public enum FailType
        {
            [Description("Host does not connect")]
            HostDoesNotConnect = 0,
            [Description("Response does not contain text")]
            ResponseContainsText = 1
        }

        public ResourceTCPSocket() : this(null) { }

        public ResourceTCPSocket(DALDataReader dr)
            : base(dr)
        {
            Type = ResourceType.TCPSocket;
            if (null == dr)
            {
                // Only a new resource built without a reader gets the 5000 ms default. A loaded
                // one keeps its stored timeout.
                ResponseTimeout = 5000;
            }
        }

        public override string ImportStringInstructions
        {
            get { return "Each line should have 'Host,Port', such as 'mail.microsoft.com,25'"; }
        }

        public override void ImportFromFile(string pLine)
        {
            // "host, 25" gives Host "host" and Port 25. A line with fewer than two comma-separated
            // fields, or a port that is not a number, throws from here.
            string[] blocks = pLine.Split(',');
            Host = blocks[0].Trim();
            Port = Convert.ToInt32(blocks[1].Trim());
        }

        public override string cHostName
        {
            get { return Host; }
        }

        public override string GetDefaultName()
        {
            // For example, host "host" and port 25 give the default name "host:25".
            return String.Format("{0}:{1}", Host, Port);
        }

        public virtual string Host
        {
            get { return cVal1; }
            set { cVal1 = value; }
        }

        public virtual string ResponseText
        {
            get { return cVal2; }
            set { cVal2 = value; }
        }

        public virtual int Port
        {
            get { return iVal1; }
            set { iVal1 = value; }
        }

        public virtual FailType FailIf
        {
            get { return (FailType)iVal2; }
            set { iVal2 = (int)value; }
        }

        public virtual int ResponseTimeout
        {
            get { return iVal3; }
            set { iVal3 = value; }
        }

        public override ResourceTester GetTester()
        {
            return new TCPSocketTester(this);
        }
    }
}
