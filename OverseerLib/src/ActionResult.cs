using System;

namespace OverseerLib
{
    /// <summary>
    /// What running an action gave: whether it succeeded, its output and errors, and when it ran.
    /// </summary>
    [Serializable]
    public class ActionResult
    {
        public bool bSuccess { get; private set; }
        public string strOutput { get; private set; }
        public string strError { get; private set; }
        public DateTime Time { get; private set; }

        public ActionResult(bool pSuccess, string pOutput, string pError, DateTime pTime)
        {
            bSuccess = pSuccess;
            strOutput = pOutput;
            strError = pError;
            Time = pTime;
        }
    }
}
