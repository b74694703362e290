/*
 * Holds the settings for filtering sparse data: input and output variables as strings and arrays,
 * selection conditions, and output options, with MaxPercentMDInVariable and MaxPercentMDInCases
 * both starting at 10.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    using System.Xml.Serialization;
    using AlreRen.DataMinerNodes.ViewModel.Support;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public class FilterSparseDataObject
    {
        public string InputVariables = "";
        public string OutputVariables = "";
        public string[] InputVariablesArray;
        public string[] OutputVariablesArray;
        public double MaxPercentMDInVariable = 10;
        public double MaxPercentMDInCases = 10;
        public SelectionCondition SelectionConditions = new SelectionCondition();
        public bool CreateNewSpreadsheet;
        public bool CopyFormatting;
    }
}
