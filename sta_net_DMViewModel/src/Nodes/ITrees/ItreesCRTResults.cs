/*
 * Holds the output options for CRT tree results, which bound screens and XML saving both read. One
 * private enum field records the chosen grow option, and GrowTreeNone plus the three grow booleans
 * are views of it. Each grow setter except GrowTreeNone notifies its sibling options and asks the
 * owner's CRT specifications to refresh EnableTreeSequence. The owner is reached through
 * ParametersObject, and Specs and QuickSpecification read specifications from it by two different
 * routes. The ShouldSerialize methods decide what reaches XML: each grow option only while it is
 * selected, the tree sequence always, and start tree, end tree and AllSamples never.
 */
using System.CodeDom.Compiler;
using System.Windows;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.ITrees
{
    /// <summary>
    /// Shared results for CRT trees; not exposed to COM.
    /// </summary>
    [ComVisible( false )]
    public class ItreesCRTResults : TreeClassificationResults
    {
        #region Constructors

        public ItreesCRTResults()
        {
        }
        #endregion Constructors

        /// <summary>
        /// Exactly one grow option holds at a time; None means no option is chosen.
        /// </summary>
        private enum GreeTreeOptions
        {
            /// <summary>
            /// None is never the starting value; it is reached only through GrowTreeNone set to
            /// true or a grow setter given false.
            /// </summary>
            None,
            GrowTree,
            GrowAndPruneTree,
            GrowOneLevelOfTree
        }

        /// <summary>
        /// Starts at GrowTree, so a new or deserialised result reads GrowTree true and the other
        /// grow options false until XML or a control picks another. Of the flags below, only
        /// TreeLayout and TerminalNodes start true.
        /// </summary>
        private GreeTreeOptions m_GrowTree = GreeTreeOptions.GrowTree;
        private bool m_bTreeBrower;
        private bool m_bTreeLayout = true;
        private bool m_bScrollableTree;
        private bool m_bAdvancedScrollableTree;
        private bool m_bTerminalNodes = true;
        private bool m_bImportanceGraph;
        private bool m_bTreeSequence;
        private bool m_PredictorDetails;

        /// <summary>
        /// Null when there is no owner or the owner's specifications are not CRT ones.
        /// </summary>
        [XmlIgnore]
        public ItreesCRTSpecifications Specs
        {
            get
            {
                ItreesCRTSpecifications crtSpecs = null;

                // The owner's QuickSpecifications is read fresh on each get, and the as cast turns
                // a non-CRT specifications object into null.
                if ( ParametersObject != null && ParametersObject is DataMiningViewModelMainBase )
                {
                    crtSpecs = ( ParametersObject as DataMiningViewModelMainBase ).QuickSpecifications as
                               ItreesCRTSpecifications;
                }

                return crtSpecs;
            }
        }

        /// <summary>
        /// False here; the classification and regression result classes override it to return true.
        /// </summary>
        [XmlIgnore]
        public virtual bool IsCRT

        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Both overrides fix the gain/lift chart and all-samples text to false for every CRT
        /// result, whatever the owner.
        /// </summary>
        [XmlIgnore]
        public override bool IsGainLiftChartVisible
        {
            get
            {
                return false;
            }
        }

        [XmlIgnore]
        public override bool IsTextAllSamples
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Only a classification owner yields specifications; for regression owners it returns
        /// null.
        /// </summary>
        [XmlIgnore]
        public ItreesCRTSpecifications QuickSpecification
        {
            get
            {
                if ( ParametersObject != null && ParametersObject is ItreesCRTClassification )
                {
                    ItreesCRTClassification cls = ( ItreesCRTClassification )ParametersObject;

                    if ( ParametersObject == null )
                    {
                        return null;
                    }
                    // This returns the classification node's own Specifications, not the
                    // QuickSpecifications that Specs reads.
                    return cls.Specifications;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The setter ignores the value and only raises notices, so a bound control can force a
        /// refresh.
        /// </summary>
        [XmlIgnore]
        public bool IsCrossValidationTreeSequenceChecked
        {
            get
            {
                // Goes through QuickSpecification, so with a regression owner or no owner this
                // always reads false.
                if ( ( QuickSpecification != null ) && ( QuickSpecification.CrossValidateTreeSequence ) )
                {
                    return true;
                }
                return false;
            }
            set
            {
                // Raising these three names lets controls bound to the cross-validation check, the
                // tree sequence and v-fold cross-validation re-read their state.
                OnPropertyChanged( "IsCrossValidationTreeSequenceChecked" );
                OnPropertyChanged( "TreeSequence" );
                OnPropertyChanged( "UseVFoldCrossValidation" );
            }
        }

        /// <summary>
        /// True whenever the owner is null or not a CRT node.
        /// </summary>
        [XmlIgnore]
        public virtual bool IsCHAIDAnalysis
        {
            get
            {
                if ( ParametersObject != null )
                {
                    // Classification is tested as the concrete class and regression through its
                    // interface; any other non-null owner falls through to true.
                    if ( ParametersObject is ItreesCRTClassification || ParametersObject is IItreesCRTRegression )
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Setting true clears the choice; setting false does nothing and raises no notice.
        /// </summary>
        public bool GrowTreeNone
        {
            get
            {
                return m_GrowTree == GreeTreeOptions.None;
            }
            set
            {
                if ( value )
                {
                    m_GrowTree = GreeTreeOptions.None;
                }
            }
        }

        /// <summary>
        /// Each grow option is written to XML only while it is selected, so the saved XML holds
        /// just the current one.
        /// </summary>
        public bool ShouldSerializeGrowTreeNone()
        {
            // Since m_GrowTree always holds one of the four values, this and the three methods
            // below together write exactly one grow element.
            return GrowTreeNone;
        }

        /// <summary>
        /// The specifications are told too, since EnableTreeSequence depends on GrowAndPruneTree.
        /// </summary>
        private void NotifyGreeTreeOptions()
        {
            // GrowTreeNone is not in this list, so a control bound to it is not told when another
            // option moves the choice away from None.
            OnPropertyChanged( "GrowTree" );
            OnPropertyChanged( "GrowAndPruneTree" );
            OnPropertyChanged( "GrowOneLevelOfTree" );

            // Specs is null when the owner has no CRT specifications, and then only the three
            // notices above go out.
            if ( Specs != null )
            {
                Specs.NotifyEnableTreeSequence();
            }
        }

        public bool GrowTree
        {
            get
            {
                return m_GrowTree == GreeTreeOptions.GrowTree;
            }
            set
            {
                // Reset first, so setting false leaves None rather than the previous option.
                m_GrowTree = GreeTreeOptions.None;
                if ( value )
                {
                    m_GrowTree = GreeTreeOptions.GrowTree;
                }
                NotifyGreeTreeOptions();
            }
        }

        public bool ShouldSerializeGrowTree()
        {
            return GrowTree;
        }

        public bool GrowAndPruneTree
        {
            get
            {
                return m_GrowTree == GreeTreeOptions.GrowAndPruneTree;
            }
            set
            {
                // Example: with GrowTree selected, a binding that writes false to GrowAndPruneTree
                // still resets m_GrowTree to None, so GrowTree then reads false too; a false write
                // to any of the three grow setters clears whichever option is selected.
                m_GrowTree = GreeTreeOptions.None;
                if ( value )
                {
                    m_GrowTree = GreeTreeOptions.GrowAndPruneTree;
                }
                NotifyGreeTreeOptions();
            }
        }

        public bool ShouldSerializeGrowAndPruneTree()
        {
            return GrowAndPruneTree;
        }

        public bool GrowOneLevelOfTree
        {
            get
            {
                return m_GrowTree == GreeTreeOptions.GrowOneLevelOfTree;
            }
            set
            {
                m_GrowTree = GreeTreeOptions.None;
                if ( value )
                {
                    m_GrowTree = GreeTreeOptions.GrowOneLevelOfTree;
                }
                NotifyGreeTreeOptions();
            }
        }

        public bool ShouldSerializeGrowOneLevelOfTree()
        {
            return GrowOneLevelOfTree;
        }

        public bool TreeBrower
        {
            get
            {
                return m_bTreeBrower;
            }
            set
            {
                m_bTreeBrower = value;
                OnPropertyChanged( "TreeBrower" );
            }
        }

        public bool TreeLayout
        {
            get
            {
                return m_bTreeLayout;
            }
            set
            {
                m_bTreeLayout = value;
                OnPropertyChanged( "TreeLayout" );
            }
        }

        public bool ScrollableTree
        {
            get
            {
                return m_bScrollableTree;
            }
            set
            {
                m_bScrollableTree = value;
                OnPropertyChanged( "ScrollableTree" );
            }
        }

        public bool AdvancedScrollableTree
        {
            get
            {
                return m_bAdvancedScrollableTree;
            }
            set
            {
                m_bAdvancedScrollableTree = value;
                OnPropertyChanged( "AdvancedScrollableTree" );
            }
        }

        public bool TerminalNodes
        {
            get
            {
                return m_bTerminalNodes;
            }
            set
            {
                m_bTerminalNodes = value;
                OnPropertyChanged( "TerminalNodes" );
            }
        }

        /// <summary>
        /// Start and end tree values are never written for CRT results, so on reload they keep
        /// whatever the base class starts them at.
        /// </summary>
        public override bool ShouldSerializeStartTree()
        {
            return false;
        }

        public override bool ShouldSerializeEndTree()
        {
            return false;
        }

        public bool PredictorStatisticsForAllNodes
        {
            get
            {
                return m_PredictorDetails;
            }
            set
            {
                m_PredictorDetails = value;
                OnPropertyChanged( "PredictorStatisticsForAllNodes" );
            }
        }

        public bool ImportanceGraph
        {
            get
            {
                return m_bImportanceGraph;
            }
            set
            {
                m_bImportanceGraph = value;
                OnPropertyChanged( "ImportanceGraph" );
            }
        }

        /// <summary>
        /// Besides its own setter, the IsCrossValidationTreeSequenceChecked setter also raises this
        /// property's notice.
        /// </summary>
        public bool TreeSequence
        {
            get
            {
                return m_bTreeSequence;
            }
            set
            {
                m_bTreeSequence = value;
                OnPropertyChanged( "TreeSequence" );
            }
        }

        /// <summary>
        /// Always written to XML, unlike the grow options.
        /// </summary>
        public virtual bool ShouldSerializeTreeSequence()
        {
            // Virtual so a derived result can override it; here the value is written even when
            // false.
            return true;
        }

        /// <summary>
        /// Another name for AllSamples, which is not written itself; this name carries the value in
        /// XML, and only when true.
        /// </summary>
        public bool SurrogateDataSet
        {
            get
            {
                // Reads and writes pass straight to AllSamples, so both names always hold the same
                // value.
                return AllSamples;
            }
            set
            {
                AllSamples = value;
                OnPropertyChanged( "SurrogateDataSet" );
            }
        }

        public bool ShouldSerializeSurrogateDataSet()
        {
            return SurrogateDataSet;
        }

        /// <summary>
        /// With this false, the value reaches XML under the SurrogateDataSet name alone rather than
        /// under both names.
        /// </summary>
        public override bool ShouldSerializeAllSamples()
        {
            return false;
        }

    }
}
