/*
 * The mobile carriers a text message can be sent through, keyed by CellPhoneCarriers: each turns a
 * phone number into the address of its e-mail-to-SMS gateway.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace OverseerLib.Notifications
{
    /// <summary>
    /// Numbered from 1, so an int carrier ID of 0, the default of NotificationSMS.iCarrierID,
    /// matches no carrier.
    /// </summary>
    public enum CellPhoneCarriers
    {
        ATT = 1,
        Verizon = 2,
        TMobile = 3,
        Sprint = 4,
        USCellular = 5,
        VirginMobile = 6,
        BoostMobile = 7,
        Cricket = 8,
        MetroPCS = 9
    }

    /// <summary>
    /// Keys are the boxed CellPhoneCarriers values and values are CellPhoneCarrier objects; the
    /// constructor fills the table once.
    /// </summary>
    public class CellPhoneCarrierList : Hashtable
    {
        public class CellPhoneCarrier
        {
            public string Name { get; private set; }
            public CellPhoneCarriers CarrierID { get; private set; }
            private readonly string _strGatewayDomain;

            /// <summary>
            /// The domain stays private, so callers see it only inside an address returned by
            /// GetEmailAddress.
            /// </summary>
            public CellPhoneCarrier(CellPhoneCarriers pCarrierID, string pName, string pGatewayDomain)
            {
                CarrierID = pCarrierID;
                Name = pName;
                _strGatewayDomain = pGatewayDomain;
            }

            /// <summary>
            /// E.g. "(555) 123-4567" gives "5551234567@" + the gateway's domain.
            /// </summary>
            public string GetEmailAddress(string pPhoneNumber)
            {
                StringBuilder sbDigits = new StringBuilder();
                // Only digits are kept: "+1 555.123.4567" gives "15551234567", input with no
                // digits leaves just "@" and the domain, and a null number throws at the foreach.
                foreach (char c in pPhoneNumber)
                {
                    if (Char.IsDigit(c))
                    {
                        sbDigits.Append(c);
                    }
                }
                return String.Format("{0}@{1}", sbDigits, _strGatewayDomain);
            }
        }

        public CellPhoneCarrierList()
        {
            Add(new CellPhoneCarrier(CellPhoneCarriers.ATT, "AT&T", "txt.att.net"));
            Add(new CellPhoneCarrier(CellPhoneCarriers.Verizon, "Verizon", "vtext.com"));
            Add(new CellPhoneCarrier(CellPhoneCarriers.TMobile, "T-Mobile", "tmomail.net"));
            Add(new CellPhoneCarrier(CellPhoneCarriers.Sprint, "Sprint", "messaging.sprintpcs.com"));
            Add(new CellPhoneCarrier(CellPhoneCarriers.USCellular, "US Cellular", "email.uscc.net"));
            Add(new CellPhoneCarrier(CellPhoneCarriers.VirginMobile, "Virgin Mobile", "vmobl.com"));
            Add(new CellPhoneCarrier(CellPhoneCarriers.BoostMobile, "Boost Mobile", "sms.myboostmobile.com"));
            Add(new CellPhoneCarrier(CellPhoneCarriers.Cricket, "Cricket", "sms.cricketwireless.net"));
            Add(new CellPhoneCarrier(CellPhoneCarriers.MetroPCS, "MetroPCS", "mymetropcs.com"));
        }

        private void Add(CellPhoneCarrier pCarrier)
        {
            // Hashtable.Add throws on a duplicate key, so two carriers with the same CarrierID
            // would make the constructor fail.
            Add(pCarrier.CarrierID, pCarrier);
        }

        /// <summary>
        /// Typed overload. A boxed int never equals a boxed CellPhoneCarriers key, so an int such
        /// as NotificationSMS.iCarrierID must be cast to CellPhoneCarriers before any lookup, or
        /// the lookup finds nothing.
        /// </summary>
        public bool ContainsKey(CellPhoneCarriers pCarrierID)
        {
            return base.ContainsKey(pCarrierID);
        }

        /// <summary>
        /// The carriers by name.
        /// </summary>
        public List<CellPhoneCarrier> SortedList
        {
            get
            {
                // Builds a new list on each read and sorts it because Hashtable enumeration order
                // is not defined; names compare by the current culture, ignoring case.
                List<CellPhoneCarrier> list = new List<CellPhoneCarrier>();
                foreach (CellPhoneCarrier carrier in Values)
                {
                    list.Add(carrier);
                }
                list.Sort((a, b) => String.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
                return list;
            }
        }
    }
}
