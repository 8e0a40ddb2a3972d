/*
 * Describes an FTP check resource whose URL, failure condition and file-count threshold live in
 * the base class's cVal1, iVal1 and iVal2 columns, and hands checks to FTPTester. Unlike
 * ResourceHTTP, FailIf here is stored in iVal1, and the host name falls back to the raw URL
 * without logging when parsing fails.
 */
using NorroVio;
using System;
using System.ComponentModel;

namespace OverseerLib.Resources
{
    [Serializable]
    public class ResourceFTP : Resource
    {
        /// <summary>
        /// Stored as its integer value in iVal1, so the member order decides what saved rows mean.
        /// </summary>
        public enum FailType
        {
            [Description("FTP site is unreachable or returning error")]
            Unreachable,
            [Description("File/Directory count is greater than X")]
            FileCountGreaterThan,
            [Description("File/Directory count is less than X")]
            FileCountLessThan,
        }


        /// <summary>
        /// Only a reader-based constructor exists here, and no defaults are set when the reader is
        /// null.
        /// </summary>
        public ResourceFTP(DALDataReader dr)
            : base(dr)
        {
            Type = ResourceType.FTP;
        }

        public override string ImportStringInstructions
        {
            get
            {
                return "Each line should have a full URL, such as 'ftp://ftp.microsoft.com/'";
            }
        }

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
                catch (Exception) { return URL; }
            }
        }

        public virtual string URL
        {
            get { return cVal1; }
            set { cVal1 = value; }
        }

        public virtual FailType FailIf
        {
            get { return (FailType)iVal1; }
            set { iVal1 = (int)value; }
        }

        /// <summary>
        /// Threshold that the file-count fail types compare against.
        /// </summary>
        public virtual int FileCount
        {
            get { return iVal2; }
            set { iVal2 = value; }
        }

        public override ResourceTester GetTester()
        {
            return new FTPTester(this);
        }
    }
}
