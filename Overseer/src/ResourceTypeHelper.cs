/*
 * Maps each monitored resource type to the things the UI needs for it: its icon and 16- and
 * 24-pixel images, whether it can be discovered or imported, and a new settings control. Every
 * method is a switch over the same ten types with no default case, so any other value, such as
 * ResourceType.Unknown, falls out of the switch and raises NotImplementedException naming the type
 * by its description. AlphabeticalList holds every type except Unknown, sorted by description, and
 * is built once and cached in a static field. Adding a type means adding a case to each switch
 * here, or those methods will throw for it.
 */
using OverseerLib;
using NorroVio;
using System;
using System.Collections.Generic;
using System.Drawing;


namespace Overseer
{
    /// <summary>
    /// Utility methods for resource types.
    /// </summary>
    public static class ResourceTypeHelper
    {
        #region Methods

        #region Imagery

        /// <summary>
        /// Gets the icon associated with a resource type.
        /// </summary>
        /// <param name="pType">The resource type.</param>
        /// <returns></returns>
        public static Icon GetIcon(ResourceType pType)
        {
            // Each case returns the icon resource for that type; a value with no case leaves the
            // switch and reaches the throw below.
            switch (pType)
            {
                case ResourceType.HTTP:
                    return Properties.Resources.http;

                case ResourceType.Ping:
                    return Properties.Resources.ping;

                case ResourceType.Service:
                    return Properties.Resources.service;

                case ResourceType.EventLog:
                    return Properties.Resources.eventlog;

                case ResourceType.DiskSpace:
                    return Properties.Resources.diskspace;

                case ResourceType.EM1:
                    return Properties.Resources.em1;

                case ResourceType.ProcessMonitor:
                    return Properties.Resources.processmonitor;

                case ResourceType.DBQuery:
                    return Properties.Resources.dbquery;
                    
                case ResourceType.FTP:
                    return Properties.Resources.ftp;

                case ResourceType.TCPSocket:
                    return Properties.Resources.port;
            }

            // GetDescription supplies the readable name for the message, so the error names the
            // type rather than its number.
            throw new NotImplementedException(String.Format("resource type {0} not supported!", pType.GetDescription()));
        }

        /// <summary>
        /// Gets the 16x16 image associated with a resource type.
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public static Image GetImage16(ResourceType pType)
        {
            // Covers the same ten types as GetIcon and GetImage24; keep the three switches in step
            // so a type never has an icon but no image.
            switch (pType)
            {
                case ResourceType.HTTP:
                    return Properties.Resources.http_16;

                case ResourceType.Ping:
                    return Properties.Resources.ping_16;

                case ResourceType.Service:
                    return Properties.Resources.service_16;

                case ResourceType.EventLog:
                    return Properties.Resources.eventlog_16;

                case ResourceType.DiskSpace:
                    return Properties.Resources.diskspace_16;

                case ResourceType.EM1:
                    return Properties.Resources.em1_16;

                case ResourceType.ProcessMonitor:
                    return Properties.Resources.processmonitor_16;

                case ResourceType.DBQuery:
                    return Properties.Resources.dbquery_16;

                case ResourceType.FTP:
                    return Properties.Resources.ftp_16;

                case ResourceType.TCPSocket:
                    return Properties.Resources.port_16;
            }

            // Reached only for a value without a case above, Unknown included.
            throw new NotImplementedException(String.Format("resource type {0} not supported!", pType.GetDescription()));
        }

        /// <summary>
        /// Gets the 24x24 image associated with a resource type.
        /// </summary>
        /// <param name="pType"></param>
        /// <returns></returns>
        public static Image GetImage24(ResourceType pType)
        {
            // Same mapping as GetImage16, using the 24-pixel variant of each resource.
            switch (pType)
            {
                case ResourceType.HTTP:
                    return Properties.Resources.http_24;

                case ResourceType.Ping:
                    return Properties.Resources.ping_24;

                case ResourceType.Service:
                    return Properties.Resources.service_24;

                case ResourceType.EventLog:
                    return Properties.Resources.eventlog_24;

                case ResourceType.DiskSpace:
                    return Properties.Resources.diskspace_24;

                case ResourceType.EM1:
                    return Properties.Resources.em1_24;

                case ResourceType.ProcessMonitor:
                    return Properties.Resources.processmonitor_24;

                case ResourceType.DBQuery:
                    return Properties.Resources.dbquery_24;

                case ResourceType.FTP:
                    return Properties.Resources.ftp_24;

                case ResourceType.TCPSocket:
                    return Properties.Resources.port_24;
            }

            throw new NotImplementedException(String.Format("resource type {0} not supported!", pType.GetDescription()));
        }

        #endregion Imagery

