namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RBMD_CNTK_CNTKGeneric {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_CNTK_CNTKGeneric() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_CNTK_CNTKGeneric", typeof(RBMD_CNTK_CNTKGeneric).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string ControlLanguage_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ControlLanguage_DISPLAYNAME", resourceCulture);
            }
        }

        public static string ControlLanguage_ORDER {
            get {
                return ResourceManager.GetString("ControlLanguage_ORDER", resourceCulture);
            }
        }

        public static string ControlLanguage_STRUCTURE {
            get {
                return ResourceManager.GetString("ControlLanguage_STRUCTURE", resourceCulture);
            }
        }

        public static string Specifications_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_ORDERKEY", resourceCulture);
            }
        }

        public static string Specifications_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_ORDERVALUE", resourceCulture);
            }
        }

        public static string Specifications_Quick_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Quick_ORDERKEY", resourceCulture);
            }
        }

        public static string Specifications_Quick_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Quick_ORDERVALUE", resourceCulture);
            }
        }
    }
}
