/*
 * Holds view-model state for a generalized cluster analysis node: which cluster quality statistics
 * to show, one distribution type per continuous variable, and a result type.
 * GeneralizedClusterAnalysisSpecifications keeps the distribution choices in two forms:
 * ItemCollection, which pairs each variable name with its type for display, and
 * m_ListOfDistribution, a plain integer array used for persistence. SelectVariables clears the
 * array and calls InitializeDisplay to rebuild the display items. SaveDistributions copies the
 * displayed types back into the array. During macro recording the array is written as text through
 * ListOfDistributionsMacroText rather than as raw XML.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

using AlreRen.STATISTICA.NET.Include.Support;


using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedLinearModels;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.GeneralizedClusterAnalysis
{
    #region ClusterQualityStatisticsSelectionDialog class
    [ComVisible(false)]
    public class ClusterQualityStatisticsSelectionDialog : Specifications
    {
        /// <summary>
        /// CCC starts selected and PseudoF and Silhouette start cleared; each setter raises a
        /// change notification under its own property name.
        /// </summary>
        private bool m_bCCC = true;
        public bool CCC
        {
            get
            {
                return m_bCCC;
            }
            set
            {
                m_bCCC = value;
                this.OnPropertyChanged("CCC");
            }
        }
        #region Constructors
        public ClusterQualityStatisticsSelectionDialog()
        {
        }
        #endregion
        private bool m_bPseudoF = false;
        public bool PseudoF
        {
            get
            {
                return m_bPseudoF;
            }
            set
            {
                m_bPseudoF = value;
                this.OnPropertyChanged("PseudoF");
            }
        }
        private bool m_bSilhouette = false;
        public bool Silhouette
        {
            get
            {
                return m_bSilhouette;
            }
            set
            {
                m_bSilhouette = value;
                this.OnPropertyChanged("Silhouette");
            }
        }
    }
    #endregion
    #region GeneralizedClusterAnalysisSpecifications
    [Guid("c9e2a1d8-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class GeneralizedClusterAnalysisSpecifications : GeneralizedClusterAnalysisSpecs, IGeneralizedClusterAnalysisSpecifications
    {
        [XmlIgnore]
        public List<DisplayDistributionsList> ItemCollection
        {
            get
            {
                return m_DistributionsCollections;
            }
            set
            {
                m_DistributionsCollections = value;
                this.OnPropertyChanged("ItemCollection");
            }
        }
        /// <summary>
        /// Starts as an empty list rather than null, so ItemCollection can be enumerated before
        /// InitializeDisplay runs.
        /// </summary>
        private List<DisplayDistributionsList> m_DistributionsCollections = new List<DisplayDistributionsList>();
        private int[] m_ListOfDistribution;
        public int[] ListOfDistribution
        {
            get
            {
                // While the macro-recording flag is set, a stored array is hidden here and emitted
                // as text by ListOfDistributionsMacroText instead.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro) && m_ListOfDistribution != null)
                    return (null);
                return m_ListOfDistribution;
            }
            set
            {
                if (value != null && value != null)
                    m_ListOfDistribution = value;
                else
                    m_ListOfDistribution = null;
            }
        }

        /// <summary>
        /// Returns true whenever an array is stored, including an empty one.
        /// </summary>
        public bool ShouldSerializeListOfDistributions()
        {
            return m_ListOfDistribution != null;
        }
        [XmlIgnore]
        public object ListOfDistributions
        {
            get
            {
                return ListOfDistribution;
            }
            set
            {
                // Any array is converted to int[] through ConvertToArray<int>. A null or non-array
                // value leaves the stored list unchanged.
                if (value != null && value is System.Array)
                {
                    ListOfDistribution = AlreRen.STATISTICA.NET.Include.Support.HelperFunctions.ConvertToArray<int>(value);
                }
                else if (value != null && value is int[])
                {
                    ListOfDistribution = value as int[];
                }
            }
        }

        [XmlElement("ListOfDistributions")]
        public string ListOfDistributionsMacroText
        {
            // Outside macro recording this returns null. The setter discards its input, so reading
            // this element back does not repopulate the list.
            get
            {
                //We only use it for the recordMacro phase
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return AlreRen.STATISTICA.NET.Include.Support.MacroRecordingHelper.recordArray<System.Int32>(m_ListOfDistribution);
                return (null);
            }
            set
            {
            }
        }

        public void InitializeDisplay()
        {
            // Runs only when ParametersObject is a GeneralizedClusterAnalysis. Variable names come
            // from the model's continuous predictors when UsePreviousVariableSelection is set,
            // otherwise from the third-variable string in QuickSpecifications.
            if (ParametersObject != null && ParametersObject is GeneralizedClusterAnalysis)
            {
                GeneralizedClusterAnalysis parametersObject = ParametersObject as GeneralizedClusterAnalysis;
                string[] continuousBarBaseVarNames = null;
                if (UsePreviousVariableSelection)
                {
                    InputDescriptorInfo inputDescriptor = null;
                    if (ParametersObject != null && ((ViewModelMainBase)ParametersObject).ModelInterface != null)
                    {
                        inputDescriptor = (InputDescriptorInfo)((ViewModelMainBase)ParametersObject).ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null);
                    }
                    if (null != inputDescriptor && null != inputDescriptor.ArrayContinuousPredictorVariables())
                    {
                        continuousBarBaseVarNames = inputDescriptor.ArrayContinuousPredictorVariables();
                    }
                }
                else
                {
                    continuousBarBaseVarNames = InputDescriptor != null ? InputDescriptor.VariablesStringToArray(parametersObject.QuickSpecifications.ThirdVariableString) : null;
                }


                List<DisplayDistributionsList> displayItems = new List<DisplayDistributionsList>();


                // Zero when there are no names or no QuickSpecifications, which leaves
                // ItemCollection empty.
                int numVariables = parametersObject.QuickSpecifications != null && null != continuousBarBaseVarNames ? continuousBarBaseVarNames.Length : 0;

                // A stored list whose length no longer matches the variable count is discarded.
                // For example, three stored types against four variables resets the list, and all
                // four variables show Normal.
                if (null != m_ListOfDistribution && m_ListOfDistribution.Length != numVariables)
                    m_ListOfDistribution = null;
                bool hasListOfDistribution = m_ListOfDistribution != null;
                int iDistributionType = (int)DisplayDistributionsList.enumDistributionType.Normal;
                // In this case the fresh array stays all zeros, because the loop writes to it only
                // when a list already existed. It is filled later by SaveDistributions.
                if (!hasListOfDistribution)
                    m_ListOfDistribution = new int[numVariables];
                int iDist = 0;
                int iDisplayDistType = 3;
                if (parametersObject.QuickSpecifications != null && null != continuousBarBaseVarNames)
                {
                    for (int iVar = 0; iVar < continuousBarBaseVarNames.Length; iVar++)
                    {
                        if (hasListOfDistribution)
                        {
                            // Non-positive entries are repaired in place to Normal (1). For
                            // example, a stored [0, 3] becomes [1, 3], and the two items display
                            // types 1 and 3.
                            if (m_ListOfDistribution[iDist] <= 0)
                                m_ListOfDistribution[iDist] = iDistributionType;
                            iDisplayDistType = (int)m_ListOfDistribution[iDist];
                            iDist++;
                        }
                        else
                        {
                            iDisplayDistType = iDistributionType;
                        }
                        displayItems.Add(new DisplayDistributionsList()
                        {
                            PredVariable = continuousBarBaseVarNames[iVar],
                            DistributionType = iDisplayDistType
                        });
                    }
                }
                // Replaces the whole list through the property setter, so bound views are notified
                // once rather than once per item.
                ItemCollection = displayItems;
            }
        }


        public override void SelectVariables(object val)
        {
            // The base selection runs first, so ThirdVariableString already holds the new
            // selection when it is read below.
            base.SelectVariables(val);

            string[] stringInputs = null;
            int nThirdVarCount = ThirdVariablesCount;

            if (nThirdVarCount > 0)
            {
                stringInputs = new string[nThirdVarCount];
                string[] currentvariables = InputDescriptor.VariablesStringToArray(ThirdVariableString);
                for (int i = 0; i < nThirdVarCount; i++)
                    stringInputs[i] = currentvariables[i];
            }

            // Clearing the stored list before rebuilding means a new variable selection starts
            // every variable at Normal, instead of mapping old types onto new positions.
            if (ThirdVariableString != null)
            {
                m_ListOfDistribution = null;
                InitializeDisplay();
            }
        }

        internal void SaveDistributions()
        {
            // Copies each item's DistributionType in display order, so position i in the array
            // matches variable i. A null or empty collection stores null.
            if (ItemCollection != null && ItemCollection.Count > 0)
            {
                m_ListOfDistribution = new int[ItemCollection.Count];
                int i = 0;
                foreach (var item in ItemCollection)
                {
                    m_ListOfDistribution[i++] = item.DistributionType;
                }
            }
            else
                m_ListOfDistribution = null;
        }

        public override void WireCommands(object pMainParametersObject)
        {
            base.WireCommands(pMainParametersObject);
        }
        #region Constructors
        public GeneralizedClusterAnalysisSpecifications()
        {
        }
        #endregion
    }
    #endregion
    #region DisplayDistributionsList
    [Guid("c9e2a1d9-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class DisplayDistributionsList : AlreRen.STATISTICA.NET.Include.ViewModel.ViewModelBase
    {
        private string m_PredVariable;
        public string PredVariable
        {
            get
            {
                return m_PredVariable;
            }
            set
            {
                m_PredVariable = value;
                this.OnPropertyChanged("PredVariable");
            }
        }

        /// <summary>
        /// Numeric values 1 to 3 are the integers stored in DistributionType and
        /// m_ListOfDistribution. InitializeDisplay uses Normal as the default.
        /// </summary>
        internal enum enumDistributionType
        {
            Normal = 1,
            LogNormal = 2,
            Poisson = 3
        }

        /// <summary>
        /// Items built by InitializeDisplay always receive an explicit type, so this initial value
        /// applies only to items created without setting DistributionType.
        /// </summary>
        private int m_DistributionType = 5;
        public int DistributionType
        {
            get
            {
                return m_DistributionType;
            }
            set
            {
                m_DistributionType = value;
                this.OnPropertyChanged("DistributionType");
            }
        }
    }
    #endregion
    #region GeneralizedClusterAnalysisResult
    /// <summary>
    /// Adds only a constructor to GeneralizedClusterAnalysisResults, giving that result type its
    /// own COM identity.
    /// </summary>
    [Guid("c9e2a1db-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class GeneralizedClusterAnalysisResult : GeneralizedClusterAnalysisResults, IGeneralizedClusterAnalysisResults
    {
        #region Constructors
        public GeneralizedClusterAnalysisResult()
        {
        }
        #endregion
    }
    #endregion
}
