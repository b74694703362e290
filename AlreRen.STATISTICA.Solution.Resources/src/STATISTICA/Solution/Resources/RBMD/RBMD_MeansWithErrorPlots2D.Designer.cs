namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class RBMD_MeansWithErrorPlots2D {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_MeansWithErrorPlots2D() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_Mea" +
                            "nsWithErrorPlots2D", typeof(RBMD_MeansWithErrorPlots2D).Assembly);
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
        
        public static string AxisTypesX_DESCRIPTION {
            get {
                return ResourceManager.GetString("AxisTypesX_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string AxisTypesX_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AxisTypesX_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AxisTypesX_ORDER {
            get {
                return ResourceManager.GetString("AxisTypesX_ORDER", resourceCulture);
            }
        }
        
        public static string AxisTypesX_STRUCTURE {
            get {
                return ResourceManager.GetString("AxisTypesX_STRUCTURE", resourceCulture);
            }
        }
        
        public static string AxisTypesY_DESCRIPTION {
            get {
                return ResourceManager.GetString("AxisTypesY_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string AxisTypesY_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AxisTypesY_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AxisTypesY_ORDER {
            get {
                return ResourceManager.GetString("AxisTypesY_ORDER", resourceCulture);
            }
        }
        
        public static string AxisTypesY_STRUCTURE {
            get {
                return ResourceManager.GetString("AxisTypesY_STRUCTURE", resourceCulture);
            }
        }
        
        public static string BoundariesDefintion_DESCRIPTION {
            get {
                return ResourceManager.GetString("BoundariesDefintion_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string BoundariesDefintion_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BoundariesDefintion_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string BoundariesDefintion_ORDER {
            get {
                return ResourceManager.GetString("BoundariesDefintion_ORDER", resourceCulture);
            }
        }
        
        public static string BoundariesDefintion_STRUCTURE {
            get {
                return ResourceManager.GetString("BoundariesDefintion_STRUCTURE", resourceCulture);
            }
        }
        
        public static string BoundaryInterval_DESCRIPTION {
            get {
                return ResourceManager.GetString("BoundaryInterval_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string BoundaryInterval_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BoundaryInterval_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string BoundaryInterval_ORDER {
            get {
                return ResourceManager.GetString("BoundaryInterval_ORDER", resourceCulture);
            }
        }
        
        public static string BoundaryInterval_STRUCTURE {
            get {
                return ResourceManager.GetString("BoundaryInterval_STRUCTURE", resourceCulture);
            }
        }
        
        public static string BoundaryMax_DESCRIPTION {
            get {
                return ResourceManager.GetString("BoundaryMax_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string BoundaryMax_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BoundaryMax_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string BoundaryMax_ORDER {
            get {
                return ResourceManager.GetString("BoundaryMax_ORDER", resourceCulture);
            }
        }
        
        public static string BoundaryMax_STRUCTURE {
            get {
                return ResourceManager.GetString("BoundaryMax_STRUCTURE", resourceCulture);
            }
        }
        
        public static string BoundaryMin_DESCRIPTION {
            get {
                return ResourceManager.GetString("BoundaryMin_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string BoundaryMin_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BoundaryMin_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string BoundaryMin_ORDER {
            get {
                return ResourceManager.GetString("BoundaryMin_ORDER", resourceCulture);
            }
        }
        
        public static string BoundaryMin_STRUCTURE {
            get {
                return ResourceManager.GetString("BoundaryMin_STRUCTURE", resourceCulture);
            }
        }
        
        public static string BoundaryText_DESCRIPTION {
            get {
                return ResourceManager.GetString("BoundaryText_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string BoundaryText_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BoundaryText_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string BoundaryText_ORDER {
            get {
                return ResourceManager.GetString("BoundaryText_ORDER", resourceCulture);
            }
        }
        
        public static string BoundaryText_STRUCTURE {
            get {
                return ResourceManager.GetString("BoundaryText_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CaseLabelTypeGraph_DESCRIPTION {
            get {
                return ResourceManager.GetString("CaseLabelTypeGraph_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string CaseLabelTypeGraph_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CaseLabelTypeGraph_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CaseLabelTypeGraph_ORDER {
            get {
                return ResourceManager.GetString("CaseLabelTypeGraph_ORDER", resourceCulture);
            }
        }
        
        public static string CaseLabelTypeGraph_STRUCTURE {
            get {
                return ResourceManager.GetString("CaseLabelTypeGraph_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CaseLabelVariable_DESCRIPTION {
            get {
                return ResourceManager.GetString("CaseLabelVariable_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string CaseLabelVariable_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CaseLabelVariable_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CaseLabelVariable_ORDER {
            get {
                return ResourceManager.GetString("CaseLabelVariable_ORDER", resourceCulture);
            }
        }
        
        public static string CaseLabelVariable_STRUCTURE {
            get {
                return ResourceManager.GetString("CaseLabelVariable_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CategoriesNumUpDown_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CategoriesNumUpDown_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CategoriesNumUpDown_MAX {
            get {
                return ResourceManager.GetString("CategoriesNumUpDown_MAX", resourceCulture);
            }
        }
        
        public static string CategoriesNumUpDown_MIN {
            get {
                return ResourceManager.GetString("CategoriesNumUpDown_MIN", resourceCulture);
            }
        }
        
        public static string CategoriesNumUpDown_ORDER {
            get {
                return ResourceManager.GetString("CategoriesNumUpDown_ORDER", resourceCulture);
            }
        }
        
        public static string CategoriesNumUpDown_STRUCTURE {
            get {
                return ResourceManager.GetString("CategoriesNumUpDown_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CodesButtonEnabled_DESCRIPTION {
            get {
                return ResourceManager.GetString("CodesButtonEnabled_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string CodesButtonEnabled_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CodesButtonEnabled_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CodesButtonEnabled_ORDER {
            get {
                return ResourceManager.GetString("CodesButtonEnabled_ORDER", resourceCulture);
            }
        }
        
        public static string CodesButtonEnabled_STRUCTURE {
            get {
                return ResourceManager.GetString("CodesButtonEnabled_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ConnectMiddlePoints_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ConnectMiddlePoints_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ConnectMiddlePoints_ORDER {
            get {
                return ResourceManager.GetString("ConnectMiddlePoints_ORDER", resourceCulture);
            }
        }
        
        public static string ConnectMiddlePoints_STRUCTURE {
            get {
                return ResourceManager.GetString("ConnectMiddlePoints_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CoordinateSystem_DESCRIPTION {
            get {
                return ResourceManager.GetString("CoordinateSystem_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string CoordinateSystem_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CoordinateSystem_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CoordinateSystem_ORDER {
            get {
                return ResourceManager.GetString("CoordinateSystem_ORDER", resourceCulture);
            }
        }
        
        public static string CoordinateSystem_STRUCTURE {
            get {
                return ResourceManager.GetString("CoordinateSystem_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DisplayFitExpressionInTitle_DESCRIPTION {
            get {
                return ResourceManager.GetString("DisplayFitExpressionInTitle_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string DisplayFitExpressionInTitle_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DisplayFitExpressionInTitle_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DisplayFitExpressionInTitle_ORDER {
            get {
                return ResourceManager.GetString("DisplayFitExpressionInTitle_ORDER", resourceCulture);
            }
        }
        
        public static string DisplayFitExpressionInTitle_STRUCTURE {
            get {
                return ResourceManager.GetString("DisplayFitExpressionInTitle_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DisplayFootnoteText_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DisplayFootnoteText_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DisplayFootnoteText_ORDER {
            get {
                return ResourceManager.GetString("DisplayFootnoteText_ORDER", resourceCulture);
            }
        }
        
        public static string DisplayFootnoteText_STRUCTURE {
            get {
                return ResourceManager.GetString("DisplayFootnoteText_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DisplayProgressBar_DESCRIPTION {
            get {
                return ResourceManager.GetString("DisplayProgressBar_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string DisplayProgressBar_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DisplayProgressBar_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DisplayProgressBar_ORDER {
            get {
                return ResourceManager.GetString("DisplayProgressBar_ORDER", resourceCulture);
            }
        }
        
        public static string DisplayProgressBar_STRUCTURE {
            get {
                return ResourceManager.GetString("DisplayProgressBar_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DisplayRawData_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DisplayRawData_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DisplayRawData_ORDER {
            get {
                return ResourceManager.GetString("DisplayRawData_ORDER", resourceCulture);
            }
        }
        
        public static string DisplayRawData_STRUCTURE {
            get {
                return ResourceManager.GetString("DisplayRawData_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DisplayTitleText_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DisplayTitleText_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DisplayTitleText_ORDER {
            get {
                return ResourceManager.GetString("DisplayTitleText_ORDER", resourceCulture);
            }
        }
        
        public static string DisplayTitleText_STRUCTURE {
            get {
                return ResourceManager.GetString("DisplayTitleText_STRUCTURE", resourceCulture);
            }
        }
        
        public static string EnterUpperBoundary_DESCRIPTION {
            get {
                return ResourceManager.GetString("EnterUpperBoundary_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string EnterUpperBoundary_DISPLAYNAME {
            get {
                return ResourceManager.GetString("EnterUpperBoundary_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string EnterUpperBoundary_ORDER {
            get {
                return ResourceManager.GetString("EnterUpperBoundary_ORDER", resourceCulture);
            }
        }
        
        public static string EnterUpperBoundary_STRUCTURE {
            get {
                return ResourceManager.GetString("EnterUpperBoundary_STRUCTURE", resourceCulture);
            }
        }
        
        public static string FifthVariableCode_CODESELDIALOGTITLE {
            get {
                return ResourceManager.GetString("FifthVariableCode_CODESELDIALOGTITLE", resourceCulture);
            }
        }
        
        public static string FifthVariableCode_CODESELDSINDEX {
            get {
                return ResourceManager.GetString("FifthVariableCode_CODESELDSINDEX", resourceCulture);
            }
        }
        
        public static string FifthVariableCode_CODESELMAXCOUNT {
            get {
                return ResourceManager.GetString("FifthVariableCode_CODESELMAXCOUNT", resourceCulture);
            }
        }
        
        public static string FifthVariableCode_CODESELMAXVALUE {
            get {
                return ResourceManager.GetString("FifthVariableCode_CODESELMAXVALUE", resourceCulture);
            }
        }
        
        public static string FifthVariableCode_CODESELMINCOUNT {
            get {
                return ResourceManager.GetString("FifthVariableCode_CODESELMINCOUNT", resourceCulture);
            }
        }
        
        public static string FifthVariableCode_CODESELMINVALUE {
            get {
                return ResourceManager.GetString("FifthVariableCode_CODESELMINVALUE", resourceCulture);
            }
        }
        
        public static string FifthVariableCode_CODESELVARINDEX {
            get {
                return ResourceManager.GetString("FifthVariableCode_CODESELVARINDEX", resourceCulture);
            }
        }
        
        public static string FifthVariableCode_CODESELVARTOUSE {
            get {
                return ResourceManager.GetString("FifthVariableCode_CODESELVARTOUSE", resourceCulture);
            }
        }
        
        public static string FifthVariableCode_DESCRIPTION {
            get {
                return ResourceManager.GetString("FifthVariableCode_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string FifthVariableCode_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FifthVariableCode_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string FifthVariableCode_ISCODESELECTION {
            get {
                return ResourceManager.GetString("FifthVariableCode_ISCODESELECTION", resourceCulture);
            }
        }
        
        public static string FifthVariableCode_ORDER {
            get {
                return ResourceManager.GetString("FifthVariableCode_ORDER", resourceCulture);
            }
        }
        
        public static string FifthVariableCode_STRUCTURE {
            get {
                return ResourceManager.GetString("FifthVariableCode_STRUCTURE", resourceCulture);
            }
        }
        
        public static string FitType_DESCRIPTION {
            get {
                return ResourceManager.GetString("FitType_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string FitType_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FitType_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string FitType_ORDER {
            get {
                return ResourceManager.GetString("FitType_ORDER", resourceCulture);
            }
        }
        
        public static string FitType_STRUCTURE {
            get {
                return ResourceManager.GetString("FitType_STRUCTURE", resourceCulture);
            }
        }
        
        public static string FrequencySeverityPlot_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FrequencySeverityPlot_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string FrequencySeverityPlot_ORDER {
            get {
                return ResourceManager.GetString("FrequencySeverityPlot_ORDER", resourceCulture);
            }
        }
        
        public static string FrequencySeverityPlot_STRUCTURE {
            get {
                return ResourceManager.GetString("FrequencySeverityPlot_STRUCTURE", resourceCulture);
            }
        }
        
        public static string FTestp_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FTestp_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string FTestp_ORDER {
            get {
                return ResourceManager.GetString("FTestp_ORDER", resourceCulture);
            }
        }
        
        public static string FTestp_STRUCTURE {
            get {
                return ResourceManager.GetString("FTestp_STRUCTURE", resourceCulture);
            }
        }
        
        public static string GraphType_DESCRIPTION {
            get {
                return ResourceManager.GetString("GraphType_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string GraphType_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GraphType_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string GraphType_ORDER {
            get {
                return ResourceManager.GetString("GraphType_ORDER", resourceCulture);
            }
        }
        
        public static string GraphType_STRUCTURE {
            get {
                return ResourceManager.GetString("GraphType_STRUCTURE", resourceCulture);
            }
        }
        
        public static string GraphTypeBoxPlotMode_DESCRIPTION {
            get {
                return ResourceManager.GetString("GraphTypeBoxPlotMode_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string GraphTypeBoxPlotMode_DISPLAYNAME {
            get {
                return ResourceManager.GetString("GraphTypeBoxPlotMode_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string GraphTypeBoxPlotMode_ORDER {
            get {
                return ResourceManager.GetString("GraphTypeBoxPlotMode_ORDER", resourceCulture);
            }
        }
        
        public static string GraphTypeBoxPlotMode_STRUCTURE {
            get {
                return ResourceManager.GetString("GraphTypeBoxPlotMode_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistAppNumCases_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistAppNumCases_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistAppNumCases_MAX {
            get {
                return ResourceManager.GetString("HistAppNumCases_MAX", resourceCulture);
            }
        }
        
        public static string HistAppNumCases_MIN {
            get {
                return ResourceManager.GetString("HistAppNumCases_MIN", resourceCulture);
            }
        }
        
        public static string HistAppNumCases_ORDER {
            get {
                return ResourceManager.GetString("HistAppNumCases_ORDER", resourceCulture);
            }
        }
        
        public static string HistAppNumCases_STRUCTURE {
            get {
                return ResourceManager.GetString("HistAppNumCases_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistAppPercentCases_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistAppPercentCases_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistAppPercentCases_MAX {
            get {
                return ResourceManager.GetString("HistAppPercentCases_MAX", resourceCulture);
            }
        }
        
        public static string HistAppPercentCases_MIN {
            get {
                return ResourceManager.GetString("HistAppPercentCases_MIN", resourceCulture);
            }
        }
        
        public static string HistAppPercentCases_ORDER {
            get {
                return ResourceManager.GetString("HistAppPercentCases_ORDER", resourceCulture);
            }
        }
        
        public static string HistAppPercentCases_STRUCTURE {
            get {
                return ResourceManager.GetString("HistAppPercentCases_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistAppxNumCases_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistAppxNumCases_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistAppxNumCases_ORDER {
            get {
                return ResourceManager.GetString("HistAppxNumCases_ORDER", resourceCulture);
            }
        }
        
        public static string HistAppxNumCases_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistAppxNumCases_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistAppxNumCases_STRUCTURE {
            get {
                return ResourceManager.GetString("HistAppxNumCases_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistAppxPercentCases_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistAppxPercentCases_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistAppxPercentCases_ORDER {
            get {
                return ResourceManager.GetString("HistAppxPercentCases_ORDER", resourceCulture);
            }
        }
        
        public static string HistAppxPercentCases_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistAppxPercentCases_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistAppxPercentCases_STRUCTURE {
            get {
                return ResourceManager.GetString("HistAppxPercentCases_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistDisplayCaseLabels_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistDisplayCaseLabels_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistDisplayCaseLabels_ORDER {
            get {
                return ResourceManager.GetString("HistDisplayCaseLabels_ORDER", resourceCulture);
            }
        }
        
        public static string HistDisplayCaseLabels_STRUCTURE {
            get {
                return ResourceManager.GetString("HistDisplayCaseLabels_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistDisplayDefaultTitle_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistDisplayDefaultTitle_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistDisplayDefaultTitle_ORDER {
            get {
                return ResourceManager.GetString("HistDisplayDefaultTitle_ORDER", resourceCulture);
            }
        }
        
        public static string HistDisplayDefaultTitle_STRUCTURE {
            get {
                return ResourceManager.GetString("HistDisplayDefaultTitle_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistDisplayFootnote_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistDisplayFootnote_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistDisplayFootnote_ORDER {
            get {
                return ResourceManager.GetString("HistDisplayFootnote_ORDER", resourceCulture);
            }
        }
        
        public static string HistDisplayFootnote_STRUCTURE {
            get {
                return ResourceManager.GetString("HistDisplayFootnote_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistDisplayTextLabels_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistDisplayTextLabels_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistDisplayTextLabels_ORDER {
            get {
                return ResourceManager.GetString("HistDisplayTextLabels_ORDER", resourceCulture);
            }
        }
        
        public static string HistDisplayTextLabels_STRUCTURE {
            get {
                return ResourceManager.GetString("HistDisplayTextLabels_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistLayout_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistLayout_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistLayout_ORDER {
            get {
                return ResourceManager.GetString("HistLayout_ORDER", resourceCulture);
            }
        }
        
        public static string HistLayout_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistLayout_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistLayout_STRUCTURE {
            get {
                return ResourceManager.GetString("HistLayout_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistNumXCatCategories_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistNumXCatCategories_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistNumXCatCategories_MAX {
            get {
                return ResourceManager.GetString("HistNumXCatCategories_MAX", resourceCulture);
            }
        }
        
        public static string HistNumXCatCategories_MIN {
            get {
                return ResourceManager.GetString("HistNumXCatCategories_MIN", resourceCulture);
            }
        }
        
        public static string HistNumXCatCategories_ORDER {
            get {
                return ResourceManager.GetString("HistNumXCatCategories_ORDER", resourceCulture);
            }
        }
        
        public static string HistNumXCatCategories_STRUCTURE {
            get {
                return ResourceManager.GetString("HistNumXCatCategories_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistNumYCatCategories_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistNumYCatCategories_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistNumYCatCategories_MAX {
            get {
                return ResourceManager.GetString("HistNumYCatCategories_MAX", resourceCulture);
            }
        }
        
        public static string HistNumYCatCategories_MIN {
            get {
                return ResourceManager.GetString("HistNumYCatCategories_MIN", resourceCulture);
            }
        }
        
        public static string HistNumYCatCategories_ORDER {
            get {
                return ResourceManager.GetString("HistNumYCatCategories_ORDER", resourceCulture);
            }
        }
        
        public static string HistNumYCatCategories_STRUCTURE {
            get {
                return ResourceManager.GetString("HistNumYCatCategories_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistOverlaid_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistOverlaid_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistOverlaid_ORDER {
            get {
                return ResourceManager.GetString("HistOverlaid_ORDER", resourceCulture);
            }
        }
        
        public static string HistOverlaid_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistOverlaid_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistOverlaid_STRUCTURE {
            get {
                return ResourceManager.GetString("HistOverlaid_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistSamplingEnable_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistSamplingEnable_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistSamplingEnable_ORDER {
            get {
                return ResourceManager.GetString("HistSamplingEnable_ORDER", resourceCulture);
            }
        }
        
        public static string HistSamplingEnable_STRUCTURE {
            get {
                return ResourceManager.GetString("HistSamplingEnable_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistXCatAsc_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistXCatAsc_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistXCatAsc_ORDER {
            get {
                return ResourceManager.GetString("HistXCatAsc_ORDER", resourceCulture);
            }
        }
        
        public static string HistXCatAsc_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistXCatAsc_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistXCatAsc_STRUCTURE {
            get {
                return ResourceManager.GetString("HistXCatAsc_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistXCatAuto_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistXCatAuto_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistXCatAuto_ORDER {
            get {
                return ResourceManager.GetString("HistXCatAuto_ORDER", resourceCulture);
            }
        }
        
        public static string HistXCatAuto_STRUCTURE {
            get {
                return ResourceManager.GetString("HistXCatAuto_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistXCatBoundaries_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistXCatBoundaries_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistXCatBoundaries_ORDER {
            get {
                return ResourceManager.GetString("HistXCatBoundaries_ORDER", resourceCulture);
            }
        }
        
        public static string HistXCatBoundaries_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistXCatBoundaries_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistXCatBoundaries_STRUCTURE {
            get {
                return ResourceManager.GetString("HistXCatBoundaries_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistXCatCategories_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistXCatCategories_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistXCatCategories_ORDER {
            get {
                return ResourceManager.GetString("HistXCatCategories_ORDER", resourceCulture);
            }
        }
        
        public static string HistXCatCategories_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistXCatCategories_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistXCatCategories_STRUCTURE {
            get {
                return ResourceManager.GetString("HistXCatCategories_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistXCatCodes_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistXCatCodes_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistXCatCodes_ORDER {
            get {
                return ResourceManager.GetString("HistXCatCodes_ORDER", resourceCulture);
            }
        }
        
        public static string HistXCatCodes_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistXCatCodes_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistXCatCodes_STRUCTURE {
            get {
                return ResourceManager.GetString("HistXCatCodes_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistXCatDesc_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistXCatDesc_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistXCatDesc_ORDER {
            get {
                return ResourceManager.GetString("HistXCatDesc_ORDER", resourceCulture);
            }
        }
        
        public static string HistXCatDesc_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistXCatDesc_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistXCatDesc_STRUCTURE {
            get {
                return ResourceManager.GetString("HistXCatDesc_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistXCatIntMode_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistXCatIntMode_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistXCatIntMode_ORDER {
            get {
                return ResourceManager.GetString("HistXCatIntMode_ORDER", resourceCulture);
            }
        }
        
        public static string HistXCatIntMode_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistXCatIntMode_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistXCatIntMode_STRUCTURE {
            get {
                return ResourceManager.GetString("HistXCatIntMode_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistXCatOn_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistXCatOn_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistXCatOn_ORDER {
            get {
                return ResourceManager.GetString("HistXCatOn_ORDER", resourceCulture);
            }
        }
        
        public static string HistXCatOn_STRUCTURE {
            get {
                return ResourceManager.GetString("HistXCatOn_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistXCatSubsets_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistXCatSubsets_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistXCatSubsets_ORDER {
            get {
                return ResourceManager.GetString("HistXCatSubsets_ORDER", resourceCulture);
            }
        }
        
        public static string HistXCatSubsets_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistXCatSubsets_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistXCatSubsets_STRUCTURE {
            get {
                return ResourceManager.GetString("HistXCatSubsets_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistXCatUnique_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistXCatUnique_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistXCatUnique_ORDER {
            get {
                return ResourceManager.GetString("HistXCatUnique_ORDER", resourceCulture);
            }
        }
        
        public static string HistXCatUnique_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistXCatUnique_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistXCatUnique_STRUCTURE {
            get {
                return ResourceManager.GetString("HistXCatUnique_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistXCatUnsorted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistXCatUnsorted_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistXCatUnsorted_ORDER {
            get {
                return ResourceManager.GetString("HistXCatUnsorted_ORDER", resourceCulture);
            }
        }
        
        public static string HistXCatUnsorted_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistXCatUnsorted_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistXCatUnsorted_STRUCTURE {
            get {
                return ResourceManager.GetString("HistXCatUnsorted_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistYCatAsc_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistYCatAsc_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistYCatAsc_ORDER {
            get {
                return ResourceManager.GetString("HistYCatAsc_ORDER", resourceCulture);
            }
        }
        
        public static string HistYCatAsc_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistYCatAsc_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistYCatAsc_STRUCTURE {
            get {
                return ResourceManager.GetString("HistYCatAsc_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistYCatAuto_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistYCatAuto_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistYCatAuto_ORDER {
            get {
                return ResourceManager.GetString("HistYCatAuto_ORDER", resourceCulture);
            }
        }
        
        public static string HistYCatAuto_STRUCTURE {
            get {
                return ResourceManager.GetString("HistYCatAuto_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistYCatBoundaries_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistYCatBoundaries_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistYCatBoundaries_ORDER {
            get {
                return ResourceManager.GetString("HistYCatBoundaries_ORDER", resourceCulture);
            }
        }
        
        public static string HistYCatBoundaries_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistYCatBoundaries_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistYCatBoundaries_STRUCTURE {
            get {
                return ResourceManager.GetString("HistYCatBoundaries_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistYCatCategories_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistYCatCategories_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistYCatCategories_ORDER {
            get {
                return ResourceManager.GetString("HistYCatCategories_ORDER", resourceCulture);
            }
        }
        
        public static string HistYCatCategories_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistYCatCategories_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistYCatCategories_STRUCTURE {
            get {
                return ResourceManager.GetString("HistYCatCategories_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistYCatCodes_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistYCatCodes_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistYCatCodes_ORDER {
            get {
                return ResourceManager.GetString("HistYCatCodes_ORDER", resourceCulture);
            }
        }
        
        public static string HistYCatCodes_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistYCatCodes_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistYCatCodes_STRUCTURE {
            get {
                return ResourceManager.GetString("HistYCatCodes_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistYCatDesc_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistYCatDesc_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistYCatDesc_ORDER {
            get {
                return ResourceManager.GetString("HistYCatDesc_ORDER", resourceCulture);
            }
        }
        
        public static string HistYCatDesc_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistYCatDesc_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistYCatDesc_STRUCTURE {
            get {
                return ResourceManager.GetString("HistYCatDesc_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistYCatIntMode_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistYCatIntMode_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistYCatIntMode_ORDER {
            get {
                return ResourceManager.GetString("HistYCatIntMode_ORDER", resourceCulture);
            }
        }
        
        public static string HistYCatIntMode_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistYCatIntMode_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistYCatIntMode_STRUCTURE {
            get {
                return ResourceManager.GetString("HistYCatIntMode_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistYCatOn_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistYCatOn_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistYCatOn_ORDER {
            get {
                return ResourceManager.GetString("HistYCatOn_ORDER", resourceCulture);
            }
        }
        
        public static string HistYCatOn_STRUCTURE {
            get {
                return ResourceManager.GetString("HistYCatOn_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistYCatSubsets_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistYCatSubsets_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistYCatSubsets_ORDER {
            get {
                return ResourceManager.GetString("HistYCatSubsets_ORDER", resourceCulture);
            }
        }
        
        public static string HistYCatSubsets_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistYCatSubsets_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistYCatSubsets_STRUCTURE {
            get {
                return ResourceManager.GetString("HistYCatSubsets_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistYCatUnique_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistYCatUnique_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistYCatUnique_ORDER {
            get {
                return ResourceManager.GetString("HistYCatUnique_ORDER", resourceCulture);
            }
        }
        
        public static string HistYCatUnique_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistYCatUnique_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistYCatUnique_STRUCTURE {
            get {
                return ResourceManager.GetString("HistYCatUnique_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HistYCatUnsorted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HistYCatUnsorted_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HistYCatUnsorted_ORDER {
            get {
                return ResourceManager.GetString("HistYCatUnsorted_ORDER", resourceCulture);
            }
        }
        
        public static string HistYCatUnsorted_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HistYCatUnsorted_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HistYCatUnsorted_STRUCTURE {
            get {
                return ResourceManager.GetString("HistYCatUnsorted_STRUCTURE", resourceCulture);
            }
        }
        
        public static string IntervalAuto_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IntervalAuto_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string IntervalAuto_ORDER {
            get {
                return ResourceManager.GetString("IntervalAuto_ORDER", resourceCulture);
            }
        }
        
        public static string IntervalAuto_STRUCTURE {
            get {
                return ResourceManager.GetString("IntervalAuto_STRUCTURE", resourceCulture);
            }
        }
        
        public static string IntervalsBoundaries_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IntervalsBoundaries_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string IntervalsBoundaries_ORDER {
            get {
                return ResourceManager.GetString("IntervalsBoundaries_ORDER", resourceCulture);
            }
        }
        
        public static string IntervalsBoundaries_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("IntervalsBoundaries_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string IntervalsBoundaries_STRUCTURE {
            get {
                return ResourceManager.GetString("IntervalsBoundaries_STRUCTURE", resourceCulture);
            }
        }
        
        public static string IntervalsCategories_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IntervalsCategories_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string IntervalsCategories_ORDER {
            get {
                return ResourceManager.GetString("IntervalsCategories_ORDER", resourceCulture);
            }
        }
        
        public static string IntervalsCategories_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("IntervalsCategories_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string IntervalsCategories_STRUCTURE {
            get {
                return ResourceManager.GetString("IntervalsCategories_STRUCTURE", resourceCulture);
            }
        }
        
        public static string IntervalsCodes_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IntervalsCodes_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string IntervalsCodes_ORDER {
            get {
                return ResourceManager.GetString("IntervalsCodes_ORDER", resourceCulture);
            }
        }
        
        public static string IntervalsCodes_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("IntervalsCodes_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string IntervalsCodes_STRUCTURE {
            get {
                return ResourceManager.GetString("IntervalsCodes_STRUCTURE", resourceCulture);
            }
        }
        
        public static string IntervalsIntegerMode_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IntervalsIntegerMode_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string IntervalsIntegerMode_ORDER {
            get {
                return ResourceManager.GetString("IntervalsIntegerMode_ORDER", resourceCulture);
            }
        }
        
        public static string IntervalsIntegerMode_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("IntervalsIntegerMode_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string IntervalsIntegerMode_STRUCTURE {
            get {
                return ResourceManager.GetString("IntervalsIntegerMode_STRUCTURE", resourceCulture);
            }
        }
        
        public static string IntervalsSubsets_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IntervalsSubsets_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string IntervalsSubsets_ORDER {
            get {
                return ResourceManager.GetString("IntervalsSubsets_ORDER", resourceCulture);
            }
        }
        
        public static string IntervalsSubsets_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("IntervalsSubsets_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string IntervalsSubsets_STRUCTURE {
            get {
                return ResourceManager.GetString("IntervalsSubsets_STRUCTURE", resourceCulture);
            }
        }
        
        public static string IntervalsUniqueValues_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IntervalsUniqueValues_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string IntervalsUniqueValues_ORDER {
            get {
                return ResourceManager.GetString("IntervalsUniqueValues_ORDER", resourceCulture);
            }
        }
        
        public static string IntervalsUniqueValues_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("IntervalsUniqueValues_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string IntervalsUniqueValues_STRUCTURE {
            get {
                return ResourceManager.GetString("IntervalsUniqueValues_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Jitter_DESCRIPTION {
            get {
                return ResourceManager.GetString("Jitter_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string Jitter_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Jitter_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Jitter_ORDER {
            get {
                return ResourceManager.GetString("Jitter_ORDER", resourceCulture);
            }
        }
        
        public static string Jitter_STRUCTURE {
            get {
                return ResourceManager.GetString("Jitter_STRUCTURE", resourceCulture);
            }
        }
        
        public static string JitterWidthNumUpDown_DISPLAYNAME {
            get {
                return ResourceManager.GetString("JitterWidthNumUpDown_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string JitterWidthNumUpDown_MAX {
            get {
                return ResourceManager.GetString("JitterWidthNumUpDown_MAX", resourceCulture);
            }
        }
        
        public static string JitterWidthNumUpDown_MIN {
            get {
                return ResourceManager.GetString("JitterWidthNumUpDown_MIN", resourceCulture);
            }
        }
        
        public static string JitterWidthNumUpDown_ORDER {
            get {
                return ResourceManager.GetString("JitterWidthNumUpDown_ORDER", resourceCulture);
            }
        }
        
        public static string JitterWidthNumUpDown_STRUCTURE {
            get {
                return ResourceManager.GetString("JitterWidthNumUpDown_STRUCTURE", resourceCulture);
            }
        }
        
        public static string KruskalWallis_DISPLAYNAME {
            get {
                return ResourceManager.GetString("KruskalWallis_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string KruskalWallis_ORDER {
            get {
                return ResourceManager.GetString("KruskalWallis_ORDER", resourceCulture);
            }
        }
        
        public static string KruskalWallis_STRUCTURE {
            get {
                return ResourceManager.GetString("KruskalWallis_STRUCTURE", resourceCulture);
            }
        }
        
        public static string LayoutOverlaid_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LayoutOverlaid_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LayoutOverlaid_ORDER {
            get {
                return ResourceManager.GetString("LayoutOverlaid_ORDER", resourceCulture);
            }
        }
        
        public static string LayoutOverlaid_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("LayoutOverlaid_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string LayoutOverlaid_STRUCTURE {
            get {
                return ResourceManager.GetString("LayoutOverlaid_STRUCTURE", resourceCulture);
            }
        }
        
        public static string LayoutShifted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LayoutShifted_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LayoutShifted_ORDER {
            get {
                return ResourceManager.GetString("LayoutShifted_ORDER", resourceCulture);
            }
        }
        
        public static string LayoutShifted_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("LayoutShifted_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string LayoutShifted_STRUCTURE {
            get {
                return ResourceManager.GetString("LayoutShifted_STRUCTURE", resourceCulture);
            }
        }
        
        public static string LogBase_DESCRIPTION {
            get {
                return ResourceManager.GetString("LogBase_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string LogBase_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LogBase_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LogBase_ORDER {
            get {
                return ResourceManager.GetString("LogBase_ORDER", resourceCulture);
            }
        }
        
        public static string LogBase_STRUCTURE {
            get {
                return ResourceManager.GetString("LogBase_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MiddlePointStyle_DESCRIPTION {
            get {
                return ResourceManager.GetString("MiddlePointStyle_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MiddlePointStyle_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MiddlePointStyle_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MiddlePointStyle_ORDER {
            get {
                return ResourceManager.GetString("MiddlePointStyle_ORDER", resourceCulture);
            }
        }
        
        public static string MiddlePointStyle_STRUCTURE {
            get {
                return ResourceManager.GetString("MiddlePointStyle_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MiddlePointValue_DESCRIPTION {
            get {
                return ResourceManager.GetString("MiddlePointValue_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MiddlePointValue_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MiddlePointValue_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MiddlePointValue_ORDER {
            get {
                return ResourceManager.GetString("MiddlePointValue_ORDER", resourceCulture);
            }
        }
        
        public static string MiddlePointValue_STRUCTURE {
            get {
                return ResourceManager.GetString("MiddlePointValue_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MultipleSubsets_DESCRIPTION {
            get {
                return ResourceManager.GetString("MultipleSubsets_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string MultipleSubsets_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MultipleSubsets_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MultipleSubsets_ORDER {
            get {
                return ResourceManager.GetString("MultipleSubsets_ORDER", resourceCulture);
            }
        }
        
        public static string MultipleSubsets_STRUCTURE {
            get {
                return ResourceManager.GetString("MultipleSubsets_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Outliers_DESCRIPTION {
            get {
                return ResourceManager.GetString("Outliers_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string Outliers_DISPLAYNAME {
            get {
                return ResourceManager.GetString("Outliers_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string Outliers_ORDER {
            get {
                return ResourceManager.GetString("Outliers_ORDER", resourceCulture);
            }
        }
        
        public static string Outliers_STRUCTURE {
            get {
                return ResourceManager.GetString("Outliers_STRUCTURE", resourceCulture);
            }
        }
        
        public static string OutliersCoefficientNumUpDown_DISPLAYNAME {
            get {
                return ResourceManager.GetString("OutliersCoefficientNumUpDown_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string OutliersCoefficientNumUpDown_MAX {
            get {
                return ResourceManager.GetString("OutliersCoefficientNumUpDown_MAX", resourceCulture);
            }
        }
        
        public static string OutliersCoefficientNumUpDown_MIN {
            get {
                return ResourceManager.GetString("OutliersCoefficientNumUpDown_MIN", resourceCulture);
            }
        }
        
        public static string OutliersCoefficientNumUpDown_ORDER {
            get {
                return ResourceManager.GetString("OutliersCoefficientNumUpDown_ORDER", resourceCulture);
            }
        }
        
        public static string OutliersCoefficientNumUpDown_STRUCTURE {
            get {
                return ResourceManager.GetString("OutliersCoefficientNumUpDown_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PolynomialOrder_DESCRIPTION {
            get {
                return ResourceManager.GetString("PolynomialOrder_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string PolynomialOrder_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PolynomialOrder_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PolynomialOrder_ORDER {
            get {
                return ResourceManager.GetString("PolynomialOrder_ORDER", resourceCulture);
            }
        }
        
        public static string PolynomialOrder_STRUCTURE {
            get {
                return ResourceManager.GetString("PolynomialOrder_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PooledVariance_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PooledVariance_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PooledVariance_ORDER {
            get {
                return ResourceManager.GetString("PooledVariance_ORDER", resourceCulture);
            }
        }
        
        public static string PooledVariance_STRUCTURE {
            get {
                return ResourceManager.GetString("PooledVariance_STRUCTURE", resourceCulture);
            }
        }
        
        public static string PositionOfTitleGraph_DESCRIPTION {
            get {
                return ResourceManager.GetString("PositionOfTitleGraph_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string PositionOfTitleGraph_DISPLAYNAME {
            get {
                return ResourceManager.GetString("PositionOfTitleGraph_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string PositionOfTitleGraph_ORDER {
            get {
                return ResourceManager.GetString("PositionOfTitleGraph_ORDER", resourceCulture);
            }
        }
        
        public static string PositionOfTitleGraph_STRUCTURE {
            get {
                return ResourceManager.GetString("PositionOfTitleGraph_STRUCTURE", resourceCulture);
            }
        }
        
        public static string QuickAsc_DISPLAYNAME {
            get {
                return ResourceManager.GetString("QuickAsc_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string QuickAsc_ORDER {
            get {
                return ResourceManager.GetString("QuickAsc_ORDER", resourceCulture);
            }
        }
        
        public static string QuickAsc_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("QuickAsc_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string QuickAsc_STRUCTURE {
            get {
                return ResourceManager.GetString("QuickAsc_STRUCTURE", resourceCulture);
            }
        }
        
        public static string QuickDesc_DISPLAYNAME {
            get {
                return ResourceManager.GetString("QuickDesc_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string QuickDesc_ORDER {
            get {
                return ResourceManager.GetString("QuickDesc_ORDER", resourceCulture);
            }
        }
        
        public static string QuickDesc_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("QuickDesc_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string QuickDesc_STRUCTURE {
            get {
                return ResourceManager.GetString("QuickDesc_STRUCTURE", resourceCulture);
            }
        }
        
        public static string QuickUnsorted_DISPLAYNAME {
            get {
                return ResourceManager.GetString("QuickUnsorted_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string QuickUnsorted_ORDER {
            get {
                return ResourceManager.GetString("QuickUnsorted_ORDER", resourceCulture);
            }
        }
        
        public static string QuickUnsorted_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("QuickUnsorted_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string QuickUnsorted_STRUCTURE {
            get {
                return ResourceManager.GetString("QuickUnsorted_STRUCTURE", resourceCulture);
            }
        }
        
        public static string ScaleAxisGraph_DESCRIPTION {
            get {
                return ResourceManager.GetString("ScaleAxisGraph_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string ScaleAxisGraph_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ScaleAxisGraph_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ScaleAxisGraph_ORDER {
            get {
                return ResourceManager.GetString("ScaleAxisGraph_ORDER", resourceCulture);
            }
        }
        
        public static string ScaleAxisGraph_STRUCTURE {
            get {
                return ResourceManager.GetString("ScaleAxisGraph_STRUCTURE", resourceCulture);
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
        
        public static string SixthVariableCode_CODESELDIALOGTITLE {
            get {
                return ResourceManager.GetString("SixthVariableCode_CODESELDIALOGTITLE", resourceCulture);
            }
        }
        
        public static string SixthVariableCode_CODESELDSINDEX {
            get {
                return ResourceManager.GetString("SixthVariableCode_CODESELDSINDEX", resourceCulture);
            }
        }
        
        public static string SixthVariableCode_CODESELMAXCOUNT {
            get {
                return ResourceManager.GetString("SixthVariableCode_CODESELMAXCOUNT", resourceCulture);
            }
        }
        
        public static string SixthVariableCode_CODESELMAXVALUE {
            get {
                return ResourceManager.GetString("SixthVariableCode_CODESELMAXVALUE", resourceCulture);
            }
        }
        
        public static string SixthVariableCode_CODESELMINCOUNT {
            get {
                return ResourceManager.GetString("SixthVariableCode_CODESELMINCOUNT", resourceCulture);
            }
        }
        
        public static string SixthVariableCode_CODESELMINVALUE {
            get {
                return ResourceManager.GetString("SixthVariableCode_CODESELMINVALUE", resourceCulture);
            }
        }
        
        public static string SixthVariableCode_CODESELVARINDEX {
            get {
                return ResourceManager.GetString("SixthVariableCode_CODESELVARINDEX", resourceCulture);
            }
        }
        
        public static string SixthVariableCode_CODESELVARTOUSE {
            get {
                return ResourceManager.GetString("SixthVariableCode_CODESELVARTOUSE", resourceCulture);
            }
        }
        
        public static string SixthVariableCode_DESCRIPTION {
            get {
                return ResourceManager.GetString("SixthVariableCode_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string SixthVariableCode_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SixthVariableCode_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SixthVariableCode_ISCODESELECTION {
            get {
                return ResourceManager.GetString("SixthVariableCode_ISCODESELECTION", resourceCulture);
            }
        }
        
        public static string SixthVariableCode_ORDER {
            get {
                return ResourceManager.GetString("SixthVariableCode_ORDER", resourceCulture);
            }
        }
        
        public static string SixthVariableCode_STRUCTURE {
            get {
                return ResourceManager.GetString("SixthVariableCode_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Specifications_Advanced_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Advanced_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Specifications_Advanced_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Advanced_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Specifications_Appearance_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Appearance_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Specifications_Appearance_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Appearance_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Specifications_Categorized_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Categorized_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Specifications_Categorized_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Categorized_ORDERVALUE", resourceCulture);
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
        
        public static string Specifications_Options1_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Options1_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Specifications_Options1_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Options1_ORDERVALUE", resourceCulture);
            }
        }
        
        public static string Specifications_Options2_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Options2_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Specifications_Options2_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Options2_ORDERVALUE", resourceCulture);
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
        
        public static string SpecifyBoundaryRange_DESCRIPTION {
            get {
                return ResourceManager.GetString("SpecifyBoundaryRange_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string SpecifyBoundaryRange_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SpecifyBoundaryRange_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SpecifyBoundaryRange_ORDER {
            get {
                return ResourceManager.GetString("SpecifyBoundaryRange_ORDER", resourceCulture);
            }
        }
        
        public static string SpecifyBoundaryRange_STRUCTURE {
            get {
                return ResourceManager.GetString("SpecifyBoundaryRange_STRUCTURE", resourceCulture);
            }
        }
        
        public static string TrimDistExtrNumUpDown_DISPLAYNAME {
            get {
                return ResourceManager.GetString("TrimDistExtrNumUpDown_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string TrimDistExtrNumUpDown_MAX {
            get {
                return ResourceManager.GetString("TrimDistExtrNumUpDown_MAX", resourceCulture);
            }
        }
        
        public static string TrimDistExtrNumUpDown_MIN {
            get {
                return ResourceManager.GetString("TrimDistExtrNumUpDown_MIN", resourceCulture);
            }
        }
        
        public static string TrimDistExtrNumUpDown_ORDER {
            get {
                return ResourceManager.GetString("TrimDistExtrNumUpDown_ORDER", resourceCulture);
            }
        }
        
        public static string TrimDistExtrNumUpDown_STRUCTURE {
            get {
                return ResourceManager.GetString("TrimDistExtrNumUpDown_STRUCTURE", resourceCulture);
            }
        }
        
        public static string UseDocumentStyle_DESCRIPTION {
            get {
                return ResourceManager.GetString("UseDocumentStyle_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string UseDocumentStyle_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UseDocumentStyle_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string UseDocumentStyle_ORDER {
            get {
                return ResourceManager.GetString("UseDocumentStyle_ORDER", resourceCulture);
            }
        }
        
        public static string UseDocumentStyle_STRUCTURE {
            get {
                return ResourceManager.GetString("UseDocumentStyle_STRUCTURE", resourceCulture);
            }
        }
        
        public static string UseGraphStyle_DESCRIPTION {
            get {
                return ResourceManager.GetString("UseGraphStyle_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string UseGraphStyle_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UseGraphStyle_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string UseGraphStyle_ORDER {
            get {
                return ResourceManager.GetString("UseGraphStyle_ORDER", resourceCulture);
            }
        }
        
        public static string UseGraphStyle_STRUCTURE {
            get {
                return ResourceManager.GetString("UseGraphStyle_STRUCTURE", resourceCulture);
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
        
        public static string Variables_VARSELLISTCOUNT {
            get {
                return ResourceManager.GetString("Variables_VARSELLISTCOUNT", resourceCulture);
            }
        }
        
        public static string WhiskerCoefficientNumUpDown_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WhiskerCoefficientNumUpDown_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string WhiskerCoefficientNumUpDown_MAX {
            get {
                return ResourceManager.GetString("WhiskerCoefficientNumUpDown_MAX", resourceCulture);
            }
        }
        
        public static string WhiskerCoefficientNumUpDown_MIN {
            get {
                return ResourceManager.GetString("WhiskerCoefficientNumUpDown_MIN", resourceCulture);
            }
        }
        
        public static string WhiskerCoefficientNumUpDown_ORDER {
            get {
                return ResourceManager.GetString("WhiskerCoefficientNumUpDown_ORDER", resourceCulture);
            }
        }
        
        public static string WhiskerCoefficientNumUpDown_STRUCTURE {
            get {
                return ResourceManager.GetString("WhiskerCoefficientNumUpDown_STRUCTURE", resourceCulture);
            }
        }
        
        public static string WhiskerIndexMean_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WhiskerIndexMean_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string WhiskerIndexMean_ORDER {
            get {
                return ResourceManager.GetString("WhiskerIndexMean_ORDER", resourceCulture);
            }
        }
        
        public static string WhiskerIndexMean_STRUCTURE {
            get {
                return ResourceManager.GetString("WhiskerIndexMean_STRUCTURE", resourceCulture);
            }
        }
        
        public static string WhiskerIndexMedian_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WhiskerIndexMedian_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string WhiskerIndexMedian_ORDER {
            get {
                return ResourceManager.GetString("WhiskerIndexMedian_ORDER", resourceCulture);
            }
        }
        
        public static string WhiskerIndexMedian_STRUCTURE {
            get {
                return ResourceManager.GetString("WhiskerIndexMedian_STRUCTURE", resourceCulture);
            }
        }
        
        public static string WhiskerMeanConfInterval_DESCRIPTION {
            get {
                return ResourceManager.GetString("WhiskerMeanConfInterval_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string WhiskerMeanConfInterval_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WhiskerMeanConfInterval_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string WhiskerMeanConfInterval_ORDER {
            get {
                return ResourceManager.GetString("WhiskerMeanConfInterval_ORDER", resourceCulture);
            }
        }
        
        public static string WhiskerMeanConfInterval_STRUCTURE {
            get {
                return ResourceManager.GetString("WhiskerMeanConfInterval_STRUCTURE", resourceCulture);
            }
        }
        
        public static string WhiskerMeanConstant_DESCRIPTION {
            get {
                return ResourceManager.GetString("WhiskerMeanConstant_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string WhiskerMeanConstant_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WhiskerMeanConstant_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string WhiskerMeanConstant_ORDER {
            get {
                return ResourceManager.GetString("WhiskerMeanConstant_ORDER", resourceCulture);
            }
        }
        
        public static string WhiskerMeanConstant_STRUCTURE {
            get {
                return ResourceManager.GetString("WhiskerMeanConstant_STRUCTURE", resourceCulture);
            }
        }
        
        public static string WhiskerMeanMinMax_DESCRIPTION {
            get {
                return ResourceManager.GetString("WhiskerMeanMinMax_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string WhiskerMeanMinMax_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WhiskerMeanMinMax_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string WhiskerMeanMinMax_ORDER {
            get {
                return ResourceManager.GetString("WhiskerMeanMinMax_ORDER", resourceCulture);
            }
        }
        
        public static string WhiskerMeanMinMax_STRUCTURE {
            get {
                return ResourceManager.GetString("WhiskerMeanMinMax_STRUCTURE", resourceCulture);
            }
        }
        
        public static string WhiskerMeanNonOutlierRange_DESCRIPTION {
            get {
                return ResourceManager.GetString("WhiskerMeanNonOutlierRange_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string WhiskerMeanNonOutlierRange_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WhiskerMeanNonOutlierRange_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string WhiskerMeanNonOutlierRange_ORDER {
            get {
                return ResourceManager.GetString("WhiskerMeanNonOutlierRange_ORDER", resourceCulture);
            }
        }
        
        public static string WhiskerMeanNonOutlierRange_STRUCTURE {
            get {
                return ResourceManager.GetString("WhiskerMeanNonOutlierRange_STRUCTURE", resourceCulture);
            }
        }
        
        public static string WhiskerMeanStdDev_DESCRIPTION {
            get {
                return ResourceManager.GetString("WhiskerMeanStdDev_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string WhiskerMeanStdDev_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WhiskerMeanStdDev_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string WhiskerMeanStdDev_ORDER {
            get {
                return ResourceManager.GetString("WhiskerMeanStdDev_ORDER", resourceCulture);
            }
        }
        
        public static string WhiskerMeanStdDev_STRUCTURE {
            get {
                return ResourceManager.GetString("WhiskerMeanStdDev_STRUCTURE", resourceCulture);
            }
        }
        
        public static string WhiskerMeanStdErr_DESCRIPTION {
            get {
                return ResourceManager.GetString("WhiskerMeanStdErr_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string WhiskerMeanStdErr_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WhiskerMeanStdErr_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string WhiskerMeanStdErr_ORDER {
            get {
                return ResourceManager.GetString("WhiskerMeanStdErr_ORDER", resourceCulture);
            }
        }
        
        public static string WhiskerMeanStdErr_STRUCTURE {
            get {
                return ResourceManager.GetString("WhiskerMeanStdErr_STRUCTURE", resourceCulture);
            }
        }
        
        public static string WhiskerMedianConstant_DESCRIPTION {
            get {
                return ResourceManager.GetString("WhiskerMedianConstant_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string WhiskerMedianConstant_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WhiskerMedianConstant_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string WhiskerMedianConstant_ORDER {
            get {
                return ResourceManager.GetString("WhiskerMedianConstant_ORDER", resourceCulture);
            }
        }
        
        public static string WhiskerMedianConstant_STRUCTURE {
            get {
                return ResourceManager.GetString("WhiskerMedianConstant_STRUCTURE", resourceCulture);
            }
        }
        
        public static string WhiskerMedianMinMax_DESCRIPTION {
            get {
                return ResourceManager.GetString("WhiskerMedianMinMax_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string WhiskerMedianMinMax_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WhiskerMedianMinMax_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string WhiskerMedianMinMax_ORDER {
            get {
                return ResourceManager.GetString("WhiskerMedianMinMax_ORDER", resourceCulture);
            }
        }
        
        public static string WhiskerMedianMinMax_STRUCTURE {
            get {
                return ResourceManager.GetString("WhiskerMedianMinMax_STRUCTURE", resourceCulture);
            }
        }
        
        public static string WhiskerMedianNonOutlierRange_DESCRIPTION {
            get {
                return ResourceManager.GetString("WhiskerMedianNonOutlierRange_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string WhiskerMedianNonOutlierRange_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WhiskerMedianNonOutlierRange_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string WhiskerMedianNonOutlierRange_ORDER {
            get {
                return ResourceManager.GetString("WhiskerMedianNonOutlierRange_ORDER", resourceCulture);
            }
        }
        
        public static string WhiskerMedianNonOutlierRange_STRUCTURE {
            get {
                return ResourceManager.GetString("WhiskerMedianNonOutlierRange_STRUCTURE", resourceCulture);
            }
        }
        
        public static string WhiskerMedianPercentiles_DESCRIPTION {
            get {
                return ResourceManager.GetString("WhiskerMedianPercentiles_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string WhiskerMedianPercentiles_DISPLAYNAME {
            get {
                return ResourceManager.GetString("WhiskerMedianPercentiles_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string WhiskerMedianPercentiles_ORDER {
            get {
                return ResourceManager.GetString("WhiskerMedianPercentiles_ORDER", resourceCulture);
            }
        }
        
        public static string WhiskerMedianPercentiles_STRUCTURE {
            get {
                return ResourceManager.GetString("WhiskerMedianPercentiles_STRUCTURE", resourceCulture);
            }
        }
        
        public static string XCatBoundariesDefintion_DESCRIPTION {
            get {
                return ResourceManager.GetString("XCatBoundariesDefintion_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string XCatBoundariesDefintion_DISPLAYNAME {
            get {
                return ResourceManager.GetString("XCatBoundariesDefintion_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string XCatBoundariesDefintion_ORDER {
            get {
                return ResourceManager.GetString("XCatBoundariesDefintion_ORDER", resourceCulture);
            }
        }
        
        public static string XCatBoundariesDefintion_STRUCTURE {
            get {
                return ResourceManager.GetString("XCatBoundariesDefintion_STRUCTURE", resourceCulture);
            }
        }
        
        public static string XCatBoundaryInterval_DESCRIPTION {
            get {
                return ResourceManager.GetString("XCatBoundaryInterval_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string XCatBoundaryInterval_DISPLAYNAME {
            get {
                return ResourceManager.GetString("XCatBoundaryInterval_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string XCatBoundaryInterval_ORDER {
            get {
                return ResourceManager.GetString("XCatBoundaryInterval_ORDER", resourceCulture);
            }
        }
        
        public static string XCatBoundaryInterval_STRUCTURE {
            get {
                return ResourceManager.GetString("XCatBoundaryInterval_STRUCTURE", resourceCulture);
            }
        }
        
        public static string XCatBoundaryMax_DESCRIPTION {
            get {
                return ResourceManager.GetString("XCatBoundaryMax_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string XCatBoundaryMax_DISPLAYNAME {
            get {
                return ResourceManager.GetString("XCatBoundaryMax_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string XCatBoundaryMax_ORDER {
            get {
                return ResourceManager.GetString("XCatBoundaryMax_ORDER", resourceCulture);
            }
        }
        
        public static string XCatBoundaryMax_STRUCTURE {
            get {
                return ResourceManager.GetString("XCatBoundaryMax_STRUCTURE", resourceCulture);
            }
        }
        
        public static string XCatBoundaryMin_DESCRIPTION {
            get {
                return ResourceManager.GetString("XCatBoundaryMin_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string XCatBoundaryMin_DISPLAYNAME {
            get {
                return ResourceManager.GetString("XCatBoundaryMin_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string XCatBoundaryMin_ORDER {
            get {
                return ResourceManager.GetString("XCatBoundaryMin_ORDER", resourceCulture);
            }
        }
        
        public static string XCatBoundaryMin_STRUCTURE {
            get {
                return ResourceManager.GetString("XCatBoundaryMin_STRUCTURE", resourceCulture);
            }
        }
        
        public static string XCatBoundaryText_DESCRIPTION {
            get {
                return ResourceManager.GetString("XCatBoundaryText_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string XCatBoundaryText_DISPLAYNAME {
            get {
                return ResourceManager.GetString("XCatBoundaryText_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string XCatBoundaryText_ORDER {
            get {
                return ResourceManager.GetString("XCatBoundaryText_ORDER", resourceCulture);
            }
        }
        
        public static string XCatBoundaryText_STRUCTURE {
            get {
                return ResourceManager.GetString("XCatBoundaryText_STRUCTURE", resourceCulture);
            }
        }
        
        public static string XCategoryVariable_DESCRIPTION {
            get {
                return ResourceManager.GetString("XCategoryVariable_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string XCategoryVariable_DISPLAYNAME {
            get {
                return ResourceManager.GetString("XCategoryVariable_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string XCategoryVariable_ISVARSELECTION {
            get {
                return ResourceManager.GetString("XCategoryVariable_ISVARSELECTION", resourceCulture);
            }
        }
        
        public static string XCategoryVariable_ORDER {
            get {
                return ResourceManager.GetString("XCategoryVariable_ORDER", resourceCulture);
            }
        }
        
        public static string XCategoryVariable_STRUCTURE {
            get {
                return ResourceManager.GetString("XCategoryVariable_STRUCTURE", resourceCulture);
            }
        }
        
        public static string XCategoryVariable_VARSELALLOWOVERLAP {
            get {
                return ResourceManager.GetString("XCategoryVariable_VARSELALLOWOVERLAP", resourceCulture);
            }
        }
        
        public static string XCategoryVariable_VARSELDIALOGTITLE {
            get {
                return ResourceManager.GetString("XCategoryVariable_VARSELDIALOGTITLE", resourceCulture);
            }
        }
        
        public static string XCategoryVariable_VARSELDSINDEX {
            get {
                return ResourceManager.GetString("XCategoryVariable_VARSELDSINDEX", resourceCulture);
            }
        }
        
        public static string XCategoryVariable_VARSELINCLUSIONLIST {
            get {
                return ResourceManager.GetString("XCategoryVariable_VARSELINCLUSIONLIST", resourceCulture);
            }
        }
        
        public static string XCategoryVariable_VARSELLIST1CAPTION {
            get {
                return ResourceManager.GetString("XCategoryVariable_VARSELLIST1CAPTION", resourceCulture);
            }
        }
        
        public static string XCategoryVariable_VARSELLIST1MAX {
            get {
                return ResourceManager.GetString("XCategoryVariable_VARSELLIST1MAX", resourceCulture);
            }
        }
        
        public static string XCategoryVariable_VARSELLIST1MEASURETYPE {
            get {
                return ResourceManager.GetString("XCategoryVariable_VARSELLIST1MEASURETYPE", resourceCulture);
            }
        }
        
        public static string XCategoryVariable_VARSELLIST1MIN {
            get {
                return ResourceManager.GetString("XCategoryVariable_VARSELLIST1MIN", resourceCulture);
            }
        }
        
        public static string XCategoryVariable_VARSELLISTCOUNT {
            get {
                return ResourceManager.GetString("XCategoryVariable_VARSELLISTCOUNT", resourceCulture);
            }
        }
        
        public static string XCatEnterUpperBoundary_DESCRIPTION {
            get {
                return ResourceManager.GetString("XCatEnterUpperBoundary_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string XCatEnterUpperBoundary_DISPLAYNAME {
            get {
                return ResourceManager.GetString("XCatEnterUpperBoundary_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string XCatEnterUpperBoundary_ORDER {
            get {
                return ResourceManager.GetString("XCatEnterUpperBoundary_ORDER", resourceCulture);
            }
        }
        
        public static string XCatEnterUpperBoundary_STRUCTURE {
            get {
                return ResourceManager.GetString("XCatEnterUpperBoundary_STRUCTURE", resourceCulture);
            }
        }
        
        public static string XCatMultipleSubsets_DESCRIPTION {
            get {
                return ResourceManager.GetString("XCatMultipleSubsets_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string XCatMultipleSubsets_DISPLAYNAME {
            get {
                return ResourceManager.GetString("XCatMultipleSubsets_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string XCatMultipleSubsets_ORDER {
            get {
                return ResourceManager.GetString("XCatMultipleSubsets_ORDER", resourceCulture);
            }
        }
        
        public static string XCatMultipleSubsets_STRUCTURE {
            get {
                return ResourceManager.GetString("XCatMultipleSubsets_STRUCTURE", resourceCulture);
            }
        }
        
        public static string XCatSpecifyBoundaryRange_DESCRIPTION {
            get {
                return ResourceManager.GetString("XCatSpecifyBoundaryRange_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string XCatSpecifyBoundaryRange_DISPLAYNAME {
            get {
                return ResourceManager.GetString("XCatSpecifyBoundaryRange_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string XCatSpecifyBoundaryRange_ORDER {
            get {
                return ResourceManager.GetString("XCatSpecifyBoundaryRange_ORDER", resourceCulture);
            }
        }
        
        public static string XCatSpecifyBoundaryRange_STRUCTURE {
            get {
                return ResourceManager.GetString("XCatSpecifyBoundaryRange_STRUCTURE", resourceCulture);
            }
        }
        
        public static string XYAxisPosition_DESCRIPTION {
            get {
                return ResourceManager.GetString("XYAxisPosition_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string XYAxisPosition_DISPLAYNAME {
            get {
                return ResourceManager.GetString("XYAxisPosition_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string XYAxisPosition_ORDER {
            get {
                return ResourceManager.GetString("XYAxisPosition_ORDER", resourceCulture);
            }
        }
        
        public static string XYAxisPosition_STRUCTURE {
            get {
                return ResourceManager.GetString("XYAxisPosition_STRUCTURE", resourceCulture);
            }
        }
        
        public static string YCatBoundariesDefintion_DESCRIPTION {
            get {
                return ResourceManager.GetString("YCatBoundariesDefintion_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string YCatBoundariesDefintion_DISPLAYNAME {
            get {
                return ResourceManager.GetString("YCatBoundariesDefintion_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string YCatBoundariesDefintion_ORDER {
            get {
                return ResourceManager.GetString("YCatBoundariesDefintion_ORDER", resourceCulture);
            }
        }
        
        public static string YCatBoundariesDefintion_STRUCTURE {
            get {
                return ResourceManager.GetString("YCatBoundariesDefintion_STRUCTURE", resourceCulture);
            }
        }
        
        public static string YCatBoundaryInterval_DESCRIPTION {
            get {
                return ResourceManager.GetString("YCatBoundaryInterval_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string YCatBoundaryInterval_DISPLAYNAME {
            get {
                return ResourceManager.GetString("YCatBoundaryInterval_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string YCatBoundaryInterval_ORDER {
            get {
                return ResourceManager.GetString("YCatBoundaryInterval_ORDER", resourceCulture);
            }
        }
        
        public static string YCatBoundaryInterval_STRUCTURE {
            get {
                return ResourceManager.GetString("YCatBoundaryInterval_STRUCTURE", resourceCulture);
            }
        }
        
        public static string YCatBoundaryMax_DESCRIPTION {
            get {
                return ResourceManager.GetString("YCatBoundaryMax_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string YCatBoundaryMax_DISPLAYNAME {
            get {
                return ResourceManager.GetString("YCatBoundaryMax_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string YCatBoundaryMax_ORDER {
            get {
                return ResourceManager.GetString("YCatBoundaryMax_ORDER", resourceCulture);
            }
        }
        
        public static string YCatBoundaryMax_STRUCTURE {
            get {
                return ResourceManager.GetString("YCatBoundaryMax_STRUCTURE", resourceCulture);
            }
        }
        
        public static string YCatBoundaryMin_DESCRIPTION {
            get {
                return ResourceManager.GetString("YCatBoundaryMin_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string YCatBoundaryMin_DISPLAYNAME {
            get {
                return ResourceManager.GetString("YCatBoundaryMin_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string YCatBoundaryMin_ORDER {
            get {
                return ResourceManager.GetString("YCatBoundaryMin_ORDER", resourceCulture);
            }
        }
        
        public static string YCatBoundaryMin_STRUCTURE {
            get {
                return ResourceManager.GetString("YCatBoundaryMin_STRUCTURE", resourceCulture);
            }
        }
        
        public static string YCatBoundaryText_DESCRIPTION {
            get {
                return ResourceManager.GetString("YCatBoundaryText_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string YCatBoundaryText_DISPLAYNAME {
            get {
                return ResourceManager.GetString("YCatBoundaryText_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string YCatBoundaryText_ORDER {
            get {
                return ResourceManager.GetString("YCatBoundaryText_ORDER", resourceCulture);
            }
        }
        
        public static string YCatBoundaryText_STRUCTURE {
            get {
                return ResourceManager.GetString("YCatBoundaryText_STRUCTURE", resourceCulture);
            }
        }
        
        public static string YCategoryVariable_DESCRIPTION {
            get {
                return ResourceManager.GetString("YCategoryVariable_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string YCategoryVariable_DISPLAYNAME {
            get {
                return ResourceManager.GetString("YCategoryVariable_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string YCategoryVariable_ISVARSELECTION {
            get {
                return ResourceManager.GetString("YCategoryVariable_ISVARSELECTION", resourceCulture);
            }
        }
        
        public static string YCategoryVariable_ORDER {
            get {
                return ResourceManager.GetString("YCategoryVariable_ORDER", resourceCulture);
            }
        }
        
        public static string YCategoryVariable_STRUCTURE {
            get {
                return ResourceManager.GetString("YCategoryVariable_STRUCTURE", resourceCulture);
            }
        }
        
        public static string YCategoryVariable_VARSELALLOWOVERLAP {
            get {
                return ResourceManager.GetString("YCategoryVariable_VARSELALLOWOVERLAP", resourceCulture);
            }
        }
        
        public static string YCategoryVariable_VARSELDIALOGTITLE {
            get {
                return ResourceManager.GetString("YCategoryVariable_VARSELDIALOGTITLE", resourceCulture);
            }
        }
        
        public static string YCategoryVariable_VARSELDSINDEX {
            get {
                return ResourceManager.GetString("YCategoryVariable_VARSELDSINDEX", resourceCulture);
            }
        }
        
        public static string YCategoryVariable_VARSELINCLUSIONLIST {
            get {
                return ResourceManager.GetString("YCategoryVariable_VARSELINCLUSIONLIST", resourceCulture);
            }
        }
        
        public static string YCategoryVariable_VARSELLIST1CAPTION {
            get {
                return ResourceManager.GetString("YCategoryVariable_VARSELLIST1CAPTION", resourceCulture);
            }
        }
        
        public static string YCategoryVariable_VARSELLIST1MAX {
            get {
                return ResourceManager.GetString("YCategoryVariable_VARSELLIST1MAX", resourceCulture);
            }
        }
        
        public static string YCategoryVariable_VARSELLIST1MEASURETYPE {
            get {
                return ResourceManager.GetString("YCategoryVariable_VARSELLIST1MEASURETYPE", resourceCulture);
            }
        }
        
        public static string YCategoryVariable_VARSELLIST1MIN {
            get {
                return ResourceManager.GetString("YCategoryVariable_VARSELLIST1MIN", resourceCulture);
            }
        }
        
        public static string YCategoryVariable_VARSELLISTCOUNT {
            get {
                return ResourceManager.GetString("YCategoryVariable_VARSELLISTCOUNT", resourceCulture);
            }
        }
        
        public static string YCatEnterUpperBoundary_DESCRIPTION {
            get {
                return ResourceManager.GetString("YCatEnterUpperBoundary_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string YCatEnterUpperBoundary_DISPLAYNAME {
            get {
                return ResourceManager.GetString("YCatEnterUpperBoundary_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string YCatEnterUpperBoundary_ORDER {
            get {
                return ResourceManager.GetString("YCatEnterUpperBoundary_ORDER", resourceCulture);
            }
        }
        
        public static string YCatEnterUpperBoundary_STRUCTURE {
            get {
                return ResourceManager.GetString("YCatEnterUpperBoundary_STRUCTURE", resourceCulture);
            }
        }
        
        public static string YCatMultipleSubsets_DESCRIPTION {
            get {
                return ResourceManager.GetString("YCatMultipleSubsets_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string YCatMultipleSubsets_DISPLAYNAME {
            get {
                return ResourceManager.GetString("YCatMultipleSubsets_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string YCatMultipleSubsets_ORDER {
            get {
                return ResourceManager.GetString("YCatMultipleSubsets_ORDER", resourceCulture);
            }
        }
        
        public static string YCatMultipleSubsets_STRUCTURE {
            get {
                return ResourceManager.GetString("YCatMultipleSubsets_STRUCTURE", resourceCulture);
            }
        }
        
        public static string YCatSpecifyBoundaryRange_DESCRIPTION {
            get {
                return ResourceManager.GetString("YCatSpecifyBoundaryRange_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string YCatSpecifyBoundaryRange_DISPLAYNAME {
            get {
                return ResourceManager.GetString("YCatSpecifyBoundaryRange_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string YCatSpecifyBoundaryRange_ORDER {
            get {
                return ResourceManager.GetString("YCatSpecifyBoundaryRange_ORDER", resourceCulture);
            }
        }
        
        public static string YCatSpecifyBoundaryRange_STRUCTURE {
            get {
                return ResourceManager.GetString("YCatSpecifyBoundaryRange_STRUCTURE", resourceCulture);
            }
        }
    }
}
