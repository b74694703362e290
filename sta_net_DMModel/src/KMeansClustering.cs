/*
 * Runs a K-means cluster analysis as a Data Miner analysis node and lets the user edit its
 * settings. event_SelectVariables reads the structure of the first input data source and keeps
 * showing a native variable-selection dialog until it yields a selection or is cancelled, then
 * stores the result in the specifications passed with the event. Edit hands a copy of the stored
 * parameters to a KMC dialog and replaces Parameters with it only on OK. ExecuteModelBase creates
 * a cluster analysis for the single input and switches it to K-means. It copies variables,
 * weights, selection conditions and clustering options from Parameters into the specification
 * dialog, runs the analysis, and sends result documents to the results collection and one chosen
 * document downstream.
 */
using Window = System.Windows.Window;
using System;
using System.Linq;
using System.Windows;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.View;
using STATISTICADataMiner;
using STATISTICA;
using StAn = AlreRen.DataMinerNodes.ViewModel.KMC;
using StaRes = AlreRen.DataMinerNodes.ViewModel.KMC.KMeansClusteringRes;
using StaSpc = AlreRen.DataMinerNodes.ViewModel.KMC;
using System.Windows.Interop;

namespace AlreRen.DataMinerNodes.Model
{
	#region BaseModel
	/// <summary>
	/// This COM class identity is the same value the CLSID property returns in braces, so the two
	/// must be changed together.
	/// </summary>
	[Guid("c9e2a47e-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class KMeansClustering : DataMinerModelBase, IModelUnitTesting, IDMNode
    {
        /// <summary>
        /// Hides the base Parameters with a typed view of the shared _Parameters field; the getter
        /// casts, so _Parameters must hold a StAn.KMeansClustering or every read throws
        /// InvalidCastException.
        /// </summary>
        private new StAn.KMeansClustering Parameters
        {
            get { return (StAn.KMeansClustering)_Parameters; }
            set { _Parameters = value; }
        }
        #endregion

        #region DMNode Properties

        /// <summary>
        /// Reports the node as an analysis node.
        /// </summary>
        public DMNodePlacement Placement
        {
            get
            {
                return DMNodePlacement.scDMPlacementAnalysis;
            }
        }

        public string CLSID
        {
            get
            {
                return "{c9e2a47e-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }
        #endregion

        /// <summary>
        /// Handles the view model's select-variables request. The variable count of input source 1
        /// bounds the native dialog, the current FirstVariableString is preloaded as its starting
        /// value, and the window that contains sender becomes its owner. If there is no input node
        /// or the structure can't be read, an error is shown and the specifications are left
        /// unchanged.
        /// </summary>
        public override void event_SelectVariables(Object sender, ViewModelEventArgs e)
        {
            StaSpc.KMeansClusteringSpecs InputSpecifications = (StaSpc.KMeansClusteringSpecs)e.Parameters;
            bool bReturn = false;

            // First check that there is an input node
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet isStructure;
                try
                {
                    // Any exception from reading the structure is treated the same as a null
                    // result, so both paths end in the single error message below.
                    isStructure = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bReturn);
                }
                catch (Exception)
                {
                    isStructure = null;
                }

                if (isStructure == null)
                {
                    ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                    return;
                }

                int varCount = isStructure.NumberOfVariables;

                // Select variables

                object selVars = InputSpecifications.FirstVariableString;
                // sender must be a FrameworkElement inside a WPF Window; that window's handle is
                // passed as the owner handle of the native dialog.
                var hWndParent = new WindowInteropHelper(ModelBase.FindParent<Window>((System.Windows.FrameworkElement)sender)).Handle;
                // The dialog is reopened while it returns success with no selection; a false
                // return leaves the method without touching the specifications.
                do
                {
                    if (!DataMinerHelper.VarSelDialog1(this.ThisNodePtr, 1, hWndParent.ToInt32(), FLAGFOR_VARIABLE_DIALOG, null,
                                                       Resource.ID_VARIABLESELECTION_TITLE,
                                                       Resource.ID_VARIABLESVAR,
                                                       2,
                                                       2,
                                                       varCount, ref selVars))
                    {
                        // return "not ok"
                        return;
                    }
                } while (selVars == null);
                InputSpecifications.ResetDisplayOnVariableSelection();
                // A selection that is not a string is stored as null by the as cast.
                InputSpecifications.FirstVariableString = selVars as string;
            }
            else
            {
                ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Edits a copy so that a cancelled dialog leaves Parameters untouched; the copy's commands
        /// are wired to this model before the dialog is shown.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
		{
			bChangesMade = false;
			bOutputDatasetChanged = false;

			// Work with copy of the parameters
			// Create a copy of parameters which will be modified from inside UI
			StAn. KMeansClustering paraCopy = (StAn. KMeansClustering)Parameters.CreateCopy();
			paraCopy.WireCommands(this);

			// Create UI and set the data context to the parameters copy    
			KMC ui = new KMC();
			ui.DataContext = paraCopy;

			// Show dialog
			bool? dlgResult = ui.ShowDialog(HWNDParent, this); // *** set the owner to the parent window hwnd
			// A null dialog result counts as cancel. On OK, ui.DataContext is read back rather
			// than paraCopy, so whatever object the dialog leaves as its context becomes the
			// stored parameters, and both flags report a change.
			if (dlgResult.HasValue && dlgResult.Value)
			{
				// Copy the dialog result back to Parameters
				// Copy result from UI back to _Parameters
				Parameters = (StAn.KMeansClustering)ui.DataContext;
				bChangesMade = true;
				bOutputDatasetChanged = true;
			}
			else
			{
				bOutputDatasetChanged = false;  // set false in order to not plot the output arrow
				return;
			}
		}
		#region override Execute

		/// <summary>
		/// Produces results only when inputDescriptorArray is an array. With exactly one element,
		/// that element becomes InputSpecs; otherwise InputSpecs stays null and the analysis is
		/// created without an input descriptor. ppOutputData stays null unless OutputDocumentType
		/// names a document that the run produces.
		/// </summary>
		public override void ExecuteModelBase(IDMNodeHelper DataMiner, 
												DataMinerNode pThisNode, 
												object inputDescriptorArray, 
												global::STATISTICA.StaDocCollection pResultsDocs, 
												out InputDescriptor ppOutputData)
		{
            ppOutputData = null;

            // A null or non-array input returns before any analysis is started, leaving
            // ppOutputData null.
            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                return;
            }

            InputDescriptor InputSpecs = null;
            if (((System.Array)inputDescriptorArray).Length == 1)
            {
                // The element is read at GetLowerBound(0) rather than at index 0, because arrays
                // that come from COM may not start at zero.
                InputSpecs = (global::STATISTICA.InputDescriptor)((System.Array)inputDescriptorArray).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0));
            }
      			// The first Run moves past the method choice; the code below then casts
      			// analysis.Dialog to the K-means specification dialog.
      			Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.stanCluster, InputSpecs);
                ((STACluster.CluStartup)analysis.Dialog).ClusterMethod = STACluster.CluMethod.cluKmeans;
                analysis.Run();
                // Previous selection applies only when an input descriptor exists and the option
                // is on. In that case the input's continuous dependent variables replace the
                // node's own list. Example: with the option on but InputSpecs null,
                // FirstVariableString is used instead.
                bool usePreviousSelection = InputSpecs != null && ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).UsePreviousVariableSelection;
                string strVariables = "";
                // A space is appended to the variable text; a null source string gives a single
                // space.
                strVariables = string.Format("{0} ", usePreviousSelection ? InputSpecs.ContinuousDependentVariablesString : ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).FirstVariableString);
                CaseWeight(analysis, DataMiner, pThisNode, InputSpecs, Parameters.WeightVariable, ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).UsePreviousVariableSelection);
                SelectionConditions(analysis, DataMiner, pThisNode, InputSpecs, Parameters.SelectionConditions, ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).UsePreviousVariableSelection);
                STACluster.CluKMeansSpecifications spec = (STACluster.CluKMeansSpecifications)analysis.Dialog;
                // Proceeds when the previous-selection list is non-empty or the node's own
                // variable string is non-null; otherwise only the no-variable error is shown.
                // Example: previous selection off and FirstVariableString "" still enters the
                // branch.
                if ((usePreviousSelection && !string.IsNullOrEmpty(InputSpecs.ContinuousDependentVariablesString)) || ((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).FirstVariableString != null)
                {
                    spec.set_Variables(strVariables);
                    // After the variables are set on the specification, weights and selection
                    // conditions are applied again with the previous-selection flag forced to
                    // false.
                    CaseWeight(analysis, DataMiner, pThisNode, InputSpecs, Parameters.WeightVariable, false);
                    SelectionConditions(analysis, DataMiner, pThisNode, InputSpecs, Parameters.SelectionConditions, false);
                    // ClusterIndex 0 clusters cases and 1 clusters variables; any other value
                    // leaves the specification's current setting.
                    switch (((AlreRen.DataMinerNodes.ViewModel.KMC.KMeansClusteringSpecs)Parameters.Specifications).ClusterIndex)
                    {
                        case 0: spec.CasesOrVariables = STACluster.CluCaseOrVariable.cluClusterCases;
                            break;
                        case 1: spec.CasesOrVariables = STACluster.CluCaseOrVariable.cluClusterVariables;
                            break;
                    }
                    spec.NumberOfClusters = ((AlreRen.DataMinerNodes.ViewModel.KMC.KMeansClusteringSpecs)Parameters.Specifications).NumberOfClustersNumUpDown;
                    spec.NumberOfIterations = ((AlreRen.DataMinerNodes.ViewModel.KMC.KMeansClusteringSpecs)Parameters.Specifications).NumberOfIterationsNumUpDown;
                    // The three initial-center options are checked in order and only the first
                    // true one is set, so at most one is switched on; if none is true the
                    // specification keeps its own setting.
                    if (((AlreRen.DataMinerNodes.ViewModel.KMC.KMeansClusteringSpecs)Parameters.Specifications).ChooseObservations)
                    {
                        spec.MaximizeInitialDistances = 1;
                    }
                    else if (((AlreRen.DataMinerNodes.ViewModel.KMC.KMeansClusteringSpecs)Parameters.Specifications).ChooseFirstN)
                    {
                        spec.FirstNObservations = 1;
                    }
                    else if (((AlreRen.DataMinerNodes.ViewModel.KMC.KMeansClusteringSpecs)Parameters.Specifications).SortDistances)
                    {
                        spec.ConstantIntervals = 1;
                    }
                    // Missing data is handled by casewise deletion when chosen, otherwise by mean
                    // substitution.
                    if (((AlreRen.DataMinerNodes.ViewModel.KMC.KMeansClusteringSpecs)Parameters.Specifications).MDDeletionCaseWise)
                    {
                        spec.CasewiseDeletionOfMD = 1;
                    }
                    else
                    {
                        spec.MeanSubstitutionOfMD = 1;
                    }
                    // The second Run performs the clustering. If the dialog that follows is not a
                    // results dialog, the run is reported as interrupted and the method returns
                    // before the GC calls at its end.
                    analysis.Run();
                    if (analysis.Dialog is STACluster.CluKMeansResults)
                    {
                        STACluster.CluKMeansResults results = (STACluster.CluKMeansResults)analysis.Dialog;
                        // Each results block fetches a document when it is either to be shown (its
                        // Results flag) or chosen as the downstream output. It is added to
                        // pResultsDocs only for the flag, and it is wrapped for downstream only
                        // when OutputDocumentType matches.
                        if (((AlreRen.DataMinerNodes.ViewModel.KMC.KMeansClusteringRes)Parameters.Results).SummaryMeansDistances || Parameters.OutputDocumentType == StAn.KMeansClusteringOutputDocumentTypes.scSummary || Parameters.OutputDocumentType == StAn.KMeansClusteringOutputDocumentTypes.scSummaryDistances)
                        {
                            object obj = results.ClusterMeansEuclideanDistances;
                            if (Parameters.OutputDocumentType == StAn.KMeansClusteringOutputDocumentTypes.scSummary)
                            {
                                ppOutputData = ModelBase.GenerateDownstreamDoc(obj);
                            }
                            // scSummaryDistances sends only item 2 of the means and distances
                            // collection downstream, and only when the collection holds more than
                            // one document; otherwise ppOutputData keeps its earlier value.
                            if (Parameters.OutputDocumentType == StAn.KMeansClusteringOutputDocumentTypes.scSummaryDistances && obj != null)
                            {
                                if (((StaDocuments)obj).Count > 1)
                                {
                                    ppOutputData = ModelBase.GenerateDownstreamDoc(((StaDocuments)obj)[(object)2]);
                                }
                            }
                            if (((AlreRen.DataMinerNodes.ViewModel.KMC.KMeansClusteringRes)Parameters.Results).SummaryMeansDistances)
                            {
                                pResultsDocs.Add(obj);
                            }
                            obj = null;
                        }
                        if (((AlreRen.DataMinerNodes.ViewModel.KMC.KMeansClusteringRes)Parameters.Results).AnalysisOfVariance || Parameters.OutputDocumentType == StAn.KMeansClusteringOutputDocumentTypes.scAnalysisVariance)
                        {
                            object obj = results.AnalysisOfVariance;
                            if (Parameters.OutputDocumentType == StAn.KMeansClusteringOutputDocumentTypes.scAnalysisVariance)
                            {
                                ppOutputData = ModelBase.GenerateDownstreamDoc(obj);
                            }
                            if (((AlreRen.DataMinerNodes.ViewModel.KMC.KMeansClusteringRes)Parameters.Results).AnalysisOfVariance)
                            {
                                pResultsDocs.Add(obj);
                            }
                            obj = null;
                        }
                        if (((AlreRen.DataMinerNodes.ViewModel.KMC.KMeansClusteringRes)Parameters.Results).GraphOfMeans)
                        {
                            pResultsDocs.Add(results.PlotOfMeans);
                        }
                        // numOutput picks one cluster's document from the per-cluster collections
                        // below, and only when it lies between 1 and the collection's Count.
                        // Example: numOutput 3 with 5 documents sends item 3 downstream; numOutput
                        // 0 or 6 sends the whole collection.
                        int numOutput = Parameters.OutputClusterID();
                        if (((AlreRen.DataMinerNodes.ViewModel.KMC.KMeansClusteringRes)Parameters.Results).DescriptiveStatisticsCluster || Parameters.OutputDocumentType == StAn.KMeansClusteringOutputDocumentTypes.scDescriptiveStatistics)
                        {
                            object obj = results.DescriptiveStatisticsForEachCluster;
                            if (Parameters.OutputDocumentType == StAn.KMeansClusteringOutputDocumentTypes.scDescriptiveStatistics)
                            {
                                if (obj != null && numOutput > 0  && numOutput <= ((StaDocuments)obj).Count)
                                {
                                    ppOutputData = ModelBase.GenerateDownstreamDoc(((StaDocuments)obj)[(object)numOutput]);
                                }
                                else
                                {
                                    ppOutputData = ModelBase.GenerateDownstreamDoc(obj);
                                }
                            }
                            if (((AlreRen.DataMinerNodes.ViewModel.KMC.KMeansClusteringRes)Parameters.Results).DescriptiveStatisticsCluster)
                            {
                                pResultsDocs.Add(obj);
                            }
                            obj = null;
                        }
                        if (((AlreRen.DataMinerNodes.ViewModel.KMC.KMeansClusteringRes)Parameters.Results).MembersClusterDistances || Parameters.OutputDocumentType == StAn.KMeansClusteringOutputDocumentTypes.scMemberAndDistances)
                        {
                            object obj = results.MembersOfEachClusterDistances;
                            if (Parameters.OutputDocumentType == StAn.KMeansClusteringOutputDocumentTypes.scMemberAndDistances)
                            {
                                if (obj != null && numOutput > 0 && numOutput <= ((StaDocuments)obj).Count)
                                {
                                    ppOutputData = ModelBase.GenerateDownstreamDoc(((StaDocuments)obj)[(object)numOutput]);
                                }
                                else
                                {
                                    ppOutputData = ModelBase.GenerateDownstreamDoc(obj);
                                }
                            }
                            if (((AlreRen.DataMinerNodes.ViewModel.KMC.KMeansClusteringRes)Parameters.Results).MembersClusterDistances)
                            {
                                pResultsDocs.Add(obj);
                            }
                            obj = null;
                        }
                    }
                    else
                    {
                        ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ANALYSIS_INTERRUPTED);
                        return;
                    }
                }
                else
                {
                    ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_NODEPVAR_SELECTED);
                }
                // KeepAlive holds the analysis reference until here. The forced collection and the
                // wait for finalizers then let finalizers of unreferenced COM wrappers run before
                // the method returns.
                GC.KeepAlive(analysis);
                GC.Collect();
                GC.WaitForPendingFinalizers();
		}
		#endregion

		/// <summary>
		/// Supplies fresh default parameters of the K-means view-model type that the typed
		/// Parameters getter casts to.
		/// </summary>
		public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters { get { return new StAn.KMeansClustering(); } }
	}
}
