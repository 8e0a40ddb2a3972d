//------------------------------------------------------------------------------
// Strongly typed access to the images and icons in Properties/Resources.resx.
//------------------------------------------------------------------------------

namespace Overseer.Properties {
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Overseer.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap _lock {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("_lock", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap about_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("about_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap action_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("action_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap add_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("add_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap add_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("add_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap AvailabilityReport_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AvailabilityReport_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap BackupAndRestore_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("BackupAndRestore_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap cancel_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("cancel_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap close_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("close_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Icon customtext {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("customtext", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap customtext_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("customtext_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap customtext_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("customtext_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Icon dbquery {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("dbquery", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap dbquery_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("dbquery_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap dbquery_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("dbquery_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap delete_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("delete_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Icon diskspace {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("diskspace", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap diskspace_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("diskspace_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap diskspace_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("diskspace_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Icon em1 {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("em1", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap em1_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("em1_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap em1_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("em1_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Icon eventlog {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("eventlog", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap eventlog_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("eventlog_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap eventlog_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("eventlog_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Icon ftp {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("ftp", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap ftp_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ftp_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap ftp_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ftp_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap hand_64 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("hand_64", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap help_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("help_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Icon http {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("http", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap http_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("http_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap http_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("http_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap ImportTextFile_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ImportTextFile_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Icon incidentreason {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("incidentreason", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap incidentreason_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("incidentreason_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap IncidentReport_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IncidentReport_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap license_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("license_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Icon notification {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("notification", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap notification_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("notification_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap notificationgroup_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("notificationgroup_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap notificationgroup_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("notificationgroup_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap ok_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ok_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap ok_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ok_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap options_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("options_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap order_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("order_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Overseer_48 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Overseer_48", resourceCulture)));
            }
        }

        internal static System.Drawing.Icon OverseerIcon {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("OverseerIcon", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap password_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("password_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap password_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("password_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Icon ping {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("ping", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap ping_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ping_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap ping_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ping_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Icon port {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("port", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap port_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("port_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap port_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("port_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Icon processmonitor {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("processmonitor", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap processmonitor_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("processmonitor_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap processmonitor_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("processmonitor_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap ResourceDiscoveryWizard24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ResourceDiscoveryWizard24", resourceCulture)));
            }
        }

        internal static System.Drawing.Icon ResourceGroup {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("ResourceGroup", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap ResourceGroup_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ResourceGroup_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap ResourceGroup_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ResourceGroup_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Icon schedule {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("schedule", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap schedule_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("schedule_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap schedule_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("schedule_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Icon service {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("service", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap service_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("service_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap service_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("service_24", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap window_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("window_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap wizard_24 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("wizard_24", resourceCulture)));
            }
        }
    }
}
