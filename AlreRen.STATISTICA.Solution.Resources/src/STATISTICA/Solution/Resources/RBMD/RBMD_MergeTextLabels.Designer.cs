namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RBMD_MergeTextLabels {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_MergeTextLabels() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_MergeTextLabels", typeof(RBMD_MergeTextLabels).Assembly);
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
        
        public static string Match1Variables_DESCRIPTION {
            get {
                return ResourceManager.GetString("Match1Variables_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string Match1Variables_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Match1Variables_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Match1Variables_ISVARSELECTION {
            get {
                return ResourceManager.GetString("Match1Variables_ISVARSELECTION", resourceCulture);
            }
        }
        
        public static string Match1Variables_ORDER {
            get {
                return ResourceManager.GetString("Match1Variables_ORDER", resourceCulture);
            }
        }
        
        public static string Match1Variables_STRUCTURE {
            get {
                return ResourceManager.GetString("Match1Variables_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Match1Variables_VARSELALLOWOVERLAP {
            get {
                return ResourceManager.GetString("Match1Variables_VARSELALLOWOVERLAP", resourceCulture);
            }
        }
        
        public static string Match1Variables_VARSELDIALOGTITLE {
            get {
                return ResourceManager.GetString("Match1Variables_VARSELDIALOGTITLE", resourceCulture);
            }
        }
        
        public static string Match1Variables_VARSELDSINDEX {
            get {
                return ResourceManager.GetString("Match1Variables_VARSELDSINDEX", resourceCulture);
            }
        }
        
        public static string Match1Variables_VARSELINCLUSIONLIST {
            get {
                return ResourceManager.GetString("Match1Variables_VARSELINCLUSIONLIST", resourceCulture);
            }
        }
        
        public static string Match1Variables_VARSELLIST1CAPTION {
            get {
                return ResourceManager.GetString("Match1Variables_VARSELLIST1CAPTION", resourceCulture);
            }
        }
        
        public static string Match1Variables_VARSELLIST1MAX {
            get {
                return ResourceManager.GetString("Match1Variables_VARSELLIST1MAX", resourceCulture);
            }
        }
        
        public static string Match1Variables_VARSELLIST1MEASURETYPE {
            get {
                return ResourceManager.GetString("Match1Variables_VARSELLIST1MEASURETYPE", resourceCulture);
            }
        }
        
        public static string Match1Variables_VARSELLIST1MIN {
            get {
                return ResourceManager.GetString("Match1Variables_VARSELLIST1MIN", resourceCulture);
            }
        }
        
        public static string Match1Variables_VARSELLISTCOUNT {
            get {
                return ResourceManager.GetString("Match1Variables_VARSELLISTCOUNT", resourceCulture);
            }
        }
        
        public static string Match2Variables_DESCRIPTION {
            get {
                return ResourceManager.GetString("Match2Variables_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string Match2Variables_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Match2Variables_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Match2Variables_ISVARSELECTION {
            get {
                return ResourceManager.GetString("Match2Variables_ISVARSELECTION", resourceCulture);
            }
        }
        
        public static string Match2Variables_ORDER {
            get {
                return ResourceManager.GetString("Match2Variables_ORDER", resourceCulture);
            }
        }
        
        public static string Match2Variables_STRUCTURE {
            get {
                return ResourceManager.GetString("Match2Variables_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Match2Variables_VARSELALLOWOVERLAP {
            get {
                return ResourceManager.GetString("Match2Variables_VARSELALLOWOVERLAP", resourceCulture);
            }
        }
        
        public static string Match2Variables_VARSELDIALOGTITLE {
            get {
                return ResourceManager.GetString("Match2Variables_VARSELDIALOGTITLE", resourceCulture);
            }
        }
        
        public static string Match2Variables_VARSELDSINDEX {
            get {
                return ResourceManager.GetString("Match2Variables_VARSELDSINDEX", resourceCulture);
            }
        }
        
        public static string Match2Variables_VARSELINCLUSIONLIST {
            get {
                return ResourceManager.GetString("Match2Variables_VARSELINCLUSIONLIST", resourceCulture);
            }
        }
        
        public static string Match2Variables_VARSELLIST1CAPTION {
            get {
                return ResourceManager.GetString("Match2Variables_VARSELLIST1CAPTION", resourceCulture);
            }
        }
        
        public static string Match2Variables_VARSELLIST1MAX {
            get {
                return ResourceManager.GetString("Match2Variables_VARSELLIST1MAX", resourceCulture);
            }
        }
        
        public static string Match2Variables_VARSELLIST1MEASURETYPE {
            get {
                return ResourceManager.GetString("Match2Variables_VARSELLIST1MEASURETYPE", resourceCulture);
            }
        }
        
        public static string Match2Variables_VARSELLIST1MIN {
            get {
                return ResourceManager.GetString("Match2Variables_VARSELLIST1MIN", resourceCulture);
            }
        }
        
        public static string Match2Variables_VARSELLISTCOUNT {
            get {
                return ResourceManager.GetString("Match2Variables_VARSELLISTCOUNT", resourceCulture);
            }
        }
        
        public static string MergeTextLabelsModeMergeText_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MergeTextLabelsModeMergeText_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MergeTextLabelsModeMergeText_ORDER {
            get {
                return ResourceManager.GetString("MergeTextLabelsModeMergeText_ORDER", resourceCulture);
            }
        }
        
        public static string MergeTextLabelsModeMergeText_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("MergeTextLabelsModeMergeText_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string MergeTextLabelsModeMergeText_STRUCTURE {
            get {
                return ResourceManager.GetString("MergeTextLabelsModeMergeText_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MergeTextLabelsModeRemoveText_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MergeTextLabelsModeRemoveText_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MergeTextLabelsModeRemoveText_ORDER {
            get {
                return ResourceManager.GetString("MergeTextLabelsModeRemoveText_ORDER", resourceCulture);
            }
        }
        
        public static string MergeTextLabelsModeRemoveText_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("MergeTextLabelsModeRemoveText_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string MergeTextLabelsModeRemoveText_STRUCTURE {
            get {
                return ResourceManager.GetString("MergeTextLabelsModeRemoveText_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MergeTextLabelsModeReplaceText_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MergeTextLabelsModeReplaceText_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MergeTextLabelsModeReplaceText_ORDER {
            get {
                return ResourceManager.GetString("MergeTextLabelsModeReplaceText_ORDER", resourceCulture);
            }
        }
        
        public static string MergeTextLabelsModeReplaceText_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("MergeTextLabelsModeReplaceText_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string MergeTextLabelsModeReplaceText_STRUCTURE {
            get {
                return ResourceManager.GetString("MergeTextLabelsModeReplaceText_STRUCTURE", resourceCulture);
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
