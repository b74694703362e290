/*
 * Declares the redundancy-check settings, a correlation-matrix holder with two observable
 * spreadsheet collections, and two enums for output document and variable-type choices. The
 * settings combine variable lists as strings with the double thresholds r, p, RSquared and
 * CramersV, plus switches for Use_r, Spearman rank and automatic removal.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataMinerRecipes
{
    [ComVisible(true)]
    [Guid("c9e2a29e-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IDataRedundancySpecs
    {
        bool RunRedundancyCheck { get; set; }
        int VarType { get; set; }
        bool UsePreviousVariableSelection { get; set; }
        string Variables { get; set; }
        string ContinousVariables { get; set; }
        string CategoricalVariables { get; set; }
        bool Use_r { get; set; }
        bool UseSpearmanRank { get; set; }
        double r { get; set; }
        double p { get; set; }
        double RSquared { get; set; }
        double CramersV { get; set; }
        string RemovedVariables { get; set; }
        bool AutoRemoveRedundantVars { get; set; }
    }

    [ComVisible(true)]
    [Guid("c9e2a29a-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IVarCorrelationMatrix
    {
        ObservableCollection<object> ContSpreadsheets { get; set; }
        ObservableCollection<object> CatSpreadsheets { get; set; }
    }

    [ComVisible(true)]
    [Guid("e407fddc-714c-4043-bae8-f07a5e453230")]
    public enum DataRedundancyOutDocTypes
    {
        None = 0,
        NonRedundantDataset = 1,
        VarCorrelationMatrix = 2
    }
    /// <summary>
    /// VarTypes has implicit values ContVars 0, ContAndCatVars 1 and None 2, so reordering its
    /// members changes the stored numbers.
    /// </summary>
    public enum VarTypes
    {
        ContVars, ContAndCatVars, None
    }
}
