/*
 * Declares the dual COM interfaces for an in-database sort node and its specifications, plus a
 * model interface hidden from COM. The model's single method loads variable lists for the
 * InDBSortSpec it is given. The specifications hold the variables as a string and as an array, the
 * sorted order as a string, and the available and sorted entries as observable collections. These
 * collections raise change notifications when items are added or removed.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;
using System.Collections.ObjectModel;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation
{
    #region IInDBSort
    [Guid("47450245-BC24-48EF-8E6D-7E4CDEB47FA3")]

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IInDBSort
    {
        InDBSortSpecifications Specifications { get; }

        Home Home { get; }
    }
    [ComVisible(false)]
    public interface IInDBSortModel
    {
        void Parameters_event_LoadVariableLists(InDBSortSpec sender);
    }
    #endregion

    #region IInDBSortSpecifications
    [Guid("47450245-BC24-48EF-8E6D-7E4CDEB47FA1")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IInDBSortSpecifications
    {
        String Variables { get; set; }
        String[] VariableList { get; set; }

        Boolean CreateSpreadsheet { get; set; }
        Int32 MaxRows { get; set; }

        Boolean AddAscending { get; set; }
        Boolean ShowAvailableSort { get; set; }

        String SortedVariableList { get; set; }

        Boolean SortAscendingStatus { get; set; }

        Boolean SortDescendingStatus { get; set; }

        /// <summary>
        /// The generic ObservableCollection&lt;T&gt; members are typed for .NET callers and not for
        /// IDispatch clients.
        /// </summary>
        ObservableCollection<InDBSortVariableListObject> AvailableVarList { get; set; }
        ObservableCollection<InDBSortVariableListObject> SortedVarList { get; set; }
    }
    #endregion
}
