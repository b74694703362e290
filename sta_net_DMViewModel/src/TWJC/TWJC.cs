/*
 * Declares two COM-visible types for two-way joining clustering: an enum of document kinds and an
 * interface of option properties.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using STATISTICA;
using System.Windows.Markup;
using System.Resources;
using System.Windows;
using System.Web.UI.WebControls;
using System.Runtime.InteropServices;
namespace AlreRen.DataMinerNodes.ViewModel.TWJC
{
    /// <summary>
    /// A fixed GUID keeps the COM identity stable across builds.
    /// </summary>
    [Guid("6ae96edd-55a3-420b-8ea6-6b185d6dde3e")]
    [ComVisible(true)]
    public enum TwoWayJoiningClusteringDocumentTypes
    {
        /// <summary>
        /// Zero is the default, so an unset value reads as scNone; later members are 1 to 3.
        /// </summary>
        scNone = 0,
        scDescriptiveStatisticsForCases,
        scDescriptiveStatisticsForVariables,
        scReorderedDataMatrix,
    };

    [Guid("c9e2a486-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    public interface ITwoWayJoiningClusteringSpecifications
    {
        string Variables { get; set; }
        bool UsePreviousVariableSelection { get; set; }
        double UserDefinedNumUpDown { get; set; }
        bool UserDefined { get; set; }
        bool ComputedFromData { get; set; }
        bool MDDeletionCaseWise { get; set; }
        bool MDDeletionMeanSubsitution { get; set; }
    }
}
