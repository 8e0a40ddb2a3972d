/*
 * Sends one notification about one check of a resource. The subject and body are the preset
 * NotificationSubject/NotificationBody when a tester set them, else the resource's custom text
 * (failure or recovery, by the result's state; the default text for a test) filled in by
 * ParameterTextFormatter. Send applies the notification's limit and writes the NotificationLog row
 * unless it is a test.
 */
using System;
using NorroVio;

namespace OverseerLib
{
    public abstract class NotificationSender
    {
        protected Notification _Notification;
        protected Resource _Resource;
        protected ResourceTester _ResourceTester;
        protected Incident _Incident;
        /// <summary>
        /// Set at the start of each Send and before CoreSend, because IsRecovery and the Format
        /// methods read it; it is null until the first Send.
        /// </summary>
        protected ResourceCheckResult _Result;

        /// <summary>
        /// Null means the text is built from custom text; any non-null value, including an empty
        /// string, is sent exactly as given.
        /// </summary>
        public string NotificationSubject { get; set; }
        public string NotificationBody { get; set; }

        /// <summary>
        /// Only stores the references. The resource and the incident may be null because Send and
        /// GetCustomText check for them, while Send dereferences the notification directly.
        /// </summary>
        protected NotificationSender(Notification pNotification, Resource pResource, ResourceTester pResourceTester, Incident pIncident)
        {
            _Notification = pNotification;
            _Resource = pResource;
            _ResourceTester = pResourceTester;
            _Incident = pIncident;
        }

        /// <summary>
        /// Performs the actual delivery; it runs only when the limit allows, and Send logs and
        /// returns its result.
        /// </summary>
        protected abstract NotificationSendResult CoreSend();

        public NotificationSendResult Send(bool pTest, ResourceCheckResult pResult, DateTime pTime)
        {
            _Result = pResult;
            NotificationSendResult result;
            // Tests skip the limit. For example, with LimitValue 5 and five successful rows since
            // the limit's start, the send is refused, and the refusal is still logged as a
            // failure.
            if (!pTest && _Notification.Limit && _Notification.LimitValue <= CountSentSince(_Notification.GetLimitStart(pTime)))
            {
                result = new NotificationSendResult() { bSuccess = false, strError = String.Format("Limit of {0} notifications {1} reached", _Notification.LimitValue, Notification.GetLimitMeasureName(_Notification.LimitMeasure)) };
            }
            else
            {
                result = CoreSend();
            }
            OverseerLog.Write("Notification {0} to {1}: {2} {3}", pTest ? "test" : "sent", _Notification.Name, result.bSuccess, result.strError);
            // Only real sends are written to NotificationLog, so tests never count toward a limit.
            if (!pTest)
            {
                using (DALConnection conn = OverseerApp.GetInstance(null).db.ConnectDB())
                using (DALCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = "INSERT INTO NotificationLog (iResourceID, iIncidentID, iNotificationID, tSent, bSuccess, mError) VALUES(@iResourceID, @iIncidentID, @iNotificationID, @tSent, @bSuccess, @mError)";
                    // A missing resource or incident is stored as ID 0.
                    cmd.AddParamWithValue("@iResourceID", null == _Resource ? 0 : _Resource.ID);
                    cmd.AddParamWithValue("@iIncidentID", null == _Incident ? 0 : _Incident.ID);
                    cmd.AddParamWithValue("@iNotificationID", _Notification.ID);
                    cmd.AddParamWithValue("@tSent", pTime);
                    cmd.AddParamWithValue("@bSuccess", result.bSuccess);
                    cmd.AddParamWithValue("@mError", result.strError ?? "");
                    cmd.ExecuteNonQuery();
                }
            }
            return result;
        }

        private int CountSentSince(DateTime pStart)
        {
            using (DALConnection conn = OverseerApp.GetInstance(null).db.ConnectDB())
            using (DALCommand cmd = conn.CreateCommand())
            {
                // Only successful sends are counted, and the strict > leaves out a send logged
                // exactly at the start time; refused or failed sends never use up the limit.
                cmd.CommandText = "SELECT COUNT(*) FROM NotificationLog WHERE iNotificationID=@iNotificationID AND bSuccess=@bSuccess AND tSent > @tStart";
                cmd.AddParamWithValue("@iNotificationID", _Notification.ID);
                cmd.AddParamWithValue("@bSuccess", true);
                cmd.AddParamWithValue("@tStart", pStart);
                return cmd.ExecuteScalarInt32();
            }
        }

        private bool IsRecovery
        {
            // With no result the failure text is chosen, and every state other than Failure counts
            // as a recovery.
            get { return null != _Result && ResourceState.Failure != _Result.State; }
        }

        private CustomText GetCustomText()
        {
            // With no resource, or with no custom text found for its CustomTextID, the default
            // Normal custom text is used.
            CustomText ct = null == _Resource ? null : CustomText.GetByID(_Resource.CustomTextID);
            return null != ct ? ct : List_CustomTexts.GetDefaultCustomText(CustomText.CustomTextType.Normal);
        }

        private string Format(string pText)
        {
            // A new formatter and parameter set are built on each call from the four objects this
            // sender holds.
            return new ParameterTextFormatter().FormatValue(pText, new ParameterTextParameters(_Resource, _ResourceTester, _Result, _Incident));
        }

        protected string FormatSubject()
        {
            if (null != NotificationSubject)
            {
                return NotificationSubject;
            }
            CustomText ct = GetCustomText();
            return Format(IsRecovery ? ct.RecoverySubject : ct.FailureSubject);
        }

        protected string FormatBody()
        {
            if (null != NotificationBody)
            {
                return NotificationBody;
            }
            CustomText ct = GetCustomText();
            return Format(IsRecovery ? ct.RecoveryBody : ct.FailureBody);
        }
    }
}
