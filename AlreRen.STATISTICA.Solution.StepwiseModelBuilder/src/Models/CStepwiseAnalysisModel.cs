/*
 * Holds the terms of a stepwise model as an observable collection of CStepwiseAnalysis rows, along
 * with a summary spreadsheet and the model's fit statistics. When variables are added from the
 * marginal list, or the model is re-estimated, the rows are reduced to parallel lists of
 * continuous names, categorical names and their level counts. The analysis matching the view
 * model's identifier is then run on those lists. Except in tree models, a categorical term takes
 * one row per level, so the rows are walked with a countdown that skips each term's follow-on
 * rows. If ModelRun is still true after the analysis, the added variables are removed from the
 * view model's marginal selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
using STATISTICA;
using Microsoft.Win32;
using System.Xml.Serialization;
using DICTIONARYLib;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{

    public partial class CStepwiseAnalysisModel : System.Collections.ObjectModel.ObservableCollection<CStepwiseAnalysis>
    {
        /// <summary>
        /// Analysis object exposed through ModelAnalysis, which has no setter, so it can only be
        /// assigned from inside the class.
        /// </summary>
        private global::STATISTICA.Analysis pA;

        /// <summary>
        /// Summary spreadsheet built in the constructor and set to null by FinalCleanUp.
        /// </summary>
        private global::STATISTICA.Spreadsheet ssModelSummary;

        /// <summary>
        /// Current step number, starting at 1.
        /// </summary>
        private int m_iStep = 1;

        private string m_sVariables;

        /// <summary>
        /// Set to true before each analysis is run; afterwards the marginal selection is trimmed
        /// only while this is still true.
        /// </summary>
        private bool m_bModelRun = true;

        private bool m_bReFormatModelSummary;

        private bool m_bBootError;

        /// <summary>
        /// Fit statistics of the current model, read through public properties with private
        /// setters; GetSomersD updates m_dModelSomersD.
        /// </summary>
        private double m_dModelSomersD;

        private double m_dModelRsqr;

        private double m_dModelBRsqr;

        private double m_dModelAdjRsqr;

        private double m_dModelBAdjRsqr;

        private double m_dModelAic;

        private double m_dModelAicc;

        private double m_dModelBic;

        private double m_dModelCp;

        private double m_dModelSbc;

        private double m_dModelSee;

        private double m_dModelFval;

        private double m_dModelFp;

        private double m_dModel2Ll;

        private double m_dModelSSE;

        /// <summary>
        /// Names of the continuous terms gathered for the next analysis run.
        /// </summary>
        private List<string> sCont = new List<string>();

        /// <summary>
        /// Names of categorical terms; lLev holds each one's level count at the same index, so the
        /// two lists are always added to and removed from together.
        /// </summary>
        private List<string> sCat = new List<string>();

        private List<int> lLev = new List<int>();

        /// <summary>
        /// Cleared together with the other term lists by ClearLists.
        /// </summary>
        private List<string> sLev = new List<string>();


        /// <summary>
        /// Entry point GrabCovariatesDialog in sta_cox.dll, called with stdcall; the analysis and
        /// linear-combination objects are passed by reference and the owner window handle as an
        /// int.
        /// </summary>
        [DllImport("sta_cox.dll", EntryPoint = "GrabCovariatesDialog", CallingConvention = CallingConvention.StdCall)]
        public static extern int GrabCovariatesDialog(ref object analysis, ref object linearcombination, int hwndParent);


        /* CSteppingAnalysisModel Interface */

        [XmlIgnore]
        public global::STATISTICA.Analysis ModelAnalysis
        {
            // Marked XmlIgnore, so XML serialization of the collection skips this COM object.
            get { return pA; }
        }


        /// <summary>
        /// Also skipped by XML serialization; the constructor assigns it through this setter and
        /// FinalCleanUp sets it to null.
        /// </summary>
        [XmlIgnore]
        public global::STATISTICA.Spreadsheet ModelSummarySpreadsheet
        {
            get { return ssModelSummary; }
            set { ssModelSummary = value; }
        }


        public int Step
        {
            get { return m_iStep; }
            set { m_iStep = value; }
        }


        public string VariablesString
        {
            get { return m_sVariables; }
            set { m_sVariables = value; }
        }


        public bool ModelRun
        {
            get { return m_bModelRun; }
            set { m_bModelRun = value; }
        }


        public bool ReFormatModelSummary
        {
            get { return m_bReFormatModelSummary; }
            set { m_bReFormatModelSummary = value; }
        }


		/// <summary>
		/// These private getters always return the same fixed height and width.
		/// </summary>
		private int m_ZoomGraphHeight
		{
			get { return 468; }
		}


		private int m_ZoomGraphWidth
		{
			get { return 624; }
		}


	    /// <summary>
	    /// Empties all four term lists; both entry points call it before rebuilding them so terms
	    /// from an earlier run do not carry over.
	    /// </summary>
	    private void ClearLists()
        {
            sCont.Clear(); sCat.Clear(); lLev.Clear(); sLev.Clear();
        }


	    /// <summary>
	    /// Builds the summary spreadsheet with a header, an info box and one column for the model
	    /// variables followed by the reporting columns.
	    /// </summary>
	    public CStepwiseAnalysisModel()
        {
            ModelSummarySpreadsheet = new Spreadsheet();

            ModelSummarySpreadsheet.Header.Value = SMBResource.ID_MODELBUILDING;
            ModelSummarySpreadsheet.InfoBox.Value = SMBResource.ID_STEPNUMBER;
            // The column count is read first so the new model-variables column is appended after
            // all existing ones; deleting columns 1 through iNVars then leaves only that new
            // column, and adding before deleting means the sheet is never without variables.
            int iNVars = ModelSummarySpreadsheet.NumberOfVariables;
            ModelSummarySpreadsheet.AddVariables(SMBResource.ID_MODELVARIABLES, iNVars, 1);
            ModelSummarySpreadsheet.DeleteVariables(1, iNVars);
            // Add variables for reporting
            ModelSummarySpreadsheet.AddVariables(SMBResource.ID_DF, ModelSummarySpreadsheet.NumberOfVariables, 1);
            ModelSummarySpreadsheet.AddVariables(SMBResource.ID_WALDSTATISTIC, ModelSummarySpreadsheet.NumberOfVariables, 1);
            // The Wald p-value column gets the display format "0.000000"; the other optional
            // arguments are left at their defaults with Type.Missing.
            ModelSummarySpreadsheet.AddVariables(SMBResource.ID_WALDPVALUE, ModelSummarySpreadsheet.NumberOfVariables, 1, Type.Missing, Type.Missing, Type.Missing, "0.000000", Type.Missing);
            ModelSummarySpreadsheet.AddVariables(SMBResource.ID_SOMMERD, ModelSummarySpreadsheet.NumberOfVariables, 1);
        }


        /// <summary>
        /// Drops the reference to the summary spreadsheet and lets each row clean up its own
        /// resources; after this ModelSummarySpreadsheet returns null.
        /// </summary>
        public void FinalCleanUp()
        {
            // Release COM objects
            ModelSummarySpreadsheet = null;

            foreach (CStepwiseAnalysis item in this)
                item.Cleanup();
        }


		/// <summary>
		/// Handler for adding marginal variables: param is a list whose first item becomes
		/// mVM.Parent and whose second is the list of chosen CMarginalAnalysis rows. Nothing
		/// happens if that second item is null, and an empty selection shows a message and returns.
		/// </summary>
		public void AddVariablesToStepwiseAnalysis(object param, EventArgs e)
		{
			MainViewModel mVM = (MainViewModel)((ViewModelEventArgs)e).Parameters;
			// Only the first two entries of param are used; varsCore keeps null where param has
			// fewer.
			object[] varsCore = new object[2];

			IList items = (IList)param;

			for (int i = 0; i < items.Count; i++)
				varsCore[i] = items[i];

			// 1. IVs and DVs

			mVM.Parent = varsCore[0];

			if (varsCore[1] != null)
			{
				IList items2 = (IList)varsCore[1];

				if (items2.Count < 1)
				{
					System.Windows.MessageBox.Show(SMBResource.ID_NOMODELVARCHOSEN);
					return;
				}

				// The copy is what the removal loop at the end walks while it removes rows from
				// mVM.SelectedMarginalVariables.
				IEnumerable<CMarginalAnalysis> enItems2 = items2.Cast<CMarginalAnalysis>();
				List<CMarginalAnalysis> listItems2 = new List<CMarginalAnalysis>();

				foreach (CMarginalAnalysis item in enItems2)
					listItems2.Add(item);

				ClearLists();

				// With an empty model the term lists come only from the selection; otherwise the
				// current model's terms are gathered first and the selection is appended after
				// them.
				if (Count == 0)
				{
					int iCountMIC = 0;
					string sCountMICVar = "";

					// iCountMIC counts the follow-on rows of the current categorical still to
					// skip. For a 3-level variable G listed as G, G, G, the first row adds G with
					// level 3 and sets the count to 2, and the next two rows match sCountMICVar
					// and count down to 0. In tree models the count stays 0, so each row is a term
					// of its own.
					foreach (CMarginalAnalysis VI in listItems2)
					{
						if (iCountMIC == 0)
						{
							if (VI.m_iLev > 0)
							{
								// A categorical name already in the lists is removed along with
								// its level and re-added at the end, so it appears once with the
								// latest level count; continuous names get no such check.
								int iRetIndex = sCat.IndexOf(VI.m_sVarName);

								if (iRetIndex != -1)
								{
									sCat.RemoveAt(iRetIndex);
									lLev.RemoveAt(iRetIndex);
								}

								sCat.Add(VI.m_sVarName);

								if (mVM.IsTreeModel)
									iCountMIC = 0;
								else
									iCountMIC = VI.m_iLev - 1;

								lLev.Add(VI.m_iLev);
								sCountMICVar = VI.m_sVarName;
							}
							else
							{
								sCont.Add(VI.m_sVarName);
								iCountMIC = 0;
							}
						}
						else
						{
							// A different name ends the countdown early, and the row is treated as
							// the start of a new term.
							if (string.Compare(VI.m_sVarName, sCountMICVar) == 0)
								iCountMIC--;
							else
							{
								if (VI.m_iLev > 0)
								{
									int iRetIndex = sCat.IndexOf(VI.m_sVarName);

									if (iRetIndex != -1)
									{
										sCat.RemoveAt(iRetIndex);
										lLev.RemoveAt(iRetIndex);
									}

									sCat.Add(VI.m_sVarName);

									if (mVM.IsTreeModel)
										iCountMIC = 0;
									else
										iCountMIC = VI.m_iLev - 1;

									lLev.Add(VI.m_iLev);
									sCountMICVar = VI.m_sVarName;
								}
								else
								{
									sCont.Add(VI.m_sVarName);
									iCountMIC = 0;
								}
							}
						}
					}
				}
				else
				{
					// When iStartModel is 0, the first model row is skipped; this happens for
					// linear regression with an intercept and for logistic regression. Otherwise
					// every row is a term.
					int iStartModel = ((mVM.LinearRegression && !mVM.Nointercept) || mVM.LogisticRegression) ? 0 : 1;
					int iCountMIC = 0;

					// Model rows use the same per-level layout, but here follow-on rows are
					// skipped by count alone, without comparing names.
					foreach (CStepwiseAnalysis item in this)
					{
						if (iCountMIC == 0)
						{
							if (iStartModel > 0)
							{
								if (item.m_iLev > 0)
								{
									sCat.Add(item.m_sVarName);

									if (mVM.IsTreeModel)
										iCountMIC = 0;
									else
										iCountMIC = item.m_iLev - 1;

									lLev.Add(item.m_iLev);
								}
								else
								{
									sCont.Add(item.m_sVarName);
									iCountMIC = 0;
								}
							}
							else
								iStartModel++;
						}
						else
							iCountMIC--;
					}

					// Selected rows are appended after the existing terms; a categorical already
					// in the model moves to the end of sCat and lLev.
					iCountMIC = 0;
					string sCountMICVar = "";

					foreach (CMarginalAnalysis VI in listItems2)
					{
						if (iCountMIC == 0)
						{
							if (VI.m_iLev > 0)
							{
								int iRetIndex = sCat.IndexOf(VI.m_sVarName);

								if (iRetIndex != -1)
								{
									sCat.RemoveAt(iRetIndex);
									lLev.RemoveAt(iRetIndex);
								}

								sCat.Add(VI.m_sVarName);

								if (mVM.IsTreeModel)
									iCountMIC = 0;
								else
									iCountMIC = VI.m_iLev - 1;

								lLev.Add(VI.m_iLev);
								sCountMICVar = VI.m_sVarName;
							}
							else
							{
								sCont.Add(VI.m_sVarName);
								iCountMIC = 0;
							}
						}
						else
						{
							if (string.Compare(VI.m_sVarName, sCountMICVar) == 0)
								iCountMIC--;
							else
							{
								if (VI.m_iLev > 0)
								{
									int iRetIndex = sCat.IndexOf(VI.m_sVarName);

									if (iRetIndex != -1)
									{
										sCat.RemoveAt(iRetIndex);
										lLev.RemoveAt(iRetIndex);
									}
	
									sCat.Add(VI.m_sVarName);

									if (mVM.IsTreeModel)
										iCountMIC = 0;
									else
										iCountMIC = VI.m_iLev - 1;

									lLev.Add(VI.m_iLev);
									sCountMICVar = VI.m_sVarName;
								}
								else
								{
									sCont.Add(VI.m_sVarName);
									iCountMIC = 0;
								}
							}
						}
					}
				}


				// Set before the analysis runs, so only a change made during the analysis keeps
				// the marginal selection below untouched.
				ModelRun = true;

				// 3. Call Stepwise Analysis
				switch (mVM.SMBAnalysisIdentifier)
				{
					case StepwiseAnalysisIdentifier.scLinearRegression:
						DoLinearStepwiseAnalysis(mVM);
						break;
                    case StepwiseAnalysisIdentifier.scLogisticRegression:
                        DoLogisticStepwiseAnalysis(mVM);
                        break;
                    case StepwiseAnalysisIdentifier.scCoxRegression:
                        DoCoxStepwiseAnalysis(mVM);
                        break;
                    case StepwiseAnalysisIdentifier.scBoostedTreeRegression:
                    case StepwiseAnalysisIdentifier.scBoostedTreeClassification:
                        DoBoostedStepwiseAnalysis(mVM);
                        break;
                    case StepwiseAnalysisIdentifier.scRandomForestRegression:
                    case StepwiseAnalysisIdentifier.scRandomForestClassification:
                        DoRandomForestStepwiseAnalysis(mVM);
                        break;
                    // An unrecognised identifier returns here, leaving ModelComment and the
                    // marginal selection as they were.
                    default:
						return;
				}

				mVM.ModelComment = "";

				// Removing selected variables in marginal listview
				if (ModelRun)
				{
					foreach (CMarginalAnalysis item in listItems2)
					{
						int iLevCount = item.m_iLev;

						// For the regression models, a categorical takes m_iLev consecutive rows
						// in the marginal selection, starting at the first row with the same
						// m_iVarNo; other rows are removed one at a time by equality.
						if ((iLevCount > 0) && (mVM.LogisticRegression || mVM.LinearRegression || mVM.CoxRegression))
						{
							int iCounter = 0;

							foreach (CMarginalAnalysis VI in mVM.SelectedMarginalVariables)
							{
								if (item.m_iVarNo == VI.m_iVarNo)
									break;

								iCounter = iCounter + 1;
							}

							// iCounter equals Count when no row matched, and then nothing is
							// removed; later rows of the same categorical in listItems2 hit this
							// case once the first has removed the block. Removal runs from the
							// highest index down, so with iCounter 4 and 3 levels it removes
							// indices 6, 5 and 4.
							if (iCounter < mVM.SelectedMarginalVariables.Count)
							{
								for (int i = (iCounter + iLevCount - 1); i >= iCounter; i--)	
									mVM.SelectedMarginalVariables.RemoveAt(i);
							}
						}
						else
							mVM.SelectedMarginalVariables.Remove(item);
					}
				}
			}
		}


		/// <summary>
		/// Re-runs the analysis on the current model rows only. The term lists are rebuilt with the
		/// same intercept skip and per-level countdown as the non-empty branch of
		/// AddVariablesToStepwiseAnalysis, then the identifier is dispatched. ModelRun and the
		/// marginal selection are left alone.
		/// </summary>
		public void ReEstimateModel(EventArgs e)
		{
			MainViewModel mVM = (MainViewModel)((ViewModelEventArgs)e).Parameters;

			ClearLists();

			int iStartModel = mVM.LogisticRegression || (mVM.LinearRegression && !mVM.Nointercept) ? 0 : 1;
			int iCountMIC = 0;

			foreach (CStepwiseAnalysis item in this)
			{
				if (iCountMIC == 0)
				{
					if (iStartModel > 0)
					{
						if (item.m_iLev > 0)
						{
							sCat.Add(item.m_sVarName);

							if (mVM.IsTreeModel)
								iCountMIC = 0;
							else
								iCountMIC = item.m_iLev - 1;

							lLev.Add(item.m_iLev);
						}
						else
						{
							sCont.Add(item.m_sVarName);
							iCountMIC = 0;
						}
					}
					else
						iStartModel++;
				}
				else
					iCountMIC--;
			}

			// 3. Call Stepwise Analysis
			switch (mVM.SMBAnalysisIdentifier)
			{
				case StepwiseAnalysisIdentifier.scLinearRegression:
					DoLinearStepwiseAnalysis(mVM);
					break;
				case StepwiseAnalysisIdentifier.scLogisticRegression:
					DoLogisticStepwiseAnalysis(mVM);
					break;
                case StepwiseAnalysisIdentifier.scCoxRegression:
                    DoCoxStepwiseAnalysis(mVM);
                    break;
                case StepwiseAnalysisIdentifier.scBoostedTreeRegression:
                case StepwiseAnalysisIdentifier.scBoostedTreeClassification:
                    DoBoostedStepwiseAnalysis(mVM);
                    break;
                case StepwiseAnalysisIdentifier.scRandomForestRegression:
                case StepwiseAnalysisIdentifier.scRandomForestClassification:
                    DoRandomForestStepwiseAnalysis(mVM);
                    break;
                default:
					return;
			}

			mVM.ModelComment = "";
		}


		/// <summary>
		/// Releases the COM reference, clears the caller's variable through ref, then forces a
		/// collection and waits for pending finalizers.
		/// </summary>
		private void CleanupAnalysisObject(ref Analysis pAna)
		{
			Marshal.ReleaseComObject(pAna);
			pAna = null;
			GarbageCollect();
		}


		/// <summary>
		/// Same release sequence for a spreadsheet.
		/// </summary>
		private void CleanupSpreadsheetObject(ref Spreadsheet oSS)
		{
			Marshal.ReleaseComObject(oSS);
			oSS = null;
			GarbageCollect();
		}


		/// <summary>
		/// Blocks until a full collection has run and the finalizers it queued have finished.
		/// </summary>
		private void GarbageCollect()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}


        // Boot sample error
        public bool BootSampleError
        {
            get { return m_bBootError; }
            set { m_bBootError = value; }
        }


        /// <summary>
        /// Can be set only from inside the class; GetSomersD assigns it.
        /// </summary>
        public double ModelSomersD
        {
            get { return m_dModelSomersD; }
            private set { m_dModelSomersD = value; }
        }


        public double ModelRsqr
        {
            get { return m_dModelRsqr; }
            private set { m_dModelRsqr = value; }
        }


        public double ModelBRsqr
        {
            get { return m_dModelBRsqr; }
            private set { m_dModelBRsqr = value; }
        }


        public double ModelAdjRsqr
        {
            get { return m_dModelAdjRsqr; }
            private set { m_dModelAdjRsqr = value; }
        }


        public double ModelBAdjRsqr
        {
            get { return m_dModelBAdjRsqr; }
            private set { m_dModelBAdjRsqr = value; }
        }


        public double ModelAic
        {
            get { return m_dModelAic; }
            private set { m_dModelAic = value; }
        }


        public double ModelAicc
        {
            get { return m_dModelAicc; }
            private set { m_dModelAicc = value; }
        }


        public double ModelBic
        {
            get { return m_dModelBic; }
            private set { m_dModelBic = value; }
        }


        public double ModelCp
        {
            get { return m_dModelCp; }
            private set { m_dModelCp = value; }
        }


        public double ModelSbc
        {
            get { return m_dModelSbc; }
            private set { m_dModelSbc = value; }
        }


        public double ModelSee
        {
            get { return m_dModelSee; }
            private set { m_dModelSee = value; }
        }


        public double ModelFval
        {
            get { return m_dModelFval; }
            private set { m_dModelFval = value; }
        }


        public double ModelFp
        {
            get { return m_dModelFp; }
            private set { m_dModelFp = value; }
        }


        public double Model2Ll
        {
            get { return m_dModel2Ll; }
            private set { m_dModel2Ll = value; }
        }


        public double ModelSSE
        {
            get { return m_dModelSSE; }
            private set { m_dModelSSE = value; }
        }


        /// <summary>
        /// Reads the SomersD entry from the dictionary attached to the spreadsheet's window, stores
        /// it in ModelSomersD and returns it. Any exception from the lookup or the conversion
        /// returns 0.0 without updating ModelSomersD.
        /// </summary>
        private double GetSomersD(Spreadsheet ss)
		{
			_Dictionary pD = (_Dictionary)ss.Window.Dictionary;
			object sKey = "SomersD";
			object sKeyValue;
			object dflkey = null;

			try
			{
				sKeyValue = pD.Get(ref sKey, ref dflkey);
				return ModelSomersD = (double)Convert.ToDouble(sKeyValue);
			}
			catch
			{
				return 0.0;
			}
		}


		/// <summary>
		/// Same dictionary lookup for the KS entry, returning 0.0 on any exception; unlike
		/// GetSomersD it stores nothing.
		/// </summary>
		private double GetKSStat(Spreadsheet ss)
		{
			_Dictionary pD = (_Dictionary)ss.Window.Dictionary;
			object sKey = "KS";
			object dflkey = null;
			
			try
			{
				return (double)Convert.ToDouble(pD.Get(ref sKey, ref dflkey));
			}
			catch
			{
				return 0.0;
			}

		}


		/// <summary>
		/// Same lookup for the KSP entry, again returning 0.0 on any exception and storing nothing.
		/// </summary>
		private double GetKSPvalue(Spreadsheet ss)
		{
			_Dictionary pD = (_Dictionary)ss.Window.Dictionary;
			object sKey = "KSP";
			object dflkey = null;

			try
			{
				return (double)Convert.ToDouble(pD.Get(ref sKey, ref dflkey));
			}
			catch
			{
				return 0.0;
			}

		}
    }




}
