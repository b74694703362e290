namespace AlreRen.STATISTICA.Solution.Resources.SVBNodes {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class SVBNodesResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SVBNodesResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.SVBNodes.SVBNodesResource", typeof(SVBNodesResource).Assembly);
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
        
        public static string ID_SVBNODES_ASSIGN {
            get {
                return ResourceManager.GetString("ID_SVBNODES_ASSIGN", resourceCulture);
            }
        }
        
        public static string ID_SVBNODES_EDIT {
            get {
                return ResourceManager.GetString("ID_SVBNODES_EDIT", resourceCulture);
            }
        }
        
        public static string ID_SVBNODES_PARAMETERS {
            get {
                return ResourceManager.GetString("ID_SVBNODES_PARAMETERS", resourceCulture);
            }
        }
        
        public static string ID_SVBNODES_PARAMETERS1 {
            get {
                return ResourceManager.GetString("ID_SVBNODES_PARAMETERS1", resourceCulture);
            }
        }
        
        public static string ID_SVBNODES_SELECT {
            get {
                return ResourceManager.GetString("ID_SVBNODES_SELECT", resourceCulture);
            }
        }
    }
}
