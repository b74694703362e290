/*
 * COM-visible settings for concatenation: a variable list for each file, plus three booleans for
 * handling unmatched cases.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a2b7-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IConcatenateVariablesSpecifications
    {
        string File1Variables { get; set; }
        string File2Variables { get; set; }
        /// <summary>
        /// The three unmatched-case flags are independent booleans, and nothing here keeps exactly
        /// one of them set.
        /// </summary>
        bool UnmatchedCasesFillMD { get; set; }
        bool UnmatchedCasesDelete { get; set; }
        bool UnmatchedCasesAbort { get; set; }
    }
}
