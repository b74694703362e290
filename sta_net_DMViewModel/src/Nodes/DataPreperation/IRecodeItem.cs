/*
 * Declares the dual COM interface for one recode row: the source variable, its recode conditions
 * as a single string, and an optional new output variable. The file also holds enums for the
 * recoding method and for row actions, both numbered from 1, so 0 matches no member.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    #region IRecodeItem
    [Guid("c9e2a116-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IRecodeItem
    {
        Boolean CreateNewVariable { get; set; }

        String NewVariableName { get; set; }
        String VariableName { get; set; }
        String RecodeConditions { get; set; }
    }
    #endregion

    [Guid("febb0ae5-4e68-429c-a40c-67936307819c")]
    [ComVisible(true)]
    public enum RecodeMethod
    {
        SimpleRecoding = 1,
        AdvancedRecoding = 2
    }

    [ComVisible(false)]
    public enum RecodeRowAction
    {
        SelectVariable = 1,
        DefineRecodeCondition = 2,
        DeleteRow = 3,
        AddRow = 4
    }
}
