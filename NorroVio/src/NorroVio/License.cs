/*
 * Wraps a SerialsManager to answer whether a license key is present, valid and unexpired, and
 * falls back to a trial license when no valid key is present. Derived classes supply the keys, the
 * blacklist, the stored user and key, and the trial object by overriding the throwing members. The
 * manager is built once, on first access from the constructor, and every status property
 * re-queries it with the current LicenseKey. Extra key information is read as '|'-separated
 * fields.
 */
using System;
using SeriousBit.Licensing;

namespace NorroVio
{
    public class License : IDisposable
    {
        /// <summary>
        /// Created lazily by SerialManager and disposed by Dispose; it stays null only if building
        /// it throws.
        /// </summary>
        SerialsManager _SerialManager = null;

        protected virtual String DevName { get { return "Sample Developer"; } }
        protected virtual String DevKey { get { return "YOUR-DEVELOPER-KEY"; } }

        /// <summary>
        /// The constructor reads these through SerialManager, so a derived class must override
        /// PublicKey and BadKeys or construction throws NotImplementedException.
        /// </summary>
        protected virtual String PublicKey { get { throw new NotImplementedException("Must implement PublicKey"); } }
        protected virtual long[] BadKeys { get { throw new NotImplementedException("Must implement BadKeys"); } }

        public virtual String RegisteredUser { get { throw new NotImplementedException("Must implement RegisteredUser"); } }
        public virtual String LicenseKey { get { throw new NotImplementedException("Must implement LicenseKey"); } }
        protected virtual TrialLicense AppTrialLicense { get { throw new NotImplementedException("Must implement AppTrialLicense"); } }
        public virtual String LicenseType { get { throw new NotImplementedException("Must implement LicenseType"); } }
        public virtual void SetLicenseInfo(String pRegisteredUser, String pLicenseKey) { throw new NotImplementedException("Must implement SetLicenseInfo()"); }

        public License()
        {
            // This forces the manager to be built during construction, which calls the overridden
            // PublicKey and BadKeys before the derived constructor body has run, so those
            // overrides must not depend on fields that the derived constructor sets.
            SerialsManager throwaway = SerialManager;
        }

        public SerialsManager SerialManager
        {
            get
            { 
                // The blacklist and public key are read only on the first build, so later changes
                // to the overrides have no effect on this instance.
                if (null == _SerialManager)
                {
                    _SerialManager = new SerialsManager(DevName, DevKey);
                    _SerialManager.PublicKey = PublicKey;

                    //Add serials that you don't recognize as valids
                    _SerialManager.BlackList = BadKeys;
                }
                return _SerialManager;
            }
        }

        /// <summary>
        /// An empty key or one the manager rejects means trial mode; the LicenseKey override must
        /// not return null, because its Length is read first.
        /// </summary>
        public virtual bool IsTrial { get { return 0 == LicenseKey.Length || !SerialManager.IsValid(LicenseKey); } }
        /// <summary>
        /// In trial mode only the trial's expiry matters; otherwise the key must validate and its
        /// expiration date must not be in the past.
        /// </summary>
        public virtual bool IsValid { get { return IsTrial ? !AppTrialLicense.IsExpired : SerialManager.IsValid(LicenseKey) && !IsExpired; } }
        /// <summary>
        /// A key counts as expired when its expiration date is earlier than the local current time;
        /// in trial mode the trial object decides.
        /// </summary>
        public virtual bool IsExpired { get { return IsTrial ? AppTrialLicense.IsExpired : SerialManager.GetExpirationDate(LicenseKey) < DateTime.Now; } }
        public virtual bool HasExpiration { get { return IsTrial || SerialManager.HasExpirationDate(LicenseKey); } }
        /// <summary>
        /// Whether the trial object or the key is consulted is decided by IsTrial each time, so a
        /// newly stored valid key switches the source immediately.
        /// </summary>
        public virtual DateTime ExpirationDate { get { return IsTrial ? AppTrialLicense.ExpirationDate : SerialManager.GetExpirationDate(LicenseKey); } }

        public LicenseFlags5Bit Get5BitOptions()
        {
            String License5BitOptions = GetInfoAtIndex(1);
            // Uses only the first character of info field 1; an empty field gives
            // LicenseFlags5Bit's parameterless value.
            return License5BitOptions.Length > 0 ? new LicenseFlags5Bit(License5BitOptions[0]) : new LicenseFlags5Bit();
        }

        public String GetInfoAtIndex(int pIndex)
        {
            String strLicense = SerialManager.GetInfo(LicenseKey);
            // Example: info "A|B|C" with pIndex 1 returns "B"; an index past the last field
            // returns an empty string.
            String[] items = strLicense.Split('|');
            if (pIndex < items.Length) return items[pIndex];
            return "";
        }

        public void Dispose()
        {
            // The manager is disposed only if it was built, while AppTrialLicense is read through
            // its override and disposed whenever it returns an object.
            if (null != _SerialManager) _SerialManager.Dispose();
            if (null != AppTrialLicense) AppTrialLicense.Dispose();
        }
    }
}
