namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible", Justification = "Can not satisfy this because needs to be compatible with VB.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class RBMD_Nodes_DataPreperation_Seed {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal RBMD_Nodes_DataPreperation_Seed() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_Nodes_DataPreperation_Seed", typeof(RBMD_Nodes_DataPreperation_Seed).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        ///   Looks up a localized string.
        /// </summary>
        public static string Specifications_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_ORDERKEY", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string Specifications_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_ORDERVALUE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string Specifications_Quick_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Quick_ORDERKEY", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string Specifications_Quick_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Quick_ORDERVALUE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string SystemDateAndTimeSeed_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SystemDateAndTimeSeed_DISPLAYNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string SystemDateAndTimeSeed_ORDER {
            get {
                return ResourceManager.GetString("SystemDateAndTimeSeed_ORDER", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string SystemDateAndTimeSeed_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("SystemDateAndTimeSeed_RADIOGROUPNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string SystemDateAndTimeSeed_STRUCTURE {
            get {
                return ResourceManager.GetString("SystemDateAndTimeSeed_STRUCTURE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string UserDefinedSeed_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UserDefinedSeed_DISPLAYNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string UserDefinedSeed_ORDER {
            get {
                return ResourceManager.GetString("UserDefinedSeed_ORDER", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string UserDefinedSeed_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("UserDefinedSeed_RADIOGROUPNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string UserDefinedSeed_STRUCTURE {
            get {
                return ResourceManager.GetString("UserDefinedSeed_STRUCTURE", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string UserDefinedSeedValue_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UserDefinedSeedValue_DISPLAYNAME", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string UserDefinedSeedValue_MAX {
            get {
                return ResourceManager.GetString("UserDefinedSeedValue_MAX", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string UserDefinedSeedValue_MIN {
            get {
                return ResourceManager.GetString("UserDefinedSeedValue_MIN", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string UserDefinedSeedValue_ORDER {
            get {
                return ResourceManager.GetString("UserDefinedSeedValue_ORDER", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string UserDefinedSeedValue_STRUCTURE {
            get {
                return ResourceManager.GetString("UserDefinedSeedValue_STRUCTURE", resourceCulture);
            }
        }
    }
}
