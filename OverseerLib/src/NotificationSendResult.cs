/*
 * Outcome of one send: bSuccess starts false and strError starts empty, so a fresh result reads as
 * a failure with no message.
 */
using System;

namespace OverseerLib
{
    [Serializable]
    public class NotificationSendResult
    {
        public bool bSuccess { get; set; }
        public string strError { get; set; }

        public NotificationSendResult()
        {
            strError = "";
        }
    }
}
