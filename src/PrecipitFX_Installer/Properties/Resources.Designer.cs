namespace PrecipitFX_Installer.Properties {
    using System.Reflection;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PrecipitFX_Installer.Properties.Resources", typeof(Resources).Assembly);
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

        internal static byte[] Base {
            get {
                object obj = ResourceManager.GetObject("Base", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static System.Drawing.Bitmap baseChkBox_preview {
            get {
                object obj = ResourceManager.GetObject("baseChkBox_preview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap contrailChkBox_preview {
            get {
                object obj = ResourceManager.GetObject("contrailChkBox_preview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static byte[] Contrails {
            get {
                object obj = ResourceManager.GetObject("Contrails", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] DX10Contrails {
            get {
                object obj = ResourceManager.GetObject("DX10Contrails", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static System.Drawing.Bitmap fsx {
            get {
                object obj = ResourceManager.GetObject("fsx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap fsxDisabled {
            get {
                object obj = ResourceManager.GetObject("fsxDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon icon {
            get {
                object obj = ResourceManager.GetObject("icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap logo_BelbeTor {
            get {
                object obj = ResourceManager.GetObject("logo_BelbeTor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap p3d {
            get {
                object obj = ResourceManager.GetObject("p3d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static byte[] P3DBase {
            get {
                object obj = ResourceManager.GetObject("P3DBase", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] P3DContrails {
            get {
                object obj = ResourceManager.GetObject("P3DContrails", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static System.Drawing.Bitmap p3dDisabled {
            get {
                object obj = ResourceManager.GetObject("p3dDisabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static byte[] P3DTextures {
            get {
                object obj = ResourceManager.GetObject("P3DTextures", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] P3DVortices {
            get {
                object obj = ResourceManager.GetObject("P3DVortices", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static System.Drawing.Bitmap spinningWheel {
            get {
                object obj = ResourceManager.GetObject("spinningWheel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap textureChkBox_preview {
            get {
                object obj = ResourceManager.GetObject("textureChkBox_preview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static byte[] Textures {
            get {
                object obj = ResourceManager.GetObject("Textures", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] Vaportrails {
            get {
                object obj = ResourceManager.GetObject("Vaportrails", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static System.Drawing.Bitmap vorticesChkBox_preview {
            get {
                object obj = ResourceManager.GetObject("vorticesChkBox_preview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
