/*
 * Declares the dual COM interface for ID-based ETL options, plus the two enums for how multiple
 * and unmatched cases are handled. Dual interfaces give early-bound clients fixed vtable slots in
 * member order, so new members belong at the end. The interface does not link each enum to the
 * Boolean properties named after its values.
 */
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation.ETL
{
    #region IETLObjectIDBased
    [Guid("c9e2a37f-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IETLObjectIDBased
    {
        String Variables { get; set; }
        Object ParameterCollection { get; set; }

        Boolean PreserveOrderInData { get; set; }

        /// <summary>
        /// The Booleans below repeat the enum values one by one, and nothing here keeps the two
        /// forms in agreement.
        /// </summary>
        MultipleCaseActionType MultipleCases { get; set; }
        UnmatchedCasesActionType UnmatchedCases { get; set; }
        Boolean MultipleCasesFillWithMD { get; set; }
        Boolean bCopyDown { get; set; }
        Boolean UnmatchedCasesFillWithMD { get; set; }
        Boolean DeleteCases { get; set; }
        Boolean GenerateCartesian { get; set; }
        Boolean AbortMerge { get; set; }
    }
    #endregion

    public enum MultipleCaseActionType
    {
        FillWithMD = 0,
        CopyDown = 1
    }

    public enum UnmatchedCasesActionType
    {
        FillWithMD = 0,
        DeleteCases = 1,
        GenerateCartesian = 2,
        AbortMerge = 3
    }
}
