/*
 * Unstacking node settings exposed over COM. They include row, column and value variable lists as
 * strings, enum-typed aggregation and multiple-ID handling, a free-form AggregateExpression, and
 * sorting, MD and variable-order switches. A name separator and a cap on output variables complete
 * the set. MultipleIDType, declared below, is COM-visible with its own Guid, so its numbers are
 * part of the interface contract.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true)]
    [Guid("c9e2a324-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IUnstackingSpecifications
    {
        //     String RowVariables;
        string RowVariables
        {
            set; get;
        }

        //     String ColumnVariables;
        string ColumnVariables
        {
            set; get;
        }

        //     String ValueVariables;
        string ValueVariables
        {
            set; get;
        }

        //     int AggregateType;
        AggregateType AggregateType
        {
            set; get;
        }

        //     int MultipleIDType;
        MultipleIDType MultipleIDType
        {
            // MultipleIDType's members run from 0 through 10 with no gaps. scXTabMIDError is 0, so
            // a zero-initialised value selects it.
            set; get;
        }

        //     String AggregateExpression;
        string AggregateExpression
        {
            set; get;
        }

        //     BOOL Sorted;
        bool Sorted
        {
            set; get;
        }

        //     BOOL IncludeUnselectedVariables;
        bool IncludeUnselectedVariables
        {
            set; get;
        }

        //     BOOL InitialPass;
        bool InitialPass
        {
            set; get;
        }

        //     BOOL MDAsValidValue;
        bool MDAsValidValue
        {
            set; get;
        }

        //     BOOL PreserveVariableOrder;
        bool PreserveVariableOrder
        {
            set; get;
        }

        //     BOOL SortOutputByVariables;
        bool SortOutputVariables
        {
            set; get;
        }

        //     String VariableNameSeparator;
        string VariableNameSeparator
        {
            set; get;
        }

        //     int MaxNbOutputVariables;
        int MaxNbOutputVariables
        {
            // MaxNbOutputVariables is a signed int with no lower bound set here, so zero or
            // negative values reach the implementation unchecked.
            set; get;
        }

    }

    [ComVisible(true)]
    [Guid("aa8181dc-9ef0-4c83-84a4-01923957afa1")]
    public enum MultipleIDType
    {
        scXTabMIDError = 0,
        scXTabMIDMin = 1,
        scXTabMIDMax = 2,
        scXTabMIDFirst = 3,
        scXTabMIDLast = 4,
        scXTabMIDMean = 5,
        scXTabMIDMedian = 6,
        scXTabMIDValidN = 7,
        scXTabMIDSum = 8,
        scXTabMIDStdDev = 9,
        scXTabMIDVariance = 10
    }
}
