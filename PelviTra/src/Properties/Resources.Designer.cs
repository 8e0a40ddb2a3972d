//------------------------------------------------------------------------------
// Strongly typed access to the images and icons in Properties/Resources.resx.
//------------------------------------------------------------------------------

namespace PelviTra.Properties {
    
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
                    resourceMan = new global::System.Resources.ResourceManager("PelviTra.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap add_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("add_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap close_b_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("close_b_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap delete_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("delete_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap hand_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("hand_16", resourceCulture)));
            }
        }

        internal static System.Drawing.Icon hand_16_icon {
            get {
                return ((System.Drawing.Icon)(ResourceManager.GetObject("hand_16_icon", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap test_16 {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("test_16", resourceCulture)));
            }
        }
    }
}
