/*
 * Declares the COM-visible interfaces for an in-database filter of duplicate cases and for its
 * specifications. The specifications hold input and output variables both as a string and as a
 * string array, along with spreadsheet output options. A model interface that COM cannot see
 * declares two methods shaped like event handlers.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.InDBDataPreparation
{
    #region IInDBFilterDuplicateCases
    [Guid("7C0DE5DA-30B9-4DF8-AF70-F88326FB4B03")]

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IInDBFilterDuplicateCases
    {
        InDBFilterDuplicateCasesSpecifications Specifications { get; }

        Home Home { get; }
    }
    /// <summary>
    /// Both methods take the usual (sender, EventArgs) pair, so they can be attached directly as
    /// event handlers.
    /// </summary>
    [ComVisible(false)]
    public interface IInDBFilterDuplicateCasesModel
    {
        void Variables(Object sender, EventArgs e);
        void VariablesOut(Object sender, EventArgs e);
    }
    #endregion

    #region IInDBFilterDuplicateCasesSpecifications
    [Guid("7C0DE5DA-30B9-4DF8-AF70-F88326FB4B01")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IInDBFilterDuplicateCasesSpecifications
    {
        String Variables { get; set; }
        String[] VariableList { get; set; }

        String VariablesOut { get; set; }
        String[] VariableOutList { get; set; }

        Boolean CreateSpreadsheet { get; set; }
        Int32 MaxRows { get; set; }

    }
    #endregion
}
