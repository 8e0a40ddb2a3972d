/*
 * Defines an HTTP check resource whose settings live in the base class's generic cVal and iVal
 * columns, and hands checks to HTTPTester. URL is stored in cVal1 and the expected response text
 * in cVal2. Numeric settings are stored in iVal2 to iVal6, and the yes/no settings are stored as 1
 * or 0.
 */
using NorroVio;
using System;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;

namespace OverseerLib
{
    [Serializable]
    public class ResourceHTTP : Resource
    {
        /// <summary>
        /// Stored as its integer value in iVal4, so the order of these members decides what saved
        /// rows mean.
        /// </summary>
        public enum FailType
        {
            [Description("Website is unreachable or returning error")]
            Unreachable,
            [Description("Response time is more than X milliseconds")]
            HighResponseTime,
            [Description("Response does not contain X text")]
            ResponseDoesNotContain,
            [Description("Response contains X text")]
            ResponseContains,
            [Description("SSL Certificate Expires within X days")]
            SSLCertificateExpires
        }

        /// <summary>
        /// Creating without a reader applies the defaults of a 500 ResponseTimeout and 30 Days.
        /// </summary>
        public ResourceHTTP() : this(null) { }

        public ResourceHTTP(DALDataReader dr)
            : base(dr)
        {
            Type = ResourceType.HTTP;

            if (null == dr)
            {
                ResponseTimeout = 500;
                Days = 30;
            }
        }

        public override string ImportStringInstructions
        {
            get
            {
                return "Each line should have a full URL, such as 'http://www.microsoft.com/'";
            }
        }

        /// <summary>
        /// Each imported line is stored as the URL unchanged, without validation.
        /// </summary>
        public override void ImportFromFile(string pLine)
        {
            URL = pLine;
        }

        public override string cHostName
        {
            get
            {
                try
                {
                    return new Uri(URL).Host;
                }
                catch (Exception ex)
                {
                    NorroVio.Log.Write("Invalid Uri({0}): {1}", URL, ex.ToString());
                    return URL;
                }
            }
        }

        public virtual string URL
        {
            get { return cVal1; }
            set { cVal1 = value; }
        }

        public virtual bool IgnoreSSLWarnings
        {
            // Any stored value other than 1 reads as false.
            get { return 1 == iVal2; }
            set { iVal2 = value ? 1 : 0; }
        }

        /// <summary>
        /// Inverse view of DisAllowRedirects with no storage of its own.
        /// </summary>
        public bool AllowRedirects
        {
            get { return (false == DisAllowRedirects); }
            set { DisAllowRedirects = (false == value); }
        }

        public virtual bool DisAllowRedirects
        {
            get { return 1 == iVal3; }
            set { iVal3 = value ? 1 : 0; }
        }

        public virtual FailType FailIf
        {
            get { return (FailType)iVal4; }
            set { iVal4 = (int)value; }
        }

        public virtual int Days
        {
            get { return iVal5; }
            set { iVal5 = value; }
        }

        public virtual int ResponseTimeout
        {
            get { return iVal6; }
            set { iVal6 = value; }
        }

        public virtual string ResponseText
        {
            get { return cVal2; }
            set { cVal2 = value; }
        }

        public override ResourceTester GetTester()
        {
            return new HTTPTester(this); ;
        }


    }


}
