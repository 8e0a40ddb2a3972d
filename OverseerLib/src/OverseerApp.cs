/*
 * The Overseer application object, one per process (console or service): the BRASATECApp of
 * BelviMex Overseer with its database schema (OverseerConfigDB.xml and OverseerDataDB.xml, both in
 * one database), its default rows and settings, its licence, the proxy the testers use and the
 * remoting proxy of the service.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Xml;
using NorroVio;

namespace OverseerLib
{
    public class OverseerApp : BRASATECApp
    {
        private static readonly object _InstanceLock = new object();
        private static OverseerApp _Instance = null;

        private OverseerApp(AppStartupCallback pCallback)
            : base("BelviMex", "Overseer", pCallback)
        {
        }

        /// <summary>
        /// The first call opens the database (creating or updating it) and the licence.
        /// </summary>
        public static OverseerApp GetInstance(AppStartupCallback pCallback = null)
        {
            lock (_InstanceLock)
            {
                if (null == _Instance)
                {
                    _Instance = new OverseerApp(pCallback);
                    try
                    {
                        _Instance.Init();
                    }
                    catch
                    {
                        _Instance = null;
                        throw;
                    }
                }
                return _Instance;
            }
        }

        public new OverseerLicense License
        {
            get { return (OverseerLicense)base.License; }
        }

        #region BRASATECApp
        protected override string DatabaseFileName
        {
            get { return "Overseer.db"; }
        }

        protected override NorroVio.License CreateLicense()
        {
            return new OverseerLicense();
        }

        /// <summary>
        /// Both shipped schemas as one document, so a backup holds every table.
        /// </summary>
        protected override string GetSchemaXML()
        {
            XmlDocument doc = LoadSchema("OverseerLib.OverseerConfigDB.xml");
            XmlDocument data = LoadSchema("OverseerLib.OverseerDataDB.xml");
            foreach (XmlNode table in data.SelectNodes("/db/table"))
            {
                doc.DocumentElement.AppendChild(doc.ImportNode(table, true));
            }
            return doc.OuterXml;
        }

        private static XmlDocument LoadSchema(string pResourceName)
        {
            XmlDocument doc = new XmlDocument();
            using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(pResourceName))
            {
                doc.Load(s);
            }
            return doc;
        }

        protected override void OnDatabaseReady()
        {
            FixupDefaultSettings();
            FixUpDB();
        }
        #endregion

        /// <summary>
        /// Major.minor of this machine's operating system (6.0 = Windows Vista / Server 2008).
        /// </summary>
        public double LocalWindowsVersion
        {
            get { return double.Parse(Environment.OSVersion.Version.ToString(2), CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// The remoting proxy of the Overseer service's ServiceCommunicator, on the machine named by
        /// the registry value "Service Host" (this machine by default) and the port "Service TCP
        /// Port" the service listens on.
        /// </summary>
        public ICommunicatorInterface GetServiceCommunicator()
        {
            string strURL = String.Format("tcp://{0}:{1}/ServiceCommunicator", ral.GetStringValue("Service Host", "localhost"), ral.GetIntValue("Service TCP Port", 12344));
            return (ICommunicatorInterface)Activator.GetObject(typeof(ICommunicatorInterface), strURL);
        }

        /// <summary>
        /// The proxy for web and FTP checks from the "USE PROXY" settings; null means no proxy.
        /// </summary>
        public IWebProxy GetProxy()
        {
            switch ((ProxySettings)Settings.GetSettingInt("USE PROXY"))
            {
                case ProxySettings.AutoDetect:
                    return WebRequest.GetSystemWebProxy();
                case ProxySettings.Specify:
                    WebProxy proxy = new WebProxy(Settings.GetSetting("PROXY ADDRESS"), Settings.GetSettingBool("PROXY BYPASS LOCAL"));
                    if (Settings.GetSetting("PROXY USERNAME").Length > 0)
                    {
                        proxy.Credentials = new NetworkCredential(Settings.GetSetting("PROXY USERNAME"), Settings.GetSetting("PROXY PASSWORD"));
                    }
                    return proxy;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Gives the settings whose never-stored value ("" / 0 / false) is not the right default
        /// their default value.
        /// </summary>
        public void FixupDefaultSettings()
        {
            SetDefaultSetting("DEFAULT RESOURCE GROUP", "-1");
            SetDefaultSetting("SMTP_RELAY_SERVER_PORT", "25");
            SetDefaultSetting("LOG_RETENTION_DAYS", "90");
            SetDefaultSetting("CHECK SQLITE SIZE", "1");
            SetDefaultSetting("CHECK_NEW_VERSION_ON_STARTUP", "1");
            // the skin in force until one is chosen, so the options' skin list has a selection
            SetDefaultSetting("SKIN", DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel.SkinName);
        }

        private void SetDefaultSetting(string pName, string pValue)
        {
            if ("" == Settings.GetSetting(pName))
            {
                Settings.SetSetting(pName, pValue);
            }
        }

        /// <summary>
        /// Creates the rows new resources and the wizards rely on when they are missing: a custom
        /// text of each type, a schedule, a notification group and a resource group, and points the
        /// default settings at them.
        /// </summary>
        public void FixUpDB()
        {
            foreach (CustomText.CustomTextType type in Enum.GetValues(typeof(CustomText.CustomTextType)))
            {
                if (null == List_CustomTexts.FindFirst(type))
                {
                    CustomText.CreateDefault(type).Save();
                }
            }

            Schedule schedule = Schedules.GetDefault();
            if (null == Schedule.GetByID(Settings.GetSettingInt("DEFAULT SCHEDULE")))
            {
                Settings.SetSetting("DEFAULT SCHEDULE", schedule.ID);
            }

            List_NotificationGroups notificationGroups = List_NotificationGroups.GetList();
            if (0 == notificationGroups.Count)
            {
                NotificationGroup group = new NotificationGroup(null);
                group.Name = "Default Notification Group";
                group.Save();
                notificationGroups.Add(group);
            }
            if (null == NotificationGroup.GetByID(Settings.GetSettingInt("DEFAULT NOTIFICATION GROUP")))
            {
                Settings.SetSetting("DEFAULT NOTIFICATION GROUP", notificationGroups[0].ID);
            }

            if (0 == List_ResourceGroups.GetList().Count)
            {
                ResourceGroup group = new ResourceGroup(null);
                group.Name = "Default Group";
                group.Save();
            }
        }
    }
}
