/*
 * Sends an e-mail notification through the SMTP relay of the application's settings; every outcome
 * comes back as the result.
 */
using System;
using BRASATECGeneral;

namespace OverseerLib.Notifications
{
    public class EmailSender : NotificationSender
    {
        private NotificationEmail _NotificationEmail
        {
            // The constructor takes a NotificationEmail, so this cast matches what was passed in.
            get { return (NotificationEmail)_Notification; }
        }

        public EmailSender(NotificationEmail pNotification, Resource pResource, ResourceTester pResourceTester, Incident pIncident) : base(pNotification, pResource, pResourceTester, pIncident) { }

        protected override NotificationSendResult CoreSend()
        {
            NotificationSendResult result = new NotificationSendResult();
            try
            {
                // FormatSubject and FormatBody run inside the try, so errors while building the
                // text also come back as a failed result.
                new CoreEmailSender().SendEmail(_NotificationEmail.EmailAddress, _NotificationEmail.Name, FormatSubject(), FormatBody());
                result.bSuccess = true;
            }
            catch (System.Threading.ThreadAbortException tae)
            {
                // Thread aborts are passed on instead of being turned into a failed result.
                throw tae;
            }
            catch (Exception ex)
            {
                result.bSuccess = false;
                // An outer message "A" with an inner message "B" gives "A (B)"; without an inner
                // exception the message is used alone.
                result.strError = null != ex.InnerException ? String.Format("{0} ({1})", ex.Message, ex.InnerException.Message) : ex.Message;
            }
            return result;
        }
    }
}
