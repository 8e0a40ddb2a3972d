/*
 * Overseer's licence: the key and the registered user are kept in this machine's registry. Without
 * a valid key Overseer runs as a trial of TrialDays days with every feature; once the trial has
 * expired no resource and no SQL Server database is licensed.
 */
using System;
using NorroVio;

namespace OverseerLib
{
    public class OverseerLicense : NorroVio.License
    {
        private TrialLicense _TrialLicense = null;

        protected override string PublicKey { get { return ""; } }
        protected override long[] BadKeys { get { return new long[0]; } }

        public override string RegisteredUser
        {
            get { return new OverseerRAL().GetStringValue("Registered User", ""); }
        }

        public override string LicenseKey
        {
            get { return new OverseerRAL().GetStringValue("License Key", ""); }
        }

        public override string LicenseType
        {
            get { return IsTrial ? "Trial" : "Standard"; }
        }

        public override void SetLicenseInfo(string pRegisteredUser, string pLicenseKey)
        {
            OverseerRAL ral = new OverseerRAL();
            ral.SetStringValue("Registered User", pRegisteredUser);
            ral.SetStringValue("License Key", pLicenseKey);
        }

        public TrialLicense TrialLicense
        {
            get
            {
                if (null == _TrialLicense)
                {
                    _TrialLicense = new OverseerTrialLicense();
                }
                return _TrialLicense;
            }
        }

        protected override TrialLicense AppTrialLicense
        {
            get { return TrialLicense; }
        }

        public string LicenseString
        {
            get
            {
                if (IsTrial)
                {
                    return TrialLicense.IsExpired ? "Trial expired" : String.Format("Trial - {0} days left", TrialLicense.DaysLeft);
                }
                return String.Format("Licensed to {0}", RegisteredUser);
            }
        }

        /// <summary>
        /// A key carries the number of resources in its first info field.
        /// </summary>
        public int ResourcesLicensed
        {
            get
            {
                if (IsTrial)
                {
                    return TrialLicense.IsExpired ? 0 : int.MaxValue;
                }
                int iResources;
                return int.TryParse(GetInfoAtIndex(0), out iResources) ? iResources : 0;
            }
        }

        /// <summary>
        /// A key carries the SQL Server add-on as its first option flag.
        /// </summary>
        public bool MSSQLLicensed
        {
            get { return IsTrial ? !TrialLicense.IsExpired : Get5BitOptions().bOption1; }
        }

        private class OverseerTrialLicense : TrialLicense
        {
            protected override int TrialDays { get { return 30; } }
            protected override Guid TrialGUID { get { return new Guid("3c1f6a52-8d0e-4b7a-9e35-6f2d41c7a9b8"); } }
        }
    }
}
