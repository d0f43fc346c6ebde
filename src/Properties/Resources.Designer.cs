namespace _3dsMiiEditor.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("_3dsMiiEditor.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap Background {
            get {
                object obj = ResourceManager.GetObject("Background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SaveIcon {
            get {
                object obj = ResourceManager.GetObject("SaveIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow1 {
            get {
                return ResourceManager.GetStream("Eyebrow1", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow10 {
            get {
                return ResourceManager.GetStream("Eyebrow10", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow11 {
            get {
                return ResourceManager.GetStream("Eyebrow11", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow12 {
            get {
                return ResourceManager.GetStream("Eyebrow12", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow13 {
            get {
                return ResourceManager.GetStream("Eyebrow13", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow14 {
            get {
                return ResourceManager.GetStream("Eyebrow14", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow15 {
            get {
                return ResourceManager.GetStream("Eyebrow15", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow16 {
            get {
                return ResourceManager.GetStream("Eyebrow16", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow17 {
            get {
                return ResourceManager.GetStream("Eyebrow17", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow18 {
            get {
                return ResourceManager.GetStream("Eyebrow18", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow19 {
            get {
                return ResourceManager.GetStream("Eyebrow19", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow2 {
            get {
                return ResourceManager.GetStream("Eyebrow2", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow20 {
            get {
                return ResourceManager.GetStream("Eyebrow20", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow21 {
            get {
                return ResourceManager.GetStream("Eyebrow21", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow22 {
            get {
                return ResourceManager.GetStream("Eyebrow22", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow23 {
            get {
                return ResourceManager.GetStream("Eyebrow23", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow3 {
            get {
                return ResourceManager.GetStream("Eyebrow3", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow4 {
            get {
                return ResourceManager.GetStream("Eyebrow4", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow5 {
            get {
                return ResourceManager.GetStream("Eyebrow5", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow6 {
            get {
                return ResourceManager.GetStream("Eyebrow6", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow7 {
            get {
                return ResourceManager.GetStream("Eyebrow7", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow8 {
            get {
                return ResourceManager.GetStream("Eyebrow8", resourceCulture);
            }
        }

        internal static System.IO.UnmanagedMemoryStream Eyebrow9 {
            get {
                return ResourceManager.GetStream("Eyebrow9", resourceCulture);
            }
        }
    }
}
