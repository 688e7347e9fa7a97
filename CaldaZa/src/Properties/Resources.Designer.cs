#pragma warning disable 1591

namespace CaldaZa.Properties {
    
    
    /// <summary>
    ///   A lokalizált karakterláncok stb. kikeresését végző, erősen típusos erőforrásosztály.
    /// </summary>
    // Az osztályt a ResGen vagy a Visual Studio hozta létre.
    // A tagok hozzáadásához vagy eltávolításához szerkessze az .ResX fájlt, és futtassa újból a ResGen
    // parancsot a tagok hozzáadásához vagy eltávolításához szerkessze az .ResX fájlt a Visual
    // Studio IDE-jében.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Visszaadja a hozzárendelt ResourceManager példányt ehhez az osztályhoz.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CaldaZa.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Visszaadja a hozzárendelt ResourceManager egyméretűsítését az erősen típusú
        ///   erőforrás osztály, ezen egyméretűsítés összes erőforrás vizsgálatára.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap bal_also_sarok {
            get {
                object obj = ResourceManager.GetObject("bal_also_sarok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap button {
            get {
                object obj = ResourceManager.GetObject("button", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap button_130x40 {
            get {
                object obj = ResourceManager.GetObject("button_130x40", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap button_130x40_pushed {
            get {
                object obj = ResourceManager.GetObject("button_130x40_pushed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap button_160x70 {
            get {
                object obj = ResourceManager.GetObject("button_160x70", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap button_160x70_pushed {
            get {
                object obj = ResourceManager.GetObject("button_160x70_pushed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap button_pushed {
            get {
                object obj = ResourceManager.GetObject("button_pushed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap button_to_left {
            get {
                object obj = ResourceManager.GetObject("button_to_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap button_to_left_all {
            get {
                object obj = ResourceManager.GetObject("button_to_left_all", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap button_to_left_all_pushed {
            get {
                object obj = ResourceManager.GetObject("button_to_left_all_pushed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap button_to_left_pushed {
            get {
                object obj = ResourceManager.GetObject("button_to_left_pushed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap button_to_right {
            get {
                object obj = ResourceManager.GetObject("button_to_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap button_to_right_all {
            get {
                object obj = ResourceManager.GetObject("button_to_right_all", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap button_to_right_all_pushed {
            get {
                object obj = ResourceManager.GetObject("button_to_right_all_pushed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap button_to_right_pushed {
            get {
                object obj = ResourceManager.GetObject("button_to_right_pushed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap configuration {
            get {
                object obj = ResourceManager.GetObject("configuration", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap configuration_pushed {
            get {
                object obj = ResourceManager.GetObject("configuration_pushed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap frm2EventPicture {
            get {
                object obj = ResourceManager.GetObject("frm2EventPicture", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap frm2EventPicture_hdready {
            get {
                object obj = ResourceManager.GetObject("frm2EventPicture_hdready", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap frmMessageBox {
            get {
                object obj = ResourceManager.GetObject("frmMessageBox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap frmMessageBox_hdready {
            get {
                object obj = ResourceManager.GetObject("frmMessageBox_hdready", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap lanes {
            get {
                object obj = ResourceManager.GetObject("lanes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap lanes_pushed {
            get {
                object obj = ResourceManager.GetObject("lanes_pushed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap letugo_bg {
            get {
                object obj = ResourceManager.GetObject("letugo_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap letugo_bg_felirat_nelkul {
            get {
                object obj = ResourceManager.GetObject("letugo_bg_felirat_nelkul", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap letugo_bg_uj {
            get {
                object obj = ResourceManager.GetObject("letugo_bg_uj", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap mentes_gomb {
            get {
                object obj = ResourceManager.GetObject("mentes_gomb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap permission {
            get {
                object obj = ResourceManager.GetObject("permission", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap permission_pushed {
            get {
                object obj = ResourceManager.GetObject("permission_pushed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap piros {
            get {
                object obj = ResourceManager.GetObject("piros", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap quit {
            get {
                object obj = ResourceManager.GetObject("quit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap quit_pushed {
            get {
                object obj = ResourceManager.GetObject("quit_pushed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap report {
            get {
                object obj = ResourceManager.GetObject("report", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap report_pushed {
            get {
                object obj = ResourceManager.GetObject("report_pushed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap sarga {
            get {
                object obj = ResourceManager.GetObject("sarga", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   typesafe System.Drawing.Bitmap érését kereső.
        /// </summary>
        public static System.Drawing.Bitmap zold {
            get {
                object obj = ResourceManager.GetObject("zold", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore 1591
