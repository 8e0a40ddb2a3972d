/*
 * An e-mail notification: the base Notification fields plus one address column, cEmailAddress,
 * with sending handed to EmailSender. Both constructors go through the reader constructor, where
 * null gives a new notification with an empty address.
 */
using System;
using NorroVio;

namespace OverseerLib.Notifications
{
    [Serializable]
    public class NotificationEmail : Notification
    {
        public string EmailAddress { get; set; }

        public NotificationEmail() : this(null) { }

        public NotificationEmail(DALDataReader dr)
            : base(dr)
        {
            // Set after the base constructor has run, so it overrides anything that constructor
            // assigned.
            Type = NotificationType.Email;
            EmailAddress = null == dr ? "" : dr.GetString("cEmailAddress");
        }

        public override void GetFieldValues(DataFieldList pFieldValues)
        {
            base.GetFieldValues(pFieldValues);
            pFieldValues.Add("cEmailAddress", EmailAddress);
        }

        public override NotificationSender GetSender(Resource pResource, ResourceTester pTester, Incident pIncident)
        {
            return new EmailSender(this, pResource, pTester, pIncident);
        }
    }
}
