namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RBMD_MergeCases {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_MergeCases() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_MergeCases", typeof(RBMD_MergeCases).Assembly);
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
        
        public static string File1Variables_DESCRIPTION {
            get {
                return ResourceManager.GetString("File1Variables_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string File1Variables_DISPLAYNAME {
            get {
                return ResourceManager.GetString("File1Variables_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string File1Variables_ISVARSELECTION {
            get {
                return ResourceManager.GetString("File1Variables_ISVARSELECTION", resourceCulture);
            }
        }
        
        public static string File1Variables_ORDER {
            get {
                return ResourceManager.GetString("File1Variables_ORDER", resourceCulture);
            }
        }
        
        public static string File1Variables_STRUCTURE {
            get {
                return ResourceManager.GetString("File1Variables_STRUCTURE", resourceCulture);
            }
        }
        
        public static string File1Variables_VARSELALLOWOVERLAP {
            get {
                return ResourceManager.GetString("File1Variables_VARSELALLOWOVERLAP", resourceCulture);
            }
        }
        
        public static string File1Variables_VARSELDIALOGTITLE {
            get {
                return ResourceManager.GetString("File1Variables_VARSELDIALOGTITLE", resourceCulture);
            }
        }
        
        public static string File1Variables_VARSELDSINDEX {
            get {
                return ResourceManager.GetString("File1Variables_VARSELDSINDEX", resourceCulture);
            }
        }
        
        public static string File1Variables_VARSELINCLUSIONLIST {
            get {
                return ResourceManager.GetString("File1Variables_VARSELINCLUSIONLIST", resourceCulture);
            }
        }
        
        public static string File1Variables_VARSELLIST1CAPTION {
            get {
                return ResourceManager.GetString("File1Variables_VARSELLIST1CAPTION", resourceCulture);
            }
        }
        
        public static string File1Variables_VARSELLIST1MAX {
            get {
                return ResourceManager.GetString("File1Variables_VARSELLIST1MAX", resourceCulture);
            }
        }
        
        public static string File1Variables_VARSELLIST1MEASURETYPE {
            get {
                return ResourceManager.GetString("File1Variables_VARSELLIST1MEASURETYPE", resourceCulture);
            }
        }
        
        public static string File1Variables_VARSELLIST1MIN {
            get {
                return ResourceManager.GetString("File1Variables_VARSELLIST1MIN", resourceCulture);
            }
        }
        
        public static string File1Variables_VARSELLISTCOUNT {
            get {
                return ResourceManager.GetString("File1Variables_VARSELLISTCOUNT", resourceCulture);
            }
        }
        
        public static string File2Variables_DESCRIPTION {
            get {
                return ResourceManager.GetString("File2Variables_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string File2Variables_DISPLAYNAME {
            get {
                return ResourceManager.GetString("File2Variables_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string File2Variables_ISVARSELECTION {
            get {
                return ResourceManager.GetString("File2Variables_ISVARSELECTION", resourceCulture);
            }
        }
        
        public static string File2Variables_ORDER {
            get {
                return ResourceManager.GetString("File2Variables_ORDER", resourceCulture);
            }
        }
        
        public static string File2Variables_STRUCTURE {
            get {
                return ResourceManager.GetString("File2Variables_STRUCTURE", resourceCulture);
            }
        }
        
        public static string File2Variables_VARSELALLOWOVERLAP {
            get {
                return ResourceManager.GetString("File2Variables_VARSELALLOWOVERLAP", resourceCulture);
            }
        }
        
        public static string File2Variables_VARSELDIALOGTITLE {
            get {
                return ResourceManager.GetString("File2Variables_VARSELDIALOGTITLE", resourceCulture);
            }
        }
        
        public static string File2Variables_VARSELDSINDEX {
            get {
                return ResourceManager.GetString("File2Variables_VARSELDSINDEX", resourceCulture);
            }
        }
        
        public static string File2Variables_VARSELINCLUSIONLIST {
            get {
                return ResourceManager.GetString("File2Variables_VARSELINCLUSIONLIST", resourceCulture);
            }
        }
        
        public static string File2Variables_VARSELLIST1CAPTION {
            get {
                return ResourceManager.GetString("File2Variables_VARSELLIST1CAPTION", resourceCulture);
            }
        }
        
        public static string File2Variables_VARSELLIST1MAX {
            get {
                return ResourceManager.GetString("File2Variables_VARSELLIST1MAX", resourceCulture);
            }
        }
        
        public static string File2Variables_VARSELLIST1MEASURETYPE {
            get {
                return ResourceManager.GetString("File2Variables_VARSELLIST1MEASURETYPE", resourceCulture);
            }
        }
        
        public static string File2Variables_VARSELLIST1MIN {
            get {
                return ResourceManager.GetString("File2Variables_VARSELLIST1MIN", resourceCulture);
            }
        }
        
        public static string File2Variables_VARSELLISTCOUNT {
            get {
                return ResourceManager.GetString("File2Variables_VARSELLISTCOUNT", resourceCulture);
            }
        }
        
        public static string MergeCasesDropUnmatchingVariables_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MergeCasesDropUnmatchingVariables_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MergeCasesDropUnmatchingVariables_ORDER {
            get {
                return ResourceManager.GetString("MergeCasesDropUnmatchingVariables_ORDER", resourceCulture);
            }
        }
        
        public static string MergeCasesDropUnmatchingVariables_STRUCTURE {
            get {
                return ResourceManager.GetString("MergeCasesDropUnmatchingVariables_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MergeCasesMatchByVariableName_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MergeCasesMatchByVariableName_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MergeCasesMatchByVariableName_ORDER {
            get {
                return ResourceManager.GetString("MergeCasesMatchByVariableName_ORDER", resourceCulture);
            }
        }
        
        public static string MergeCasesMatchByVariableName_STRUCTURE {
            get {
                return ResourceManager.GetString("MergeCasesMatchByVariableName_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MergeCasesTextLabelsAdjust_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MergeCasesTextLabelsAdjust_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MergeCasesTextLabelsAdjust_ORDER {
            get {
                return ResourceManager.GetString("MergeCasesTextLabelsAdjust_ORDER", resourceCulture);
            }
        }
        
        public static string MergeCasesTextLabelsAdjust_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("MergeCasesTextLabelsAdjust_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string MergeCasesTextLabelsAdjust_STRUCTURE {
            get {
                return ResourceManager.GetString("MergeCasesTextLabelsAdjust_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MergeCasesTextLabelsLeave_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MergeCasesTextLabelsLeave_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MergeCasesTextLabelsLeave_ORDER {
            get {
                return ResourceManager.GetString("MergeCasesTextLabelsLeave_ORDER", resourceCulture);
            }
        }
        
        public static string MergeCasesTextLabelsLeave_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("MergeCasesTextLabelsLeave_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string MergeCasesTextLabelsLeave_STRUCTURE {
            get {
                return ResourceManager.GetString("MergeCasesTextLabelsLeave_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Specifications_Miscellaneous_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Miscellaneous_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Specifications_Miscellaneous_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Miscellaneous_ORDERVALUE", resourceCulture);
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
    }
}
