/*
 * Declares the regression results specifications with no members of its own, so all settings and
 * behavior come from SANNRegressionClassificationResultsSpecifications.
 */
using System.Xml.XPath;
using System.Windows;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.SANN
{
    #region MLPViewModelResultsSpecifications
    public class SANNRegressionResultsSpecifications : SANNRegressionClassificationResultsSpecifications
    {
    }
    #endregion
}
