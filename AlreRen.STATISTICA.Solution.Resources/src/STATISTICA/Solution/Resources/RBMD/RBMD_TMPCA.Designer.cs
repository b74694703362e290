#pragma warning disable 1591

namespace AlreRen.STATISTICA.Solution.Resources.RBMD {
    /// <summary>
    ///   Class for locating resources.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class RBMD_TMPCA {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal RBMD_TMPCA() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AlreRen.STATISTICA.Solution.Resources.RBMD.RBMD_TMPCA", typeof(RBMD_TMPCA).Assembly);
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
        
        public static string ApplyMemoryLimit_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ApplyMemoryLimit_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ApplyMemoryLimit_ORDER {
            get {
                return ResourceManager.GetString("ApplyMemoryLimit_ORDER", resourceCulture);
            }
        }
        
        public static string ApplyMemoryLimit_STRUCTURE {
            get {
                return ResourceManager.GetString("ApplyMemoryLimit_STRUCTURE", resourceCulture);
            }
        }
        
        public static string AutoFitByCrossValidation_DISPLAYNAME {
            get {
                return ResourceManager.GetString("AutoFitByCrossValidation_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string AutoFitByCrossValidation_ORDER {
            get {
                return ResourceManager.GetString("AutoFitByCrossValidation_ORDER", resourceCulture);
            }
        }
        
        public static string AutoFitByCrossValidation_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("AutoFitByCrossValidation_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string AutoFitByCrossValidation_STRUCTURE {
            get {
                return ResourceManager.GetString("AutoFitByCrossValidation_STRUCTURE", resourceCulture);
            }
        }
        
        public static string BatchCodes_DESCRIPTION {
            get {
                return ResourceManager.GetString("BatchCodes_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string BatchCodes_DISPLAYNAME {
            get {
                return ResourceManager.GetString("BatchCodes_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string BatchCodes_ORDER {
            get {
                return ResourceManager.GetString("BatchCodes_ORDER", resourceCulture);
            }
        }
        
        public static string BatchCodes_STRUCTURE {
            get {
                return ResourceManager.GetString("BatchCodes_STRUCTURE", resourceCulture);
            }
        }
        
        public static string CrossValidationOff_DISPLAYNAME {
            get {
                return ResourceManager.GetString("CrossValidationOff_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string CrossValidationOff_ORDER {
            get {
                return ResourceManager.GetString("CrossValidationOff_ORDER", resourceCulture);
            }
        }
        
        public static string CrossValidationOff_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("CrossValidationOff_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string CrossValidationOff_STRUCTURE {
            get {
                return ResourceManager.GetString("CrossValidationOff_STRUCTURE", resourceCulture);
            }
        }
        
        public static string DoNotScaleVariables_DISPLAYNAME {
            get {
                return ResourceManager.GetString("DoNotScaleVariables_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string DoNotScaleVariables_ORDER {
            get {
                return ResourceManager.GetString("DoNotScaleVariables_ORDER", resourceCulture);
            }
        }
        
        public static string DoNotScaleVariables_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("DoNotScaleVariables_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string DoNotScaleVariables_STRUCTURE {
            get {
                return ResourceManager.GetString("DoNotScaleVariables_STRUCTURE", resourceCulture);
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
        
        public static string EigenvalueLimit_DESCRIPTION {
            get {
                return ResourceManager.GetString("EigenvalueLimit_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string EigenvalueLimit_DISPLAYNAME {
            get {
                return ResourceManager.GetString("EigenvalueLimit_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string EigenvalueLimit_ORDER {
            get {
                return ResourceManager.GetString("EigenvalueLimit_ORDER", resourceCulture);
            }
        }
        
        public static string EigenvalueLimit_STRUCTURE {
            get {
                return ResourceManager.GetString("EigenvalueLimit_STRUCTURE", resourceCulture);
            }
        }
        
        public static string EpsilonOfConvergence_DISPLAYNAME {
            get {
                return ResourceManager.GetString("EpsilonOfConvergence_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string EpsilonOfConvergence_MAX {
            get {
                return ResourceManager.GetString("EpsilonOfConvergence_MAX", resourceCulture);
            }
        }
        
        public static string EpsilonOfConvergence_MIN {
            get {
                return ResourceManager.GetString("EpsilonOfConvergence_MIN", resourceCulture);
            }
        }
        
        public static string EpsilonOfConvergence_ORDER {
            get {
                return ResourceManager.GetString("EpsilonOfConvergence_ORDER", resourceCulture);
            }
        }
        
        public static string EpsilonOfConvergence_STRUCTURE {
            get {
                return ResourceManager.GetString("EpsilonOfConvergence_STRUCTURE", resourceCulture);
            }
        }
        
        public static string FactorCodes_DESCRIPTION {
            get {
                return ResourceManager.GetString("FactorCodes_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string FactorCodes_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FactorCodes_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string FactorCodes_ORDER {
            get {
                return ResourceManager.GetString("FactorCodes_ORDER", resourceCulture);
            }
        }
        
        public static string FactorCodes_STRUCTURE {
            get {
                return ResourceManager.GetString("FactorCodes_STRUCTURE", resourceCulture);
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
        
        public static string FirstVariableCodeArray_DESCRIPTION {
            get {
                return ResourceManager.GetString("FirstVariableCodeArray_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string FirstVariableCodeArray_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FirstVariableCodeArray_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string FirstVariableCodeArray_ORDER {
            get {
                return ResourceManager.GetString("FirstVariableCodeArray_ORDER", resourceCulture);
            }
        }
        
        public static string FirstVariableCodeArray_STRUCTURE {
            get {
                return ResourceManager.GetString("FirstVariableCodeArray_STRUCTURE", resourceCulture);
            }
        }
        
        public static string FixedNumberOfComponents_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FixedNumberOfComponents_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string FixedNumberOfComponents_ORDER {
            get {
                return ResourceManager.GetString("FixedNumberOfComponents_ORDER", resourceCulture);
            }
        }
        
        public static string FixedNumberOfComponents_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("FixedNumberOfComponents_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string FixedNumberOfComponents_STRUCTURE {
            get {
                return ResourceManager.GetString("FixedNumberOfComponents_STRUCTURE", resourceCulture);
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
        
        public static string FourthVariableCodeArray_DESCRIPTION {
            get {
                return ResourceManager.GetString("FourthVariableCodeArray_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string FourthVariableCodeArray_DISPLAYNAME {
            get {
                return ResourceManager.GetString("FourthVariableCodeArray_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string FourthVariableCodeArray_ORDER {
            get {
                return ResourceManager.GetString("FourthVariableCodeArray_ORDER", resourceCulture);
            }
        }
        
        public static string FourthVariableCodeArray_STRUCTURE {
            get {
                return ResourceManager.GetString("FourthVariableCodeArray_STRUCTURE", resourceCulture);
            }
        }
        
        public static string HotellingContribution_DISPLAYNAME {
            get {
                return ResourceManager.GetString("HotellingContribution_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string HotellingContribution_ORDER {
            get {
                return ResourceManager.GetString("HotellingContribution_ORDER", resourceCulture);
            }
        }
        
        public static string HotellingContribution_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("HotellingContribution_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string HotellingContribution_STRUCTURE {
            get {
                return ResourceManager.GetString("HotellingContribution_STRUCTURE", resourceCulture);
            }
        }
        
        public static string IsRawData_DISPLAYNAME {
            get {
                return ResourceManager.GetString("IsRawData_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string IsRawData_ORDER {
            get {
                return ResourceManager.GetString("IsRawData_ORDER", resourceCulture);
            }
        }
        
        public static string IsRawData_STRUCTURE {
            get {
                return ResourceManager.GetString("IsRawData_STRUCTURE", resourceCulture);
            }
        }
        
        public static string KrzanowskiCrossValidation_DISPLAYNAME {
            get {
                return ResourceManager.GetString("KrzanowskiCrossValidation_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string KrzanowskiCrossValidation_ORDER {
            get {
                return ResourceManager.GetString("KrzanowskiCrossValidation_ORDER", resourceCulture);
            }
        }
        
        public static string KrzanowskiCrossValidation_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("KrzanowskiCrossValidation_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string KrzanowskiCrossValidation_STRUCTURE {
            get {
                return ResourceManager.GetString("KrzanowskiCrossValidation_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MaxIterations_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MaxIterations_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MaxIterations_MAX {
            get {
                return ResourceManager.GetString("MaxIterations_MAX", resourceCulture);
            }
        }
        
        public static string MaxIterations_MIN {
            get {
                return ResourceManager.GetString("MaxIterations_MIN", resourceCulture);
            }
        }
        
        public static string MaxIterations_ORDER {
            get {
                return ResourceManager.GetString("MaxIterations_ORDER", resourceCulture);
            }
        }
        
        public static string MaxIterations_STRUCTURE {
            get {
                return ResourceManager.GetString("MaxIterations_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MemoryLimitInMB_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MemoryLimitInMB_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MemoryLimitInMB_MAX {
            get {
                return ResourceManager.GetString("MemoryLimitInMB_MAX", resourceCulture);
            }
        }
        
        public static string MemoryLimitInMB_MIN {
            get {
                return ResourceManager.GetString("MemoryLimitInMB_MIN", resourceCulture);
            }
        }
        
        public static string MemoryLimitInMB_ORDER {
            get {
                return ResourceManager.GetString("MemoryLimitInMB_ORDER", resourceCulture);
            }
        }
        
        public static string MemoryLimitInMB_STRUCTURE {
            get {
                return ResourceManager.GetString("MemoryLimitInMB_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MinEigenvalueLimit_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MinEigenvalueLimit_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MinEigenvalueLimit_ORDER {
            get {
                return ResourceManager.GetString("MinEigenvalueLimit_ORDER", resourceCulture);
            }
        }
        
        public static string MinEigenvalueLimit_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("MinEigenvalueLimit_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string MinEigenvalueLimit_STRUCTURE {
            get {
                return ResourceManager.GetString("MinEigenvalueLimit_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MinPercentageOfValidCases_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MinPercentageOfValidCases_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MinPercentageOfValidCases_MAX {
            get {
                return ResourceManager.GetString("MinPercentageOfValidCases_MAX", resourceCulture);
            }
        }
        
        public static string MinPercentageOfValidCases_MIN {
            get {
                return ResourceManager.GetString("MinPercentageOfValidCases_MIN", resourceCulture);
            }
        }
        
        public static string MinPercentageOfValidCases_ORDER {
            get {
                return ResourceManager.GetString("MinPercentageOfValidCases_ORDER", resourceCulture);
            }
        }
        
        public static string MinPercentageOfValidCases_STRUCTURE {
            get {
                return ResourceManager.GetString("MinPercentageOfValidCases_STRUCTURE", resourceCulture);
            }
        }
        
        public static string MinPercentageOfValidVars_DISPLAYNAME {
            get {
                return ResourceManager.GetString("MinPercentageOfValidVars_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string MinPercentageOfValidVars_MAX {
            get {
                return ResourceManager.GetString("MinPercentageOfValidVars_MAX", resourceCulture);
            }
        }
        
        public static string MinPercentageOfValidVars_MIN {
            get {
                return ResourceManager.GetString("MinPercentageOfValidVars_MIN", resourceCulture);
            }
        }
        
        public static string MinPercentageOfValidVars_ORDER {
            get {
                return ResourceManager.GetString("MinPercentageOfValidVars_ORDER", resourceCulture);
            }
        }
        
        public static string MinPercentageOfValidVars_STRUCTURE {
            get {
                return ResourceManager.GetString("MinPercentageOfValidVars_STRUCTURE", resourceCulture);
            }
        }
        
        public static string NumberOfComponents_DESCRIPTION {
            get {
                return ResourceManager.GetString("NumberOfComponents_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string NumberOfComponents_DISPLAYNAME {
            get {
                return ResourceManager.GetString("NumberOfComponents_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string NumberOfComponents_ORDER {
            get {
                return ResourceManager.GetString("NumberOfComponents_ORDER", resourceCulture);
            }
        }
        
        public static string NumberOfComponents_STRUCTURE {
            get {
                return ResourceManager.GetString("NumberOfComponents_STRUCTURE", resourceCulture);
            }
        }
        
        public static string NumberOfCrossValidationFolds_DESCRIPTION {
            get {
                return ResourceManager.GetString("NumberOfCrossValidationFolds_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string NumberOfCrossValidationFolds_DISPLAYNAME {
            get {
                return ResourceManager.GetString("NumberOfCrossValidationFolds_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string NumberOfCrossValidationFolds_ORDER {
            get {
                return ResourceManager.GetString("NumberOfCrossValidationFolds_ORDER", resourceCulture);
            }
        }
        
        public static string NumberOfCrossValidationFolds_STRUCTURE {
            get {
                return ResourceManager.GetString("NumberOfCrossValidationFolds_STRUCTURE", resourceCulture);
            }
        }
        
        public static string NumberOfTimeIntervals_DESCRIPTION {
            get {
                return ResourceManager.GetString("NumberOfTimeIntervals_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string NumberOfTimeIntervals_DISPLAYNAME {
            get {
                return ResourceManager.GetString("NumberOfTimeIntervals_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string NumberOfTimeIntervals_ORDER {
            get {
                return ResourceManager.GetString("NumberOfTimeIntervals_ORDER", resourceCulture);
            }
        }
        
        public static string NumberOfTimeIntervals_STRUCTURE {
            get {
                return ResourceManager.GetString("NumberOfTimeIntervals_STRUCTURE", resourceCulture);
            }
        }
        
        public static string RandomSeedOfCrossValidation_DESCRIPTION {
            get {
                return ResourceManager.GetString("RandomSeedOfCrossValidation_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string RandomSeedOfCrossValidation_DISPLAYNAME {
            get {
                return ResourceManager.GetString("RandomSeedOfCrossValidation_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string RandomSeedOfCrossValidation_ORDER {
            get {
                return ResourceManager.GetString("RandomSeedOfCrossValidation_ORDER", resourceCulture);
            }
        }
        
        public static string RandomSeedOfCrossValidation_STRUCTURE {
            get {
                return ResourceManager.GetString("RandomSeedOfCrossValidation_STRUCTURE", resourceCulture);
            }
        }
        
        public static string Results_Advanced_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Advanced_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Advanced_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Advanced_ORDERVALUE", resourceCulture);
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
        
        public static string Results_Plots_ORDERKEY {
            get {
                return ResourceManager.GetString("Results_Plots_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Results_Plots_ORDERVALUE {
            get {
                return ResourceManager.GetString("Results_Plots_ORDERVALUE", resourceCulture);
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
        
        public static string ScoreContribution_DISPLAYNAME {
            get {
                return ResourceManager.GetString("ScoreContribution_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string ScoreContribution_ORDER {
            get {
                return ResourceManager.GetString("ScoreContribution_ORDER", resourceCulture);
            }
        }
        
        public static string ScoreContribution_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("ScoreContribution_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string ScoreContribution_STRUCTURE {
            get {
                return ResourceManager.GetString("ScoreContribution_STRUCTURE", resourceCulture);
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
        
        public static string SecondVariableCodeArray_DESCRIPTION {
            get {
                return ResourceManager.GetString("SecondVariableCodeArray_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string SecondVariableCodeArray_DISPLAYNAME {
            get {
                return ResourceManager.GetString("SecondVariableCodeArray_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string SecondVariableCodeArray_ORDER {
            get {
                return ResourceManager.GetString("SecondVariableCodeArray_ORDER", resourceCulture);
            }
        }
        
        public static string SecondVariableCodeArray_STRUCTURE {
            get {
                return ResourceManager.GetString("SecondVariableCodeArray_STRUCTURE", resourceCulture);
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
        
        public static string Specifications_Fitting_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_Fitting_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Specifications_Fitting_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_Fitting_ORDERVALUE", resourceCulture);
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
        
        public static string Specifications_NIPALS_ORDERKEY {
            get {
                return ResourceManager.GetString("Specifications_NIPALS_ORDERKEY", resourceCulture);
            }
        }
        
        public static string Specifications_NIPALS_ORDERVALUE {
            get {
                return ResourceManager.GetString("Specifications_NIPALS_ORDERVALUE", resourceCulture);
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
        
        public static string StackedData_DISPLAYNAME {
            get {
                return ResourceManager.GetString("StackedData_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string StackedData_ORDER {
            get {
                return ResourceManager.GetString("StackedData_ORDER", resourceCulture);
            }
        }
        
        public static string StackedData_STRUCTURE {
            get {
                return ResourceManager.GetString("StackedData_STRUCTURE", resourceCulture);
            }
        }
        
        public static string TimeCodes_DESCRIPTION {
            get {
                return ResourceManager.GetString("TimeCodes_DESCRIPTION", resourceCulture);
            }
        }
        
        public static string TimeCodes_DISPLAYNAME {
            get {
                return ResourceManager.GetString("TimeCodes_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string TimeCodes_ORDER {
            get {
                return ResourceManager.GetString("TimeCodes_ORDER", resourceCulture);
            }
        }
        
        public static string TimeCodes_STRUCTURE {
            get {
                return ResourceManager.GetString("TimeCodes_STRUCTURE", resourceCulture);
            }
        }
        
        public static string UnitStandardDeviations_DISPLAYNAME {
            get {
                return ResourceManager.GetString("UnitStandardDeviations_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string UnitStandardDeviations_ORDER {
            get {
                return ResourceManager.GetString("UnitStandardDeviations_ORDER", resourceCulture);
            }
        }
        
        public static string UnitStandardDeviations_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("UnitStandardDeviations_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string UnitStandardDeviations_STRUCTURE {
            get {
                return ResourceManager.GetString("UnitStandardDeviations_STRUCTURE", resourceCulture);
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
        
        public static string VFoldCrossValidation_DISPLAYNAME {
            get {
                return ResourceManager.GetString("VFoldCrossValidation_DISPLAYNAME", resourceCulture);
            }
        }
        
        public static string VFoldCrossValidation_ORDER {
            get {
                return ResourceManager.GetString("VFoldCrossValidation_ORDER", resourceCulture);
            }
        }
        
        public static string VFoldCrossValidation_RADIOGROUPNAME {
            get {
                return ResourceManager.GetString("VFoldCrossValidation_RADIOGROUPNAME", resourceCulture);
            }
        }
        
        public static string VFoldCrossValidation_STRUCTURE {
            get {
                return ResourceManager.GetString("VFoldCrossValidation_STRUCTURE", resourceCulture);
            }
        }
    }
}
