// Stand-in for System.Diagnostics.Eventing.Reader.EventLogQuery and PathType (not Microsoft's code):
// which log to read, in which order and with which filter. A log is named by its name only
// (PathType.LogName). The filter is "*" (or none) for all events, or a time window in the form
//   *[System[TimeCreated[@SystemTime > '2024-01-31T12:00:00.000Z' and @SystemTime <= '...']]]
// (operators > >= < <= =, also as &gt; &lt;); other filters are refused with EventLogException.
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace System.Diagnostics.Eventing.Reader
{
    public enum PathType
    {
        LogName = 1,
        FilePath = 2
    }

    public class EventLogQuery
    {
        private static readonly Regex _TimeCondition = new Regex(@"@SystemTime\s*(&gt;=|&lt;=|&gt;|&lt;|>=|<=|>|<|=)\s*'([^']*)'", RegexOptions.IgnoreCase);

        private string _Path;
        private PathType _PathType;
        private string _Query;

        public EventLogQuery(string path, PathType pathType)
            : this(path, pathType, null)
        {
        }

        public EventLogQuery(string path, PathType pathType, string query)
        {
            _Path = path;
            _PathType = pathType;
            _Query = query;
        }

        public EventLogSession Session { get; set; }
        public bool ReverseDirection { get; set; }

        internal string Path
        {
            get { return _Path; }
        }

        internal PathType PathType
        {
            get { return _PathType; }
        }

        // The test the filter makes on an event's creation time.
        internal Func<DateTime, bool> ParseTimeFilter()
        {
            string strQuery = (_Query ?? "").Trim();
            if (strQuery.Length == 0 || strQuery == "*")
            {
                return t => true;
            }
            List<Func<DateTime, bool>> lstTests = new List<Func<DateTime, bool>>();
            string strRest = _TimeCondition.Replace(strQuery, m =>
            {
                DateTime dtLimit = DateTime.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
                string strOp = m.Groups[1].Value.Replace("&gt;", ">").Replace("&lt;", "<");
                switch (strOp)
                {
                    case ">": lstTests.Add(t => t > dtLimit); break;
                    case ">=": lstTests.Add(t => t >= dtLimit); break;
                    case "<": lstTests.Add(t => t < dtLimit); break;
                    case "<=": lstTests.Add(t => t <= dtLimit); break;
                    default: lstTests.Add(t => t == dtLimit); break;
                }
                return "";
            });
            strRest = Regex.Replace(strRest, @"\s+", "");
            if (lstTests.Count == 0 || Regex.Replace(strRest, "and", "", RegexOptions.IgnoreCase) != "*[System[TimeCreated[]]]")
            {
                throw new EventLogException("The specified query is invalid: " + _Query);
            }
            return t =>
            {
                DateTime dtUtc = t.ToUniversalTime();
                foreach (Func<DateTime, bool> test in lstTests)
                {
                    if (!test(dtUtc)) { return false; }
                }
                return true;
            };
        }
    }
}
