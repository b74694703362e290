/*
 * COM-visible settings for merging variables across two files. They have the same members as the
 * match-cases settings, plus Match1Variables and Match2Variables, which are kept as lists separate
 * from the file variable lists.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a2ad-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IMergeVariablesSpecifications
    {
        string Match1Variables { get; set; }
        string Match2Variables { get; set; }
        string File1Variables { get; set; }
        string File2Variables { get; set; }
        bool MatchVariablesNumeric { get; set; }
        bool MatchVariablesText { get; set; }
        bool MatchVariablesAuto { get; set; }
        /// <summary>
        /// As in the match-cases settings, unmatched-case handling is two sets of four flags, the
        /// second suffixed with 2, with no exclusivity enforced.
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
