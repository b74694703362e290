namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и прочего.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class RBMD_CategorizedPlots3D {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_CategorizedPlots3D() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_CategorizedPlots3D", typeof(RBMD_CategorizedPlots3D).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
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
        
        public static string DeviationLevelNumUpDown_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DeviationLevelNumUpDown_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DeviationLevelNumUpDown_MAX {
            get {
                return ResourceManager.GetString("DeviationLevelNumUpDown_MAX", resourceCulture);
            }
        }
        
        public static string DeviationLevelNumUpDown_MIN {
            get {
                return ResourceManager.GetString("DeviationLevelNumUpDown_MIN", resourceCulture);
            }
        }
        
        public static string DeviationLevelNumUpDown_ORDER {
            get {
                return ResourceManager.GetString("DeviationLevelNumUpDown_ORDER", resourceCulture);
            }
        }
        
        public static string DeviationLevelNumUpDown_STRUCTURE {
            get {
                return ResourceManager.GetString("DeviationLevelNumUpDown_STRUCTURE", resourceCulture);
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
        
        public static string FourthVariableCode_CODESELDIALOGTITLE {
            get {
                return ResourceManager.GetString("FourthVariableCode_CODESELDIALOGTITLE", resourceCulture);
            }
        }
        
        public static string FourthVariableCode_CODESELDSINDEX {
            get {
                return ResourceManager.GetString("FourthVariableCode_CODESELDSINDEX", resourceCulture);
            }
        }
        
        public static string FourthVariableCode_CODESELMAXCOUNT {
            get {
                return ResourceManager.GetString("FourthVariableCode_CODESELMAXCOUNT", resourceCulture);
            }
        }
        
        public static string FourthVariableCode_CODESELMAXVALUE {
            get {
                return ResourceManager.GetString("FourthVariableCode_CODESELMAXVALUE", resourceCulture);
            }
        }
        
        public static string FourthVariableCode_CODESELMINCOUNT {
            get {
                return ResourceManager.GetString("FourthVariableCode_CODESELMINCOUNT", resourceCulture);
            }
        }
        
        public static string FourthVariableCode_CODESELMINVALUE {
            get {
                return ResourceManager.GetString("FourthVariableCode_CODESELMINVALUE", resourceCulture);
            }
        }
        
        public static string FourthVariableCode_CODESELVARINDEX {
            get {
                return ResourceManager.GetString("FourthVariableCode_CODESELVARINDEX", resourceCulture);
            }
        }
        
        public static string FourthVariableCode_CODESELVARTOUSE {
            get {
                return ResourceManager.GetString("FourthVariableCode_CODESELVARTOUSE", resourceCulture);
            }
        }
        
        public static string FourthVariableCode_DESCRIPTION {
            get {
                return ResourceManager.GetString("FourthVariableCode_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string FourthVariableCode_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FourthVariableCode_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string FourthVariableCode_ISCODESELECTION {
            get {
                return ResourceManager.GetString("FourthVariableCode_ISCODESELECTION", resourceCulture);
            }
        }
        
        public static string FourthVariableCode_ORDER {
            get {
                return ResourceManager.GetString("FourthVariableCode_ORDER", resourceCulture);
            }
        }
        
        public static string FourthVariableCode_STRUCTURE {
            get {
                return ResourceManager.GetString("FourthVariableCode_STRUCTURE", resourceCulture);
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
        
        public static string LayoutSeperate_DISPLAYNAME {
            get {
                return ResourceManager.GetString("LayoutSeperate_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string LayoutSeperate_ORDER {
            get {
                return ResourceManager.GetString("LayoutSeperate_ORDER", resourceCulture);
            }
        }
        
        public static string LayoutSeperate_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("LayoutSeperate_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string LayoutSeperate_STRUCTURE {
            get {
                return ResourceManager.GetString("LayoutSeperate_STRUCTURE", resourceCulture);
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
        
        public static string NumberOfPlanesNumUpDown_DISPLAYNAME {
            get {
                return ResourceManager.GetString("NumberOfPlanesNumUpDown_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string NumberOfPlanesNumUpDown_MAX {
            get {
                return ResourceManager.GetString("NumberOfPlanesNumUpDown_MAX", resourceCulture);
            }
        }
        
        public static string NumberOfPlanesNumUpDown_MIN {
            get {
                return ResourceManager.GetString("NumberOfPlanesNumUpDown_MIN", resourceCulture);
            }
        }
        
        public static string NumberOfPlanesNumUpDown_ORDER {
            get {
                return ResourceManager.GetString("NumberOfPlanesNumUpDown_ORDER", resourceCulture);
            }
        }
        
        public static string NumberOfPlanesNumUpDown_STRUCTURE {
            get {
                return ResourceManager.GetString("NumberOfPlanesNumUpDown_STRUCTURE", resourceCulture);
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
        
        public static string StatisticsMultiple_DISPLAYNAME {
            get {
                return ResourceManager.GetString("StatisticsMultiple_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string StatisticsMultiple_ORDER {
            get {
                return ResourceManager.GetString("StatisticsMultiple_ORDER", resourceCulture);
            }
        }
        
        public static string StatisticsMultiple_STRUCTURE {
            get {
                return ResourceManager.GetString("StatisticsMultiple_STRUCTURE", resourceCulture);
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
    }
}
