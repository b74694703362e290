using Newtonsoft.Json;
using STAAdsrExtLib;
using STAAlgLib;
using STACluster;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.Support.NamedMatrix;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;

namespace AlreRen.DataMinerNodes.ViewModel.JTC
{
    [Guid("c9e2a47d-3d45-11d4-9ff4-00c04fa0d540")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface IJoiningTreeClusteringSpecifications
    {
    }

    /// <summary>
    /// COM-visible wrapper; behaviour comes from JoiningTreeClusteringSpecs.
    /// </summary>
    [Guid("c9e2a479-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class JoiningTreeClusteringSpecifications : JoiningTreeClusteringSpecs, IJoiningTreeClusteringSpecifications
    {
        public JoiningTreeClusteringSpecifications()
        {
        }
    }

    #region SpecsClass
    /// <summary>
    /// Joining tree options; only the variable string used for macros is overridden here.
    /// </summary>
    public class JoiningTreeClusteringSpecs : DataMiningAnalysis.Specifications
    {
        // Variables when used from macro or from node will not be the ones selected in the Variables panel, but will
        // be the ones given by the "Cases" combo in the Input parameters panel of the Specifications tab.
        protected override string VariablesInternalUse
        {
            get
            {
                // During macro recording the quoted first variable is used in place of the panel
                // selection.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", MacroValue(FirstVariableDisplay));
                }
                else
                {
                    return m_VariablesStringForMacro;
                }
            }
        }
    }
    #endregion
}
