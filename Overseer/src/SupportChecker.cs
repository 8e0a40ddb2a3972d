/*
 * Asks the update server until when the support of this licence key runs (its answer is the date,
 * yyyy-MM-dd). When the server can't be reached or answers something else, Failure is set.
 */
using System;
using System.Globalization;
using NorroVio;
using OverseerLib;

namespace Overseer
{
    public class SupportChecker
    {
        private const int EXPIRES_SOON_DAYS = 30;

        public bool Failure { get; private set; }
        public bool Expired { get; private set; }
        public bool ExpiresSoon { get; private set; }
        public int ExpiresInDays { get; private set; }
        public DateTime ExpirationDate { get; private set; }
        public string UpgradeSupportPath { get; private set; }

        public SupportChecker()
        {
            string strKey = Uri.EscapeDataString(OverseerApp.GetInstance().License.LicenseKey);
            UpgradeSupportPath = String.Format("{0}AddUpgradeItem.aspx?item_no=OV5_SUPPORT&key={1}", UpdateServer.Address, strKey);
            try
            {
                ExpirationDate = DateTime.ParseExact(UpdateServer.Ask("SupportExpiration.aspx?key=" + strKey).Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture);
                ExpiresInDays = (ExpirationDate.Date - DateTime.Today).Days;
                Expired = ExpiresInDays < 0;
                ExpiresSoon = !Expired && ExpiresInDays <= EXPIRES_SOON_DAYS;
            }
            catch (Exception ex)
            {
                Failure = true;
                Log.Write("SupportChecker: {0}", ex.Message);
            }
        }
    }
}
