/*
 * Manages the settings of a deployment node that applies a saved multivariate process-control
 * model. It holds the list of models found in a file and the selected index. Choosing a different
 * index first resets every result option through ResetModel, then asks the IMSPCDeploymentModel to
 * load that model. The result options live in an MSPCDeploymentResults object, which WireCommands
 * hooks to this instance so that its buttons can reach the model interface. The node also lets the
 * user choose one of six downstream output documents. It copies and persists itself by serializing
 * to XML and deserializing again.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
    //  Class implements properties and methods, which are used in main view and methods of IMSPCDeployment interface.
    [ComVisible(true), Guid("c9e2a235-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class MSPCDeployment : DataMiningViewModelMainBase, IMSPCDeployment
    {
        #region Members
        /// <summary>
        /// Created with the instance so that Results is never null before WireCommands or
        /// ResetModel touch it; LoadThisObject and LoadDefaultForNode later replace it wholesale.
        /// </summary>
        MSPCDeploymentResults results = new MSPCDeploymentResults();
        #endregion
        #region General / Universal overrides

        /// <summary> Get/set specifications representation of particular analysis. </summary>    
        [XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            // This node offers no quick specifications page, so callers get null instead of a
            // specifications object.
            get { return null; }
        }

        public override DataMiningAnalysis.Results BaseResults
        {
            // Exposes the same MSPCDeploymentResults instance through the general Results type
            // used by the shared analysis code.
            get { return Results; }
        }

        /// <summary> Get/set results representation of particular analysis. </summary>    
        public MSPCDeploymentResults Results
        {
            set { results = value; }
            get { return results; }
        }

        #endregion


        #region Class constructor
        /// <summary>Default class constructor.</summary>
        public MSPCDeployment()
        {
        }

        /// <summary>
        /// Builds the node and immediately wires its commands to the given model, so the result
        /// buttons work without a separate WireCommands call.
        /// </summary>
        public MSPCDeployment(IModel model)
            : this()
        {
            WireCommands(model);
        }
        #endregion

        #region AGMViewModelMainBase overrides

        /// <summary>
        /// Con  takes data miner model as input property and create Wires Commands for using with IModel to invoke and get command results from native code.
        /// </summary>
        /// <param name="model">Reference for data miner model.</param>
        public override void WireCommands(IModel model)
        {
            // Base wiring runs first so that ModelInterface is in place before the results object
            // starts using it.
            base.WireCommands(model);
            // Passes this deployment as the results' parameters object. Every command handler in
            // MSPCDeploymentResults checks that the parameters object is an MSPCDeployment before
            // forwarding to the model, so without this step the buttons do nothing.
            Results.WireCommands(this);
        }

        /// <summary>
        /// Returns a copy of this view model with the serialization flag set on its results.
        /// </summary>
        /// <returns></returns>
        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            // The base method makes the copy. The flag is then also set on the copy's Results, so
            // that the results' ShouldSerialize checks see the same flag as the node.
            object rt = base.ObjectCopyFor(flag);
            if (rt != null && rt is MSPCDeployment)
            {
                (rt as MSPCDeployment).Results.SetXMLSerializationFlag(flag);
            }

            return rt;
        }

        /// <summary>
        /// Resets the various options for results in result sub class when 
        /// a new model is loaded into the wizard
        /// </summary>
        public void ResetModel()
        {
            // The summary and X-only results are the defaults; setting ResultsForXOnly to true
            // already clears the Y-only option.
            Results.SummaryOfSelectedModel = true;
            Results.ResultsForXOnly = true;
            Results.ResultsForYOnly = false;

            Results.UseOriginalScale = false;
            Results.Predictions = false;
            Results.Residuals = false;
            Results.Loadings = false;
            Results.Scores = false;

            // Clearing the component, observation and time lists also makes EnableComponents false
            // until the newly loaded model fills them again, and every index returns to 0.
            Results.Components = null;
            Results.SelectedComponent = 0;
            Results.LineplotsOfXScores = false;
            Results.LineplotsOfXScoresWithBrushing = false;
            Results.XScoreSpreadsheet = false;
            Results.LineplotsOfYScores = false;
            Results.LineplotsOfYScoresWithBrushing = false;
            Results.YScoreSpreadsheet = false;
            Results.ScoreTrajectoryChart = false;
            Results.ScoreTrajectoryChartWithBrushing = false;
            Results.ScoreTrajectorySpreadsheet = false;
            
            Results.ShowMarkersForScorePlot = false;

            Results.ContributionPlot = false;
            Results.ContributionSpreadsheet = false;
            
            // The contribution and trajectory selections belong to the previous model, so they are
            // cleared before the new model is loaded.
            Results.ObservationOrBatch = null;
            Results.ObservationOrBatchIndex = 0;
            Results.TimeForContribution = null;
            Results.TimeForContributionIndex = 0;
            Results.VariableTrajectoryPlot = false;
            Results.VariableTrajectorySpreadsheet = false;
            Results.SelectedBatchesForTrajectoryPlotArray = null;
            Results.TrajectoryVariable = null;
            Results.TrajectoryVariableIndex = 0;

            Results.TSquareChart = false;
            Results.TSquareSpreadsheet = false;
            Results.SPEQChart = false;
            Results.SPEQSpreadsheet = false;
            Results.DToModelChart = false;
            Results.DToModelSpreadsheet = false;

            // Puts the downstream output selection back to the "none" entry of the output list.
            if (OutputDocumentForDownstreamView != null)
            {
                OutputDocumentForDownstreamView.SelectedItemText = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_PLSPCA_OUTDOC_None;
            }
        }
        #endregion

        #region GetterSetter

        /// <summary>
        /// Follows the XmlSerializer ShouldSerialize naming pattern: the model list is written only
        /// when the xmlAll flag is set.
        /// </summary>
        public bool ShouldSerializeModelList()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        //!<summary>List of models in file</summary>
        private string[] m_ModelList;
        /// <summary>
        /// Setting the list raises a change notification but leaves ModelIndex alone, even when the
        /// old index falls outside the new list.
        /// </summary>
        public string[] ModelList
        {
            get
            {
                return this.m_ModelList;
            }
            set
            {
                this.m_ModelList = value;
                this.OnPropertyChanged("ModelList");
            }
        }
        /// <summary>
        /// Stored in XML as SelectedModelIndex; 0 picks the first model in ModelList.
        /// </summary>
        private int m_iModelIndex = 0;

        [XmlElement("SelectedModelIndex")]
        public int ModelIndex
        {
            get
            {
                return this.m_iModelIndex;
            }
            set
            {
                // A negative index is raised to 0 only when there is at least one model. For
                // example, with three models, -1 becomes 0. With a null or empty list, -1 is kept.
                if (value < 0 && ModelList != null && ModelList.Length > 0)
                {
                    value = 0;
                }
                // Assigning the current index again does nothing, so no reset or reload takes
                // place.
                if (value != m_iModelIndex)
                {
                    this.m_iModelIndex = value;
                    this.OnPropertyChanged("ModelIndex");

                    // Without an IMSPCDeploymentModel (for example, during XML deserialization
                    // before wiring), only the index is stored.
                    if (this.ModelInterface != null && this.ModelInterface is IMSPCDeploymentModel)
                    {
                        // The reset runs before the load, so that the loaded model's values are
                        // not overwritten by the defaults.
                        ResetModel();

                        // Only an index inside the list is loaded. For example, with three models,
                        // index 5 still resets the results but loads nothing.
                        if (this.ModelList != null && value >= 0 && value < this.ModelList.Length)
                        {
                            (this.ModelInterface as IMSPCDeploymentModel).LoadModel(this, value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A write-only path that stores the index and raises the ModelIndex notification without
        /// the reset and load done by the ModelIndex setter.
        /// </summary>
        public int SelectedModelIndex
        {
            set
            {
                this.m_iModelIndex = value;
                this.OnPropertyChanged("ModelIndex");
            }
        }

        #endregion

        #region Overridable objects 

        public override bool WillProduceOutputDocumentForDownstreamNode
        {
            // True for every output type other than None.
            get { return OutputDocumentType != MSPCDeploymentOutDocTypes.None; }
        }

        [XmlIgnore]
        public override DownstreamDocumentSpecification OutputDocumentForDownstreamView
        {
            get
            {
                // The six output choices are built lazily, on first read, and stored through the
                // property setter; their order, with None first, is the order offered to the user.
                if (this.m_DownstreamDocumentSpecification == null)
                {
                    OutputDocumentForDownstreamView = new DataMiningAnalysisDownStreamDocumentView(this,
                        new List<OutputItem>()
                        {
                            new MSPCDeploymentOutDoc(){ Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_PLSPCA_OUTDOC_None, Value = MSPCDeploymentOutDocTypes.None },
                            new MSPCDeploymentOutDoc(){ Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_PLSPCA_OUTDOC_Predictions, Value = MSPCDeploymentOutDocTypes.Predictions },
                            new MSPCDeploymentOutDoc(){ Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_PLSPCA_OUTDOC_Residuals, Value = MSPCDeploymentOutDocTypes.Residuals },
                            new MSPCDeploymentOutDoc(){ Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_PLSPCA_OUTDOC_Loadings, Value = MSPCDeploymentOutDocTypes.Loadings },
                            new MSPCDeploymentOutDoc(){ Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_PLSPCA_OUTDOC_Scores, Value = MSPCDeploymentOutDocTypes.Scores },
                            new MSPCDeploymentOutDoc(){ Name = AlreRen.DataMinerNodes.ViewModel.Support.Resource.ID_PLSPCA_OUTDOC_HotellingTSquared, Value = MSPCDeploymentOutDocTypes.HotellingTSquared },
                        }
                        );
                }
                // Returns what the base class holds, which after the first read is the list
                // created just above.
                return base.OutputDocumentForDownstreamView;
            }
        }

        [XmlIgnore]
        public override OutputItem OutputDocumentForDownStream
        {
            set
            {
                // The incoming item is read as an MSPCDeploymentOutDoc, and only its enum Value is
                // kept.
                OutputDocumentType = (value as MSPCDeploymentOutDoc).Value;
            }
            get
            {
                // Finds the list entry whose Value matches the current OutputDocumentType. That
                // keeps the selected item tied to the stored enum rather than to a particular item
                // instance.
                foreach (var item in OutputDocumentForDownstreamView.Outputs)
                {
                    if ((item as MSPCDeploymentOutDoc).Value == this.OutputDocumentType)
                        return (item as MSPCDeploymentOutDoc);
                }
                // Reached only when no list entry carries the current type.
                return null;
            }
        }

        [XmlElement("OutputDocumentType")]
        public override string OutputDocumentTypeString
        {
            // Serialized as OutputDocumentType by enum name. Enum.Parse throws for a name that is
            // not a member of MSPCDeploymentOutDocTypes.
            set { this.m_OutputDocumentForDownStream = Enum.Parse(typeof(MSPCDeploymentOutDocTypes), value); }
            get { return Enum.GetName(typeof(MSPCDeploymentOutDocTypes), m_OutputDocumentForDownStream); }
        }

        [XmlIgnore]
        public MSPCDeploymentOutDocTypes OutputDocumentType
        {
            set
            {
                m_OutputDocumentForDownStream = value;
                // Raises the change for the whole output view, not for OutputDocumentType, so that
                // the displayed selection is read again.
                OnPropertyChanged("OutputDocumentForDownstreamView");
            }
            get { return (MSPCDeploymentOutDocTypes)m_OutputDocumentForDownStream; }
        }

        [XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                return true;
            }
        }
        
        /// <summary>
        /// Creates a copy of this view model for DM analysis mode
        /// </summary>
        /// <returns>copy of this instance</returns>
        protected override object CreateCopyViewModel()
        {
            // The copy is a round trip through XML, so members marked XmlIgnore, such as the
            // commands and the results' CurrentNode, are not carried over.
            return Serialization.DeserializeObject<MSPCDeployment>(this.SaveXML());
        }

        /// <summary>
        /// Meta data copy for DM analysis mode
        /// </summary>
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject(this);
        }


        /// <summary>
        /// Loads the results of the given object into this view model.
        /// </summary>
        /// <param name="obj">An object that is to be loaded into this view model.</param>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);

            // Takes the other object's Results by reference after the base has loaded the shared
            // settings; obj is expected to be an MSPCDeployment.
            this.Results = (obj as MSPCDeployment).Results;
        }

        /// <summary>
        /// Loads the default settings for the node from the given xml.
        /// </summary>
        /// <param name="xml">xml text of the settings</param>
        public override void LoadDefaultForNode(string xml)
        {
            // The XML is deserialized into a temporary node, and only its Results are taken; the
            // model list, the index and the output type of this node stay as they were.
            MSPCDeployment newStatisticsSample = Serialization.DeserializeObject<MSPCDeployment>(xml);

            this.Results = newStatisticsSample.Results;
        }

        public override string SaveDefaultForNode()
        {
            // Saves the complete node XML, although LoadDefaultForNode reads back only the results
            // part.
            return this.SaveXML();
        }

        #endregion
    }
}