        /// <summary>
        /// Checks to see if a resource type supports discovery suggestions.
        /// </summary>
        /// <param name="pType">The type of resource.</param>
        /// <returns>A boolean representing whether or not the resource supports discovery suggestions.</returns>
        public static bool SupportsDiscovery(ResourceType pType)
        {
            // Both outcomes are listed case by case instead of using a default of false. An
            // unlisted type therefore throws instead of quietly reporting no discovery support.
            // Here four types return true and six return false.
            switch (pType)
            {
                case ResourceType.Ping:
                case ResourceType.Service:
                case ResourceType.EventLog:
                case ResourceType.DiskSpace:
                    return true;

                case ResourceType.HTTP:
                case ResourceType.EM1:
                case ResourceType.ProcessMonitor:
                case ResourceType.DBQuery:
                case ResourceType.FTP:
                case ResourceType.TCPSocket:
                    return false;
            }

            throw new NotImplementedException(String.Format("resource type {0} not supported!", pType.GetDescription()));
        }

        /// <summary>
        /// Checks to see if a resource type supports importing computers or database instances or websites.
        /// </summary>
        /// <param name="pType">The type of resource.</param>
        /// <returns>A boolean representing whether or not the resource supports importing.</returns>
        public static bool SupportsImport(ResourceType pType)
        {
            // Eight types support import and two do not; as in SupportsDiscovery, every known type
            // is named explicitly so a missing case shows up as an exception.
            switch (pType)
            {
                case ResourceType.HTTP:
                case ResourceType.Ping:
                case ResourceType.Service:
                case ResourceType.EventLog:
                case ResourceType.DiskSpace:
                case ResourceType.ProcessMonitor:
                case ResourceType.FTP:
                case ResourceType.TCPSocket:
                    return true;

                case ResourceType.EM1:
                case ResourceType.DBQuery:
                    return false;
            }

            throw new NotImplementedException(String.Format("resource type {0} not supported!", pType.GetDescription()));
        }


        /// <summary>
        /// Gets the settings control for a resource type.
        /// </summary>
        /// <param name="pType">The type of resource.</param>
        /// <returns>The resource settings.</returns>
        public static ResourceSettings._ResourceSettingsEx GetSettings(ResourceType pType)
        {
            // Each call constructs a new control, so two callers never share one settings
            // instance; every returned class derives from _ResourceSettingsEx.
            switch (pType)
            {
                case ResourceType.HTTP:
                    return new ResourceSettings.HTTPSettings();

                case ResourceType.Ping:
                    return new ResourceSettings.PingSettings();

                case ResourceType.Service:
                    return new ResourceSettings.ServiceSettings();

                case ResourceType.EventLog:
                    return new ResourceSettings.EventLogSettings();

                case ResourceType.DiskSpace:
                    return new ResourceSettings.DiskSpaceSettings();

                case ResourceType.EM1:
                    return new ResourceSettings.EM1Settings();

                case ResourceType.ProcessMonitor:
                    return new ResourceSettings.ProcessMonitorSettings();

                case ResourceType.DBQuery:
                    return new ResourceSettings.DBQuerySettings();

                case ResourceType.FTP:
                    return new ResourceSettings.FTPSettings();

                case ResourceType.TCPSocket:
                    return new ResourceSettings.TCPSocketSettings();
            }

            throw new NotImplementedException(String.Format("resource type {0} not supported!", pType.GetDescription()));
        }
        #endregion Methods

        #region AlphabeticalList

        /// <summary>
        /// Stays null until the first read of AlphabeticalList, which fills it; after that the same
        /// list is reused for the life of the process.
        /// </summary>
        private static List<OverseerLib.ResourceType> _AlphabeticalList = null;

        public static List<OverseerLib.ResourceType> AlphabeticalList
        {
            get
            {
                // Builds the list only on first access; later reads skip straight to the return.
                if(null == _AlphabeticalList)
                {
                    // Enum.GetValues yields every declared member of ResourceType. Copying it into
                    // a List allows the Remove and Sort that follow.
                    _AlphabeticalList = new List<ResourceType>((ResourceType[])System.Enum.GetValues(typeof(ResourceType)));
                    // Unknown is dropped because none of the switches above has a case for it, so
                    // offering it would lead to an exception from any of them.
                    _AlphabeticalList.Remove(ResourceType.Unknown);
                    // Orders by the description text using string CompareTo, not by the enum's
                    // numeric value. For example, a type described as "FTP" comes before one
                    // described as "Ping" whatever their declared order.
                    _AlphabeticalList.Sort((ResourceType pType1, ResourceType pType2) => { return pType1.GetDescription().CompareTo(pType2.GetDescription()); });
                }

                // The cached list itself is returned, not a copy, so a caller that adds, removes
                // or reorders items changes what every later caller sees.
                return _AlphabeticalList;
            }
        }

        #endregion AlphabeticalList
    }
}
