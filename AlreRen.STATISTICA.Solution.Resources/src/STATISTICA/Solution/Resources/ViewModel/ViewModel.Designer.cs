namespace AlreRen.STATISTICA.Solution.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    ///   The validation messages of the data management node view models.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ViewModel {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ViewModel() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.ViewModel", typeof(ViewModel).Assembly);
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
        ///   Looks up a localized string similar to The case delimiter cannot be blank.
        /// </summary>
        public static string CaseDelimterCannotBeBlank {
            get {
                return ResourceManager.GetString("CaseDelimterCannotBeBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The field separator cannot be blank.
        /// </summary>
        public static string FieldSeparatorDelimiterCannotBeBlank {
            get {
                return ResourceManager.GetString("FieldSeparatorDelimiterCannotBeBlank", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a valid HDFS path to import from.
        /// </summary>
        public static string SelectValidHdfsImportPath {
            get {
                return ResourceManager.GetString("SelectValidHdfsImportPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a valid HDFS path.
        /// </summary>
        public static string SelectValidHdfsPath {
            get {
                return ResourceManager.GetString("SelectValidHdfsPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select a valid file to import.
        /// </summary>
        public static string SelectValidImportPath {
            get {
                return ResourceManager.GetString("SelectValidImportPath", resourceCulture);
            }
        }
    }
}
