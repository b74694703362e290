/*
 * Implements a data-miner analysis node that fits one chosen continuous or discrete distribution
 * to a single input variable by driving the two-page Distribution Fitting analysis of the host
 * application. The three handlers below each open a temporary analysis when the user picks a
 * variable or a distribution. Each one sets the distribution family and type on the first page,
 * runs to the second page, and copies that page's category count, limits and two parameters into
 * the shared Specifications. Edit shows the dialog on a copy of Parameters and keeps the copy only
 * on OK. ExecuteModelBase rebuilds the analysis from the stored Specifications and Results, pushes
 * the saved limits and parameters back into the second page, adds the requested documents and
 * passes data downstream. In all four paths the distribution is set on the first page before Run
 * and set again on the second page after Run.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using System.Windows;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Nodes.DistFitting;
using AlreRen.DataMinerNodes.Model.Support;
using DistributionFittingParameters = AlreRen.DataMinerNodes.ViewModel.Nodes.DistFitting.DistributionFitting;

namespace AlreRen.DataMinerNodes.Model {
	/// <summary>
	/// Model class for DistributionFitting
	/// </summary>
	[ComVisible(true), Guid("c9e2a48c-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
	public class DistributionFitting : DataMinerModelBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, IDistributionFittingModel {
		/// <summary>
		/// Get or set Parameters data object
		/// </summary>
		DistributionFittingParameters Parameters {
			// Casts the base-class field on every read, so a value of any other type stored there
			// makes each access throw InvalidCastException.
			get { return (DistributionFittingParameters)_Parameters; }
			set { _Parameters = value; }
		}
		// Positions in the dialog's continuous and discrete lists, in the order the cases use; not confirmed.
		private const int CONTINUOUS_EXPONENTIAL = 0, CONTINUOUS_EXTREME = 1, CONTINUOUS_GAMMA = 2, CONTINUOUS_LOGNORMAL = 3,
			CONTINUOUS_NORMAL = 4, CONTINUOUS_RAYLEIGH = 5, CONTINUOUS_WEIBULL = 6;
		/// <summary>
		/// Only the Bernoulli index triggers the check that the variable holds just the values 0
		/// and 1.
		/// </summary>
		private const int DISCRETE_GEOMETRIC = 0, DISCRETE_NEGATIVE_BINOMIAL = 1, DISCRETE_POISSON = 2, DISCRETE_BERNOULLI = 3;
		/// <summary>
		/// Get placement of this node
		/// </summary>
		public new STATISTICADataMiner.DMNodePlacement Placement {
			// Fixed value: this node is always placed among analysis nodes, whatever its
			// parameters.
			get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; }
		}
		/// <summary>
		/// Get CLSID of this class
		/// </summary>
		public string CLSID {
			// Must stay identical to the Guid attribute on the class, wrapped in braces, because
			// both identify the same COM class.
			get { return "{c9e2a48c-3d45-11d4-9ff4-00c04fa0d540}"; }
		}
		/// <summary>
		/// Get new instance of Parameters object
		/// </summary>
		public override ViewModelMainBase NewParameters {
			// Returns a fresh instance with default settings on each read; nothing is shared with
			// the current Parameters.
			get { return new DistributionFittingParameters(); }
		}
		/// <summary>
		/// Builds a virtual copy of the input sheet, deletes variables around the given 1-based
		/// index and sorts the copy on column 1; the input sheet itself is not changed.
		/// </summary>
		private void SortSelectedVariableCopy(global::STATISTICA.InputSpreadsheet pSpr, int selectedVarIndex) {
			// A null input sheet or a failed copy makes the method return without doing anything.
			if ((pSpr != null)) {
				global::STATISTICA.Spreadsheet tmpPSpr = CreateVirtualSpreadsheet(pSpr);
				
				if ((tmpPSpr != null)) {
										
					// For index 1 nothing precedes the selected variable, so this deletion is
					// skipped; otherwise variables 1 through index-1 go, which moves the selected
					// variable to column 1.
					if (selectedVarIndex > 1)
						tmpPSpr.DeleteVariables(1, selectedVarIndex - 1);
					
					// This second deletion tests and uses the original index against the variable
					// count left after the first deletion.
					if (selectedVarIndex < tmpPSpr.NumberOfVariables)
						tmpPSpr.DeleteVariables(selectedVarIndex + 1, tmpPSpr.NumberOfVariables);
					
					tmpPSpr.SortData(1);
				}
			}
		}
		#region IModelUnitTesting Members

		/// <summary>
		/// Lets the user pick the single dependent variable and refreshes the stored defaults for
		/// the current distribution. The variable string is stored before any analysis work, so it
		/// is kept even when the analysis later fails. A first run reads the defaults for the
		/// chosen distribution; a second run on the first page with the exponential setting fills
		/// ObsMean and ObsVar.
		/// </summary>
		public override void event_SelectVariables(object sender, ViewModelEventArgs e) {
			 // The event arguments must carry DistributionFittingParameters; any other type makes
			 // the as-cast yield null, and reading Specifications then throws
			 // NullReferenceException.
			 DistributionFittingSpecifications specifications = (e.Parameters as DistributionFittingParameters).Specifications;
			bool flagLastInputDescriptorRetieved = false;
			// With no input data source connected, the handler returns silently and shows no
			// dialog.
			if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0) {
				// get the description of data coming to this node
				global::STATISTICA.InputSpreadsheet inpSheet = null;
				try {
					// Any failure to read the input structure becomes null here and is reported by
					// the single check below, so callers see one consistent error message.
					inpSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out flagLastInputDescriptorRetieved);
				} catch (Exception e2) {
					inpSheet = null;
				}
				if (inpSheet == null)
					throw new System.Exception(ErrorMessages.UnableToGetSpreadsheetStructure);
				int inputVars = inpSheet.NumberOfVariables;
                object firstVars = specifications.FirstVariableString;
				// The sender must be a FrameworkElement inside a WPF Window; that window's handle
				// becomes the owner of the modal variable-selection dialog.
				IntPtr ptr = new WindowInteropHelper(FindParent<Window>((FrameworkElement)sender)).Handle;
				// The current variable string is passed by ref so the dialog starts from the
				// existing choice; nothing further happens unless the call returns true.
				if (DataMinerHelper.VarSelDialog1(ThisNodePtr, 1, (int)ptr, FLAGFOR_VARIABLE_DIALOG, null, Resource.ID_VARIABLESELECTION_TITLE, Resource.ID_VARIABLESINGULARVAR, 0, 1, 1, ref firstVars)) {
					global::STATISTICA.Analysis anlDistributionFitting = null;
					STANonparametrics.DisStartup distStartupDlg = null;
					STANonparametrics.NonDistributions nonDistributionsDlg = null;
					try {
                        specifications.ResetDisplayOnVariableSelection();
                        // On sets the value from VarSel dialog into Specifications.FirstVariableString
                        specifications.FirstVariableString = firstVars as string;
						// Creating a new distribution fitting analysis using the "Analysis" method of
						// the application object of this node
						anlDistributionFitting = (global::STATISTICA.Analysis)ThisNodePtr.Application.Analysis(global::STATISTICA.AlreRenConstants.STA_ID_DIST_FIT, inpSheet);
						// Straight after creation the analysis shows its first page, so Dialog can
						// be cast to the startup page here.
						distStartupDlg = anlDistributionFitting.Dialog as STANonparametrics.DisStartup;

						// Cleared on every attempt and set only when the Bernoulli check below
						// fails, so the flag always describes the most recent validation.
						specifications.BernoulliValidationOnOkCheck = false;
						// Check for category of distribution selected 
						if (specifications.ContinuousDistributions) {
							// An index outside the cases leaves the dialog's own distribution
							// choice unchanged, because the switch has no default branch.
							distStartupDlg.FitContinuousDistributions = 1;
							switch (specifications.ContinuousDistributionsIndex) {
								case CONTINUOUS_EXPONENTIAL:
									distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonDisExponential;
									break;
								case CONTINUOUS_EXTREME:
									distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonDisExtreme;
									break;
								case CONTINUOUS_GAMMA:
									distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonLogGamma;
									break;
								case CONTINUOUS_LOGNORMAL:
									distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonLogNormal;
									break;
								case CONTINUOUS_NORMAL:
									distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonNormal;
									break;
								case CONTINUOUS_RAYLEIGH:
									distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonRayleigh;
									break;
								case CONTINUOUS_WEIBULL:
									distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonWeibull;
									break;
							}
						}
						else {
							distStartupDlg.FitDiscreteDistributions = 1;
							switch (specifications.DiscreteDistributionsIndex) {
								case DISCRETE_GEOMETRIC:
									distStartupDlg.DiscreteDistribution = STANonparametrics.NonDistribution.stasNonGeometric;
									break;
								case DISCRETE_NEGATIVE_BINOMIAL:
									distStartupDlg.DiscreteDistribution = STANonparametrics.NonDistribution.stasNonNegativeBinomial;
									break;
								case DISCRETE_POISSON:
									distStartupDlg.DiscreteDistribution = STANonparametrics.NonDistribution.stasNonPoisson;
									break;
								case DISCRETE_BERNOULLI:
									distStartupDlg.DiscreteDistribution = STANonparametrics.NonDistribution.stasNonBernoulli;
									Array uniqueValues;
									object uniqueLabels;
									// The variable string is converted to variable numbers and
									// only the first is checked. Unique values are requested with
									// their labels, but only the numeric values are tested below.
									inpSheet.GetUniqueValues(VariablesStringToIntegerArray(firstVars as string)[0], true, out uniqueValues, out uniqueLabels);
									SupportFunctions.ConvertToArray<string>(uniqueLabels);
									double[] values = SupportFunctions.ConvertToArray<double>(uniqueValues);
									int[] columnCodes = new int[4];
									// Passes only for exactly two distinct values that are each 0
									// or 1, because && binds tighter than ||. For example, {0, 1}
									// passes; {0, 1, 2} fails on the count; {1, 2} fails because 2
									// is neither 0 nor 1.
									if (uniqueValues.Length != 2 || values[0] != 0 && values[0] != 1 || values[1] != 0 && values[1] != 1) {
										// On failure the stored defaults are zeroed and the flag
										// is raised before throwing; the catch of this handler
										// then shows the warning text as an error message.
										specifications.NumberOfCategories = 0;
										specifications.LowerLimit = 0;
										specifications.UpperLimit = 0;
										specifications.Parameter1 = 0;
										specifications.Parameter2 = 0;
										specifications.BernoulliValidationOnOkCheck = true;
										throw new System.Exception(ErrorMessages.WARNING_DF_BERNOULLI);
									}
									break;
							}
						}
						// Run moves the analysis from the startup page to the second page, where
						// the fitted defaults become readable.
						anlDistributionFitting.Run();

						// Case weights and selection conditions are applied after Run, against a
						// fresh input descriptor, so the defaults read below reflect the weighted
						// and filtered cases.
						global::STATISTICA.InputDescriptor lastInputDescriptor = DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out flagLastInputDescriptorRetieved);
						CaseWeight(anlDistributionFitting, DataMinerHelper, ThisNodePtr, lastInputDescriptor, Parameters.WeightVariable, specifications.UsePreviousVariableSelection);
						SelectionConditions(anlDistributionFitting, DataMinerHelper, ThisNodePtr, lastInputDescriptor, Parameters.SelectionConditions, specifications.UsePreviousVariableSelection);
						//nonDistributionsDlg is the second page of the Nonparametrics: Distribution Fitting dialog box
						nonDistributionsDlg = anlDistributionFitting.Dialog as STANonparametrics.NonDistributions;
						//set the dependent variable
						nonDistributionsDlg.set_Variable(firstVars as string);
						// The second page has its own Distribution property and does not inherit
						// the startup choice, so the same mapping is applied again.
						if (specifications.ContinuousDistributions) {
							switch (specifications.ContinuousDistributionsIndex) {
								case CONTINUOUS_EXPONENTIAL:
									nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonDisExponential;
									break;
								case CONTINUOUS_EXTREME:
									nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonDisExtreme;
									break;
								case CONTINUOUS_GAMMA:
									nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonLogGamma;
									break;
								case CONTINUOUS_LOGNORMAL:
									nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonLogNormal;
									break;
								case CONTINUOUS_NORMAL:
									nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonNormal;
									break;
								case CONTINUOUS_RAYLEIGH:
									nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonRayleigh;
									break;
								case CONTINUOUS_WEIBULL:
									nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonWeibull;
									break;
							}
						}
						else {
							switch (specifications.DiscreteDistributionsIndex) {
								case DISCRETE_GEOMETRIC:
									nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonGeometric;
									break;
								case DISCRETE_NEGATIVE_BINOMIAL:
									nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonNegativeBinomial;
									break;
								case DISCRETE_POISSON:
									nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonPoisson;
									break;
								case DISCRETE_BERNOULLI:
									nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonBernoulli;
									break;
							}
						}
						// These defaults, computed by the second page for the chosen distribution,
						// are what ExecuteModelBase later pushes back into the analysis.
						specifications.NumberOfCategories = nonDistributionsDlg.NumberOfCategories;
						specifications.LowerLimit = nonDistributionsDlg.LowerLimit;
						specifications.UpperLimit = nonDistributionsDlg.UpperLimit;
						specifications.Parameter1 = nonDistributionsDlg.Parameter1;
						specifications.Parameter2 = nonDistributionsDlg.Parameter2;
						
						// The next command backs up the dialog box to the first step in the analysis
						anlDistributionFitting.GoBack();
						//reset discrete distribution to Continuous Exponential distribution after changing the displayed result
						distStartupDlg = anlDistributionFitting.Dialog as STANonparametrics.DisStartup;
						distStartupDlg.FitContinuousDistributions = 1;
						distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonDisExponential;
						// This second run uses the exponential setting, so the Parameter1 and
						// Parameter2 read below belong to the exponential fit, not to the user's
						// chosen distribution.
						anlDistributionFitting.Run();
						nonDistributionsDlg = anlDistributionFitting.Dialog as STANonparametrics.NonDistributions;
						nonDistributionsDlg.set_Variable(firstVars as string);
						nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonDisExponential;


						// Stored as text formatted with the current culture; for example, a value
						// of 2.5 may be stored as "2,5" under a culture that uses a comma decimal
						// separator.
						specifications.ObsMean = nonDistributionsDlg.Parameter1.ToString();
						specifications.ObsVar = nonDistributionsDlg.Parameter2.ToString();

						// Keeps the analysis wrapper reachable up to this point; the finally block
						// then drops the reference and forces a collection with pending
						// finalizers, so the COM object is released before the handler returns.
						GC.KeepAlive(anlDistributionFitting);
						// The return runs inside the try, so the finally block still releases the
						// analysis on success.
						return;
					}
					catch (System.Exception ex) { ShowErrorMessage(ex.Message); }
					finally {
						if (anlDistributionFitting != null) anlDistributionFitting = null;
						GC.Collect();
						GC.WaitForPendingFinalizers();
					}
				}
			}
		}

		/// <summary>
		/// Only shows a fixed warning; it reads and changes no state.
		/// </summary>
		public void ContDistributionOthersMsg() {
			ShowWarningMessage(ErrorMessages.WARNING_DF_OTHERS);
		}

		/// <summary>
		/// Refreshes the stored defaults when the distribution choice changes, for the variable
		/// already selected. It returns quietly when no variable is selected, and throws when the
		/// node has no input. The analysis is created and the first page is filled outside the try,
		/// so failures there, including a failed Bernoulli check, reach the caller instead of being
		/// shown.
		/// </summary>
		public void _Parameters_DistributionCommandSelection(object sender, EventArgs e) {
			DistributionFittingParameters parameters = (e as ViewModelEventArgs).Parameters as DistributionFittingParameters;
			bool flagLastInputDescriptorRetieved = false;
			if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0) {
				// get the description of data coming to this node
				global::STATISTICA.InputSpreadsheet inpSheet = null;
				try {
					// Failures here are turned into the single structure error thrown just below.
					inpSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out flagLastInputDescriptorRetieved);
				} catch {
					inpSheet = null;
				}
				if (inpSheet == null)
					throw new System.Exception(ErrorMessages.UnableToGetSpreadsheetStructure);
				DistributionFittingSpecifications specifications = parameters.Specifications;
				int inputVars = inpSheet.NumberOfVariables;
				object inputVarsList;
				if (specifications.FirstVariableString == null) {
					return;
				} else
					inputVarsList = VariablesStringToIntegerArray(parameters.Specifications.FirstVariableString);
				// The variable string is converted into variable numbers; only element 0 is used,
				// so the fit always involves one variable.
				int[] firstVars = SupportFunctions.ConvertToArray<int>(inputVarsList);
				// Created over the input sheet itself, like event_SelectVariables; case weights
				// and selection conditions are not applied on this path.
				global::STATISTICA.Analysis anlDistributionFitting = (global::STATISTICA.Analysis)ThisNodePtr.Application.Analysis(global::STATISTICA.AlreRenConstants.STA_ID_DIST_FIT, inpSheet);
				STANonparametrics.DisStartup distStartupDlg = anlDistributionFitting.Dialog as STANonparametrics.DisStartup;
				// Cleared before the Bernoulli check so that a previous failure does not stay
				// flagged after a valid choice.
				specifications.BernoulliValidationOnOkCheck = false;
				if (specifications.ContinuousDistributions) {
					distStartupDlg.FitContinuousDistributions = 1;
					switch (specifications.ContinuousDistributionsIndex) {
						case CONTINUOUS_EXPONENTIAL:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonDisExponential;
							break;
						case CONTINUOUS_EXTREME:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonDisExtreme;
							break;
						case CONTINUOUS_GAMMA:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonLogGamma;
							break;
						case CONTINUOUS_LOGNORMAL:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonLogNormal;
							break;
						case CONTINUOUS_NORMAL:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonNormal;
							break;
						case CONTINUOUS_RAYLEIGH:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonRayleigh;
							break;
						case CONTINUOUS_WEIBULL:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonWeibull;
							break;
					}
				}
				else {
					distStartupDlg.FitDiscreteDistributions = 1;
					switch (specifications.DiscreteDistributionsIndex) {
						case DISCRETE_GEOMETRIC:
							distStartupDlg.DiscreteDistribution = STANonparametrics.NonDistribution.stasNonGeometric;
							break;
						case DISCRETE_NEGATIVE_BINOMIAL:
							distStartupDlg.DiscreteDistribution = STANonparametrics.NonDistribution.stasNonNegativeBinomial;
							break;
						case DISCRETE_POISSON:
							distStartupDlg.DiscreteDistribution = STANonparametrics.NonDistribution.stasNonPoisson;
							break;
						case DISCRETE_BERNOULLI:
							distStartupDlg.DiscreteDistribution = STANonparametrics.NonDistribution.stasNonBernoulli;
							Array uniqueValues;
							object uniqueLabels;
							inpSheet.GetUniqueValues(firstVars[0], true, out uniqueValues, out uniqueLabels);
							SupportFunctions.ConvertToArray<string>(uniqueLabels);
							double[] values = SupportFunctions.ConvertToArray<double>(uniqueValues);
							int[] columnCodes = new int[4];
							// Same 0/1 test as the other paths: for example, {0, 1} passes and {0,
							// 2} fails. A failure raises the flag and throws outside the try.
							if (uniqueValues.Length != 2 || values[0] != 0 && values[0] != 1 || values[1] != 0 && values[1] != 1) {
								specifications.NumberOfCategories = 0;
								specifications.LowerLimit = 0;
								specifications.UpperLimit = 0;
								specifications.Parameter1 = 0;
								specifications.Parameter2 = 0;
								specifications.BernoulliValidationOnOkCheck = true;
								throw new System.Exception(ErrorMessages.WARNING_DF_BERNOULLI);
							}
							break;
					}
				}
				try {
					// On OK the analysis is run which will navigate to the NonDistributionsDlg (second
					// dialog box in this analysis)
					anlDistributionFitting.Run();
					STANonparametrics.NonDistributions nonDistributionsDlg = anlDistributionFitting.Dialog as STANonparametrics.NonDistributions;
					// The second page receives the variable number as text; for example, variable
					// 3 becomes "3".
					string firstVarsString = firstVars[0].ToString();
					nonDistributionsDlg.set_Variable(firstVarsString);
					if (specifications.ContinuousDistributions) {
						switch (specifications.ContinuousDistributionsIndex) {
							case CONTINUOUS_EXPONENTIAL:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonDisExponential;
								break;
							case CONTINUOUS_EXTREME:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonDisExtreme;
								break;
							case CONTINUOUS_GAMMA:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonLogGamma;
								break;
							case CONTINUOUS_LOGNORMAL:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonLogNormal;
								break;
							case CONTINUOUS_NORMAL:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonNormal;
								break;
							case CONTINUOUS_RAYLEIGH:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonRayleigh;
								break;
							case CONTINUOUS_WEIBULL:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonWeibull;
								break;
						}
					}
					else if (specifications.DiscreteDistributions)
						switch (specifications.DiscreteDistributionsIndex) {
							case DISCRETE_GEOMETRIC:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonGeometric;
								break;
							case DISCRETE_NEGATIVE_BINOMIAL:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonNegativeBinomial;
								break;
							case DISCRETE_POISSON:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonPoisson;
								break;
							case DISCRETE_BERNOULLI:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonBernoulli;
								break;
						}
					// Copies the second page's defaults for the new distribution over any values
					// stored earlier.
					specifications.NumberOfCategories = nonDistributionsDlg.NumberOfCategories;
					specifications.LowerLimit = nonDistributionsDlg.LowerLimit;
					specifications.UpperLimit = nonDistributionsDlg.UpperLimit;
					specifications.Parameter1 = nonDistributionsDlg.Parameter1;
					specifications.Parameter2 = nonDistributionsDlg.Parameter2;
					// Steps back to the first page before the wrapper is released in the finally
					// block.
					anlDistributionFitting.GoBack();
					GC.KeepAlive(anlDistributionFitting);
					return;
				}
				catch (System.Exception ex) { ShowErrorMessage(ex.Message); }
				finally {
					if (anlDistributionFitting != null) anlDistributionFitting = null;
					GC.Collect();
					GC.WaitForPendingFinalizers();
				}
			} else throw new System.Exception(ErrorMessages.ERROR_INPUTDESCRIPTOR_NOINPUTS);
		}

		/// <summary>
		/// Restores the limits and parameters to the second page's defaults for the current
		/// distribution and variable. Unlike the other handler, it shows an error rather than
		/// throwing when there is no input, and it does not touch BernoulliValidationOnOkCheck. The
		/// analysis is left on its second page.
		/// </summary>
		public void _Parameters_SetToDefaultSelection(object sender, EventArgs e) {
			DistributionFittingParameters parameters = (e as ViewModelEventArgs).Parameters as DistributionFittingParameters;
			bool flagLastInputDescriptorRetieved = false;
			if (DataMinerHelper.GetInputDataSourceCount(ThisNodePtr) > 0) {
				// get the description of data coming to this node
				global::STATISTICA.InputSpreadsheet inpSheet = null;
				try {
					// As in the other handlers, any exception from reading the structure becomes
					// null and is reported by the check below.
					inpSheet = DataMinerHelper.GetInputDatasetStructure2(ThisNodePtr, 1, out flagLastInputDescriptorRetieved);
				} catch {
					inpSheet = null;
				}
				if (inpSheet == null)
					throw new System.Exception(ErrorMessages.UnableToGetSpreadsheetStructure);
				DistributionFittingSpecifications specifications = parameters.Specifications;
				int inputVars = inpSheet.NumberOfVariables;
				object inputVarsList;
				// With no variable selected there is nothing to fit, so the stored values are left
				// unchanged.
				if (specifications.FirstVariableString == null) {
					return;
				} else
					inputVarsList = VariablesStringToIntegerArray(specifications.FirstVariableString);
				int[] firstVars = SupportFunctions.ConvertToArray<int>(inputVarsList);
				// The analysis here is created over the input descriptor returned by
				// GetInputDatasetStructure, not over inpSheet; inpSheet is still used for the
				// Bernoulli value check.
				global::STATISTICA.Analysis anlDistributionFitting = (global::STATISTICA.Analysis)ThisNodePtr.Application.Analysis(global::STATISTICA.AlreRenConstants.STA_ID_DIST_FIT, (global::STATISTICA.InputDescriptor)DataMinerHelper.GetInputDatasetStructure(ThisNodePtr, 1, out flagLastInputDescriptorRetieved));
				STANonparametrics.DisStartup distStartupDlg = anlDistributionFitting.Dialog as STANonparametrics.DisStartup;
				// When neither ContinuousDistributions nor DiscreteDistributions is true, the
				// first page keeps its own default choice.
				if (specifications.ContinuousDistributions) {
					distStartupDlg.FitContinuousDistributions = 1;
					switch (specifications.ContinuousDistributionsIndex) {
						case CONTINUOUS_EXPONENTIAL:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonDisExponential;
							break;
						case CONTINUOUS_EXTREME:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonDisExtreme;
							break;
						case CONTINUOUS_GAMMA:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonLogGamma;
							break;
						case CONTINUOUS_LOGNORMAL:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonLogNormal;
							break;
						case CONTINUOUS_NORMAL:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonNormal;
							break;
						case CONTINUOUS_RAYLEIGH:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonRayleigh;
							break;
						case CONTINUOUS_WEIBULL:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonWeibull;
							break;
					}
				}
				else if (specifications.DiscreteDistributions) {
					distStartupDlg.FitDiscreteDistributions = 1;
					switch (specifications.DiscreteDistributionsIndex) {
						case DISCRETE_GEOMETRIC:
							distStartupDlg.DiscreteDistribution = STANonparametrics.NonDistribution.stasNonGeometric;
							break;
						case DISCRETE_NEGATIVE_BINOMIAL:
							distStartupDlg.DiscreteDistribution = STANonparametrics.NonDistribution.stasNonNegativeBinomial;
							break;
						case DISCRETE_POISSON:
							distStartupDlg.DiscreteDistribution = STANonparametrics.NonDistribution.stasNonPoisson;
							break;
						case DISCRETE_BERNOULLI:
							distStartupDlg.DiscreteDistribution = STANonparametrics.NonDistribution.stasNonBernoulli;
							Array uniqueValues;
							object uniqueLabels;
							inpSheet.GetUniqueValues(firstVars[0], true, out uniqueValues, out uniqueLabels);
							SupportFunctions.ConvertToArray<string>(uniqueLabels);
							double[] values = SupportFunctions.ConvertToArray<double>(uniqueValues);
							int[] columnCodes = new int[4];
							// Same two-value 0/1 test; for example, {0, 1} passes. On failure the
							// stored values are zeroed, but the validation flag is left as it was.
							if (uniqueValues.Length != 2 || values[0] != 0 && values[0] != 1 || values[1] != 0 && values[1] != 1) {
								specifications.NumberOfCategories = 0;
								specifications.LowerLimit = 0;
								specifications.UpperLimit = 0;
								specifications.Parameter1 = 0;
								specifications.Parameter2 = 0;
								throw new System.Exception(ErrorMessages.WARNING_DF_BERNOULLI);
							}
							break;
					}
				}
				try {
					// On OK the analysis is run which will navigate to the NonDistributionsDlg (second
					// dialog box in this analysis)
					anlDistributionFitting.Run();
					STANonparametrics.NonDistributions nonDistributionsDlg = anlDistributionFitting.Dialog as STANonparametrics.NonDistributions;
					string firstVarsString = firstVars[0].ToString();
					nonDistributionsDlg.set_Variable(firstVarsString);
					if (specifications.ContinuousDistributions) {
						switch (specifications.ContinuousDistributionsIndex) {
							case CONTINUOUS_EXPONENTIAL:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonDisExponential;
								break;
							case CONTINUOUS_EXTREME:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonDisExtreme;
								break;
							case CONTINUOUS_GAMMA:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonLogGamma;
								break;
							case CONTINUOUS_LOGNORMAL:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonLogNormal;
								break;
							case CONTINUOUS_NORMAL:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonNormal;
								break;
							case CONTINUOUS_RAYLEIGH:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonRayleigh;
								break;
							case CONTINUOUS_WEIBULL:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonWeibull;
								break;
						}
					}
					else if (specifications.DiscreteDistributions) {
						switch (specifications.DiscreteDistributionsIndex) {
							case DISCRETE_GEOMETRIC:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonGeometric;
								break;
							case DISCRETE_NEGATIVE_BINOMIAL:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonNegativeBinomial;
								break;
							case DISCRETE_POISSON:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonPoisson;
								break;
							case DISCRETE_BERNOULLI:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonBernoulli;
								break;
						}
					}
					// These values overwrite whatever the user had typed for limits and
					// parameters, which restores the defaults.
					specifications.NumberOfCategories = nonDistributionsDlg.NumberOfCategories;
					specifications.LowerLimit = nonDistributionsDlg.LowerLimit;
					specifications.UpperLimit = nonDistributionsDlg.UpperLimit;
					specifications.Parameter1 = nonDistributionsDlg.Parameter1;
					specifications.Parameter2 = nonDistributionsDlg.Parameter2;
					GC.KeepAlive(anlDistributionFitting);
					return;
				}
				catch (System.Exception ex) { ShowErrorMessage(ex.Message); }
				finally {
					// The analysis reference is not nulled here; the forced collection can only
					// finalize it after this method's frames no longer hold it.
					GC.Collect();
					GC.WaitForPendingFinalizers();
				}
			} else ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
		}

		#endregion
		#region DataMinerModelBase Overrides
		/// <summary>
		/// Show UI for editing model parameters.
		/// </summary>
		/// <param name="bChangesMade">TRUE if parameters have been changed</param>
		/// <param name="bOutputDatasetChanged">TRUE if output descriptor of this node has changed</param>
		protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged) {
			// Both outputs start false so that every return path leaves them assigned.
			bChangesMade = false;
			bOutputDatasetChanged = false;
			// The dialog edits a copy, so closing it any way other than OK leaves Parameters
			// untouched. The copy, not Parameters, is wired to this model, so the selection
			// handlers above act on the copy.
			DistributionFittingParameters parameters = Parameters.CreateCopy() as DistributionFittingParameters;
			parameters.WireCommands(this);
			//create window
			View.DistFitting view = new View.DistFitting();
			//set DataContext of window
			view.DataContext = parameters;
			//show dialog
			bool? result = view.ShowDialog(HWNDParent, this);

			//check result
			if (result == true && result != null) {
				// The view's DataContext becomes the new Parameters only when ShowDialog returns
				// true.
				Parameters = view.DataContext as DistributionFittingParameters;
				bChangesMade = true;
				bOutputDatasetChanged = false;
			}
			else
			{
				// The output dataset is reported as unchanged on every path through Edit.
				bOutputDatasetChanged = false;
			}
		}
		/// <summary>
		/// Execute the analysis in this node
		/// </summary>
		/// <param name="DataMiner">DataMiner object for executing analyses</param>
		/// <param name="pThisNode">pointer to the DataMiner node object; used by PropagateDataset() method</param>
		/// <param name="inputDescriptorArray">data set descriptors for the input data set(s)</param>
		/// <param name="pResultsDocs">pointer to the results doc that can be written too</param>
		public override void ExecuteModelBase(STATISTICADataMiner.IDMNodeHelper DataMiner, STATISTICADataMiner.DataMinerNode pThisNode, object inputDescriptorArray, global::STATISTICA.StaDocCollection pResultsDocs, out global::STATISTICA.InputDescriptor ppOutputData) {
			// Assigned first so that every early return leaves the output null.
			ppOutputData = null;
			//return without output if inputData is null or reference is not valid
			if (inputDescriptorArray == null || inputDescriptorArray.GetType().BaseType != typeof(System.Array)) {
				ppOutputData = null;
				return;
			}
			// Convert inputDescriptorArray object in array and take its element if it holds exactly one
			global::STATISTICA.InputDescriptor lastInputDescriptor = null;
			// Exactly one descriptor is read. With zero or several inputs, lastInputDescriptor
			// stays null and is passed to the analysis as it is; for example, an array of two
			// descriptors leaves it null.
			if (((Array)inputDescriptorArray).Length == 1) {
				// Reads from the array's lower bound rather than index 0, because arrays that come
				// through COM can be 1-based.
				lastInputDescriptor = (global::STATISTICA.InputDescriptor)((Array)inputDescriptorArray).GetValue(((Array)inputDescriptorArray).GetLowerBound(0));
			}
			global::STATISTICA.Analysis anlDistributionFitting = null;
			// Any failure inside is rethrown as a plain Exception that carries only the message,
			// so a COM error code set below, such as E_FAIL, is not kept.
			try {
				// Uses the node passed in for this run, not ThisNodePtr, to create the analysis.
				anlDistributionFitting = (global::STATISTICA.Analysis)pThisNode.Application.Analysis(global::STATISTICA.AlreRenConstants.STA_ID_DIST_FIT, lastInputDescriptor);
				STANonparametrics.DisStartup distStartupDlg = anlDistributionFitting.Dialog as STANonparametrics.DisStartup;

				DistributionFittingSpecifications specifications = Parameters.Specifications;
				DistributionFittingResults res = Parameters.Results;
				// Cleared at the start of each run; it is set again only if the Bernoulli check
				// below fails.
				specifications.BernoulliValidationOnOkCheck = false;
				if (specifications.ContinuousDistributions) {
					distStartupDlg.FitContinuousDistributions = 1;
					// The cast and the (int) on the case labels do not change which branch is
					// taken; the constants are already int.
					switch ((int)specifications.ContinuousDistributionsIndex) {
						case CONTINUOUS_EXPONENTIAL:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonDisExponential;
							break;
						case (int)CONTINUOUS_EXTREME:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonDisExtreme;
							break;
						case (int)CONTINUOUS_GAMMA:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonLogGamma;
							break;
						case (int)CONTINUOUS_LOGNORMAL:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonLogNormal;
							break;
						case (int)CONTINUOUS_NORMAL:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonNormal;
							break;
						case (int)CONTINUOUS_RAYLEIGH:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonRayleigh;
							break;
						case (int)CONTINUOUS_WEIBULL:
							distStartupDlg.ContinuousDistribution = STANonparametrics.NonDistribution.stasNonWeibull;
							break;
					}
				}
				else {
					distStartupDlg.FitDiscreteDistributions = 1;
					switch (specifications.DiscreteDistributionsIndex) {
						case DISCRETE_GEOMETRIC:
							distStartupDlg.DiscreteDistribution = STANonparametrics.NonDistribution.stasNonGeometric;
							break;
						case DISCRETE_NEGATIVE_BINOMIAL:
							distStartupDlg.DiscreteDistribution = STANonparametrics.NonDistribution.stasNonNegativeBinomial;
							break;
						case DISCRETE_POISSON:
							distStartupDlg.DiscreteDistribution = STANonparametrics.NonDistribution.stasNonPoisson;
							break;
						case DISCRETE_BERNOULLI:
							distStartupDlg.DiscreteDistribution = STANonparametrics.NonDistribution.stasNonBernoulli;
							Array uniqueValues;
							object uniqueLabels;
							// During execution, unique values are read from the input descriptor's
							// data source rather than from an input spreadsheet. The same 0/1 test
							// follows, so for example {0, 1} passes and {0, 1, 2} fails.
							lastInputDescriptor.DataSource.GetUniqueValues(VariablesStringToIntegerArray(specifications.FirstVariableString)[0], true, out uniqueValues, out uniqueLabels);
							SupportFunctions.ConvertToArray<string>(uniqueLabels);
							double[] values = SupportFunctions.ConvertToArray<double>(uniqueValues);
							int[] columnCodes = new int[4];
							if (uniqueValues.Length != 2 || values[0] != 0 && values[0] != 1 || values[1] != 0 && values[1] != 1) {
								specifications.NumberOfCategories = 0;
								specifications.LowerLimit = 0;
								specifications.UpperLimit = 0;
								specifications.Parameter1 = 0;
								specifications.Parameter2 = 0;
								specifications.BernoulliValidationOnOkCheck = true;
								throw new System.Exception(ErrorMessages.WARNING_DF_BERNOULLI);
							}
							break;
					}
				}
				// The variable check comes after Run, so the analysis is already on its second
				// page when a missing variable throws; the finally block then takes it back and
				// closes it.
				anlDistributionFitting.Run();
				// Check that a Dependent Variable has been selected...
				if (specifications.FirstVariableString == null) {
					throw new System.Runtime.InteropServices.COMException(ErrorMessages.DependetVariableNotSelected, ComExceptionCodes.E_FAIL);
				}
				// As in event_SelectVariables, weights and selection conditions are applied after
				// Run, before the second page is configured.
				CaseWeight(anlDistributionFitting, DataMiner, pThisNode, lastInputDescriptor, Parameters.WeightVariable, specifications.UsePreviousVariableSelection);
				SelectionConditions(anlDistributionFitting, DataMiner, pThisNode, lastInputDescriptor, Parameters.SelectionConditions, specifications.UsePreviousVariableSelection);
				//nonDistributionsDlg is the second page of the Nonparametrics: Distribution Fitting dialog box
				STANonparametrics.NonDistributions nonDistributionsDlg = anlDistributionFitting.Dialog as STANonparametrics.NonDistributions;
				if (specifications.FirstVariableString != null) {
					//set the dependent variable
					nonDistributionsDlg.set_Variable(specifications.FirstVariableString);
                    if (specifications.ContinuousDistributions) {
						switch ((int)specifications.ContinuousDistributionsIndex) {
							case CONTINUOUS_EXPONENTIAL:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonDisExponential;
								break;
							case (int)CONTINUOUS_EXTREME:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonDisExtreme;
								break;
							case (int)CONTINUOUS_GAMMA:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonLogGamma;
								break;
							case (int)CONTINUOUS_LOGNORMAL:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonLogNormal;
								break;
							case (int)CONTINUOUS_NORMAL:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonNormal;
								break;
							case (int)CONTINUOUS_RAYLEIGH:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonRayleigh;
								break;
							case (int)CONTINUOUS_WEIBULL:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonWeibull;
								break;
						}
					}
					else {
						switch (specifications.DiscreteDistributionsIndex) {
							case DISCRETE_GEOMETRIC:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonGeometric;
								break;
							case DISCRETE_NEGATIVE_BINOMIAL:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonNegativeBinomial;
								break;
							case DISCRETE_POISSON:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonPoisson;
								break;
							case DISCRETE_BERNOULLI:
								nonDistributionsDlg.Distribution = STANonparametrics.NonDistribution.stasNonBernoulli;
								break;
						}
                    }
					// The limits and parameters stored earlier by the selection handlers are
					// pushed into the second page here. They are set after the distribution,
					// because setting it resets them to that distribution's defaults.
					nonDistributionsDlg.NumberOfCategories = specifications.NumberOfCategories;
					nonDistributionsDlg.LowerLimit = specifications.LowerLimit;
					nonDistributionsDlg.UpperLimit = specifications.UpperLimit;
					nonDistributionsDlg.Parameter1 = specifications.Parameter1;
					nonDistributionsDlg.Parameter2 = specifications.Parameter2;
                    // The three Kolmogorov-Smirnov flags are set so that exactly one is 1. "No"
                    // takes precedence over "categorized", and "continuous" is used when neither
                    // is set; for example, both false selects continuous.
                    if (res.KolmogorovSmirnovTestNo) {
						nonDistributionsDlg.KolmogorovNo = 1;
						nonDistributionsDlg.KolmogorovYesCategorized = 0;
						nonDistributionsDlg.KolmogorovYesContinuous = 0;
					}
					else if (res.KolmogorovSmirnovTestYesCategorized) {
						nonDistributionsDlg.KolmogorovYesCategorized = 1;
						nonDistributionsDlg.KolmogorovNo = 0;
						nonDistributionsDlg.KolmogorovYesContinuous = 0;
					}
					else {
						nonDistributionsDlg.KolmogorovYesContinuous = 1;
						nonDistributionsDlg.KolmogorovNo = 0;
						nonDistributionsDlg.KolmogorovYesCategorized = 0;
					}
					// Frequency and cumulative display are mutually exclusive here; clearing
					// FrequencyDistribution always selects the cumulative display.
					if (res.FrequencyDistribution) {
						nonDistributionsDlg.FrequencyDistribution = 1;
						nonDistributionsDlg.CumulativeDistribution = 0;
					}
					else {
						nonDistributionsDlg.FrequencyDistribution = 0;
						nonDistributionsDlg.CumulativeDistribution = 1;
					}
					// Raw and relative frequencies are likewise exclusive; the other flag is
					// always zeroed.
					if (res.RawFrequencies) {
						nonDistributionsDlg.RawFrequencies = 1;
						nonDistributionsDlg.RelativeFrequencies = 0;
					}
					else {
						nonDistributionsDlg.RelativeFrequencies = 1;
						nonDistributionsDlg.RawFrequencies = 0;
					}
					if (res.ChiSquareCombineCategories) {
						nonDistributionsDlg.CombineBinsForChiSquare = 1;
					}
					else {
						nonDistributionsDlg.CombineBinsForChiSquare = 0;
					}
					// Results documents are added in a fixed order: summary first, then the plot,
					// each only when requested.
					if (res.SummaryDistribution) {
						pResultsDocs.Add(nonDistributionsDlg.Summary);
					}
					if (res.PlotDistribution) {
						pResultsDocs.Add(nonDistributionsDlg.PlotOfDistribution);
					}
					// The output is built from the same data source the analysis read, and only
					// after every setting above has been applied.
					ppOutputData = ModelBase.GenerateDownstreamDoc(lastInputDescriptor.DataSource);
				}
				return;
			}
			catch (System.Exception ex) { throw new System.Exception(ex.Message); }
			finally
			{
				// From the second page the analysis first steps back; if that leaves the first
				// page showing, the next check closes it. An analysis still on the startup page is
				// closed directly.
				if (anlDistributionFitting != null && anlDistributionFitting.Dialog != null) {
					if (((global::STATISTICA.Analysis)anlDistributionFitting).Dialog is STANonparametrics.NonDistributions)
						anlDistributionFitting.GoBack();
					if (((global::STATISTICA.Analysis)anlDistributionFitting).Dialog is STANonparametrics.DisStartup)
						anlDistributionFitting.Close();
					anlDistributionFitting = null;
				}
			}
        }

        
        #endregion
    }
}
