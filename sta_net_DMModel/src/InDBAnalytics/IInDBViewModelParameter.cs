/*
 * Read-only access to an in-database analysis's settings: the parameter model, the specifications
 * and the case weight, up to four variable lists each paired with a measurement type, and methods
 * that derive variable name lists. Marked not COM-visible, so only managed callers see it.
 */
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using STATISTICA;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.Model.InDBAnalytics
{
    [ComVisible(false)]
    public interface IInDBViewModelParameter
    {
        ViewModelMainBase Parameters { get; }

        Specifications Specifications { get; }

        Weight Weight { get; }

        string WeightVariableName { get; }

        MeasurementType FirstVariableMeasureType { get; }

        MeasurementType SecondVariableMeasureType { get; }

        MeasurementType ThirdVariableMeasureType { get; }

        MeasurementType FourthVariableMeasureType { get; }

        string[] getContVarNamesUsingMeasureTypes();

        string[] getCatVarNamesUsingMeasureTypes();

        string[] FirstVariableList { get; }

        string[] SecondVariableList { get; }

        string[] ThirdVariableList { get; }

        string[] FourthVariableList { get; }

        string[] getVariablesList();
    }
}
