/*
 * COM-visible settings for matching cases between two files: a variable list for each file, plus
 * boolean switches for match type, unmatched and multiple cases, sorting and input order.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a2b2-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IMatchCasesSpecifications
    {
        string File1Variables { get; set; }
        string File2Variables { get; set; }
        /// <summary>
        /// Match type is three separate flags, so nothing here stops more than one from being set.
        /// </summary>
        bool MatchVariablesNumeric { get; set; }
        bool MatchVariablesText { get; set; }
        bool MatchVariablesAuto { get; set; }
        /// <summary>
        /// Unmatched-case options come in two sets, the second suffixed with 2. Each set is four
        /// separate booleans, with no exclusivity enforced here.
        /// </summary>
        bool UnmatchedCasesFillMD { get; set; }
        bool UnmatchedCasesDelete { get; set; }
        bool UnmatchedCasesCartesian { get; set; }
        bool UnmatchedCasesAbort { get; set; }
        bool UnmatchedCasesFillMD2 { get; set; }
        bool UnmatchedCasesDelete2 { get; set; }
        bool UnmatchedCasesCartesian2 { get; set; }
        bool UnmatchedCasesAbort2 { get; set; }
        bool MultipleCasesFillMD { get; set; }
        bool MultipleCasesCopyDown { get; set; }
        bool DropMultiplesFile1 { get; set; }
        bool DropMultiplesFile2 { get; set; }
        bool PreserveInputOrder { get; set; }
        bool File1DataIsSorted { get; set; }
        bool File2DataIsSorted { get; set; }
        bool MatchLikeSQL { get; set; }
    }
}
