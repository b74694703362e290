using System;
using System.IO.IsolatedStorage;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Timers;
using System.Web.Script.Serialization;
using System.Windows.Controls;
using System.Xml.Serialization;
using System.Xml.Xsl;
using

 

Common;
 

namespace AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis
{
    /// <summary>
    /// Type of CNTK Categorization
    /// </summary>
    public enum SampleType
    {
        /// <summary>
        /// The members run from 0 to 3 in declaration order, so default(SampleType) is Analysis.
        /// </summary>
        [Categories(new string[] { "CategorizationTypes" })]
        Analysis = 0,
        [Categories(new string[] { "CategorizationTypes" })]
        All,
        [Categories(new string[] { "CategorizationTypes" })]
        Test,
        [Categories(new string[] { "CategorizationTypes" })]
        Prediction
    }

    /// <summary>
    /// The view interface for the TestSampleSpecification class.
    /// </summary>
    [ComVisible(true), Guid("c9e2a318-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ITestSampleSpecification
    {
        /// <summary>
        /// The code selected for the test sample
        /// </summary>
        string CodeSelected { get; set; }

        /// <summary>
        /// A property to indicate whether the test sample is in use
        /// </summary>
        bool Status { get; set; }

        /// <summary>
        /// The variable selected for the test sample
        /// </summary>
        string VariableSelected { get; set; }
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.Descriptives
{
    /// <summary>
    /// Possible intervals
    /// </summary>
    public enum CategorizationIntervals
    {
        /// <summary>
        /// Numbering starts at 1, so UseIntegerIntervals = 2 and a zero value is not a defined
        /// member.
        /// </summary>
        [Categories(new string[] { "DescriptiveStatisticsSpecifications" })]
        UseNumberofIntervals = 1,
        [Categories(new string[] { "DescriptiveStatisticsSpecifications" })]
        UseIntegerIntervals,
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support
{
    /// <summary>
    /// An interface for viewmodel Descriptive Statistics
    /// </summary>
    public interface IDescriptiveStatistics
    {
        /// <summary>
        /// These handlers use the standard event signature so dialog buttons can bind to them
        /// directly. SelectAllStats and ResetToDefault act on the statistic checkboxes, and the
        /// rest open variable selection for one plot each.
        /// </summary>
        void Parameters_event_SelectAllStats(object sender, EventArgs e);
        void Parameters_event_ResetToDefault(object sender, EventArgs e);
        void Parameters_event_Select2DScatterplotsVariables(object sender, EventArgs e);
        void Parameters_event_Select2DScatterplotsWithNamesVariables(object sender, EventArgs e);
        void Parameters_event_Select3DScatterplotsVariables(object sender, EventArgs e);
        void Parameters_event_Select3DScatterplotsWithNamesVariables(object sender, EventArgs e);
        void Parameters_event_SelectSurfaceplotVariables(object sender, EventArgs e);
        void Parameters_event_SelectScatterplotMatrixVariables(object sender, EventArgs e);
        void Parameters_event_Select3DHistogramsVariables(object sender, EventArgs e);
        void Parameters_event_SelectCategorizedBoxWhiskerplotVariables(object sender, EventArgs e);
        void Parameters_event_SelectCategorizedMeansplotVariables(object sender, EventArgs e);
        void Parameters_event_SelectCategorizedHistogramsplotVariables(object sender, EventArgs e);
        void Parameters_event_SelectCategorizedNormalProbabilityplotVariables(object sender, EventArgs e);
        void Parameters_event_SelectCategorizedHalfNormalProbabilityplotVariables(object sender, EventArgs e);
        void Parameters_event_SelectCategorizedDetrendedNormalProbabilityplotVariables(object sender, EventArgs e);
        void Parameters_event_SelectCategorizedScatterplotVariables(object sender, EventArgs e);
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support
{
    /// <summary>
    /// An interface for viewmodel FrequencyTables
    /// </summary>
    public interface IFrequencyTables
    {
        /// <summary>
        /// These handlers use the standard event signature so they can be bound directly to dialog
        /// buttons.
        /// </summary>
        void Parameters_event_Select3DHistogramsVariables(object sender, EventArgs e);
        void Parameters_event_SelectSpecificGroupingCodes(object sender, EventArgs e);
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.FrequencyTables
{
    /// <summary>
    /// Categorization Methods
    /// </summary>
    public enum CategorizationMethod
    {
        /// <summary>
        /// Use All Distinct Values
        /// </summary>
        [Categories(new string[] { "CategorizationMethod" })]
        AllDistinctValues = 1,

        /// <summary>
        /// Number of exact Intervals
        /// </summary>
        [Categories(new string[] { "CategorizationMethod" })]
        NumberofExactIntervals,

        /// <summary>
        /// Neat Intervals
        /// </summary>
        [Categories(new string[] { "CategorizationMethod" })]
        NeatIntervals,

        /// <summary>
        /// Step Size
        /// </summary>
        [Categories(new string[] { "CategorizationMethod" })]
        StepSize,

        /// <summary>
        /// Integer Categories
        /// </summary>
        [Categories(new string[] { "CategorizationMethod" })]
        IntegerCategories,

        /// <summary>
        /// Specific Grouping Codes
        /// </summary>
        [Categories(new string[] { "CategorizationMethod" })]
        SpecificGroupingCodes
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support
{
    /// <summary>
    /// An interface for viewmodel InDBCorrelationMatrices
    /// </summary>
    public interface IInDBCorrelationMatrices
    {
        /// <summary>
        /// These two handlers fill the first and second variable lists used for the correlation
        /// matrix.
        /// </summary>
        void Parameters_event_SelectFirstVariables(object sender, EventArgs e);
        void Parameters_event_SelectSecondVariables(object sender, EventArgs e);
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support
{
    /// <summary>
    /// An interface for viewmodel InDBDescriptiveStatistics
    /// </summary>
    public interface IInDBDescriptiveStatistics
    {
        /// <summary>
        /// These handlers share their names and signature with IDescriptiveStatistics, so the same
        /// button wiring fits both.
        /// </summary>
        void Parameters_event_SelectAllStats(object sender, EventArgs e);
        void Parameters_event_ResetToDefault(object sender, EventArgs e);
    }
}


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// A public interface that defines the operation of Input Descriptor.
    /// </summary>
    [ComVisible(false)]
    public interface InputDescriptorInfo
    {
        /// <summary>
        /// This interface is not COM-visible, so its members can change without affecting COM
        /// clients.
        /// </summary>
        int GetNumberofCategoricalPredictors();
        int GetNumberofContinuousPredictors();
        int GetNumberofDependentVariables();
        int GetNumberofContinuousDependentVariables();
        int GetNumberofCategoricalDependentVariables();
        int GetNumberofCountVariables();

        /// <summary>
        /// The string[] forms return variable names. The Array forms at the following lines are a
        /// separate, untyped channel.
        /// </summary>
        string[] ArrayCategoricalPredictorVariables();
        string[] ArrayContinuousPredictorVariables();
        string[] ArrayCategoricalDependentVariablesString();
        string[] ArrayContinuousDependentVariablesString();

        Array ArrayContinuousPredictors();
        Array ArrayCategoricalPredictors();
        /// <summary>
        /// The text labels of a variable's unique values (the Labels that InputSpreadsheet.GetUniqueValues
        /// returns) as strings; an empty first entry means the variable has no text labels.
        /// </summary>
        string[] HeadingArray(object labels);


        Array ArrayContinuousDependent();
        Array ArrayCategoricalDependentVariables();

        string[] CountVariables();
       
        /// <summary>
        /// N defaults to 0 in each of these methods, so callers may omit it.
        /// </summary>
        TextDisplay CategoricalPredictorVariables(int N = 0);
        TextDisplay ContinuousPredictorVariables(int N = 0);
        TextDisplay CategoricalDependentVariables(int N = 0);
        TextDisplay ContinuousDependentVariable(int N = 0);
        TextDisplay CountVariable();

        string DependentCodeDisplay();
        string PredictorCodeDisplay();

        /// <summary>
        /// Retreives codes for Categorical dependent variables
        /// </summary>
        /// <param name="N"></param>
        /// <returns></returns>
        string[] GetCodesofNCategoricalDependents(int N = 0);

        /// <summary>
        /// Retreives codes for Categorical predictor variables
        /// </summary>
        /// <param name="N"></param>
        /// <returns></returns>
        string[] GetCodesofNCategoricalPredictors(int N = 0);

        bool IsInputDataSourceConnected();

        /// <summary>
        /// The result comes back boxed as object through the out parameter, so the caller must cast
        /// it to the expected type.
        /// </summary>
        void GetColumnStats(int statsType, int VIndex, out object result);

        /// <summary>
        /// These two methods convert between variable names and indexes in both directions; the
        /// arrays are meant to correspond position by position.
        /// </summary>
        string[] GetVariableNamesFromVariableIndexes(int[] VIndexes);
        int[] GetVariableIndexesFromVariableNames(string[] vars);
        TextDisplay GetSelectedVariableIndexesAsTextDisplay(int[] vars);

        /// <summary>
        /// Provides the number of cases (rows) in the datasheet
        /// </summary>
        /// <returns></returns>
        int NumberOfCasesinSpreadSheet();

        /// <summary>
        /// Provides the number of variables (columns) in the datasheet
        /// </summary>
        /// <returns></returns>       
        int NumberOfVariablesinSpreadsheet();

        TextDisplay TextDisplayForVariables(string[] vars);

        string[] GetUniqueCodesForVariable(int VIndex);

        string[] GetCodesForVariable(int VIndex);

        bool IsTextCode(string vName, string code);

        string VariableArrayToMacroString(string[] vars);

        /// <summary>
        /// The varstring parameter is typed object, so the caller decides what representation of
        /// the variables to pass.
        /// </summary>
        int NumberOfVariablesSpecifiedBy(object varstring);
        string[] VariablesStringToArray(string sVars);
        string MacroStringFromString(string svars);
        int[] VariablesStringToIntegerArray(string svars);
        /// <summary>
        /// This overload takes one string, whereas the overload above takes string[]. A null
        /// literal argument would be ambiguous between the two, so cast it when calling.
        /// </summary>
        TextDisplay TextDisplayForVariables(string vars);
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support
{
    /// <summary>
    /// An interface for viewmodel Non Factorial Breakdown
    /// </summary>
    public interface INonFactorialBreakdown
    {
        /// <summary>
        /// These handlers keep the same names and signature as in the descriptive statistics
        /// interfaces.
        /// </summary>
        void Parameters_event_SelectAllStats(object sender, EventArgs e);
        void Parameters_event_ResetToDefault(object sender, EventArgs e);
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support
{
    /// <summary>
    /// An interface for viewmodel One Way ANOVA Tables
    /// </summary>
    public interface IBreakdownAOVATables
    {
        /// <summary>
        /// Each handler uses the standard event signature and opens the selection dialog for one
        /// table, plot or code list.
        /// </summary>
        void Parameters_event_SelectCodes(object sender, EventArgs e);
        void Parameters_event_SelectCategorizedBoxWhiskerPlotVariables(object sender, EventArgs e);
        void Parameters_event_SelectCategorizedHistogramsVariables(object sender, EventArgs e);
        void Parameters_event_SelectSubgroupVariables(object sender, EventArgs e);
        void Parameters_event_SelectFactorVariables(object sender, EventArgs e);
        void Parameters_event_ReorderFactorList(object sender, EventArgs e);
        void Parameters_event_SelectCategorizedNormalPPlotVariables(object sender, EventArgs e);
        void Parameters_event_SelectCategorizedHalfNormalPPlotVariables(object sender, EventArgs e);
        void Parameters_event_SelectCategorizedDetrendedNormalPPlotVariables(object sender, EventArgs e);
        void Parameters_event_SelectMeansVsSTDVsPlotVariables(object sender, EventArgs e);
        void Parameters_event_SelectInteractionPlotVariables(object sender, EventArgs e);
        void Parameters_event_SelectPosthocVariables(object sender, EventArgs e);
        void Parameters_event_SelectCategorizedScatterplotVariables(object sender, EventArgs e);
        void Parameters_event_SelectGroupsForWithinGroupCorrelations(object sender, EventArgs e);
        void Parameters_event_SelectGroupsForCorrelationMatrix(object sender, EventArgs e);
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support
{
    /// <summary>
    /// An interface for viewmodel T-test for Independent Samples By Grps
    /// </summary>
    public interface ITTestIndbyGrps
    {
        /// <summary>
        /// The two code-selection handlers pick the grouping codes for group 1 and group 2
        /// separately.
        /// </summary>
        void Parameters_event_Group1CodeSelection(object sender, EventArgs e);
        void Parameters_event_Group2CodeSelection(object sender, EventArgs e);
        void Parameters_event_SelectCategorizedScatterplotVariables(object sender, EventArgs e);
        void Parameters_event_SpecifyEquivalenceValues(object sender, EventArgs e);
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support
{
    /// <summary>
    /// An interface for viewmodel Tables and Banners
    /// </summary>
    public interface ITablesAndBanners
    {
        /// <summary>
        /// The ReviewDeleteTables OK, Cancel and Delete handlers belong to the dialog that
        /// SelectReviewDeleteTables opens.
        /// </summary>
        void Parameters_event_SelectCodes(object sender, EventArgs e);
        void Parameters_event_SelectReviewSummaryTables(object sender, EventArgs e);
        void Parameters_event_Select3DHistograms(object sender, EventArgs e);
        void Parameters_event_SelectCategorizedHistograms(object sender, EventArgs e);
        void Parameters_event_SelectDetailedTwowayTables(object sender, EventArgs e);
        void Parameters_event_SelectInteractionPlotFrequencies(object sender, EventArgs e);
        void Parameters_event_SelectReviewDeleteTables(object sender, EventArgs e);
        void Parameters_event_ReviewDeleteTablesOK(object sender, EventArgs e);
        void Parameters_event_ReviewDeleteTablesCancel(object sender, EventArgs e);
        void Parameters_event_ReviewDeleteTablesDelete(object sender, EventArgs e);
    }
}


namespace AlreRen.DataMinerNodes.ViewModel.BasicStatistics.Support
{
    /// <summary>
    /// An interface for viewmodel T-test for Single Sample
    /// </summary>
    public interface ITTestSingleSamples
    {
        /// <summary>
        /// This handler uses the standard event signature so it can be bound to the reference
        /// values button.
        /// </summary>
        void Parameters_event_SpecifyReferenceValues(object sender, EventArgs e);
    }
}


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Output document types for TTest
    /// </summary>
    [ComVisible(true), Guid("6526e794-ad26-4008-b762-4f51e73d36f0")]
    public enum TTestOutputDocumentTypes
    {
        /// <summary>
        /// The values are implicit, so scNone = 0 and scSummaryTTests = 1. The enum is COM-visible,
        /// so only append new members.
        /// </summary>
        scNone,
        scSummaryTTests
    }
}


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Output document types for StubAndBannerTables
    /// </summary>
    [ComVisible(true), Guid("07256055-aaea-4ddf-ac0d-d43537b4fb1d")]
    public enum StubAndBannerTablesOutputDocumentTypes
    {
        /// <summary>
        /// scNone = 0 and scStubandBannerTable = 1. These numbers are what COM callers see.
        /// </summary>
        scNone,
        scStubandBannerTable
    }
}


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Output document types for InDBCorrelationMatrices
    /// </summary>
    [ComVisible(true), Guid("c9a8b20a-95dd-4c64-add3-72e390df9dc6")]
    public enum InDBCorrelationMatricesOutputDocumentTypes
    {
        /// <summary>
        /// The implicit values run from 0 to 6, ending at scPartialCovariances. The trailing comma
        /// adds no member. Append new types at the end so existing numbers stay the same.
        /// </summary>
        scNone,
        scSummaryCorrelations,
        scCorrelationMatrix,
        scCovariances,
        scPartialCorrelations,
        scPartialCorrelationMatrix,
        scPartialCovariances,
    }
}

// Output document types for InDBDescriptiveStatistics
namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Output document types for InDBDescriptiveStatistics
    /// </summary>
    [ComVisible(true), Guid("fb6d0001-a44d-459d-b024-4bf5578f0d0d")]
    public enum InDBDescriptiveStatisticsOutputDocumentTypes
    {
        /// <summary>
        /// scNone = 0 and scSummaryDescriptives = 1, assigned implicitly.
        /// </summary>
        scNone,
        scSummaryDescriptives
    }
}


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Output document types for InDBLassoRegression
    /// </summary>
    [ComVisible(true), Guid("33473e33-fa6f-4757-b3d5-8ea3f5718745")]
    public enum InDBLassoRegressionOutputDocumentTypes
    {
        /// <summary>
        /// The values are 0 to 2, ending at scBundledInputDescriptor. Reordering them would change
        /// what COM clients receive.
        /// </summary>
        scNone,
        scSummaryResults,
        scBundledInputDescriptor
    }
}


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Output document types for InDBLogisticRegression
    /// </summary>
    [ComVisible(true), Guid("babea351-751c-4272-91f1-c4dd5d80a504")]
    public enum InDBLogisticRegressionOutputDocumentTypes
    {
        /// <summary>
        /// scNone = 0 and scSummaryResults = 1.
        /// </summary>
        scNone,
        scSummaryResults
    }
}


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Output document types for InDBMultipleRegression
    /// </summary>
    [ComVisible(true), Guid("4d9aa2ba-dc8b-4de4-bc40-aa330c9549ac")]
    public enum InDBMultipleRegressionOutputDocumentTypes
    {
        /// <summary>
        /// The values are 0 to 2, ending at scSummaryCorrelations. This enum is COM-visible, so
        /// append new members only.
        /// </summary>
        scNone,
        scSummaryRegressionResults,
        scSummaryCorrelations
    }
}


namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Missing data deletion methods
    /// </summary>
    public enum MDDeletion
    {
        /// <summary>
        /// No member is 0, so default(MDDeletion) is neither Casewise nor Pairwise.
        /// </summary>
        Casewise = 1,
        Pairwise = 2
    }

    /// <summary>
    /// Kinds of information requested from the model
    /// </summary>
    [ComVisible(false)]
    public enum ModelInformationType
    {
        /// <summary>
        /// None = 0 is the default value. The remaining requests follow in order from 1
        /// (IsDependentVariableSelectedPreviously) to 10
        /// (IsPreviousVariableSelectionCheckboxVisible).
        /// </summary>
        None = 0,
        IsDependentVariableSelectedPreviously,
        IsPredictorVariableSelectedPreviously,
        IsNodeDirty,
        NumberOfCategoricalPredictorSelected,
        IsContinousPredictorVariableSelectedPreviously,
        MinmumNcases,
        GetInputDescriptor,
        NodeName,
        GetUniqueVariableCode,
        IsPreviousVariableSelectionCheckboxVisible,
        // names used by sta_net_DMModel; values not confirmed
        miiContinuousDependentChosen = 11,
        miOptimalBinNumber = 12,
        miiBasicEditForm = 13
    }

    /// <summary>
    /// Identifiers of the basic statistics modules
    /// </summary>
    public enum ModuleID
    {
        /// <summary>
        /// Numbering starts at 1 (Descriptives), so CrosstabulationTables = 11 and 0 identifies no
        /// module.
        /// </summary>
        Descriptives = 1,
        Correlations,
        T_Test_Ind_byGrps,
        T_Test_Ind_byVars,
        T_Test_Dep,
        T_Test_Single,
        Breakdown_Non_factorial,
        Breakdown_ANOVA_IndividualTables,
        FrequencyTables,
        StubAndBannerTables,
        CrosstabulationTables
    }

    /// <summary>
    /// Options for specifying percentiles
    /// </summary>
    [ComVisible(true), Guid("854096a8-1cb1-4ce4-9f76-3db3cc166e57")]
    public enum PercentileOptions
    {
        /// <summary>
        /// The values are 0 to 2, so the default value of this enum is TwoBoundaries.
        /// </summary>
        TwoBoundaries = 0,
        ListOfBoundaries,
        Intervals
    }
}
