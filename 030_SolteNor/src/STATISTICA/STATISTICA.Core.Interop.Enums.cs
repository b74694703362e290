namespace STATISTICA
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Enumerations that this library's interfaces use and that no decompiled copy holds. Only the
    // members named in these files are known; each gets the next value from zero.

    public enum AnalysisOutputResponse
    {
        // the one value 002 (stat.exe) uses: the host routes the output as usual
        scOutputResponseDefault = 0,
    }

    public enum AutoSaveActionType
    {
    }

    public enum BarPosition
    {
    }

    public enum BarType
    {
    }

    public enum CaseNamesTransfer
    {
        scTransferFromCase
    }

    public enum ExecuteQueriesOptions
    {
    }

    public enum ExpropriateSpreadsheetOptions
    {
        scExpropriateAll
    }

    public enum Language
    {
    }

    public enum MeasurementType
    {
        scMeasureTypeUnspecified,
        // Called by 016 (Data Miner Recipe); their values are not known from any copy.
        mtContinuous = 1,
        mtCategorical = 2
    }

    public enum MenuAnimationStyle
    {
    }

    public enum ModifyMode
    {
    }

    public enum PDFOrientation
    {
        scPDFLandscape
    }

    public enum PercentilesType
    {
    }

    public enum RankAssignment
    {
        scRankSmallest
    }

    public enum RankTieResolution
    {
        scRankMean
    }

    public enum RankType
    {
        scRankRegular
    }

    public enum RecodeToIntegerValuesOptions
    {
    }

    public enum RefLinePos
    {
    }

    public enum ReportAddType
    {
    }

    public enum ReportExportHTMLImageType
    {
    }

    public enum ScriptingAccessType
    {
    }

    public enum SpreadsheetDisplayType
    {
        // Called by 039_Statistica (CompareSBDF); its value is not known from any copy.
        scDisplayVariableLongNames,
        // Called by 016 (Data Miner Recipe); its value is not known from any copy.
        Autofit
    }

    public enum SpreadsheetLockType
    {
        // Called by 016 (Data Miner Recipe); their values are not known from any copy.
        sprLCKReadOnly = 1,
        slDataCasesWithLongNames = 2
    }

    public enum TVMResult
    {
    }

    public enum TypeFitDistConfBandsLevel
    {
    }

    public enum TypeOf3DRawDataPlot
    {
    }

    public enum TypeOfCaseProfilePlot
    {
    }

    public enum TypeOfDistribution
    {
    }

    public enum TypeOfFit
    {
    }

    public enum TypeOfHistogram
    {
    }

    public enum TypeOfHistogramFit
    {
    }

    public enum TypeOfHistogramShowing
    {
    }

    public enum TypeOfIcon
    {
    }

    public enum TypeOfLinePlot
    {
    }

    public enum TypeOfScatterPlot
    {
    }

    public enum TypeOfSequentialStackedPlot
    {
    }

    public enum TypeOfSubset
    {
    }

    public enum TypeProbabilityPlot
    {
    }

    public enum WorkbookLockUILevel
    {
        // Called by 016 (Data Miner Recipe); its value is not known from any copy.
        wbLockUIUp
    }
}
