/*
 * Something Overseer does when a resource's check triggers it (see ResourceAction). ExecuteProgram
 * runs Program with Parameters, whose %FIELD% parameters are filled in (and quotes escaped) by
 * ParameterTextFormatter; it succeeds when the program exits with 0.
 */
using System;
using System.Diagnostics;
using NorroVio;

namespace OverseerLib
{
    [Serializable]
    public class OverseerAction : OverseerDataEditableItem
    {
        public int ID { get; private set; }
        public string Name { get; set; }
        public ActionType Type { get; set; }
        public string Program { get; set; }
        public string Parameters { get; set; }

        /// <summary>
        /// Both constructors go through the reader constructor; null gives a new ExecuteProgram
        /// action with empty texts and ID 0.
        /// </summary>
        public OverseerAction() : this(null) { }

        public OverseerAction(DALDataReader dr)
        {
            if (null == dr)
            {
                Name = "";
                Type = ActionType.ExecuteProgram;
                Program = "";
                Parameters = "";
            }
            else
            {
                ID = dr.GetInt32("iID");
                Name = dr.GetString("cName");
                Type = (ActionType)dr.GetInt32("iActionType");
                Program = dr.GetString("cProgram");
                Parameters = dr.GetString("mParameters");
            }
        }

        public override bool New { get { return 0 == ID; } }
        public override int KeyValue { get { return ID; } }

        public override void GetFieldValues(DataFieldList pFieldValues)
        {
            pFieldValues.Add("cName", Name);
            pFieldValues.Add("iActionType", (int)Type);
            pFieldValues.Add("cProgram", Program);
            pFieldValues.Add("mParameters", Parameters);
        }

        public override void Save()
        {
            ID = CoreSave("Actions", "iID", ID);
        }

        public override void Delete()
        {
            // Links in ResourceActions are removed first so no resource keeps pointing at a
            // deleted action.
            CoreDelete("ResourceActions", "iActionID", ID);
            CoreDelete("Actions", "iID", ID);
        }

        public static OverseerAction GetByID(int pID)
        {
            return GetByIDCore<OverseerAction>(DB, "Actions", pID);
        }

        /// <summary>
        /// Runs the action for a check of pResource (all but pResult may be null, e.g. for a test).
        /// </summary>
        public ActionResult ExecuteAction(Resource pResource, ResourceTester pTester, Incident pIncident, ResourceCheckResult pResult, ParameterTextParameters pParams)
        {
            if (null == pParams)
            {
                // Built from the other arguments only when the caller supplies none; a caller's
                // pParams wins, and the other arguments are then not used for formatting.
                pParams = new ParameterTextParameters(pResource, pTester, pResult, pIncident);
            }
            switch (Type)
            {
                case ActionType.ExecuteProgram:
                    ParameterTextFormatter ptf = new ParameterTextFormatter();
                    // The cast matters because overloads are chosen by static type; without it,
                    // event-log parameters would go to the general overload.
                    string strArguments = pParams is ParameterTextEventLogParameters ? ptf.FormatValue(Parameters, (ParameterTextEventLogParameters)pParams, true) : ptf.FormatValue(Parameters, pParams, true);
                    OverseerLog.Write("Executing {0} {1}", Program, strArguments);
                    ProcessStartInfo psi = new ProcessStartInfo(Program, strArguments);
                    // Shell execute must be off for the output streams to be redirected, and
                    // CreateNoWindow keeps console programs hidden.
                    psi.UseShellExecute = false;
                    psi.CreateNoWindow = true;
                    psi.RedirectStandardOutput = true;
                    psi.RedirectStandardError = true;
                    // Errors from Process.Start, such as a Program that can't be found, are not
                    // caught here and reach the caller.
                    using (Process p = Process.Start(psi))
                    {
                        // Standard error is drained in the background while standard output is
                        // read, so a program that fills one pipe can't stall on the other;
                        // WaitForExit then makes ExitCode available.
                        System.Threading.Tasks.Task<string> error = p.StandardError.ReadToEndAsync();
                        string strOutput = p.StandardOutput.ReadToEnd();
                        p.WaitForExit();
                        // The collected output text, the error text and the current time go into
                        // the result.
                        return new ActionResult(0 == p.ExitCode, strOutput, error.Result, DateTime.Now);
                    }
                default:
                    // Any other ActionType gives a failed result that names the type, instead of
                    // throwing.
                    return new ActionResult(false, "", String.Format("Unknown action type {0}", Type), DateTime.Now);
            }
        }
    }
}
