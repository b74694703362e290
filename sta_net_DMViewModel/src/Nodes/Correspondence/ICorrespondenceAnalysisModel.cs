/*
 * Dialog handlers for correspondence analysis, hidden from COM. They cover grouping codes, table
 * structure, a frequency count variable and supplementary columns, and each takes a sender and
 * ViewModelEventArgs.
 */
using System;

using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.Correspondence
{
    [ComVisible(false)]
    public interface ICorrespondenceAnalysisModel
    {
        void Parameters_SelectCodes4GroupingVariables(Object sender, ViewModelEventArgs e);

        void Parameters_SpecifyStructureOfTable(Object sender, ViewModelEventArgs e);

        void Parameters_SelectVariableWithFrequenciesCounts(Object sender, ViewModelEventArgs e);

        void Parameters_SelectSupplementaryColumnsVariables(Object sender, ViewModelEventArgs e);
    }
}
