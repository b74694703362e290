namespace PTResourceLib {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ProcessTreeViewLibResources {

        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ProcessTreeViewLibResources() {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("PTResourceLib.ProcessTreeViewLibResources", typeof(ProcessTreeViewLibResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string BatchID {
            get {
                return ResourceManager.GetString("BatchID", resourceCulture);
            }
        }

        public static string BatchQueriedFormat {
            get {
                return ResourceManager.GetString("BatchQueriedFormat", resourceCulture);
            }
        }

        public static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }

        public static string Filter2 {
            get {
                return ResourceManager.GetString("Filter2", resourceCulture);
            }
        }

        public static string MainTitle {
            get {
                return ResourceManager.GetString("MainTitle", resourceCulture);
            }
        }

        public static string ProductTraceability {
            get {
                return ResourceManager.GetString("ProductTraceability", resourceCulture);
            }
        }

        public static string PTVOpenError {
            get {
                return ResourceManager.GetString("PTVOpenError", resourceCulture);
            }
        }

        public static string PTVOpenFilesString {
            get {
                return ResourceManager.GetString("PTVOpenFilesString", resourceCulture);
            }
        }

        public static string PTVSaveFilesString {
            get {
                return ResourceManager.GetString("PTVSaveFilesString", resourceCulture);
            }
        }

        public static string SampleID {
            get {
                return ResourceManager.GetString("SampleID", resourceCulture);
            }
        }

        public static string SaveFileErrorMsg {
            get {
                return ResourceManager.GetString("SaveFileErrorMsg", resourceCulture);
            }
        }

        public static string StartTime {
            get {
                return ResourceManager.GetString("StartTime", resourceCulture);
            }
        }

        public static string StopTime {
            get {
                return ResourceManager.GetString("StopTime", resourceCulture);
            }
        }

        public static string UnitOperation {
            get {
                return ResourceManager.GetString("UnitOperation", resourceCulture);
            }
        }

        public static string UnrecognizedFormat {
            get {
                return ResourceManager.GetString("UnrecognizedFormat", resourceCulture);
            }
        }

        public static string UserBatchID {
            get {
                return ResourceManager.GetString("UserBatchID", resourceCulture);
            }
        }

        public static string WPFPrint {
            get {
                return ResourceManager.GetString("WPFPrint", resourceCulture);
            }
        }
    }
}
