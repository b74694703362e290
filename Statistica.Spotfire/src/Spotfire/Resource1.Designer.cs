// Written for Statistica.Spotfire, whose sources call Resource1 but hold neither it nor its
// .resx: one property per string that SBDF and SpotfireUploader read. The texts are this project's own.
namespace Statistica.Spotfire {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource1 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resource1() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Statistica.Spotfire.Resource1", typeof(Resource1).Assembly);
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
        ///   Looks up a localized string similar to Case Name.
        /// </summary>
        internal static string CaseNameLabel {
            get {
                return ResourceManager.GetString("CaseNameLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error beginning upload: {0}.
        /// </summary>
        internal static string ErrorBeginningUpload {
            get {
                return ResourceManager.GetString("ErrorBeginningUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error finishing upload: {0}.
        /// </summary>
        internal static string ErrorFinishingUpload {
            get {
                return ResourceManager.GetString("ErrorFinishingUpload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The SBDF export was cancelled.
        /// </summary>
        internal static string ExportSpotfireCancelledMessage {
            get {
                return ResourceManager.GetString("ExportSpotfireCancelledMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exporting SBDF data.
        /// </summary>
        internal static string ExportSpotfireMessage {
            get {
                return ResourceManager.GetString("ExportSpotfireMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finished uploading to {0}.
        /// </summary>
        internal static string FinishedUploading {
            get {
                return ResourceManager.GetString("FinishedUploading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The SBDF import was cancelled.
        /// </summary>
        internal static string ImportSpotfireCancelledMessage {
            get {
                return ResourceManager.GetString("ImportSpotfireCancelledMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importing SBDF data.
        /// </summary>
        internal static string ImportSpotfireMessage {
            get {
                return ResourceManager.GetString("ImportSpotfireMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error authorizing OAuth token. Status Code: {0}, Error Description: {1}.
        /// </summary>
        internal static string OAuthErr1 {
            get {
                return ResourceManager.GetString("OAuthErr1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unknown.
        /// </summary>
        internal static string Unknown {
            get {
                return ResourceManager.GetString("Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unsupported.
        /// </summary>
        internal static string Unsupported {
            get {
                return ResourceManager.GetString("Unsupported", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error uploading chunk: {0}.
        /// </summary>
        internal static string UploadChunkError {
            get {
                return ResourceManager.GetString("UploadChunkError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Var{0}.
        /// </summary>
        internal static string VarName {
            get {
                return ResourceManager.GetString("VarName", resourceCulture);
            }
        }
    }
}
