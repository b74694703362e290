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
    public class RBMD_InDBRandomSampling {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_InDBRandomSampling() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_InDBRandomSampling", typeof(RBMD_InDBRandomSampling).Assembly);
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

        public static string Annotation_ISBROWSABLE {
            get {
                return ResourceManager.GetString("Annotation_ISBROWSABLE", resourceCulture);
            }
        }

        public static string CreateSpreadsheet_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CreateSpreadsheet_DISPLAYNAME", resourceCulture);
            }
        }

        public static string CreateSpreadsheet_ORDER {
            get {
                return ResourceManager.GetString("CreateSpreadsheet_ORDER", resourceCulture);
            }
        }

        public static string CreateSpreadsheet_STRUCTURE {
            get {
                return ResourceManager.GetString("CreateSpreadsheet_STRUCTURE", resourceCulture);
            }
        }

        public static string DateCreated_ISBROWSABLE {
            get {
                return ResourceManager.GetString("DateCreated_ISBROWSABLE", resourceCulture);
            }
        }

        public static string DateModified_ISBROWSABLE {
            get {
                return ResourceManager.GetString("DateModified_ISBROWSABLE", resourceCulture);
            }
        }

        public static string Downstream_ORDERKEY {
            get {
                return ResourceManager.GetString("Downstream_ORDERKEY", resourceCulture);
            }
        }

        public static string Downstream_ORDERVALUE {
            get {
                return ResourceManager.GetString("Downstream_ORDERVALUE", resourceCulture);
            }
        }

        public static string IsCalculateBasedOnApproximateN_ISBROWSABLE {
            get {
                return ResourceManager.GetString("IsCalculateBasedOnApproximateN_ISBROWSABLE", resourceCulture);
            }
        }

        public static string IsCalculateBasedOnApproximatePercentage_ISBROWSABLE {
            get {
                return ResourceManager.GetString("IsCalculateBasedOnApproximatePercentage_ISBROWSABLE", resourceCulture);
            }
        }

        public static string IsSimpleSamplingExact_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IsSimpleSamplingExact_DISPLAYNAME", resourceCulture);
            }
        }

        public static string IsSimpleSamplingExact_ORDER {
            get {
                return ResourceManager.GetString("IsSimpleSamplingExact_ORDER", resourceCulture);
            }
        }

        public static string IsSimpleSamplingExact_STRUCTURE {
            get {
                return ResourceManager.GetString("IsSimpleSamplingExact_STRUCTURE", resourceCulture);
            }
        }

        public static string IsStratifiedSamplingExact_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IsStratifiedSamplingExact_DISPLAYNAME", resourceCulture);
            }
        }

        public static string IsStratifiedSamplingExact_ORDER {
            get {
                return ResourceManager.GetString("IsStratifiedSamplingExact_ORDER", resourceCulture);
            }
        }

        public static string IsStratifiedSamplingExact_STRUCTURE {
            get {
                return ResourceManager.GetString("IsStratifiedSamplingExact_STRUCTURE", resourceCulture);
            }
        }

        public static string MaxRows_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MaxRows_DISPLAYNAME", resourceCulture);
            }
        }

        public static string MaxRows_MAX {
            get {
                return ResourceManager.GetString("MaxRows_MAX", resourceCulture);
            }
        }

        public static string MaxRows_MIN {
            get {
                return ResourceManager.GetString("MaxRows_MIN", resourceCulture);
            }
        }

        public static string MaxRows_ORDER {
            get {
                return ResourceManager.GetString("MaxRows_ORDER", resourceCulture);
            }
        }

        public static string MaxRows_STRUCTURE {
            get {
                return ResourceManager.GetString("MaxRows_STRUCTURE", resourceCulture);
            }
        }

        public static string Name_ISBROWSABLE {
            get {
                return ResourceManager.GetString("Name_ISBROWSABLE", resourceCulture);
            }
        }
        
        public static string Options_ORDERKEY {
            get {
                return ResourceManager.GetString("Options_ORDERKEY", resourceCulture);
            }
        }

        public static string Options_ORDERVALUE {
            get {
                return ResourceManager.GetString("Options_ORDERVALUE", resourceCulture);
            }
        }

        public static string RandomSamplingK_DISPLAYNAME {
            get {
                return ResourceManager.GetString("RandomSamplingK_DISPLAYNAME", resourceCulture);
            }
        }

        public static string RandomSamplingK_MAX {
            get {
                return ResourceManager.GetString("RandomSamplingK_MAX", resourceCulture);
            }
        }

        public static string RandomSamplingK_MIN {
            get {
                return ResourceManager.GetString("RandomSamplingK_MIN", resourceCulture);
            }
        }

        public static string RandomSamplingK_ORDER {
            get {
                return ResourceManager.GetString("RandomSamplingK_ORDER", resourceCulture);
            }
        }

        public static string RandomSamplingK_STRUCTURE {
            get {
                return ResourceManager.GetString("RandomSamplingK_STRUCTURE", resourceCulture);
            }
        }

        public static string SampleBasedOn_DESCRIPTION {
            get {
                return ResourceManager.GetString("SampleBasedOn_DESCRIPTION", resourceCulture);
            }
        }

        public static string SampleBasedOn_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SampleBasedOn_DISPLAYNAME", resourceCulture);
            }
        }

        public static string SampleBasedOn_ORDER {
            get {
                return ResourceManager.GetString("SampleBasedOn_ORDER", resourceCulture);
            }
        }

        public static string SampleBasedOn_STRUCTURE {
            get {
                return ResourceManager.GetString("SampleBasedOn_STRUCTURE", resourceCulture);
            }
        }

        public static string SelectedMethod_DESCRIPTION {
            get {
                return ResourceManager.GetString("SelectedMethod_DESCRIPTION", resourceCulture);
            }
        }

        public static string SelectedMethod_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SelectedMethod_DISPLAYNAME", resourceCulture);
            }
        }

        public static string SelectedMethod_ORDER {
            get {
                return ResourceManager.GetString("SelectedMethod_ORDER", resourceCulture);
            }
        }

        public static string SelectedMethod_STRUCTURE {
            get {
                return ResourceManager.GetString("SelectedMethod_STRUCTURE", resourceCulture);
            }
        }

        public static string SimpleRandomSampling_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SimpleRandomSampling_DISPLAYNAME", resourceCulture);
            }
        }

        public static string SimpleRandomSampling_ORDER {
            get {
                return ResourceManager.GetString("SimpleRandomSampling_ORDER", resourceCulture);
            }
        }

        public static string SimpleRandomSampling_STRUCTURE {
            get {
                return ResourceManager.GetString("SimpleRandomSampling_STRUCTURE", resourceCulture);
            }
        }

        public static string SimpleSampling_ORDERKEY {
            get {
                return ResourceManager.GetString("SimpleSampling_ORDERKEY", resourceCulture);
            }
        }

        public static string SimpleSampling_ORDERVALUE {
            get {
                return ResourceManager.GetString("SimpleSampling_ORDERVALUE", resourceCulture);
            }
        }

        public static string SimpleSamplingN_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SimpleSamplingN_DISPLAYNAME", resourceCulture);
            }
        }

        public static string SimpleSamplingN_MAX {
            get {
                return ResourceManager.GetString("SimpleSamplingN_MAX", resourceCulture);
            }
        }

        public static string SimpleSamplingN_MIN {
            get {
                return ResourceManager.GetString("SimpleSamplingN_MIN", resourceCulture);
            }
        }

        public static string SimpleSamplingN_ORDER {
            get {
                return ResourceManager.GetString("SimpleSamplingN_ORDER", resourceCulture);
            }
        }

        public static string SimpleSamplingN_STRUCTURE {
            get {
                return ResourceManager.GetString("SimpleSamplingN_STRUCTURE", resourceCulture);
            }
        }

        public static string SimpleSamplingPercentage_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SimpleSamplingPercentage_DISPLAYNAME", resourceCulture);
            }
        }

        public static string SimpleSamplingPercentage_MAX {
            get {
                return ResourceManager.GetString("SimpleSamplingPercentage_MAX", resourceCulture);
            }
        }

        public static string SimpleSamplingPercentage_MIN {
            get {
                return ResourceManager.GetString("SimpleSamplingPercentage_MIN", resourceCulture);
            }
        }

        public static string SimpleSamplingPercentage_ORDER {
            get {
                return ResourceManager.GetString("SimpleSamplingPercentage_ORDER", resourceCulture);
            }
        }

        public static string SimpleSamplingPercentage_STRUCTURE {
            get {
                return ResourceManager.GetString("SimpleSamplingPercentage_STRUCTURE", resourceCulture);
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

        public static string StrataCodesNArray_ISBROWSABLE {
            get {
                return ResourceManager.GetString("StrataCodesNArray_ISBROWSABLE", resourceCulture);
            }
        }

        public static string StrataCodesNArrayString_ISBROWSABLE {
            get {
                return ResourceManager.GetString("StrataCodesNArrayString_ISBROWSABLE", resourceCulture);
            }
        }

        public static string StrataCodesPercentageArray_ISBROWSABLE {
            get {
                return ResourceManager.GetString("StrataCodesPercentageArray_ISBROWSABLE", resourceCulture);
            }
        }

        public static string StrataCodesPercentageArrayString_ISBROWSABLE {
            get {
                return ResourceManager.GetString("StrataCodesPercentageArrayString_ISBROWSABLE", resourceCulture);
            }
        }

        public static string StrataVar_DESCRIPTION {
            get {
                return ResourceManager.GetString("StrataVar_DESCRIPTION", resourceCulture);
            }
        }

        public static string StrataVar_DISPLAYNAME {
            get {
                return ResourceManager.GetString("StrataVar_DISPLAYNAME", resourceCulture);
            }
        }

        public static string StrataVar_ISVARSELECTION {
            get {
                return ResourceManager.GetString("StrataVar_ISVARSELECTION", resourceCulture);
            }
        }

        public static string StrataVar_ORDER {
            get {
                return ResourceManager.GetString("StrataVar_ORDER", resourceCulture);
            }
        }

        public static string StrataVar_STRUCTURE {
            get {
                return ResourceManager.GetString("StrataVar_STRUCTURE", resourceCulture);
            }
        }

        public static string StrataVar_VARSELALLOWOVERLAP {
            get {
                return ResourceManager.GetString("StrataVar_VARSELALLOWOVERLAP", resourceCulture);
            }
        }

        public static string StrataVar_VARSELDIALOGTITLE {
            get {
                return ResourceManager.GetString("StrataVar_VARSELDIALOGTITLE", resourceCulture);
            }
        }

        public static string StrataVar_VARSELDSINDEX {
            get {
                return ResourceManager.GetString("StrataVar_VARSELDSINDEX", resourceCulture);
            }
        }

        public static string StrataVar_VARSELINCLUSIONLIST {
            get {
                return ResourceManager.GetString("StrataVar_VARSELINCLUSIONLIST", resourceCulture);
            }
        }

        public static string StrataVar_VARSELLIST1CAPTION {
            get {
                return ResourceManager.GetString("StrataVar_VARSELLIST1CAPTION", resourceCulture);
            }
        }

        public static string StrataVar_VARSELLIST1MAX {
            get {
                return ResourceManager.GetString("StrataVar_VARSELLIST1MAX", resourceCulture);
            }
        }

        public static string StrataVar_VARSELLIST1MEASURETYPE {
            get {
                return ResourceManager.GetString("StrataVar_VARSELLIST1MEASURETYPE", resourceCulture);
            }
        }

        public static string StrataVar_VARSELLIST1MIN {
            get {
                return ResourceManager.GetString("StrataVar_VARSELLIST1MIN", resourceCulture);
            }
        }

        public static string StrataVar_VARSELLISTCOUNT {
            get {
                return ResourceManager.GetString("StrataVar_VARSELLISTCOUNT", resourceCulture);
            }
        }
        
        public static string StrataVariableCodess_CODESELDIALOGTITLE {
            get {
                return ResourceManager.GetString("StrataVariableCodess_CODESELDIALOGTITLE", resourceCulture);
            }
        }

        public static string StrataVariableCodess_CODESELDSINDEX {
            get {
                return ResourceManager.GetString("StrataVariableCodess_CODESELDSINDEX", resourceCulture);
            }
        }

        public static string StrataVariableCodess_CODESELMAXCOUNT {
            get {
                return ResourceManager.GetString("StrataVariableCodess_CODESELMAXCOUNT", resourceCulture);
            }
        }

        public static string StrataVariableCodess_CODESELMAXVALUE {
            get {
                return ResourceManager.GetString("StrataVariableCodess_CODESELMAXVALUE", resourceCulture);
            }
        }

        public static string StrataVariableCodess_CODESELMINCOUNT {
            get {
                return ResourceManager.GetString("StrataVariableCodess_CODESELMINCOUNT", resourceCulture);
            }
        }

        public static string StrataVariableCodess_CODESELMINVALUE {
            get {
                return ResourceManager.GetString("StrataVariableCodess_CODESELMINVALUE", resourceCulture);
            }
        }

        public static string StrataVariableCodess_CODESELVARINDEX {
            get {
                return ResourceManager.GetString("StrataVariableCodess_CODESELVARINDEX", resourceCulture);
            }
        }

        public static string StrataVariableCodess_CODESELVARTOUSE {
            get {
                return ResourceManager.GetString("StrataVariableCodess_CODESELVARTOUSE", resourceCulture);
            }
        }

        public static string StrataVariableCodess_DESCRIPTION {
            get {
                return ResourceManager.GetString("StrataVariableCodess_DESCRIPTION", resourceCulture);
            }
        }

        public static string StrataVariableCodess_DISPLAYNAME {
            get {
                return ResourceManager.GetString("StrataVariableCodess_DISPLAYNAME", resourceCulture);
            }
        }

        public static string StrataVariableCodess_ISCODESELECTION {
            get {
                return ResourceManager.GetString("StrataVariableCodess_ISCODESELECTION", resourceCulture);
            }
        }

        public static string StrataVariableCodess_ORDER {
            get {
                return ResourceManager.GetString("StrataVariableCodess_ORDER", resourceCulture);
            }
        }

        public static string StrataVariableCodess_STRUCTURE {
            get {
                return ResourceManager.GetString("StrataVariableCodess_STRUCTURE", resourceCulture);
            }
        }

        public static string StratifiedSampling_ORDERKEY {
            get {
                return ResourceManager.GetString("StratifiedSampling_ORDERKEY", resourceCulture);
            }
        }

        public static string StratifiedSampling_ORDERVALUE {
            get {
                return ResourceManager.GetString("StratifiedSampling_ORDERVALUE", resourceCulture);
            }
        }

        public static string StratifiedSamplingNValue_DISPLAYNAME {
            get {
                return ResourceManager.GetString("StratifiedSamplingNValue_DISPLAYNAME", resourceCulture);
            }
        }

        public static string StratifiedSamplingNValue_MAX {
            get {
                return ResourceManager.GetString("StratifiedSamplingNValue_MAX", resourceCulture);
            }
        }

        public static string StratifiedSamplingNValue_MIN {
            get {
                return ResourceManager.GetString("StratifiedSamplingNValue_MIN", resourceCulture);
            }
        }

        public static string StratifiedSamplingNValue_ORDER {
            get {
                return ResourceManager.GetString("StratifiedSamplingNValue_ORDER", resourceCulture);
            }
        }

        public static string StratifiedSamplingNValue_STRUCTURE {
            get {
                return ResourceManager.GetString("StratifiedSamplingNValue_STRUCTURE", resourceCulture);
            }
        }

        public static string StratifiedSamplingPercentageValue_DISPLAYNAME {
            get {
                return ResourceManager.GetString("StratifiedSamplingPercentageValue_DISPLAYNAME", resourceCulture);
            }
        }

        public static string StratifiedSamplingPercentageValue_MAX {
            get {
                return ResourceManager.GetString("StratifiedSamplingPercentageValue_MAX", resourceCulture);
            }
        }

        public static string StratifiedSamplingPercentageValue_MIN {
            get {
                return ResourceManager.GetString("StratifiedSamplingPercentageValue_MIN", resourceCulture);
            }
        }

        public static string StratifiedSamplingPercentageValue_ORDER {
            get {
                return ResourceManager.GetString("StratifiedSamplingPercentageValue_ORDER", resourceCulture);
            }
        }

        public static string StratifiedSamplingPercentageValue_STRUCTURE {
            get {
                return ResourceManager.GetString("StratifiedSamplingPercentageValue_STRUCTURE", resourceCulture);
            }
        }

        public static string StratifiedSamplingUniformProbability_DISPLAYNAME {
            get {
                return ResourceManager.GetString("StratifiedSamplingUniformProbability_DISPLAYNAME", resourceCulture);
            }
        }

        public static string StratifiedSamplingUniformProbability_ORDER {
            get {
                return ResourceManager.GetString("StratifiedSamplingUniformProbability_ORDER", resourceCulture);
            }
        }

        public static string StratifiedSamplingUniformProbability_STRUCTURE {
            get {
                return ResourceManager.GetString("StratifiedSamplingUniformProbability_STRUCTURE", resourceCulture);
            }
        }

        public static string Variables_DESCRIPTION {
            get {
                return ResourceManager.GetString("Variables_DESCRIPTION", resourceCulture);
            }
        }

        public static string Variables_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Variables_DISPLAYNAME", resourceCulture);
            }
        }

        public static string Variables_ISVARSELECTION {
            get {
                return ResourceManager.GetString("Variables_ISVARSELECTION", resourceCulture);
            }
        }

        public static string Variables_ORDER {
            get {
                return ResourceManager.GetString("Variables_ORDER", resourceCulture);
            }
        }

        public static string Variables_STRUCTURE {
            get {
                return ResourceManager.GetString("Variables_STRUCTURE", resourceCulture);
            }
        }

        public static string Variables_VARSELALLOWOVERLAP {
            get {
                return ResourceManager.GetString("Variables_VARSELALLOWOVERLAP", resourceCulture);
            }
        }

        public static string Variables_VARSELDIALOGTITLE {
            get {
                return ResourceManager.GetString("Variables_VARSELDIALOGTITLE", resourceCulture);
            }
        }

        public static string Variables_VARSELDSINDEX {
            get {
                return ResourceManager.GetString("Variables_VARSELDSINDEX", resourceCulture);
            }
        }

        public static string Variables_VARSELINCLUSIONLIST {
            get {
                return ResourceManager.GetString("Variables_VARSELINCLUSIONLIST", resourceCulture);
            }
        }

        public static string Variables_VARSELLIST1CAPTION {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST1CAPTION", resourceCulture);
            }
        }

        public static string Variables_VARSELLIST1MAX {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST1MAX", resourceCulture);
            }
        }

        public static string Variables_VARSELLIST1MEASURETYPE {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST1MEASURETYPE", resourceCulture);
            }
        }

        public static string Variables_VARSELLIST1MIN {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST1MIN", resourceCulture);
            }
        }

        public static string Variables_VARSELLISTCOUNT {
            get {
                return ResourceManager.GetString("Variables_VARSELLISTCOUNT", resourceCulture);
            }
        }
    }
}
