/*
 * COM-visible settings holding one variable list per input file, both as plain strings. The
 * interface fixes no list format.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a2bc-3d45-11d4-9ff4-00c04fa0d540")]
    public interface ICartesianVariablesSpecifications
    {
        string File1Variables { get; set; }
        string File2Variables { get; set; }
    }
}
