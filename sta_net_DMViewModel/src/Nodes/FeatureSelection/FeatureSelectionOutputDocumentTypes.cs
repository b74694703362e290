/*
 * Defines the COM-visible enum of output document choices for feature selection. scNone is 0, so
 * it is also the value of an unset field.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.FeatureSelection
{
    #region FeatureSelectionOutputDocumentTypes
    [Guid("c5ac4bd1-8ecc-4e8b-877c-a856bd7fa4cb")]
    [ComVisible(true)]
    public enum FeatureSelectionOutputDocumentTypes
    {
        scNone = 0,
        scFeatureSelectedInputSubset = 1,
        scSummaryBestKPredictors = 2,
        scFeatureSelectedInputDescriptor = 3
    }
    #endregion
}
