/*
 * COM-visible settings for an enterprise data configuration: a path string, plus booleans for
 * requerying on run and for which dialogs to show. Every member is a plain property with no
 * linkage enforced between them.
 */
using System;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a32e-3d45-11d4-9ff4-00c04fa0d540")]
    public interface IEnterpriseDataConfigurationSpecifications
    {
        string DataConfigurationPath { get; set; }
        bool RequeryOnRun { get; set; }
        bool ShowDefiningDataDialog { get; set; }
        bool ShowSQLCriteriaDialog { get; set; }
        bool ShowOLEDBParametersDialog { get; set; }
        bool ShowSubstitutionBasedParametersDialog { get; set; }
    }
}
