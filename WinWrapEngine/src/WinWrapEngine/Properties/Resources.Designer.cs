namespace WinWrapEngine.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WinWrapEngine.Properties.Resources", typeof(Resources).Assembly);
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
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   The R script a new R node starts with.
        /// </summary>
        internal static string DefaultScript_R {
            get {
                return ResourceManager.GetString("DefaultScript_R", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The SVB script a new SVB node starts with.
        /// </summary>
        internal static string DefaultScript_SVB {
            get {
                return ResourceManager.GetString("DefaultScript_SVB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The line of RNode.svx that GCNAddendum.svx takes the place of.
        /// </summary>
        internal static string ExtraFunctionPlaceHolder {
            get {
                return ResourceManager.GetString("ExtraFunctionPlaceHolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The text of ReplaceLine that the R code file's path takes the place of.
        /// </summary>
        internal static string FileNamePlaceHolder {
            get {
                return ResourceManager.GetString("FileNamePlaceHolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The line that loads the R code file, put in the place of SearchLine.
        /// </summary>
        internal static string ReplaceLine {
            get {
                return ResourceManager.GetString("ReplaceLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The signature of RNode.svx's function that gives the R error message.
        /// </summary>
        internal static string RRuntimeErrorMessageFuncSignature {
            get {
                return ResourceManager.GetString("RRuntimeErrorMessageFuncSignature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The signature of RNode.svx's function that tells whether R raised an error.
        /// </summary>
        internal static string RRuntimeErrorOccurredFuncSignature {
            get {
                return ResourceManager.GetString("RRuntimeErrorOccurredFuncSignature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The line of RNode.svx that the R code loading line takes the place of.
        /// </summary>
        internal static string SearchLine {
            get {
                return ResourceManager.GetString("SearchLine", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The signature of the macro routine that runs the node.
        /// </summary>
        internal static string SVBAnalysisNodeWrapperSignature {
            get {
                return ResourceManager.GetString("SVBAnalysisNodeWrapperSignature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   The error when the macro does not parse.
        /// </summary>
        internal static string SVBInvalidSyntax {
            get {
                return ResourceManager.GetString("SVBInvalidSyntax", resourceCulture);
            }
        }
    }
}
