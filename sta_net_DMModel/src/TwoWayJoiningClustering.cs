/*
 * Runs a two-way joining cluster analysis as a Data Miner analysis node and lets the user edit its
 * settings. event_SelectVariables loops a native variable-selection dialog over the first input
 * and stores the chosen string in the specifications passed with the event. Edit gives a TWJC
 * dialog a copy of the parameters and adopts the dialog's data context only on OK.
 * ExecuteModelBase creates a cluster analysis for the single input and selects two-way joining. It
 * copies case weights, selection conditions, variables, threshold and missing-data options into
 * the specification, runs the analysis inside a try block, and routes the chosen result documents
 * to the results collection and downstream.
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
using StAn = AlreRen.DataMinerNodes.ViewModel.TWJC;
using StaRes = AlreRen.DataMinerNodes.ViewModel.TWJC.TwoWayJoiningClusteringRes;
using StaSpc = AlreRen.DataMinerNodes.ViewModel.TWJC;
using System.Windows.Interop;

namespace AlreRen.DataMinerNodes.Model
{
	#region BaseModel
	/// <summary>
	/// This COM class identity is the same value the CLSID property returns in braces, so the two
	/// must be changed together.
	/// </summary>
	[Guid("c9e2a485-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class TwoWayJoiningClustering : DataMinerModelBase, IModelUnitTesting, IDMNode
    {
        /// <summary>
        /// Typed view of the shared _Parameters field; the cast fails unless it holds a
        /// StAn.TwoWayJoiningClustering.
        /// </summary>
        private new StAn.TwoWayJoiningClustering Parameters
        {
            get { return (StAn.TwoWayJoiningClustering)_Parameters; }
            set { _Parameters = value; }
        }
        #endregion

        #region DMNode Properties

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
                return "{c9e2a485-3d45-11d4-9ff4-00c04fa0d540}";
            }
        }
        #endregion
        /// <summary>
        /// Handles the view model's select-variables request. The variable count of input source 1
        /// bounds the dialog, and the previous FirstVariableString is preloaded as its starting
        /// value. With no input node or an unreadable structure, an error is shown and the
        /// specifications are left unchanged.
        /// </summary>
        public override void event_SelectVariables(Object sender, ViewModelEventArgs e)
        {
            StaSpc.TwoWayJoiningClusteringSpecs InputSpecifications = (StaSpc.TwoWayJoiningClusteringSpecs)e.Parameters;
            bool bReturn = false;

            // First check that there is an input node
            if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
            {
                InputSpreadsheet isStructure;
                try
                {
                    // Any exception here is folded into a null structure so that it reaches the
                    // same error message.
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
                // sender must be a FrameworkElement inside a WPF Window, whose handle is passed as
                // the native dialog's owner.
                var hWndParent = new WindowInteropHelper(ModelBase.FindParent<Window>((System.Windows.FrameworkElement)sender)).Handle;
                // The dialog repeats while it succeeds without a selection; a false return exits
                // and keeps the old selection.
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
                InputSpecifications.FirstVariableString = selVars as string;
            }
            else
            {
                ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.UnableToGetSpreadsheetStructure);
                return;
            }
        }

        /// <summary>
        /// Works on a copy so that cancel leaves Parameters unchanged. On OK only bChangesMade
        /// becomes true; the output dataset flag stays false in both branches.
        /// </summary>
        protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
		{
			bChangesMade = false;
			bOutputDatasetChanged = false;

			// Work with copy of the parameters
			// Create a copy of parameters which will be modified from inside UI
			StAn. TwoWayJoiningClustering paraCopy = (StAn. TwoWayJoiningClustering)Parameters.CreateCopy();
			paraCopy.WireCommands(this);

			// Create UI and set the data context to the parameters copy    
			TWJC ui = new TWJC();
			ui.DataContext = paraCopy;

			// Show dialog
			bool? dlgResult = ui.ShowDialog(HWNDParent, this); // *** set the owner to the parent window hwnd
			if (dlgResult.HasValue && dlgResult.Value)
			{
				// Copy the dialog result back to Parameters
				// Copy result from UI back to _Parameters
				Parameters = (StAn.TwoWayJoiningClustering)ui.DataContext;
				bChangesMade = true;
				bOutputDatasetChanged = false;
			}
			else
			{
				bOutputDatasetChanged = false;  
				return;
			}
		}
		#region override Execute

		/// <summary>
		/// Returns early unless inputDescriptorArray is an array. A single element becomes
		/// InputSpecs; any other length leaves it null. ppOutputData is set only by the results
		/// block that matches OutputDocumentType.
		/// </summary>
		public override void ExecuteModelBase(IDMNodeHelper DataMiner, 
												DataMinerNode pThisNode, 
												object inputDescriptorArray, 
												global::STATISTICA.StaDocCollection pResultsDocs, 
												out InputDescriptor ppOutputData)
		{
			ppOutputData = null;

            if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array))
            {
                return;
            }

            InputDescriptor InputSpecs = null;
            if (((System.Array)inputDescriptorArray).Length == 1)
            {
                // Reading at the lower bound handles COM arrays that do not start at index zero.
                InputSpecs = (global::STATISTICA.InputDescriptor)((System.Array)inputDescriptorArray).GetValue(((System.Array)inputDescriptorArray).GetLowerBound(0));
            }
            Analysis analysis = pThisNode.Application.Analysis(AnalysisIdentifier.stanCluster, InputSpecs);
            ((STACluster.CluStartup)analysis.Dialog).ClusterMethod = STACluster.CluMethod.cluTwowayJoining;
            // The first Run moves past the method choice, so analysis.Dialog is then cast to the
            // two-way joining specification.
            analysis.Run();
            string strVariables = "";
            // This node has no previous-selection option, so the variable list always comes from
            // FirstVariableString; a null string gives a single space.
            strVariables = string.Format("{0} ",((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).FirstVariableString);
            // The weight source is set to user specification and the input's enabled state is
            // copied. The input's weight variable is copied only when it converts to a positive
            // integer. Example: a variable of 0, or null (which Convert gives as 0), is not
            // copied.
            analysis.CaseWeightSource = CaseWeightSource.cwUserSpecification;
            analysis.CaseWeight.Enabled = InputSpecs.CaseWeight.Enabled;
            if (Convert.ToInt32(InputSpecs.CaseWeight.Variable) > 0)
                analysis.CaseWeight.Variable = InputSpecs.CaseWeight.Variable;
            // The node's own weight variable and selection conditions are then applied with the
            // previous-selection flag false.
            CaseWeight(analysis, DataMiner, pThisNode, InputSpecs, Parameters.WeightVariable, false);
            SelectionConditions(analysis, DataMiner, pThisNode, InputSpecs, Parameters.SelectionConditions, false);
            STACluster.CluTwowayJoiningSpecifications spec = (STACluster.CluTwowayJoiningSpecifications)analysis.Dialog;
            // Continues only when a variable string is set; otherwise the no-variable error is
            // shown and the analysis is not run again.
            if (((AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)Parameters.Specifications).FirstVariableString != null)
            {
                spec.set_Variables(strVariables);
               
                // One threshold switch is set to 1 and the other to 0, and the user value is
                // copied only in the user-defined case.
                if (((AlreRen.DataMinerNodes.ViewModel.TWJC.TwoWayJoiningClusteringSpecs)Parameters.Specifications).UserDefined)
                {
                    spec.UserDefinedThreshold = 1;
                    spec.UserDefinedThresholdValue = ((AlreRen.DataMinerNodes.ViewModel.TWJC.TwoWayJoiningClusteringSpecs)Parameters.Specifications).UserDefinedNumUpDown;
                    spec.ThresholdComputedFromDataStdDevDividedBy2 = 0;
                }
                else
                {
                    spec.UserDefinedThreshold = 0;
                    spec.ThresholdComputedFromDataStdDevDividedBy2 = 1;
                }


                // Casewise deletion when chosen, otherwise mean substitution of missing data.
                if (((AlreRen.DataMinerNodes.ViewModel.TWJC.TwoWayJoiningClusteringSpecs)Parameters.Specifications).MDDeletionCaseWise)
                {
                    spec.CasewiseDeletionOfMD = 1;
                }
                else
                {
                    spec.MeanSubstitutionOfMD = 1;
                }
                // An exception from the run or from reading results is shown as a message, and
                // execution then continues to the GC calls. The interrupted case below instead
                // returns before them.
                try
                {
                    analysis.Run();
                    if (analysis.Dialog is STACluster.CluTwowayJoiningResults)
                    {
                        STACluster.CluTwowayJoiningResults results = (STACluster.CluTwowayJoiningResults)analysis.Dialog;

                        // The joining plot only goes to the results collection; it is never chosen
                        // as the downstream document.
                        if (((AlreRen.DataMinerNodes.ViewModel.TWJC.TwoWayJoiningClusteringRes)Parameters.Results).SummaryTwoWayJoiningGraph)
                        {
                            
                                pResultsDocs.Add(results.TwoWayJoiningPlot);
                            
                        }
                       
                        // Each block fetches a document when it is either flagged for display or
                        // selected as OutputDocumentType. It adds the document to pResultsDocs
                        // only for the flag and wraps it for downstream only for the matching
                        // type.
                        if (((AlreRen.DataMinerNodes.ViewModel.TWJC.TwoWayJoiningClusteringRes)Parameters.Results).DescriptiveStatisticsCases || Parameters.OutputDocumentType == StAn.TwoWayJoiningClusteringDocumentTypes.scDescriptiveStatisticsForCases)
                        {
                            object obj = results.DescriptiveStatisticsForCases;
                            if (Parameters.OutputDocumentType == StAn.TwoWayJoiningClusteringDocumentTypes.scDescriptiveStatisticsForCases)
                            {
                                ppOutputData = ModelBase.GenerateDownstreamDoc(obj);
                            }
                            if (((AlreRen.DataMinerNodes.ViewModel.TWJC.TwoWayJoiningClusteringRes)Parameters.Results).DescriptiveStatisticsCases)
                            {
                                pResultsDocs.Add(obj);
                            }
                            obj = null;
                        }
                        if (((AlreRen.DataMinerNodes.ViewModel.TWJC.TwoWayJoiningClusteringRes)Parameters.Results).DescriptiveStatisticsVariables || Parameters.OutputDocumentType == StAn.TwoWayJoiningClusteringDocumentTypes.scDescriptiveStatisticsForVariables)
                        {
                            object obj = results.DescriptiveStatisticsForVariables;
                            if (Parameters.OutputDocumentType == StAn.TwoWayJoiningClusteringDocumentTypes.scDescriptiveStatisticsForVariables)
                            {
                                ppOutputData = ModelBase.GenerateDownstreamDoc(obj);
                            }
                            if (((AlreRen.DataMinerNodes.ViewModel.TWJC.TwoWayJoiningClusteringRes)Parameters.Results).DescriptiveStatisticsVariables)
                            {
                                pResultsDocs.Add(obj);
                            }
                            obj = null;
                        }
                        if (((AlreRen.DataMinerNodes.ViewModel.TWJC.TwoWayJoiningClusteringRes)Parameters.Results).ReorderedDataMatrix || Parameters.OutputDocumentType == StAn.TwoWayJoiningClusteringDocumentTypes.scReorderedDataMatrix)
                        {
                            object obj = results.ReorderedDataMatrix;
                            if (Parameters.OutputDocumentType == StAn.TwoWayJoiningClusteringDocumentTypes.scReorderedDataMatrix)
                            {
                                ppOutputData = ModelBase.GenerateDownstreamDoc(obj);
                            }
                            if (((AlreRen.DataMinerNodes.ViewModel.TWJC.TwoWayJoiningClusteringRes)Parameters.Results).ReorderedDataMatrix)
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
                catch (Exception ex)
                {
                    ModelBase.ShowErrorMessage(ex.Message);                   
                }
            }
            else
            {
                ModelBase.ShowErrorMessage(AlreRen.DataMinerNodes.Model.Support.ErrorMessages.ERROR_NODEPVAR_SELECTED);
            }
            // Keeps the analysis alive until here, then forces a collection and waits for
            // finalizers so that finalizers of unreferenced COM wrappers run before returning.
            GC.KeepAlive(analysis);
            GC.Collect();
            GC.WaitForPendingFinalizers();

		}
		#endregion

		/// <summary>
		/// Supplies default parameters of the view-model type that the typed Parameters getter
		/// casts to.
		/// </summary>
		public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters { get { return new StAn.TwoWayJoiningClustering(); } }
	}
}
