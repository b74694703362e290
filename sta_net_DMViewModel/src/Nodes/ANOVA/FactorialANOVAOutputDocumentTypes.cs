/*
 * Output document kinds for the node, numbered by position from scNone 0 to scMatrix 3; reordering
 * the members renumbers them for COM callers.
 */
using System;

using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ANOVA
{
    [Guid("d4313a07-3eaa-46ce-be23-0d8082e5f0a5")]
    [ComVisible(true)]
    public enum FactorialANOVAOutputDocumentTypes
    {
        scNone,
        scDistanceMatrix,
        scDescriptiveStatistics,
        scMatrix

    };



}
