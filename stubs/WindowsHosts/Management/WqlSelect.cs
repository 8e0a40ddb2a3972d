// Part of the System.Management stand-in (not Microsoft's code): answers the WQL the callers send,
//   SELECT * | prop[, prop...] FROM class [WHERE condition]
// where a condition is prop = | <> | != | < | > | <= | >= value, prop LIKE 'pattern' (% _ [..]),
// prop IS [NOT] NULL, joined with AND / OR / NOT and parentheses; strings compare without case.
// Two classes exist, both filled from this machine's processes in /proc:
//   Win32_Process: Name, Caption, ProcessId, ParentProcessId, Handle, CommandLine, ExecutablePath,
//     ThreadCount, WorkingSetSize, VirtualSize, PrivatePageCount, KernelModeTime, UserModeTime
//   Win32_PerfRawData_PerfProc_Process: Name, IDProcess, CreatingProcessID, PrivateBytes, WorkingSet,
//     VirtualBytes, ThreadCount, PercentProcessorTime, PercentUserTime, PercentPrivilegedTime (100 ns
//     of CPU time so far), Timestamp_Sys100NS, Frequency_Sys100NS: CPU% between two samples is
//     100 * delta(PercentProcessorTime) / delta(Timestamp_Sys100NS).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace WindowsHosts
{
    /// <summary>
    /// Parses the whole query into a token list and then into nested lambda tests (OR over AND over
    /// NOT or a single comparison) before any process is read, so a syntax error throws before
    /// /proc is touched. An unknown class, or an unknown property in the list or condition, throws
    /// only once a row is built or tested, since only MakeRow and Property know the properties.
    /// Each process gives one case-insensitive row that is checked against the select list,
    /// filtered by the condition, then narrowed to the listed properties. Run takes a fresh
    /// instance each time because the tokens and read position are instance state.
    /// </summary>
    internal class WqlSelect
    {
        private List<string> _Tokens = new List<string>();
        private int _Pos = 0;

        public static List<Dictionary<string, object>> Run(string pQuery)
        {
            return new WqlSelect().Execute(pQuery ?? "");
        }

        private List<Dictionary<string, object>> Execute(string pQuery)
        {
            Tokenize(pQuery);
            Expect("SELECT");
            List<string> lstProps = new List<string>();
            if (Peek() == "*")
            {
                Next();
            }
            else
            {
                lstProps.Add(Identifier());
                while (Peek() == ",")
                {
                    Next();
                    lstProps.Add(Identifier());
                }
            }
            Expect("FROM");
            string strClass = Identifier();
            Func<Dictionary<string, object>, bool> where = null;
            if (IsKeyword(Peek(), "WHERE"))
            {
                Next();
                where = ParseOr();
            }
            if (null != Peek())
            {
                throw new System.Management.ManagementException("Invalid query near '" + Peek() + "'");
            }

            List<Dictionary<string, object>> lstRows = new List<Dictionary<string, object>>();
            foreach (ProcEntry e in ProcFs.GetProcesses())
            {
                Dictionary<string, object> row = MakeRow(strClass, e);
                foreach (string strProp in lstProps)
                {
                    if (!row.ContainsKey(strProp))
                    {
                        throw new System.Management.ManagementException("Invalid query: no property " + strProp + " in " + strClass);
                    }
                }
                if (null != where && !where(row))
                {
                    continue;
                }
                if (lstProps.Count > 0)
                {
                    Dictionary<string, object> selected = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    foreach (string strProp in lstProps)
                    {
                        selected[strProp] = row[strProp];
                    }
                    row = selected;
                }
                lstRows.Add(row);
            }
            return lstRows;
        }

        private static Dictionary<string, object> MakeRow(string pClass, ProcEntry e)
        {
            Dictionary<string, object> row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if (string.Equals(pClass, "Win32_Process", StringComparison.OrdinalIgnoreCase))
            {
                row["Name"] = e.Name;
                row["Caption"] = e.Name;
                row["ProcessId"] = (uint)e.Pid;
                row["ParentProcessId"] = (uint)e.ParentPid;
                row["Handle"] = e.Pid.ToString(CultureInfo.InvariantCulture);
                row["CommandLine"] = e.CommandLine;
                row["ExecutablePath"] = e.ExecutablePath;
                row["ThreadCount"] = (uint)e.ThreadCount;
                row["WorkingSetSize"] = (ulong)e.WorkingSet;
                row["VirtualSize"] = (ulong)e.VirtualBytes;
                row["PrivatePageCount"] = (ulong)e.PrivateBytes;
                row["KernelModeTime"] = (ulong)e.KernelTime100ns;
                row["UserModeTime"] = (ulong)e.UserTime100ns;
            }
            else if (string.Equals(pClass, "Win32_PerfRawData_PerfProc_Process", StringComparison.OrdinalIgnoreCase))
            {
                row["Name"] = e.Name;
                row["IDProcess"] = (uint)e.Pid;
                row["CreatingProcessID"] = (uint)e.ParentPid;
                row["PrivateBytes"] = (ulong)e.PrivateBytes;
                row["WorkingSet"] = (ulong)e.WorkingSet;
                row["VirtualBytes"] = (ulong)e.VirtualBytes;
                row["ThreadCount"] = (uint)e.ThreadCount;
                row["PercentProcessorTime"] = (ulong)(e.UserTime100ns + e.KernelTime100ns);
                row["PercentUserTime"] = (ulong)e.UserTime100ns;
                row["PercentPrivilegedTime"] = (ulong)e.KernelTime100ns;
                row["Timestamp_Sys100NS"] = (ulong)DateTime.UtcNow.ToFileTimeUtc();
                row["Frequency_Sys100NS"] = (ulong)10000000;
            }
            else
            {
                throw new System.Management.ManagementException("Invalid class " + pClass);
            }
            return row;
        }

        // ---- condition parser: each level returns a test on one row

        private Func<Dictionary<string, object>, bool> ParseOr()
        {
            Func<Dictionary<string, object>, bool> left = ParseAnd();
            while (IsKeyword(Peek(), "OR"))
            {
                Next();
                Func<Dictionary<string, object>, bool> a = left, b = ParseAnd();
                left = row => a(row) || b(row);
            }
            return left;
        }

        private Func<Dictionary<string, object>, bool> ParseAnd()
        {
            Func<Dictionary<string, object>, bool> left = ParseNot();
            while (IsKeyword(Peek(), "AND"))
            {
                Next();
                Func<Dictionary<string, object>, bool> a = left, b = ParseNot();
                left = row => a(row) && b(row);
            }
            return left;
        }

        private Func<Dictionary<string, object>, bool> ParseNot()
        {
            if (IsKeyword(Peek(), "NOT"))
            {
                Next();
                Func<Dictionary<string, object>, bool> a = ParseNot();
                return row => !a(row);
            }
            if (Peek() == "(")
            {
                Next();
                Func<Dictionary<string, object>, bool> inner = ParseOr();
                Expect(")");
                return inner;
            }
            string strProp = Identifier();
            string strOp = Next();
            if (IsKeyword(strOp, "IS"))
            {
                bool bNot = IsKeyword(Peek(), "NOT");
                if (bNot) { Next(); }
                Expect("NULL");
                return row => (null == Property(row, strProp)) != bNot;
            }
            bool bLikeNot = false;
            if (IsKeyword(strOp, "NOT") && IsKeyword(Peek(), "LIKE"))
            {
                bLikeNot = true;
                strOp = Next();
            }
            object oValue = Literal();
            if (IsKeyword(strOp, "LIKE"))
            {
                Regex re = LikeToRegex(Convert.ToString(oValue, CultureInfo.InvariantCulture));
                return row =>
                {
                    object o = Property(row, strProp);
                    return null != o && re.IsMatch(Convert.ToString(o, CultureInfo.InvariantCulture)) != bLikeNot;
                };
            }
            switch (strOp)
            {
                case "=": return row => Compare(Property(row, strProp), oValue, c => c == 0);
                case "<>":
                case "!=": return row => Compare(Property(row, strProp), oValue, c => c != 0);
                case "<": return row => Compare(Property(row, strProp), oValue, c => c < 0);
                case ">": return row => Compare(Property(row, strProp), oValue, c => c > 0);
                case "<=": return row => Compare(Property(row, strProp), oValue, c => c <= 0);
                case ">=": return row => Compare(Property(row, strProp), oValue, c => c >= 0);
                default: throw new System.Management.ManagementException("Invalid query: operator " + strOp);
            }
        }

        private static object Property(Dictionary<string, object> pRow, string pProp)
        {
            object o;
            if (!pRow.TryGetValue(pProp, out o))
            {
                throw new System.Management.ManagementException("Invalid query: no property " + pProp);
            }
            return o;
        }

        // a comparison with NULL is never true, as in WQL
        private static bool Compare(object pLeft, object pRight, Func<int, bool> pTest)
        {
            if (null == pLeft || null == pRight)
            {
                return false;
            }
            if (pLeft is string || pRight is string)
            {
                return pTest(string.Compare(Convert.ToString(pLeft, CultureInfo.InvariantCulture), Convert.ToString(pRight, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase));
            }
            return pTest(Convert.ToDecimal(pLeft, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(pRight, CultureInfo.InvariantCulture)));
        }

        private static Regex LikeToRegex(string pPattern)
        {
            StringBuilder sb = new StringBuilder("^");
            for (int i = 0; i < pPattern.Length; i++)
            {
                char c = pPattern[i];
                if (c == '%') { sb.Append(".*"); }
                else if (c == '_') { sb.Append('.'); }
                else if (c == '[')
                {
                    int iEnd = pPattern.IndexOf(']', i + 1);
                    if (iEnd < 0) { throw new System.Management.ManagementException("Invalid query: LIKE pattern " + pPattern); }
                    string strSet = pPattern.Substring(i + 1, iEnd - i - 1);
                    bool bNeg = strSet.StartsWith("^");
                    if (bNeg) { strSet = strSet.Substring(1); }
                    sb.Append(bNeg ? "[^" : "[").Append(strSet.Replace("\\", "\\\\").Replace("]", "\\]")).Append(']');
                    i = iEnd;
                }
                else { sb.Append(Regex.Escape(c.ToString())); }
            }
            sb.Append('$');
            return new Regex(sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        }

        // ---- tokens

        private void Tokenize(string pQuery)
        {
            int i = 0;
            while (i < pQuery.Length)
            {
                char c = pQuery[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '\'' || c == '"')
                {
                    // a string: a backslash escapes the next character
                    StringBuilder sb = new StringBuilder("'");
                    int j = i + 1;
                    while (j < pQuery.Length && pQuery[j] != c)
                    {
                        if (pQuery[j] == '\\' && j + 1 < pQuery.Length) { j++; }
                        sb.Append(pQuery[j]);
                        j++;
                    }
                    if (j >= pQuery.Length) { throw new System.Management.ManagementException("Invalid query: unterminated string"); }
                    _Tokens.Add(sb.ToString());
                    i = j + 1;
                    continue;
                }
                if (c == '<' || c == '>' || c == '!')
                {
                    string strOp = (i + 1 < pQuery.Length && (pQuery[i + 1] == '=' || (c == '<' && pQuery[i + 1] == '>'))) ? pQuery.Substring(i, 2) : c.ToString();
                    _Tokens.Add(strOp);
                    i += strOp.Length;
                    continue;
                }
                if (c == '=' || c == ',' || c == '(' || c == ')' || c == '*')
                {
                    _Tokens.Add(c.ToString());
                    i++;
                    continue;
                }
                int k = i;
                while (k < pQuery.Length && (char.IsLetterOrDigit(pQuery[k]) || pQuery[k] == '_' || pQuery[k] == '.' || pQuery[k] == '-'))
                {
                    k++;
                }
                if (k == i) { throw new System.Management.ManagementException("Invalid query near '" + pQuery.Substring(i) + "'"); }
                _Tokens.Add(pQuery.Substring(i, k - i));
                i = k;
            }
        }

        private string Peek()
        {
            return _Pos < _Tokens.Count ? _Tokens[_Pos] : null;
        }

        private string Next()
        {
            if (_Pos >= _Tokens.Count) { throw new System.Management.ManagementException("Invalid query: unexpected end"); }
            return _Tokens[_Pos++];
        }

        private void Expect(string pToken)
        {
            string strToken = Next();
            if (!string.Equals(strToken, pToken, StringComparison.OrdinalIgnoreCase))
            {
                throw new System.Management.ManagementException("Invalid query: expected " + pToken + " near '" + strToken + "'");
            }
        }

        private static bool IsKeyword(string pToken, string pKeyword)
        {
            return null != pToken && string.Equals(pToken, pKeyword, StringComparison.OrdinalIgnoreCase);
        }

        private string Identifier()
        {
            string strToken = Next();
            if (strToken.StartsWith("'") || !(char.IsLetter(strToken[0]) || strToken[0] == '_'))
            {
                throw new System.Management.ManagementException("Invalid query near '" + strToken + "'");
            }
            return strToken;
        }

        private object Literal()
        {
            string strToken = Next();
            if (strToken.StartsWith("'")) { return strToken.Substring(1); }
            if (IsKeyword(strToken, "TRUE")) { return 1m; }
            if (IsKeyword(strToken, "FALSE")) { return 0m; }
            if (IsKeyword(strToken, "NULL")) { return null; }
            decimal d;
            if (decimal.TryParse(strToken, NumberStyles.Number, CultureInfo.InvariantCulture, out d)) { return d; }
            throw new System.Management.ManagementException("Invalid query: value " + strToken);
        }
    }
}
