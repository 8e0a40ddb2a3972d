/*
 * Rewrites row limits between the SELECT TOP n form and the trailing LIMIT n form. TopLimitParse
 * picks the direction. RecursiveSwap applies the regex to each bracketed subquery before the outer
 * statement, so nested queries are converted too.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace NorroVio
{
    public static class DALUtil
    {
        public enum TopLimitOutput
        {
            TopFormatted,
            LimitFormatted
        }
        public static string TopLimitParse(string strInput, TopLimitOutput OutputFormat)
        {
            string strOutput = strInput;
            switch (OutputFormat)
            {
                case TopLimitOutput.TopFormatted:
                    if (strInput.Contains(" LIMIT "))
                    {
                        // Matches only text starting with "SELECT ", and the greedy .+ moves the
                        // last " LIMIT n". For example, "SELECT a FROM t LIMIT 10" becomes "SELECT
                        // TOP 10 a FROM t".
                        strOutput = RecursiveSwap(strInput, @"\A(SELECT\ )(.+)\ LIMIT\ (\d+)", "$1TOP $3 $2");
                    }
                    break;
                case TopLimitOutput.LimitFormatted:
                    if (strInput.Contains(" TOP "))
                    {
                        strOutput = RecursiveSwap(strInput, @"\A(SELECT\ )(TOP\ )(\d+)\ (.+)", "$1$4 LIMIT $3");
                    }
                    break;
            }
            return strOutput.Trim();
        }
        private static string RecursiveSwap(string strInput, string strPattern, string strReplacePattern)
        {
            string strOutput = strInput;
            int iDepth = 0;
            string strTempSegment = "";
            bool bSegment = false;
            for (int i = 0; i < strInput.Length; i++)
            {
                // The outermost brackets themselves are left out of the segment. Only the text
                // inside them is collected, deeper brackets included.
                bSegment = iDepth > 0;
                if ('(' == strInput[i])
                {
                    iDepth++;
                    bSegment = 1 != iDepth;
                }
                else if (')' == strInput[i])
                {
                    bSegment = 1 != iDepth;
                    iDepth--;
                }
                if (bSegment)
                {
                    strTempSegment += strInput[i];
                }
                else
                {
                    if (strTempSegment.Length > 0)
                    {
                        // Each finished top-level bracket group is converted recursively and
                        // substituted back before the outer regex runs. For example, "(SELECT b
                        // FROM u LIMIT 5)" becomes "(SELECT TOP 5 b FROM u)".
                        string strRep = RecursiveSwap(strTempSegment, strPattern, strReplacePattern);
                        strOutput = strOutput.Replace(strTempSegment, strRep);
                        strTempSegment = "";
                    }
                }
            }
            strOutput = System.Text.RegularExpressions.Regex.Replace(strOutput, strPattern, strReplacePattern);
            return strOutput;
        }
    }
}
