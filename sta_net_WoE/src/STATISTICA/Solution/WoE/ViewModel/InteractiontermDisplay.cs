using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using AlreRen.STATISTICA.Solution.WoE.Model;
using AlreRen.STATISTICA.Solution.Resources.WoE;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    /// <summary>
    /// Contains all the woe information for an Interaction in a ViewModel/MVVM pattern - this is the 'model' side of this.
    /// </summary>
    public class InteractiontermDisplay : ViewModelBase
    {
        #region Private Members (with Properties)

        //the reference to the interaction term this viewModel is associated with.
        private InteractionTerm m_InteractionTerm;

        private SerializedGraph m_WoEGraph;

        private SerializedGraph m_LogOdds;

        private List<InteractionCrossTab> m_ListCrossTab = null;

        /// <summary>
        /// Returns true only when the owning WoE view model has the model-node flag set and the
        /// graph has no source. A graph that does have a source is still serialized, but its
        /// ResourceFileName is first replaced with the update-to-view-graphs message. This means
        /// the check changes the graph as a side effect of being asked.
        /// </summary>
        private bool NotSerializeForWoEModelNode(SerializedGraph serGraph)
        {
            if (m_InteractionTerm != null && m_InteractionTerm.InteractionViewModel != null && m_InteractionTerm.InteractionViewModel.WoEViewModel != null)
            {
                var flag = m_InteractionTerm.InteractionViewModel.WoEViewModel.IsFlagSet(XMLSerializationIdentifiers.xmlRecordForModelNode);
                if (flag && serGraph != null && serGraph.Source != null)
                {
                    serGraph.ResourceFileName = Messages.ID_WOE_UPDATETOVIEWGRAPHS;
                    flag = false;
                }
                return flag;
            }
            // With no term, interaction view model or WoE view model attached, graphs are always
            // serialized.
            return false;
        }
        #endregion

        #region Public Members (with Properties)

        //not an auto-property because we want to fire an OnPropertyChanged event

        /// <summary>
        /// Gets the woe graph for this interaction term.
        /// </summary>
        /// <value> The woe graph.</value>
        public SerializedGraph WoEGraph
        {
            get { return m_WoEGraph; }
            set { m_WoEGraph = value; OnPropertyChanged("WoEGraph"); }
        }

        /// <summary>
        /// Returns true if the associated data should be serialized
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeWoEGraph()
        {
            // The XmlSerializer calls this by naming convention before writing WoEGraph, so the
            // method name must match the property name exactly.
            return !NotSerializeForWoEModelNode(WoEGraph);
        }


        //not an auto-property because we want to fire an OnPropertyChanged event
        /// <summary>
        /// Gets the logodds graph for this interaction term.
        /// </summary>
        /// <value> The logodds graph.</value>
        public SerializedGraph LogOdds
        {
            get { return m_LogOdds; }
            set { m_LogOdds = value; OnPropertyChanged("LogOdds"); }
        }

        /// <summary>
        /// Returns true if the associated data should be serialized
        /// </summary>
        /// <returns></returns>
        public bool ShouldSerializeLogOdds()
        {
            // This follows the same convention as ShouldSerializeWoEGraph, applied to the LogOdds
            // property.
            return !NotSerializeForWoEModelNode(LogOdds);
        }

        //not an auto-property because we want to fire an OnPropertyChanged event
        /// <summary>
        /// Gets the list of cross tabs for this interaction term in Logodds mode
        /// </summary>
        /// <value> The List of cross tabs</value>
        public List<InteractionCrossTab> ListCrossTab
        {
            get { return m_ListCrossTab; }
            set { m_ListCrossTab = value; OnPropertyChanged("ListCrossTab"); }
        }

        /// <summary>
        /// Gets whether to plot as Logodds or WOE/Classification
        /// </summary>
        /// <value> Logodds mode flag</value>
        [XmlIgnore]
        public bool NewLogoddsPlot { get; set; }


        /// <summary>
        /// Gets the woe graph padding.
        /// </summary>
        /// <value> The woe graph padding.</value>
        [XmlIgnore]
        public Thickness WoEGraphPadding
        {
            get
            {
                // In log-odds mode the wide side padding narrows the single remaining graph, and
                // the second column collapses to zero width.
                if (NewLogoddsPlot)
                {
                    return new Thickness(194, 0, 194, 0);
                }

                return new Thickness(4, 8, 4, 8);
            }
        }


        /// <summary>
        /// Gets the size of the interaction graphs
        /// </summary>
        /// <value> The graph gets resized.</value>
        [XmlIgnore]
        public string InteractionsCol2Width
        {
            get
            {
                // The string is a grid column width: "0" hides the second graph column and "*"
                // lets it take the remaining space.
                if (NewLogoddsPlot)
                {
                    return "0";
                }

                return "*";
            }
        }

        /// <summary>
        /// Resets the interaction graphs.
        /// </summary>
        public void ResetInteractionGraphs()
        {
            OnPropertyChanged("InteractionsCol2Width");
            OnPropertyChanged("WoEGraphPadding");
        }

        #endregion

        private InteractionTerm InteractionTerm
        {
            get { return m_InteractionTerm; }
        }


        /// <summary>
        /// This must be called before serialization for the model-node check to apply. Until then,
        /// all graphs are written.
        /// </summary>
        internal void SetViewModel(InteractionTerm interactionTerm)
        {
            m_InteractionTerm = interactionTerm;
        }
    }
}
