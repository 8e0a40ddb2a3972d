/*
 * A text-message notification: the base Notification fields plus phone number and carrier columns,
 * with sending handed to SMSSender. For a null reader, the reader constructor gives a new
 * notification with an empty number and carrier 0, which matches no carrier.
 */
using System;
using NorroVio;

namespace OverseerLib.Notifications
{
    /// <summary>
    /// A text message, sent as e-mail to the gateway of the phone's carrier (iCarrierID is a
    /// CellPhoneCarriers value).
    /// </summary>
    [Serializable]
    public class NotificationSMS : Notification
    {
        public string PhoneNumber { get; set; }
        public int iCarrierID { get; set; }

        public NotificationSMS() : this(null) { }

        public NotificationSMS(DALDataReader dr)
            : base(dr)
        {
            Type = NotificationType.SMS;
            if (null == dr)
            {
                PhoneNumber = "";
            }
            else
            {
                PhoneNumber = dr.GetString("cPhoneNumber");
                // Stored as a plain int, so cast it to CellPhoneCarriers before looking it up in
                // CellPhoneCarrierList.
                iCarrierID = dr.GetInt32("iCarrierID");
            }
        }

        public override void GetFieldValues(DataFieldList pFieldValues)
        {
            base.GetFieldValues(pFieldValues);
            pFieldValues.Add("cPhoneNumber", PhoneNumber);
            pFieldValues.Add("iCarrierID", iCarrierID);
        }

        public override NotificationSender GetSender(Resource pResource, ResourceTester pTester, Incident pIncident)
        {
            return new SMSSender(this, pResource, pTester, pIncident);
        }
    }
}
