/*
 * Holds the result options of the deployment node and turns user actions into calls on the model
 * interface. Most options are plain flags or string lists that raise a change notification when
 * set. Two pairs of flags exclude each other: X-only with Y-only results, and score with Hotelling
 * contribution. The Enable and Show flags are computed from CurrentNode, which raises no
 * notification itself, so NotifyResults must be called to refresh them. Each command method
 * forwards to IMSPCDeploymentModel and passes the owning MSPCDeployment, so it only works after
 * WireCommands has supplied that parameters object. The lists and variable names are written to
 * XML only when the xmlAll flag is set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.STATISTICA.NET.Include.Command;
using AnalysisNodes = AlreRen.DataMinerNodes.ViewModel.Nodes.PMMLParser.AnalysisNodes;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.PLSPCANIPALS
{
    //  Class implements properties and methods, which are used in main view and methods of IMSPCDeploymentResults interface.
    [ComVisible(true), Guid("c9e2a233-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class MSPCDeploymentResults : PLSPCANIPALSResults, IMSPCDeploymentResults
    {
        #region Members
        /// <summary>
        /// These defaults match what MSPCDeployment.ResetModel restores: the summary and X-only
        /// results are on.
        /// </summary>
        private bool m_bSummaryOfSelectedModel = true;
        private bool m_bResultsForXOnly = true;

        /// <summary>
        /// Score contribution starts selected and Hotelling contribution starts cleared, which is
        /// the state their setters keep when one of them is switched on.
        /// </summary>
        private bool m_bScoreContribution = true;

        private bool m_bLoadings;
        private bool m_bScores;
        private string[] m_Components;
        private int m_iSelectedComponent;
        private bool m_bLineplotsOfXScores;
        private bool m_bLineplotsOfXScoresWithBrushing;
        private bool m_bLineplotsOfYScores;
        private bool m_bLineplotsOfYScoresWithBrushing;
        private bool m_bScoreTrajectoryChartWithBrushing;
        private bool m_bScoreTrajectorySpreadsheet;
        private bool m_bShowMarkersForScorePlot;

        private string[] m_ObservationOrBatch;
        private int m_iObservationOrBatchIndex;
        private string[] m_TimeForContribution;
        private int m_iTimeForContributionIndex;
        /// <summary>
        /// The raw value. The getter of SavedVariablesForDownstream may return a quoted form
        /// instead.
        /// </summary>
        private string m_sSavedVariablesForDownstream;

        //!<summary>BatchVariable name</summary>
        private string m_sBatchVariable;

        //!<summary>TimeVariable name</summary>
        private string m_sTimeVariable;

        private bool m_bResultsForYOnly;
        
        private bool m_bHotellingContribution;
        private bool m_bTrajectoryLimitsAsRegions;

        private bool m_bDToModelChart;

        #endregion
        #region XML serialization overrides

        public override bool IsMSPCAnalysis
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The inherited summary is never written to XML for this results type.
        /// </summary>
        public override bool ShouldSerializeSummary()
        {
            return false;
        }


        /// <summary>
        /// Current node type (e.g. BMPLS, TMPLS, PCA, or PLS)
        /// </summary>
        [XmlIgnore]
        public AnalysisNodes CurrentNode { get; set; }

        /// <summary>
        /// Summary of Selected Model (i.e. Summary tab)
        /// </summary>
        public bool SummaryOfSelectedModel
        {
            get
            {
                return m_bSummaryOfSelectedModel;
            }
            set
            {
                m_bSummaryOfSelectedModel = value;
                OnPropertyChanged("SummaryOfSelectedModel");
            }
        }

        //Notify all to update
        public void NotifyResults()
        {
            // Raised here because these flags are computed from CurrentNode and do not notify on
            // their own. Call this after changing CurrentNode. Reading EnableShowPoints again can
            // also clear ScoreTrajectoryChartWithBrushing.
            this.OnPropertyChanged("EnableY");
            this.OnPropertyChanged("EnableComponents");
            this.OnPropertyChanged("EnableYScoreU");
            this.OnPropertyChanged("EnableControlT");
            this.OnPropertyChanged("EnableShowPoints");
            this.OnPropertyChanged("ShowMarkersForScorePlot");
            this.OnPropertyChanged("EnableSaveScores");
            this.OnPropertyChanged("EnableTimeForContribution");
            this.OnPropertyChanged("EnableTrajectoryVariable");
        }

        /// <summary>
        /// Results for X only
        /// </summary>
        public bool ResultsForXOnly
        {
            get
            {
                return m_bResultsForXOnly;
            }
            set
            {
                m_bResultsForXOnly = value;
                // Switching X-only on switches Y-only off through its property. Switching it off
                // leaves Y-only unchanged, so both can be false. For example, X true then false
                // leaves X false and Y false.
                if (value == true)
                {
                    this.ResultsForYOnly = false;
                }
                OnPropertyChanged("ResultsForXOnly");
                OnPropertyChanged("ResultsForYOnly");
            }
        }

        /// <summary>
        /// Results for Y only
        /// </summary>
        public bool ResultsForYOnly {
            get
            {
                return m_bResultsForYOnly;
            }
            set
            {
                // This mirrors ResultsForXOnly. The nested call passes false, so it cannot bounce
                // back, and both notifications are raised whichever setter ran.
                m_bResultsForYOnly = value;
                if (value == true)
                {
                    this.ResultsForXOnly = false;
                }
                OnPropertyChanged("ResultsForYOnly");
                OnPropertyChanged("ResultsForXOnly");
            }
        }

        [XmlIgnore]
        public bool IsYEnabled
        {
            set
            {
            }
        }

        [XmlIgnore]
        public bool EnableY {
            get
            {
                // Y outputs exist only for the TMPLS and PLS node types; every other node type,
                // including BMPLS, returns false.
                AnalysisNodes node = this.CurrentNode;
                if (node == AnalysisNodes.TMPLS || node == AnalysisNodes.PLS)
                {
                    return true;
                }
                return false;
            }
        }
        //Loadings
        /// <summary>
        /// Loadings = P
        /// </summary>
        public bool Loadings {
            get
            {
                return this.m_bLoadings;
            }
            set
            {
                this.m_bLoadings = value;
                this.OnPropertyChanged("Loadings");
            }
        }

        //Scores
        /// <summary>
        /// Scores = T
        /// </summary>
        public bool Scores
        {
            get
            {
                return this.m_bScores;
            }
            set
            {
                this.m_bScores = value;
                this.OnPropertyChanged("Scores");
            }
        }

        /// <summary>
        /// The component list is written to XML only when the xmlAll flag is set.
        /// </summary>
        public bool ShouldSerializeComponents()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        /// <summary>
        /// List of Model Components
        /// </summary>
        public string[] Components
        {
            get
            {
                return this.m_Components;
            }
            set
            {
                this.m_Components = value;
                this.OnPropertyChanged("Components");
            }
        }
        [XmlIgnore]
        public bool EnableComponents
        {
            // True once a model has supplied at least one component; a null or empty array
            // disables the component choice.
            get
            {
                //If a file is loaded
                return ((Components != null) && (Components.Length != 0));
            }
        }
        /// <summary>
        /// Index of selected components
        /// </summary>
        public int SelectedComponent
        {
            get
            {
                return m_iSelectedComponent;
            }
            set
            {
                m_iSelectedComponent = value;
                OnPropertyChanged("SelectedComponent");
            }
        }

        /// <summary>
        /// Plot lineplots of X scores 
        /// </summary>
        public bool LineplotsOfXScores
        {
            get
            {
                return m_bLineplotsOfXScores;
            }
            set
            {
                m_bLineplotsOfXScores = value;
                OnPropertyChanged("LineplotsOfXScores");
            }
        }

        /// <summary>
        /// Plot lineplots of X scores with brushing
        /// </summary>
        public bool LineplotsOfXScoresWithBrushing
        {
            get
            {
                return m_bLineplotsOfXScoresWithBrushing;
            }
            set
            {
                m_bLineplotsOfXScoresWithBrushing = value;
                OnPropertyChanged("LineplotsOfXScoresWithBrushing");
            }
        }

        [XmlIgnore]
        public bool EnableYScoreU
        {
            get
            {
                // Same node test as EnableY: only TMPLS and PLS have Y scores.
                AnalysisNodes node = this.CurrentNode;
                if (node == AnalysisNodes.TMPLS || node == AnalysisNodes.PLS)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Plot lineplots of Y scores 
        /// </summary>
        public bool LineplotsOfYScores
        {
            get
            {
                return m_bLineplotsOfYScores;
            }
            set
            {
                m_bLineplotsOfYScores = value;
                OnPropertyChanged("LineplotsOfYScores");
            }
        }

        /// <summary>
        /// Plot lineplots of Y scores with brushing
        /// </summary>
        public bool LineplotsOfYScoresWithBrushing
        {
            get
            {
                return m_bLineplotsOfYScoresWithBrushing;
            }
            set
            {
                m_bLineplotsOfYScoresWithBrushing = value;
                OnPropertyChanged("LineplotsOfYScoresWithBrushing");
            }
        }

        /// <summary>
        /// Plot lineplots of score trajectories with brushing
        /// </summary>
        public bool ScoreTrajectoryChartWithBrushing
        {
            get
            {
                return m_bScoreTrajectoryChartWithBrushing;
            }
            set
            {
                m_bScoreTrajectoryChartWithBrushing = value;
                OnPropertyChanged("ScoreTrajectoryChartWithBrushing");
            }
        }

        /// <summary>
        /// Create spreadsheets of score trajectories
        /// </summary>
        public bool ScoreTrajectorySpreadsheet
        {
            get
            {
                return m_bScoreTrajectorySpreadsheet;
            }
            set
            {
                m_bScoreTrajectorySpreadsheet = value;
                OnPropertyChanged("ScoreTrajectorySpreadsheet");
            }
        }

        [XmlIgnore]
        public bool EnableControlT
        {
            get
            {
                // Only the BMPLS node type enables this option.
                AnalysisNodes node = this.CurrentNode;
                if (node == AnalysisNodes.BMPLS)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Show markers for score plot
        /// </summary>
        public bool ShowMarkersForScorePlot
        {
            get
            {
                return m_bShowMarkersForScorePlot;
            }
            set
            {
                m_bShowMarkersForScorePlot = value;
                OnPropertyChanged("ShowMarkersForScorePlot");
            }
        }

        [XmlIgnore]
        public bool EnableShowPoints
        {
            get
            {
                // Besides returning false for node types other than BMPLS, reading this property
                // also turns ScoreTrajectoryChartWithBrushing off, and that raises its change
                // notification. A read, for example through NotifyResults, therefore changes
                // state.
                AnalysisNodes node = this.CurrentNode;
                if (node == AnalysisNodes.BMPLS)
                {
                    return true;
                }
                else
                {
                    this.ScoreTrajectoryChartWithBrushing = false;
                    return false;
                }
            }
        }

        /// <summary>
        /// Like the other list guards, it writes ObservationOrBatch only under the xmlAll flag.
        /// </summary>
        public bool ShouldSerializeObservationOrBatch()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        /// <summary>
        /// List of Observations or Batches
        /// </summary>
        public string[] ObservationOrBatch
        {
            get
            {
                return this.m_ObservationOrBatch;
            }
            set
            {
                this.m_ObservationOrBatch = value;
                this.OnPropertyChanged("ObservationOrBatch");
            }
        }

        /// <summary>
        /// Index of selection of Observation or batch
        /// </summary>
        public int ObservationOrBatchIndex
        {
            get
            {
                return this.m_iObservationOrBatchIndex;
            }
            set
            {
                this.m_iObservationOrBatchIndex = value;
                this.OnPropertyChanged("ObservationOrBatchIndex");
            }
        }
        [XmlIgnore]
        public bool ShowObservationOrBatch
        {
            get
            {
                // The observation or batch choice is hidden for BMPLS and TMPLS and shown for all
                // other node types.
                AnalysisNodes node = this.CurrentNode;
                if (node == AnalysisNodes.BMPLS || node == AnalysisNodes.TMPLS)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                
            }
        }

        /// <summary>
        /// The time list is written to XML only when the xmlAll flag is set.
        /// </summary>
        public bool ShouldSerializeTimeForContribution()
        {
            return this.IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }
        /// <summary>
        /// List of Times
        /// </summary>
        public string[] TimeForContribution
        {
            get
            {
                return this.m_TimeForContribution;
            }
            set
            {
                this.m_TimeForContribution = value;
                this.OnPropertyChanged("TimeForContribution");
            }
        }
        /// <summary>
        /// Index of Selected Time
        /// </summary>
        public int TimeForContributionIndex
        {
            get
            {
                return this.m_iTimeForContributionIndex;
            }
            set
            {
                this.m_iTimeForContributionIndex = value;
                this.OnPropertyChanged("TimeForContributionIndex");
            }
        }

        /// <summary>
        /// BatchVariable is written only under the xmlAll flag.
        /// </summary>
        public bool ShouldSerializeBatchVariable()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        /// <summary>
        /// BatchVarible
        /// </summary>
        public string BatchVariable
        {
            get
            {
                return this.m_sBatchVariable;
            }
            set
            {
                // Unlike most options here, this setter raises no change notification. The same
                // holds for TimeVariable.
                this.m_sBatchVariable = value;
            }
        }

        public bool ShouldSerializeTimeVariable()
        {
            return IsFlagSet(XMLSerializationIdentifiers.xmlAll);
        }

        /// <summary>
        /// Time Variable
        /// </summary>
        public string TimeVariable
        {
            get
            {
                return this.m_sTimeVariable;
            }
            set
            {
                this.m_sTimeVariable = value;
            }
        }

        [XmlIgnore]
        public bool EnableSaveScores
        {
            get
            {
                // Saving scores is offered only for the BMPLS and TMPLS node types.
                AnalysisNodes node = this.CurrentNode;
                if (node == AnalysisNodes.BMPLS || node == AnalysisNodes.TMPLS)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Enable time for contribution
        /// </summary>
        [XmlIgnore]
        public bool EnableTimeForContribution
        {
            get
            {
                // This is the reverse of EnableSaveScores: for BMPLS and TMPLS, the time choice
                // for contributions is disabled.
                AnalysisNodes node = this.CurrentNode;
                if (node == AnalysisNodes.BMPLS || node == AnalysisNodes.TMPLS)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        [XmlIgnore]
        public bool EnableContribution
        {
            get
            {
                // Based on the inherited analysis-type flags rather than on CurrentNode.
                return this.IsTMPCAAnalysis || this.IsPCAAnalysis;
            }
        }

        public bool ScoreContribution
        {
            get
            {
                return m_bScoreContribution;
            }
            set
            {
                m_bScoreContribution = value;
                if (value == true)
                {
                    // Writes the Hotelling field directly instead of going through its setter,
                    // which avoids a call back into this setter, and then notifies for it. Setting
                    // false leaves Hotelling unchanged.
                    this.m_bHotellingContribution = false;
                    this.OnPropertyChanged("HotellingContribution");
                }
                OnPropertyChanged("ScoreContribution");
            }
        }

        public bool HotellingContribution
        {
            get
            {
                return m_bHotellingContribution;
            }
            set
            {
                m_bHotellingContribution = value;
                if (value == true)
                {
                    // The same exclusion as in ScoreContribution, applied in the other direction.
                    this.m_bScoreContribution = false;
                    this.OnPropertyChanged("ScoreContribution");
                }
                OnPropertyChanged("HotellingContribution");
            }
        }


        /// <summary>
        /// Trajectory limits as regions
        /// </summary>
        public bool TrajectoryLimitsAsRegions
        {
            get
            {
                return m_bTrajectoryLimitsAsRegions;
            }
            set
            {
                m_bTrajectoryLimitsAsRegions = value;
                OnPropertyChanged("TrajectoryLimitsAsRegions");
            }
        }
        #endregion

        #region Command wireup
        /// <summary>
        /// Commands are marked XmlIgnore and have private setters, so a deserialized copy has none
        /// until WireCommands runs on it.
        /// </summary>
        [XmlIgnore]
        public RelayCommand SaveScoresCmd { get; private set; }
        [XmlIgnore]
        public RelayCommand SelectBatchCodesForScorePlotCmd { get; private set; }
        [XmlIgnore]
        public RelayCommand SelectBatchCodesForTrajectoryPlotCmd { get; private set; }
        [XmlIgnore]
        public RelayCommand SaveVarsForDownstreamCmd { get; private set; }

        public void SaveScoresButton(object val)
        {
            // This button acts only when the parameters object is an MSPCDeployment and the model
            // implements IMSPCDeploymentModel; in any other case it does nothing. The event args
            // carry the deployment, not this results object.
            if (this.ParametersObject != null)
            {
                if (this.ParametersObject is MSPCDeployment && this.ModelInterface != null)
                {
                    IMSPCDeploymentModel _ModelBase = this.ModelInterface as IMSPCDeploymentModel;

                    if (_ModelBase != null)
                    {
                        _ModelBase._Parameters_SaveScores(val, new ViewModelEventArgs(this.ParametersObject));
                    }
                }
            }
        }

        public void SelectBatchCodesForScorePlot(object val)
        {
            // While markers are shown for the score plot, batch selection for that plot is skipped
            // entirely.
            if (!this.ShowMarkersForScorePlot)
            {
                if (this.ParametersObject != null)
                {
                    if (this.ParametersObject is MSPCDeployment && this.ModelInterface != null)
                    {
                        IMSPCDeploymentModel _ModelBase = this.ModelInterface as IMSPCDeploymentModel;

                        if (_ModelBase != null)
                        {
                            _ModelBase._Parameters_SelectBatchCodesForScorePlot(val, new ViewModelEventArgs(this.ParametersObject));
                        }
                    }
                }
            }
        }

        public void SelectBatchCodesForTrajectoryPlot(object val)
        {
            // Uses the same parameters and model checks as SaveScoresButton before forwarding the
            // trajectory batch selection.
            if (this.ParametersObject != null)
            {
                if (this.ParametersObject is MSPCDeployment && this.ModelInterface != null)
                {
                    IMSPCDeploymentModel _ModelBase = this.ModelInterface as IMSPCDeploymentModel;

                    if (_ModelBase != null)
                    {
                        _ModelBase._Parameters_SelectBatchCodesForTrajectoryPlot(val, new ViewModelEventArgs(this.ParametersObject));
                    }
                }
            }
        }

        public void SaveVarsForDownstream(object val)
        {
            // A failed cast leaves null here, and the check below then skips the call.
            MSPCDeployment par = this.ParametersObject as MSPCDeployment;

            IMSPCDeploymentModel _ModelBase = this.ModelInterface as IMSPCDeploymentModel;


            if (par != null && _ModelBase != null)
            {
                _ModelBase._Parameters_SaveVarsForDownstream(val, new ViewModelEventArgs(this.ParametersObject));
            }
        }

        /// <summary>
        /// Paremeters object assignment to StatisticsWizardWrapper class method
        /// </summary>
        /// <param name="pMainParametersObject">Reference for paremeters object</param>
        public override void WireCommands(object pMainParametersObject)
        {
            // Base wiring runs first and sets the parameters object that the four handlers below
            // depend on.
            base.WireCommands(pMainParametersObject);
            // Each call creates new command instances, so rewiring replaces any commands a view is
            // already bound to.
            SaveScoresCmd = new RelayCommand(SaveScoresButton);
            SelectBatchCodesForScorePlotCmd = new RelayCommand(SelectBatchCodesForScorePlot);
            SelectBatchCodesForTrajectoryPlotCmd = new RelayCommand(SelectBatchCodesForTrajectoryPlot);
            SaveVarsForDownstreamCmd = new RelayCommand(SaveVarsForDownstream);
        }

        public bool DToModelChart
        {
            get
            {
                return m_bDToModelChart;
            }
            set
            {
                m_bDToModelChart = value;
                OnPropertyChanged("DToModelChart");
            }
        }

        #endregion

        /// <summary>
        /// PMML is never written to XML for this results type.
        /// </summary>
        public override bool ShouldSerializePMML()
        {
            return false;
        }

        /// <summary>
        /// Enable trajectory variable
        /// </summary>
        [XmlIgnore]
        public bool EnableTrajectoryVariable
        {
            get
            {
                // Trajectory variable selection is disabled for BMPLS and TMPLS and enabled for
                // all other node types.
                AnalysisNodes node = this.CurrentNode;
                if (node == AnalysisNodes.BMPLS || node == AnalysisNodes.TMPLS)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Save Variables for use in other DM analyses
        /// </summary>
        public string SavedVariablesForDownstream
        {
            get
            {

                // While the macro-recording flag is set, the value is returned as a quoted string
                // literal. For example, ab"c becomes "ab""c", with inner quotes doubled. A null
                // value stays null, and otherwise the stored text is returned as is.
                string varInject = this.m_sSavedVariablesForDownstream;
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    if (varInject != null)
                    {
                        varInject = varInject.Replace("\"", "\"\"");
                        varInject = $"\"{varInject}\"";
                    }
                }
                return varInject;
            }
            set
            {
                this.m_sSavedVariablesForDownstream = value;
                this.OnPropertyChanged("SavedVariablesForDownstream");
                // The display text is derived from this value, so it is notified in the same step.
                this.OnPropertyChanged("SavedVarsForDownstreamDisplay");
            }
        }

        [XmlIgnore]
        public TextDisplay SavedVarsForDownstreamDisplay
        {
            get
            {
                string txt = AlreRen.DataMinerNodes.ViewModel.Support.Resource.RESOURCE_DISPLAY_NONE;
                // The display reads through the getter, so it may see the quoted form. It shows
                // "none" only when that value is null or empty, and "selected" otherwise.
                if (!string.IsNullOrEmpty(SavedVariablesForDownstream))
                {
                    txt = AlreRen.DataMinerNodes.ViewModel.Support.Resource.RESOURCE_DISPLAY_SELECTED;
                }
                return new TextDisplay(txt, txt, txt);
            }
        }

        }

    }
