namespace Dralenix.Properties {
    using System;

    /// <summary>
    /// A strongly-typed resource class for looking up the program's images (blank placeholder art).
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Dralenix.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap DiSoft {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("DiSoft", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap Machine {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Machine", resourceCulture)));
            }
        }

        internal static System.Drawing.Bitmap PrivaVio {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PrivaVio", resourceCulture)));
            }
        }
    }
}
