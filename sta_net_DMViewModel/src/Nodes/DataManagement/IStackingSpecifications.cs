/*
 * Stacking node settings exposed over COM: the input Variables and the destination and code
 * variable names, all as strings, an int MultipleSeriesStack, and six switches for OmitMD, text
 * output, interleaving, unstacked variables and output variable types.
 */
using System;
using System.Runtime.InteropServices;
using STATISTICA;


namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true)]
    [Guid("c9e2a31f-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IStackingSpecifications
    {
        //     String Variables;
        string Variables
        {
            set; get;
        }

        //     String DestinationVariableName;
        string DestinationVariableName
        {
            set; get;
        }

        //     String CodeVariableName;
        string CodeVariableName
        {
            set; get;
        }

        //     int MultipleSeriesStack;
        int MultipleSeriesStack
        {
            // MultipleSeriesStack is a plain int with no enum, so only the code that reads it
            // defines its accepted codes.
            set; get;
        }

        //     BOOL OmitMD;
        bool OmitMD
        {
            set; get;
        }

        //     BOOL CreateTextVariable;
        bool CreateTextVariable
        {
            set; get;
        }

        //     BOOL InterleaveOutput;
        bool InterleaveOutput
        {
            set; get;
        }

        //     BOOL IncludeUnstackedVariables;
        bool IncludeUnstackedVariables
        {
            set; get;
        }

        //     BOOL SeparateOutputVariablesByType;
        bool SeparateOutputVariablesByType
        {
            set; get;
        }

        //     BOOL CreateOutputVariablesOfAllTypes;
        bool CreateOutputVariablesOfAllTypes
        {
            set; get;
        }

    }
}
