namespace AlreRen.STATISTICA.Solution.Resources.View {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ViewResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ViewResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.View.ViewResources", typeof(ViewResources).Assembly);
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
        
        public static string CannotUseReservedName {
            get {
                return ResourceManager.GetString("CannotUseReservedName", resourceCulture);
            }
        }
        
        public static string ConfirmExport {
            get {
                return ResourceManager.GetString("ConfirmExport", resourceCulture);
            }
        }
        
        public static string FileAlreadyExists {
            get {
                return ResourceManager.GetString("FileAlreadyExists", resourceCulture);
            }
        }
        
        public static string FileDeleteWarning {
            get {
                return ResourceManager.GetString("FileDeleteWarning", resourceCulture);
            }
        }
        
        public static string FolderAlreadyExists {
            get {
                return ResourceManager.GetString("FolderAlreadyExists", resourceCulture);
            }
        }
        
        public static string FolderToolTipFormat {
            get {
                return ResourceManager.GetString("FolderToolTipFormat", resourceCulture);
            }
        }
        
        public static string IDS_CANT_LOAD_ROOT_FOLDER_HDFS {
            get {
                return ResourceManager.GetString("IDS_CANT_LOAD_ROOT_FOLDER_HDFS", resourceCulture);
            }
        }
        
        public static string IDS_DEFINE_SERVER_ENTRIES {
            get {
                return ResourceManager.GetString("IDS_DEFINE_SERVER_ENTRIES", resourceCulture);
            }
        }
        
        public static string IDS_FILE_TOOLTIP_FORMAT {
            get {
                return ResourceManager.GetString("IDS_FILE_TOOLTIP_FORMAT", resourceCulture);
            }
        }
        
        public static string IDS_SELECT_A_FOLDER {
            get {
                return ResourceManager.GetString("IDS_SELECT_A_FOLDER", resourceCulture);
            }
        }
        
        public static string InvalidCharacterInName {
            get {
                return ResourceManager.GetString("InvalidCharacterInName", resourceCulture);
            }
        }
        
        public static string NameCannotBeEmpty {
            get {
                return ResourceManager.GetString("NameCannotBeEmpty", resourceCulture);
            }
        }
        
        public static string NameIsTooLong {
            get {
                return ResourceManager.GetString("NameIsTooLong", resourceCulture);
            }
        }
        
        public static string OverwriteWarning {
            get {
                return ResourceManager.GetString("OverwriteWarning", resourceCulture);
            }
        }
    }
}
