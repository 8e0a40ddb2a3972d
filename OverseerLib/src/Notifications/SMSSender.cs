/*
 * Sends an incident alert as a text message by e-mailing the formatted subject and body to the
 * address the selected carrier gives for the phone number. CoreSend reports every outcome through
 * its returned result rather than by throwing.
 */
using System;
using BRASATECGeneral;

namespace OverseerLib.Notifications
{
    public class SMSSender : NotificationSender
    {
        private NotificationSMS _NotificationSMS
        {
            get
            {
                return (NotificationSMS)_Notification;
            }
        }

        public SMSSender(NotificationSMS pNotification, Resource pResource, ResourceTester pResourceTester, Incident pIncident) : base(pNotification, pResource, pResourceTester, pIncident) { }

        protected override NotificationSendResult CoreSend()
        {
            NotificationSendResult toret = new NotificationSendResult();
            try
            {
                CellPhoneCarrierList oList = new CellPhoneCarrierList();
                // The stored number is cast to the enum unchecked; any value the list lacks takes
                // the "Invalid Carrier" branch.
                CellPhoneCarriers carrierId = (CellPhoneCarriers)_NotificationSMS.iCarrierID;
                if (oList.ContainsKey(carrierId))
                {
                    CellPhoneCarrierList.CellPhoneCarrier oCarrier = (CellPhoneCarrierList.CellPhoneCarrier)oList[carrierId];
                    CoreEmailSender sender = new CoreEmailSender();
                    sender.SendEmail(oCarrier.GetEmailAddress(_NotificationSMS.PhoneNumber), _NotificationSMS.Name, this.FormatSubject(), this.FormatBody());
                    toret.bSuccess = true;
                }
                else
                {
                    toret.bSuccess = false;
                    toret.strError = "Invalid Carrier";
                }
            }
            catch (System.Threading.ThreadAbortException tae)
            {
                // Rethrown so the general catch below cannot turn a thread abort into a failed
                // result.
                throw tae;
            }
            catch (Exception ex)
            {
                // Any other failure, including one from sending the mail, becomes an unsuccessful
                // result carrying the exception's message.
                toret.bSuccess = false;
                toret.strError = ex.Message;
            }

            return toret;
        }

    }
}
