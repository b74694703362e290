/*
 * COM-visible settings: two match-variable lists, one file variable list and three mode flags.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a2c1-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IMergeTextLabelsSpecifications
    {
        string Match1Variables { get; set; }
        string Match2Variables { get; set; }
        string File1Variables { get; set; }
        /// <summary>
        /// The three mode flags are separate booleans, and nothing here forces a single mode.
        /// </summary>
        bool MergeTextLabelsModeReplaceText { get; set; }
        bool MergeTextLabelsModeRemoveText { get; set; }
        bool MergeTextLabelsModeMergeText { get; set; }
    }
}
