namespace SparkEngine.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SparkEngine.Properties.Resources", typeof(Resources).Assembly);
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
        ///   Looks up a localized string similar to The data of node {0} ({1}) is too big to send to Spark for node {2}..
        /// </summary>
        internal static string ERROR_DATA_TOO_BIG {
            get {
                return ResourceManager.GetString("ERROR_DATA_TOO_BIG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Livy server URL in the options is not a valid URL..
        /// </summary>
        internal static string ERROR_INVALID_LIVY_SERVER_URL {
            get {
                return ResourceManager.GetString("ERROR_INVALID_LIVY_SERVER_URL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Spark node is not part of a workspace..
        /// </summary>
        internal static string ERROR_INVALID_NODE_STATE {
            get {
                return ResourceManager.GetString("ERROR_INVALID_NODE_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Livy server did not answer..
        /// </summary>
        internal static string ERROR_NO_RESPONSE {
            get {
                return ResourceManager.GetString("ERROR_NO_RESPONSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Spark engine runs Spark Scala only..
        /// </summary>
        internal static string ERROR_UNSUPPORTED_LANGUAGE {
            get {
                return ResourceManager.GetString("ERROR_UNSUPPORTED_LANGUAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creating the Spark session....
        /// </summary>
        internal static string INFO_CREATING_SESSION {
            get {
                return ResourceManager.GetString("INFO_CREATING_SESSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to // Scala code of the node, run on Spark through Livy: staIn holds the upstream nodes&#x27; data frames, [rest of string was truncated].
        /// </summary>
        internal static string INFO_DEFAULT_SCRIPT_SCALA {
            get {
                return ResourceManager.GetString("INFO_DEFAULT_SCRIPT_SCALA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Running the Spark statement....
        /// </summary>
        internal static string INFO_RUNNING_STATEMENT {
            get {
                return ResourceManager.GetString("INFO_RUNNING_STATEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The description of the data frame that Spark returned is not valid..
        /// </summary>
        internal static string INVALID_DATAFRAME_FORMAT {
            get {
                return ResourceManager.GetString("INVALID_DATAFRAME_FORMAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only the schema of the data frame was imported..
        /// </summary>
        internal static string NOTE_SCHEMA_ONLY {
            get {
                return ResourceManager.GetString("NOTE_SCHEMA_ONLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The operation was cancelled..
        /// </summary>
        internal static string OPERATION_CANCELLED {
            get {
                return ResourceManager.GetString("OPERATION_CANCELLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected answer from {0}: {1} [rest of string was truncated].
        /// </summary>
        internal static string UNEXPECTED_RESPONSE {
            get {
                return ResourceManager.GetString("UNEXPECTED_RESPONSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Spark session is {0}. [rest of string was truncated].
        /// </summary>
        internal static string UNEXPECTED_SESSION_STATE {
            get {
                return ResourceManager.GetString("UNEXPECTED_SESSION_STATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The Spark settings in the options are not valid YAML..
        /// </summary>
        internal static string UNEXPECTED_SPARK_CONFIG {
            get {
                return ResourceManager.GetString("UNEXPECTED_SPARK_CONFIG", resourceCulture);
            }
        }
    }
}
