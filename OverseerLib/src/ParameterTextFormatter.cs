/*
 * Fills text templates with values from a resource check by replacing %TOKEN% placeholders with
 * properties of a ParameterTextParameters. For event-log resources, an overload takes a
 * ParameterTextEventLogParameters, runs all the base replacements first and then fills the event
 * fields. GetAvailableFields builds the help text that lists the tokens for each parameter type.
 * Escape can backslash-escape double quotes in the substituted strings.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace OverseerLib
{
    public class ParameterTextFormatter
    {
        /// <summary>
        /// Generates a string with the available format fields for the specific ParameterFieldType
        /// </summary>
        /// <param name="pType">Parameter type.</param>
        /// <returns>List of formatter fields with descriptions.</returns>
        public static string GetAvailableFields(ParameterFieldTypes pType)
        {
            StringBuilder sb = new StringBuilder();

            // Any other ParameterFieldTypes value matches no case and gives an empty string.
            switch (pType)
            {
                case ParameterFieldTypes.Normal:
                    // Add normal parameters..
                    sb.AppendLine("%ID% - Resource ID");
                    sb.AppendLine("%NAME% - Resource Name");
                    sb.AppendLine("%TYPE% - Resource Type");
                    sb.AppendLine("%ERROR% - Error Message");
                    sb.AppendLine("%STATUS% - Resource Status");
                    sb.AppendLine("%DOWNTIME% - Time resource has been down");
                    sb.AppendLine("%FAILTIME% - Date/time the resource went down");
                    sb.AppendLine("%SQLQUERY% - SQL Query for DB Query resource type");
                    sb.AppendLine("%SQLRESULT% - Scalar Result for DB Query resource type");
                    break;
                // The event-log formatter also replaces every token from the Normal list, because
                // it calls the base overload first.
                case ParameterFieldTypes.EventLog:
                    sb.AppendLine("%MESSAGE% - Event Text");
                    sb.AppendLine("%TIME% - Time event was generated");                    
                    sb.AppendLine("%SOURCE% - Source Name");                    
                    sb.AppendLine("%MACHINENAME% - Machine Name");
                    sb.AppendLine("%LOGNAME% - Log Name");
                    sb.AppendLine("%NAME% - Resource Name");
                    sb.AppendLine("%EVENTID% - Event ID");
                    sb.AppendLine("%LEVEL% - Level of event(Error, Warning, etc.)");
                    break;
            }       

            return sb.ToString();
        }

        /// <summary>
        /// With pEscape set, a null value becomes "" and each double quote gains a backslash, so
        /// say "hi" becomes say \"hi\". Without it, the value is returned unchanged, including
        /// null.
        /// </summary>
        private string Escape(string pValue, bool pEscape)
        {
            if (pEscape)
            {
                return (pValue ?? "").Replace("\"","\\\"");
            }
            else
            {
                return pValue;
            }
        }

        public string FormatValue(string pStartingText, ParameterTextParameters pParam, bool pEscape = false)
        {
            string strResult = pStartingText;

            // Tokens are replaced in this order by plain text replacement, so a substituted value
            // that contains a later token, such as %SQLQUERY%, is expanded as well.
            strResult = strResult.Replace("%ID%", pParam.ResourceID.ToString());            
            strResult = strResult.Replace("%NAME%", Escape(pParam.ResourceName, pEscape));
            strResult = strResult.Replace("%TYPE%", Escape(pParam.ResourceType, pEscape));
            strResult = strResult.Replace("%ERROR%", Escape(pParam.Error, pEscape)); 
            strResult = strResult.Replace("%STATUS%", Escape(pParam.ResourceStatus, pEscape));
            // Numbers and dates are never escaped; the "g" format gives the current culture's
            // short date with short time.
            strResult = strResult.Replace("%FAILTIME%", pParam.FailTime.ToString("g") );
            // Downtime is computed at format time. With the sample FailTime of 1 day 2 h 34 min 56
            // s ago, GetTimeString gives about "1 Days, 2 Hours, 34 Minutes, 56 Seconds".
            strResult = strResult.Replace("%DOWNTIME%", OverseerUtils.GetTimeString( DateTime.Now.Subtract( pParam.FailTime ) ) );
            strResult = strResult.Replace("%SQLQUERY%", Escape(pParam.DBQuery_SQLQuery, pEscape) );
            strResult = strResult.Replace("%SQLRESULT%", Escape(pParam.DBQuery_Result, pEscape));

            return strResult;
        }

        public string FormatValue(string pStartingText, ParameterTextEventLogParameters pParam, bool pEscape = false)
        {
            // The cast selects the base overload rather than calling this one again.
            string strResult = FormatValue(pStartingText, (ParameterTextParameters)pParam, pEscape);

            strResult = strResult.Replace("%MESSAGE%", Escape(pParam.Message, pEscape));
            strResult = strResult.Replace("%SOURCE%", Escape(pParam.Source, pEscape));
            strResult = strResult.Replace("%MACHINENAME%", Escape(pParam.MachineName, pEscape));
            strResult = strResult.Replace("%LOGNAME%", Escape(pParam.LogName, pEscape));
            strResult = strResult.Replace("%NAME%", Escape(pParam.ResourceName, pEscape));            
            // Unlike %FAILTIME%, %TIME% uses the default DateTime.ToString format.
            strResult = strResult.Replace("%TIME%", pParam.Time.ToString());
            strResult = strResult.Replace("%EVENTID%", pParam.EventID.ToString());
            strResult = strResult.Replace("%LEVEL%", Escape(pParam.Level, pEscape));

            return strResult;
        }
    }
}
