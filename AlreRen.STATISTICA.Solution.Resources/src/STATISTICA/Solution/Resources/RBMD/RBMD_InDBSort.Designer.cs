namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class RBMD_InDBSort {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_InDBSort() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_InDBSort", typeof(RBMD_InDBSort).Assembly);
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

        internal static string AddAscending_ISBROWSABLE {
            get {
                return ResourceManager.GetString("AddAscending_ISBROWSABLE", resourceCulture);
            }
        }

        internal static string AvailableVarList_ISBROWSABLE {
            get {
                return ResourceManager.GetString("AvailableVarList_ISBROWSABLE", resourceCulture);
            }
        }

        internal static string CreateSpreadsheet_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CreateSpreadsheet_DISPLAYNAME", resourceCulture);
            }
        }

        internal static string CreateSpreadsheet_ORDER {
            get {
                return ResourceManager.GetString("CreateSpreadsheet_ORDER", resourceCulture);
            }
        }

        internal static string CreateSpreadsheet_STRUCTURE {
            get {
                return ResourceManager.GetString("CreateSpreadsheet_STRUCTURE", resourceCulture);
            }
        }

        internal static string Downstream_ORDERKEY {
            get {
                return ResourceManager.GetString("Downstream_ORDERKEY", resourceCulture);
            }
        }

        internal static string Downstream_ORDERVALUE {
            get {
                return ResourceManager.GetString("Downstream_ORDERVALUE", resourceCulture);
            }
        }

        internal static string MaxRows_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MaxRows_DISPLAYNAME", resourceCulture);
            }
        }

        internal static string MaxRows_MAX {
            get {
                return ResourceManager.GetString("MaxRows_MAX", resourceCulture);
            }
        }

        internal static string MaxRows_MIN {
            get {
                return ResourceManager.GetString("MaxRows_MIN", resourceCulture);
            }
        }

        internal static string MaxRows_ORDER {
            get {
                return ResourceManager.GetString("MaxRows_ORDER", resourceCulture);
            }
        }

        internal static string MaxRows_STRUCTURE {
            get {
                return ResourceManager.GetString("MaxRows_STRUCTURE", resourceCulture);
            }
        }

        internal static string ShowAvailableSort_ISBROWSABLE {
            get {
                return ResourceManager.GetString("ShowAvailableSort_ISBROWSABLE", resourceCulture);
            }
        }

        internal static string SortAscendingStatus_ISBROWSABLE {
            get {
                return ResourceManager.GetString("SortAscendingStatus_ISBROWSABLE", resourceCulture);
            }
        }

        internal static string SortDescendingStatus_ISBROWSABLE {
            get {
                return ResourceManager.GetString("SortDescendingStatus_ISBROWSABLE", resourceCulture);
            }
        }

        internal static string SortedVariableList_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SortedVariableList_DISPLAYNAME", resourceCulture);
            }
        }

        internal static string SortedVariableList_ORDER {
            get {
                return ResourceManager.GetString("SortedVariableList_ORDER", resourceCulture);
            }
        }

        internal static string SortedVariableList_STRUCTURE {
            get {
                return ResourceManager.GetString("SortedVariableList_STRUCTURE", resourceCulture);
            }
        }

        internal static string SortedVarList_ISBROWSABLE {
            get {
                return ResourceManager.GetString("SortedVarList_ISBROWSABLE", resourceCulture);
            }
        }

        internal static string Specifications_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_ORDERKEY", resourceCulture);
            }
        }

        internal static string Specifications_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_ORDERVALUE", resourceCulture);
            }
        }

        internal static string VariableList_ISBROWSABLE {
            get {
                return ResourceManager.GetString("VariableList_ISBROWSABLE", resourceCulture);
            }
        }

        internal static string Variables_ISBROWSABLE {
            get {
                return ResourceManager.GetString("Variables_ISBROWSABLE", resourceCulture);
            }
        }
    }
}
