namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class RBMD_MARSplines {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_MARSplines() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_MARSplines", typeof(RBMD_MARSplines).Assembly);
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
        
        public static string ApplyPruning_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ApplyPruning_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ApplyPruning_ORDER {
            get {
                return ResourceManager.GetString("ApplyPruning_ORDER", resourceCulture);
            }
        }
        
        public static string ApplyPruning_STRUCTURE {
            get {
                return ResourceManager.GetString("ApplyPruning_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CaseName_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CaseName_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CaseName_ORDER {
            get {
                return ResourceManager.GetString("CaseName_ORDER", resourceCulture);
            }
        }
        
        public static string CaseName_STRUCTURE {
            get {
                return ResourceManager.GetString("CaseName_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Casewise_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Casewise_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Casewise_ORDER {
            get {
                return ResourceManager.GetString("Casewise_ORDER", resourceCulture);
            }
        }
        
        public static string Casewise_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("Casewise_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string Casewise_STRUCTURE {
            get {
                return ResourceManager.GetString("Casewise_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Coefficients_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Coefficients_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Coefficients_ORDER {
            get {
                return ResourceManager.GetString("Coefficients_ORDER", resourceCulture);
            }
        }
        
        public static string Coefficients_STRUCTURE {
            get {
                return ResourceManager.GetString("Coefficients_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Confidence_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Confidence_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Confidence_ORDER {
            get {
                return ResourceManager.GetString("Confidence_ORDER", resourceCulture);
            }
        }
        
        public static string Confidence_STRUCTURE {
            get {
                return ResourceManager.GetString("Confidence_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CPP_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CPP_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CPP_ORDER {
            get {
                return ResourceManager.GetString("CPP_ORDER", resourceCulture);
            }
        }
        
        public static string CPP_STRUCTURE {
            get {
                return ResourceManager.GetString("CPP_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CSharp_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CSharp_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CSharp_ORDER {
            get {
                return ResourceManager.GetString("CSharp_ORDER", resourceCulture);
            }
        }
        
        public static string CSharp_STRUCTURE {
            get {
                return ResourceManager.GetString("CSharp_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DegreeOfInteractions_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DegreeOfInteractions_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DegreeOfInteractions_MAX {
            get {
                return ResourceManager.GetString("DegreeOfInteractions_MAX", resourceCulture);
            }
        }
        
        public static string DegreeOfInteractions_MIN {
            get {
                return ResourceManager.GetString("DegreeOfInteractions_MIN", resourceCulture);
            }
        }
        
        public static string DegreeOfInteractions_ORDER {
            get {
                return ResourceManager.GetString("DegreeOfInteractions_ORDER", resourceCulture);
            }
        }
        
        public static string DegreeOfInteractions_STRUCTURE {
            get {
                return ResourceManager.GetString("DegreeOfInteractions_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Dependents_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Dependents_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Dependents_ORDER {
            get {
                return ResourceManager.GetString("Dependents_ORDER", resourceCulture);
            }
        }
        
        public static string Dependents_STRUCTURE {
            get {
                return ResourceManager.GetString("Dependents_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DescriptiveStatistics_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DescriptiveStatistics_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DescriptiveStatistics_ORDER {
            get {
                return ResourceManager.GetString("DescriptiveStatistics_ORDER", resourceCulture);
            }
        }
        
        public static string DescriptiveStatistics_STRUCTURE {
            get {
                return ResourceManager.GetString("DescriptiveStatistics_STRUCTURE", resourceCulture);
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
        
        public static string FirstVariableCode_CODESELDIALOGTITLE {
            get {
                return ResourceManager.GetString("FirstVariableCode_CODESELDIALOGTITLE", resourceCulture);
            }
        }
        
        public static string FirstVariableCode_CODESELDSINDEX {
            get {
                return ResourceManager.GetString("FirstVariableCode_CODESELDSINDEX", resourceCulture);
            }
        }
        
        public static string FirstVariableCode_CODESELMAXCOUNT {
            get {
                return ResourceManager.GetString("FirstVariableCode_CODESELMAXCOUNT", resourceCulture);
            }
        }
        
        public static string FirstVariableCode_CODESELMAXVALUE {
            get {
                return ResourceManager.GetString("FirstVariableCode_CODESELMAXVALUE", resourceCulture);
            }
        }
        
        public static string FirstVariableCode_CODESELMINCOUNT {
            get {
                return ResourceManager.GetString("FirstVariableCode_CODESELMINCOUNT", resourceCulture);
            }
        }
        
        public static string FirstVariableCode_CODESELMINVALUE {
            get {
                return ResourceManager.GetString("FirstVariableCode_CODESELMINVALUE", resourceCulture);
            }
        }
        
        public static string FirstVariableCode_CODESELVARINDEX {
            get {
                return ResourceManager.GetString("FirstVariableCode_CODESELVARINDEX", resourceCulture);
            }
        }
        
        public static string FirstVariableCode_CODESELVARTOUSE {
            get {
                return ResourceManager.GetString("FirstVariableCode_CODESELVARTOUSE", resourceCulture);
            }
        }
        
        public static string FirstVariableCode_DESCRIPTION {
            get {
                return ResourceManager.GetString("FirstVariableCode_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string FirstVariableCode_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FirstVariableCode_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string FirstVariableCode_ISCODESELECTION {
            get {
                return ResourceManager.GetString("FirstVariableCode_ISCODESELECTION", resourceCulture);
            }
        }
        
        public static string FirstVariableCode_ORDER {
            get {
                return ResourceManager.GetString("FirstVariableCode_ORDER", resourceCulture);
            }
        }
        
        public static string FirstVariableCode_STRUCTURE {
            get {
                return ResourceManager.GetString("FirstVariableCode_STRUCTURE", resourceCulture);
            }
        }
        
        public static string GraphDependentVariables_DESCRIPTION {
            get {
                return ResourceManager.GetString("GraphDependentVariables_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string GraphDependentVariables_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GraphDependentVariables_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string GraphDependentVariables_ISVARSELECTION {
            get {
                return ResourceManager.GetString("GraphDependentVariables_ISVARSELECTION", resourceCulture);
            }
        }
        
        public static string GraphDependentVariables_ORDER {
            get {
                return ResourceManager.GetString("GraphDependentVariables_ORDER", resourceCulture);
            }
        }
        
        public static string GraphDependentVariables_STRUCTURE {
            get {
                return ResourceManager.GetString("GraphDependentVariables_STRUCTURE", resourceCulture);
            }
        }
        
        public static string GraphDependentVariables_VARSELALLOWOVERLAP {
            get {
                return ResourceManager.GetString("GraphDependentVariables_VARSELALLOWOVERLAP", resourceCulture);
            }
        }
        
        public static string GraphDependentVariables_VARSELDIALOGTITLE {
            get {
                return ResourceManager.GetString("GraphDependentVariables_VARSELDIALOGTITLE", resourceCulture);
            }
        }
        
        public static string GraphDependentVariables_VARSELDSINDEX {
            get {
                return ResourceManager.GetString("GraphDependentVariables_VARSELDSINDEX", resourceCulture);
            }
        }
        
        public static string GraphDependentVariables_VARSELINCLUSIONLIST {
            get {
                return ResourceManager.GetString("GraphDependentVariables_VARSELINCLUSIONLIST", resourceCulture);
            }
        }
        
        public static string GraphDependentVariables_VARSELLIST1CAPTION {
            get {
                return ResourceManager.GetString("GraphDependentVariables_VARSELLIST1CAPTION", resourceCulture);
            }
        }
        
        public static string GraphDependentVariables_VARSELLIST1MAX {
            get {
                return ResourceManager.GetString("GraphDependentVariables_VARSELLIST1MAX", resourceCulture);
            }
        }
        
        public static string GraphDependentVariables_VARSELLIST1MEASURETYPE {
            get {
                return ResourceManager.GetString("GraphDependentVariables_VARSELLIST1MEASURETYPE", resourceCulture);
            }
        }
        
        public static string GraphDependentVariables_VARSELLIST1MIN {
            get {
                return ResourceManager.GetString("GraphDependentVariables_VARSELLIST1MIN", resourceCulture);
            }
        }
        
        public static string GraphDependentVariables_VARSELLISTCOUNT {
            get {
                return ResourceManager.GetString("GraphDependentVariables_VARSELLISTCOUNT", resourceCulture);
            }
        }
        
        public static string GraphXAxisIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GraphXAxisIndex_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string GraphXAxisIndex_ORDER {
            get {
                return ResourceManager.GetString("GraphXAxisIndex_ORDER", resourceCulture);
            }
        }
        
        public static string GraphXAxisIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("GraphXAxisIndex_STRUCTURE", resourceCulture);
            }
        }
        
        public static string GraphXY_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GraphXY_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string GraphXY_ORDER {
            get {
                return ResourceManager.GetString("GraphXY_ORDER", resourceCulture);
            }
        }
        
        public static string GraphXY_STRUCTURE {
            get {
                return ResourceManager.GetString("GraphXY_STRUCTURE", resourceCulture);
            }
        }
        
        public static string GraphXYZ_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GraphXYZ_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string GraphXYZ_ORDER {
            get {
                return ResourceManager.GetString("GraphXYZ_ORDER", resourceCulture);
            }
        }
        
        public static string GraphXYZ_STRUCTURE {
            get {
                return ResourceManager.GetString("GraphXYZ_STRUCTURE", resourceCulture);
            }
        }
        
        public static string GraphYAxisIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GraphYAxisIndex_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string GraphYAxisIndex_ORDER {
            get {
                return ResourceManager.GetString("GraphYAxisIndex_ORDER", resourceCulture);
            }
        }
        
        public static string GraphYAxisIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("GraphYAxisIndex_STRUCTURE", resourceCulture);
            }
        }
        
        public static string GraphZAxisIndex_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GraphZAxisIndex_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string GraphZAxisIndex_ORDER {
            get {
                return ResourceManager.GetString("GraphZAxisIndex_ORDER", resourceCulture);
            }
        }
        
        public static string GraphZAxisIndex_STRUCTURE {
            get {
                return ResourceManager.GetString("GraphZAxisIndex_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Histogram_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Histogram_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Histogram_ORDER {
            get {
                return ResourceManager.GetString("Histogram_ORDER", resourceCulture);
            }
        }
        
        public static string Histogram_STRUCTURE {
            get {
                return ResourceManager.GetString("Histogram_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistogramX_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistogramX_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistogramX_ORDER {
            get {
                return ResourceManager.GetString("HistogramX_ORDER", resourceCulture);
            }
        }
        
        public static string HistogramX_STRUCTURE {
            get {
                return ResourceManager.GetString("HistogramX_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Independent_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Independent_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Independent_ORDER {
            get {
                return ResourceManager.GetString("Independent_ORDER", resourceCulture);
            }
        }
        
        public static string Independent_STRUCTURE {
            get {
                return ResourceManager.GetString("Independent_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Java_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Java_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Java_ORDER {
            get {
                return ResourceManager.GetString("Java_ORDER", resourceCulture);
            }
        }
        
        public static string Java_STRUCTURE {
            get {
                return ResourceManager.GetString("Java_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MaxBasicFucntions_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MaxBasicFucntions_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MaxBasicFucntions_MAX {
            get {
                return ResourceManager.GetString("MaxBasicFucntions_MAX", resourceCulture);
            }
        }
        
        public static string MaxBasicFucntions_MIN {
            get {
                return ResourceManager.GetString("MaxBasicFucntions_MIN", resourceCulture);
            }
        }
        
        public static string MaxBasicFucntions_ORDER {
            get {
                return ResourceManager.GetString("MaxBasicFucntions_ORDER", resourceCulture);
            }
        }
        
        public static string MaxBasicFucntions_STRUCTURE {
            get {
                return ResourceManager.GetString("MaxBasicFucntions_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MeanSubstitution_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MeanSubstitution_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MeanSubstitution_ORDER {
            get {
                return ResourceManager.GetString("MeanSubstitution_ORDER", resourceCulture);
            }
        }
        
        public static string MeanSubstitution_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("MeanSubstitution_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string MeanSubstitution_STRUCTURE {
            get {
                return ResourceManager.GetString("MeanSubstitution_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Penalty_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Penalty_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Penalty_MAX {
            get {
                return ResourceManager.GetString("Penalty_MAX", resourceCulture);
            }
        }
        
        public static string Penalty_MIN {
            get {
                return ResourceManager.GetString("Penalty_MIN", resourceCulture);
            }
        }
        
        public static string Penalty_ORDER {
            get {
                return ResourceManager.GetString("Penalty_ORDER", resourceCulture);
            }
        }
        
        public static string Penalty_STRUCTURE {
            get {
                return ResourceManager.GetString("Penalty_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PMML_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PMML_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PMML_ORDER {
            get {
                return ResourceManager.GetString("PMML_ORDER", resourceCulture);
            }
        }
        
        public static string PMML_STRUCTURE {
            get {
                return ResourceManager.GetString("PMML_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Predictions_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Predictions_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Predictions_ORDER {
            get {
                return ResourceManager.GetString("Predictions_ORDER", resourceCulture);
            }
        }
        
        public static string Predictions_STRUCTURE {
            get {
                return ResourceManager.GetString("Predictions_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PredictionsSpreadsheet_DESCRIPTION {
            get {
                return ResourceManager.GetString("PredictionsSpreadsheet_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string PredictionsSpreadsheet_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PredictionsSpreadsheet_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PredictionsSpreadsheet_ORDER {
            get {
                return ResourceManager.GetString("PredictionsSpreadsheet_ORDER", resourceCulture);
            }
        }
        
        public static string PredictorImportance_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PredictorImportance_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PredictorImportance_ORDER {
            get {
                return ResourceManager.GetString("PredictorImportance_ORDER", resourceCulture);
            }
        }
        
        public static string PredictorImportance_STRUCTURE {
            get {
                return ResourceManager.GetString("PredictorImportance_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Residuals_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Residuals_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Residuals_ORDER {
            get {
                return ResourceManager.GetString("Residuals_ORDER", resourceCulture);
            }
        }
        
        public static string Residuals_STRUCTURE {
            get {
                return ResourceManager.GetString("Residuals_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Results_CodeGenerator_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_CodeGenerator_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_CodeGenerator_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_CodeGenerator_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Results_Graphs_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Graphs_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Graphs_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Graphs_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Results_Miscellaneous_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Miscellaneous_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Miscellaneous_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Miscellaneous_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Results_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Results_Quick_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Quick_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Quick_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Quick_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string SAS_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SAS_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SAS_ORDER {
            get {
                return ResourceManager.GetString("SAS_ORDER", resourceCulture);
            }
        }
        
        public static string SAS_STRUCTURE {
            get {
                return ResourceManager.GetString("SAS_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SecondVariableCode_CODESELDIALOGTITLE {
            get {
                return ResourceManager.GetString("SecondVariableCode_CODESELDIALOGTITLE", resourceCulture);
            }
        }
        
        public static string SecondVariableCode_CODESELDSINDEX {
            get {
                return ResourceManager.GetString("SecondVariableCode_CODESELDSINDEX", resourceCulture);
            }
        }
        
        public static string SecondVariableCode_CODESELMAXCOUNT {
            get {
                return ResourceManager.GetString("SecondVariableCode_CODESELMAXCOUNT", resourceCulture);
            }
        }
        
        public static string SecondVariableCode_CODESELMAXVALUE {
            get {
                return ResourceManager.GetString("SecondVariableCode_CODESELMAXVALUE", resourceCulture);
            }
        }
        
        public static string SecondVariableCode_CODESELMINCOUNT {
            get {
                return ResourceManager.GetString("SecondVariableCode_CODESELMINCOUNT", resourceCulture);
            }
        }
        
        public static string SecondVariableCode_CODESELMINVALUE {
            get {
                return ResourceManager.GetString("SecondVariableCode_CODESELMINVALUE", resourceCulture);
            }
        }
        
        public static string SecondVariableCode_CODESELVARINDEX {
            get {
                return ResourceManager.GetString("SecondVariableCode_CODESELVARINDEX", resourceCulture);
            }
        }
        
        public static string SecondVariableCode_CODESELVARTOUSE {
            get {
                return ResourceManager.GetString("SecondVariableCode_CODESELVARTOUSE", resourceCulture);
            }
        }
        
        public static string SecondVariableCode_DESCRIPTION {
            get {
                return ResourceManager.GetString("SecondVariableCode_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string SecondVariableCode_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SecondVariableCode_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SecondVariableCode_ISCODESELECTION {
            get {
                return ResourceManager.GetString("SecondVariableCode_ISCODESELECTION", resourceCulture);
            }
        }
        
        public static string SecondVariableCode_ORDER {
            get {
                return ResourceManager.GetString("SecondVariableCode_ORDER", resourceCulture);
            }
        }
        
        public static string SecondVariableCode_STRUCTURE {
            get {
                return ResourceManager.GetString("SecondVariableCode_STRUCTURE", resourceCulture);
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
        
        public static string Specifications_Options_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Options_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Specifications_Options_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Options_ORDERVALUE", resourceCulture);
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
        
        public static string Specifications_Quick_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Quick_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Specifications_Quick_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Quick_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string SQLCSharp_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SQLCSharp_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SQLCSharp_ORDER {
            get {
                return ResourceManager.GetString("SQLCSharp_ORDER", resourceCulture);
            }
        }
        
        public static string SQLCSharp_STRUCTURE {
            get {
                return ResourceManager.GetString("SQLCSharp_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Statistics_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Statistics_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Statistics_ORDER {
            get {
                return ResourceManager.GetString("Statistics_ORDER", resourceCulture);
            }
        }
        
        public static string Statistics_STRUCTURE {
            get {
                return ResourceManager.GetString("Statistics_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Summary_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Summary_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Summary_ORDER {
            get {
                return ResourceManager.GetString("Summary_ORDER", resourceCulture);
            }
        }
        
        public static string Summary_STRUCTURE {
            get {
                return ResourceManager.GetString("Summary_STRUCTURE", resourceCulture);
            }
        }
        
        public static string SVB_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SVB_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SVB_ORDER {
            get {
                return ResourceManager.GetString("SVB_ORDER", resourceCulture);
            }
        }
        
        public static string SVB_STRUCTURE {
            get {
                return ResourceManager.GetString("SVB_STRUCTURE", resourceCulture);
            }
        }
        
        public static string TeraData_DISPLAYNAME {
            get {
                return ResourceManager.GetString("TeraData_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string TeraData_ORDER {
            get {
                return ResourceManager.GetString("TeraData_ORDER", resourceCulture);
            }
        }
        
        public static string TeraData_STRUCTURE {
            get {
                return ResourceManager.GetString("TeraData_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Threshold_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Threshold_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Threshold_MAX {
            get {
                return ResourceManager.GetString("Threshold_MAX", resourceCulture);
            }
        }
        
        public static string Threshold_MIN {
            get {
                return ResourceManager.GetString("Threshold_MIN", resourceCulture);
            }
        }
        
        public static string Threshold_ORDER {
            get {
                return ResourceManager.GetString("Threshold_ORDER", resourceCulture);
            }
        }
        
        public static string Threshold_STRUCTURE {
            get {
                return ResourceManager.GetString("Threshold_STRUCTURE", resourceCulture);
            }
        }
        
        public static string UDF_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UDF_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string UDF_ORDER {
            get {
                return ResourceManager.GetString("UDF_ORDER", resourceCulture);
            }
        }
        
        public static string UDF_STRUCTURE {
            get {
                return ResourceManager.GetString("UDF_STRUCTURE", resourceCulture);
            }
        }
        
        public static string UsePreviousVariableSelection_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UsePreviousVariableSelection_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string UsePreviousVariableSelection_ORDER {
            get {
                return ResourceManager.GetString("UsePreviousVariableSelection_ORDER", resourceCulture);
            }
        }
        
        public static string UsePreviousVariableSelection_STRUCTURE {
            get {
                return ResourceManager.GetString("UsePreviousVariableSelection_STRUCTURE", resourceCulture);
            }
        }
        
        public static string UserDefinedCases_DESCRIPTION {
            get {
                return ResourceManager.GetString("UserDefinedCases_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string UserDefinedCases_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UserDefinedCases_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string UserDefinedCases_ORDER {
            get {
                return ResourceManager.GetString("UserDefinedCases_ORDER", resourceCulture);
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
        
        public static string Variables_VARSELLIST2CAPTION {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST2CAPTION", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLIST2MAX {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST2MAX", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLIST2MEASURETYPE {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST2MEASURETYPE", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLIST2MIN {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST2MIN", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLIST3CAPTION {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST3CAPTION", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLIST3MAX {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST3MAX", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLIST3MEASURETYPE {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST3MEASURETYPE", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLIST3MIN {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST3MIN", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLIST4CAPTION {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST4CAPTION", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLIST4MAX {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST4MAX", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLIST4MEASURETYPE {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST4MEASURETYPE", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLIST4MIN {
            get {
                return ResourceManager.GetString("Variables_VARSELLIST4MIN", resourceCulture);
            }
        }
        
        public static string Variables_VARSELLISTCOUNT {
            get {
                return ResourceManager.GetString("Variables_VARSELLISTCOUNT", resourceCulture);
            }
        }
    }
}
