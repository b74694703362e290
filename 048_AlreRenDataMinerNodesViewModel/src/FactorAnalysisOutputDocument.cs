using System.Runtime.InteropServices;
using STATISTICA.NET.Include.Command;
using STATISTICA.NET.Include.Command.Undo;
using WPFViewModels;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using REE = AlreRen.DataMinerNodes.Gateway.EEFunctions;
using STATISTICA.NET.Include.Commands;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Output choice for factor analysis, carrying the enum value behind a listed option.
    /// </summary>
    [ComVisible(false)]
    public class FactorAnalysisOutputDocument : OutputItem
    {
        public FactorAnalysisOutputDocumentTypes Value { get; set; }
    }
}
