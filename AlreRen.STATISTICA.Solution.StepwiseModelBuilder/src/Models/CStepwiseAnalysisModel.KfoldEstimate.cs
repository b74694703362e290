/*
 * Repeats model estimation over many runs and summarizes how the results spread, and also handles
 * deployment code, covariate values and model-summary cleanup for the stepwise model collection.
 * EstimateKfoldModel first sorts the collection's rows into continuous and categorical predictor
 * lists (sCont, sCat, lLev, sLev), which the per-model Run...Kfold methods then read.
 * RunRandomForestKfold fills one spreadsheet row per run with predictor importance and fit
 * statistics. That spreadsheet then gets one histogram per column, and both go to the workspace
 * node or the application's output. The deployment and covariate methods depend on the fitted
 * analysis held in pA and return early when it is null.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using System.Windows;
using STATISTICA;
using System.Runtime.Serialization.Formatters.Binary;
using AlreRen.STATISTICA.Solution.StepwiseModelBuilder.ViewModels;
using AlreRen.STATISTICA.Solution.Resources.StepwiseModelBuilder;
using System.Globalization;
using AlreRen.STATISTICA.NET.Include.Support;
using System.Windows.Controls;

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
  public partial class CStepwiseAnalysisModel : ObservableCollection<CStepwiseAnalysis> {
    #region Private Methods

    /// <summary>
    /// Fills ssKfold with one row per random forest run. It reads sCat and sCont, so
    /// EstimateKfoldModel must fill them first. On an exception the sheet is passed to
    /// CleanupSpreadsheetObject, and the caller tests it for null afterwards.
    /// </summary>
    private void RunRandomForestKfold(MainViewModel Parameters, ref Spreadsheet ssKfold) {
      int nReps = Convert.ToInt32(Parameters.Kfold);
      double dP = Convert.ToDouble(Parameters.Kfoldp);
      double dP1 = Parameters.CutoffP;

      // Space-separated macro list of the dependent, categorical and continuous variables,
      // resolved against the source spreadsheet and used to pick the sampled columns.
      string sVarString = string.Format("{0} {1} {2}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep,Parameters.SS), VarFunc.VariableNamesToMacroString(sCat,Parameters.SS), VarFunc.VariableNamesToMacroString(sCont,Parameters.SS));

      int iFeatures = sCat.Count;

      ssKfold.Header.Value = string.Format("{0} {1}, {2} {3}", nReps, SMBResource.ID_BOOTSTRAPHEADER1, SMBResource.ID_BOOTSTRAPHEADER4, Parameters.SS.Name);

      ssKfold.InfoBox.Value = SMBResource.ID_RUN;

      int iNumberOfVariables = ssKfold.NumberOfVariables;

      int i = 0;
      // New columns are appended after the existing ones, so the delete below removes only the
      // original variables. The importance columns then start at column 1, in sCont order followed
      // by sCat order, which the index arithmetic in the run loop relies on.
      foreach (string item in sCont)
      {
        ssKfold.AddVariables(String.Format("{0}\n{1}", sCont[i++], SMBResource.ID_IMPORTANCE), ssKfold.NumberOfVariables);
      }

      i = 0;
      foreach (string item in sCat)
      {
        ssKfold.AddVariables(String.Format("{0}\n{1}", sCat[i++], SMBResource.ID_IMPORTANCE), ssKfold.NumberOfVariables);
      }
      ssKfold.DeleteVariables(1, iNumberOfVariables);

      // The R-squared pair exists only for regression, so it sits between the importance block and
      // the four risk columns, in the same order the run loop writes them.
      if (Parameters.RandomForestRegression)
      {
        ssKfold.AddVariables(String.Format("{0}-{1}", SMBResource.ID_RSQUARED, SMBResource.ID_TRAINING), ssKfold.NumberOfVariables);

        ssKfold.AddVariables(String.Format("{0}-{1}", SMBResource.ID_RSQUARED, SMBResource.ID_TESTING),
          ssKfold.NumberOfVariables);
      }

      // These four trailing columns are the ones EstimateKfoldModel leaves out of the histograms
      // through nGain.
      ssKfold.AddVariables(String.Format("{0}-{1}", SMBResource.ID_MISCRATE, SMBResource.ID_TRAINING),
          ssKfold.NumberOfVariables);

      ssKfold.AddVariables(String.Format("{0}-{1}", SMBResource.ID_STANDARDERROR, SMBResource.ID_TRAINING),
          ssKfold.NumberOfVariables);
      
      ssKfold.AddVariables(String.Format("{0}-{1}", SMBResource.ID_MISCRATE, SMBResource.ID_TESTING),
          ssKfold.NumberOfVariables);

      ssKfold.AddVariables(String.Format("{0}-{1}", SMBResource.ID_STANDARDERROR, SMBResource.ID_TESTING),
          ssKfold.NumberOfVariables);

      // Sets one row per run, taking ten as the existing case count. With nReps 25 and ten cases,
      // 15 are added; with nReps 5, cases 6 to the end are deleted; exactly ten changes nothing.
      if (nReps > 10)
      {
        ssKfold.AddCases(0, Math.Abs(nReps - ssKfold.NumberOfCases));
      }
      else if (nReps < 10)
      {
        ssKfold.DeleteCases(nReps + 1, ssKfold.NumberOfCases);
      }

      string sCalc = null;
      if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
        sCalc = string.Format(@"=iif(Rnd(1)<={0};'a';'v')", 1 - dP / 100);
      else
        sCalc = string.Format(@"=iif(Rnd(1)<={0},'a','v')", 1 - dP / 100);

      try
      {
        // StopProcess is checked only between runs; rows of runs not reached keep their earlier
        // contents.
        for (int irun = 1; irun <= nReps && !Parameters.StopProcess; irun++)
        {
          Parameters.lableProgress = irun;
          // Each run draws a fresh 100-percent random sample of just the model variables.
          Spreadsheet ssIter = (Spreadsheet)Parameters.SS.get_SubsetRandomSamplingEx2(
              sVarString, "", "", "", "", RandomSamplingType.Percent, 100, true, true, false, false, false);
          
          //Run random forest!
          Analysis pRun = Funcs.CreateAnalysisNoRecording(Parameters.App, AnalysisIdentifier.STA_ANA_Random_Forest, ssIter);

          ((STARandomForest.RandomForestStartup)pRun.Dialog).TreeAnalysis = Parameters.RandomForestClassification ? STARandomForest.TypeOfTreeAnalysis.TTA_Classification : STARandomForest.TypeOfTreeAnalysis.TTA_Regression ;

          // This first Run moves from the startup dialog to the specification dialog, which is why
          // the dialog is cast again below. The second Run fits the forest.
          pRun.Run();

          STARandomForest.RandomForestSpecification oDlg = (STARandomForest.RandomForestSpecification)pRun.Dialog;
          // The variable list is rebuilt against ssIter with " | " between groups, while the case
          // count passed with it comes from the full source spreadsheet.
          VariablesString = String.Format("{0} | {1} | {2}", VarFunc.VariableNamesToMacroString(Parameters.SelectedDep, ssIter), VarFunc.VariableNamesToMacroString(sCat, ssIter), VarFunc.VariableNamesToMacroString(sCont, ssIter));

          VarFunc.SetRandomForestAnalysisOptions(ref oDlg, VariablesString, Parameters.SS.NumberOfCases, Parameters);

          int retCode = pRun.Run();

          // Results are read only when the run returns 1; otherwise the row stays as it was, and
          // the analysis is still released.
          if (retCode == 1)
          {
            //Extract variable importance
            int index = 0;

            STARandomForest.RandomForestResults Result = (STARandomForest.RandomForestResults)pRun.Dialog;
            // Only the first importance sheet is read. Each predictor name maps to a column as its
            // position in sCont, else its position in sCat plus sCont.Count, plus one for 1-based
            // columns. With sCont [A,B] and sCat [C], C gives -1, then 0 + 2 = 2, then column 3.
            foreach (Spreadsheet item in (StaDocuments)Result.SpreadsheetOfImportanceOfPredictors)
            {
              for (int j = 1; j <= item.NumberOfCases; j++)
              {
                string sName = item.get_CaseName(j);
                index = sCont.IndexOf(sName);
                if (index<0)
                {
                  index = sCat.IndexOf(sName);
                  index += sCont.Count;
                }
                index++;
                ssKfold.set_Value(irun, index, item.get_Value(j, 2));
              }
              // First column after the importance block, assuming one importance case per
              // predictor; the regression and risk writes continue from here.
              index = item.NumberOfCases + 1;
              break;
            }

            if (Parameters.RandomForestRegression)
            {
              double[] dParms = new double[3];

              //R2
              Result.AnalysisDataSet = 1;

              InputSpreadsheet ssIn = ((Result.PredictedValues as StaDocuments)[1] as Spreadsheet) as InputSpreadsheet;
              VarFunc.RunGoFResidualAnalysis(ref dParms, ssIn, Parameters);
              ssKfold.set_Value(irun, index++, dParms[0]);
              
              Result.TestDataSet = 1;
              ssIn = ((Result.PredictedValues as StaDocuments)[1] as Spreadsheet) as InputSpreadsheet;
              VarFunc.RunGoFResidualAnalysis(ref dParms, ssIn, Parameters);
              ssKfold.set_Value(irun, index++, dParms[0]);
            }

            // In the first risk sheet, row 1 is training and row 2 testing, with column 1 the
            // estimate and column 2 its standard error, matching the four columns added above.
            foreach (Spreadsheet item in (StaDocuments)Result.RiskEstimate)
            {
              ssKfold.set_Value(irun, index++, item.get_Value(1, 1));
              ssKfold.set_Value(irun, index++, item.get_Value(1, 2));

              ssKfold.set_Value(irun, index++, item.get_Value(2, 1));
              ssKfold.set_Value(irun, index++, item.get_Value(2, 2));
              break;
            }            
          }
          // Keeps the analysis object reachable until all of its results have been read.
          GC.KeepAlive(pRun);
          CleanupAnalysisObject(ref pRun);
        }
      }
      catch (Exception x)
      {
        // Any exception ends all remaining runs.
        MessageBox.Show(x.Message);
        CleanupSpreadsheetObject(ref ssKfold);
      }
    }

    #endregion

    #region Public methods
    /// <summary>
    /// Builds the predictor lists from the collection and runs the k-fold routine for the selected
    /// model type. It then draws a histogram per result column and outputs the histograms and the
    /// table. If no fitted analysis exists, the model is re-estimated first.
    /// </summary>
    public void EstimateKfoldModel(EventArgs e) {
      MainViewModel Parameters = (MainViewModel)((ViewModelEventArgs)e).Parameters;
      bool GroupRegression = Parameters.BoostedTreeRegression || Parameters.BoostedTreeClassification ||
        Parameters.RandomForestRegression || Parameters.RandomForestClassification;

      // GroupCols 1 treats every row as a predictor. GroupCols 0 (logistic and linear) makes the
      // loop skip the first row and then set GroupCols to 1.
      int GroupCols = (Parameters.CoxRegression || GroupRegression) ? 1 : 0;

      int iNumExpanded = 0;

      if (pA == null) {
        ReEstimateModel(e);
      }
      

      ClearLists();

      foreach (CStepwiseAnalysis item in this)
      {
        // iNumExpanded counts the following rows that are extra levels of the last categorical
        // variable. For Cox, a 3-level variable X adds X to sCat and sets it to 2, so the next two
        // rows only add their effect to sLev. Tree models keep it at 0, so every row is read as
        // its own variable.
        if(iNumExpanded==0)
        {
          if(GroupCols>0)
          {
            if(item.m_iLev>0)
            {
              sCat.Add(item.m_sVarName);
              lLev.Add(item.m_iLev);
              if(GroupRegression)
                iNumExpanded = 0;
              else
                iNumExpanded = item.m_iLev-1;
              sLev.Add(item.m_sEffect);
            }
            else
            {
              sCont.Add(item.m_sVarName);
              iNumExpanded=0;
            }
          }
          else
            GroupCols++;
        }
        else
        {
          iNumExpanded--;
          sLev.Add(item.m_sEffect);
        }
      }
      Spreadsheet ssKFold = new Spreadsheet();
      // Number of trailing columns left without a histogram. Cox and linear set 0 and plot every
      // column; for random forest, 4 leaves out the misclassification and standard error columns.
      int nGain = 4;

      if (Parameters.LogisticRegression)
      {
        RunLogisticKfold(Parameters, ref ssKFold);
      }
      else if (Parameters.CoxRegression)
      {
        RunCoxKfold(Parameters, ref ssKFold);
        nGain = 0;
      }
      else if (Parameters.LinearRegression)
      {
        RunLinearKfold(Parameters, ref ssKFold);
        nGain = 0;
      }
      else if (Parameters.BoostedTreeClassification || Parameters.BoostedTreeRegression)
      {
        RunBoostedTreeKfold(Parameters, ref ssKFold);
      }
      else if (Parameters.RandomForestClassification || Parameters.RandomForestRegression)
      {
        RunRandomForestKfold(Parameters, ref ssKFold);
      }

      if(ssKFold!=null)
      {
        try
        {
          // A random forest regression with 3 predictors has 3 + 2 + 4 = 9 columns, so columns 1
          // to 5 get histograms.
          int numvars = ssKFold.NumberOfVariables - nGain;

          Analysis pHistogram = Funcs.CreateAnalysisNoRecording(
                          Parameters.App,
                          AnalysisIdentifier.STA_ANA_2D_Histograms,
                          ssKFold);

          Histogram2D dlg = (Histogram2D)pHistogram.Dialog;

          for (int i = 1; i <= numvars; i++)
          {
            // One dialog is reused: each pass selects column i and applies the settings again
            // before its Graphs are taken.
            dlg.set_Variables(string.Format("{0}", i));

            dlg.GraphType = TypeOfHistogram.THT_GeneralHistogram;
            dlg.FitType = TypeOfHistogramFit.THF_Normal;
            dlg.ShowingType = TypeOfHistogramShowing.THS_Separately;
            dlg.BreakBetweenColumns = false;
            dlg.ShowPercentages = false;
            dlg.YAxisOption = HistogramYAxisOption.THYO_Density;

            dlg.DisplayDescriptiveStatistics = true;
            dlg.DisplayKolmogorovSmirnovTest = false;
            dlg.DisplayShapiroWilkTest = false;
            dlg.DisplayTotalCount = true;
            dlg.Options.DisplayDefaultTitle = false;
            dlg.Options.Title = SMBResource.ID_HISTOGRAMTITLE + " " + ssKFold.get_VariableName(i) + " " + ssKFold.get_VariableLongName(i);
            dlg.Options.AttachLargeData = false;

            // Graphs go to the workspace node only when workspace loading is on and a node exists;
            // otherwise they are routed to a visible output window.
            if (Parameters.m_LoadResultsIntoWorkspace && Parameters.m_WorkspaceNode != null)
              Parameters.m_WorkspaceNode.m_Results.Add(dlg.Graphs);
            else
            {
              StaDocuments results = (StaDocuments)dlg.Graphs;
              Parameters.App.RouteOutput2(results, Parameters.StepwiseModelName, false, SMBResource.ID_MODELRESULTS + " - " + SMBResource.ID_BOOTSTRAPGRAPHS).Visible = true;
            }
            GC.KeepAlive(pHistogram);
          }
        }
        catch (Exception x)
        {
          MessageBox.Show(x.Message);
          // After this cleanup, the finally block outputs the table only if ssKFold is still
          // non-null.
          CleanupSpreadsheetObject(ref ssKFold);
        }
        finally
        {
          if (ssKFold != null)
          {
            ssKFold.set_DisplayAttribute(SpreadsheetDisplayType.SDT_ValuesAndEffects, true);
            ssKFold.AutoFitVariables(true, true, false);
            ssKFold.InputSpreadsheet = false;

            if (Parameters.m_LoadResultsIntoWorkspace && Parameters.m_WorkspaceNode != null)
              Parameters.m_WorkspaceNode.m_Results.Add(ssKFold);
            else
              Parameters.App.RouteOutput2(
                                          ssKFold,
                                          Parameters.StepwiseModelName,
                                          false,
                                          SMBResource.ID_MODELRESULTS
                                         ).Visible = true;
            // Released only after the table has been handed to the workspace node or the output.
            CleanupSpreadsheetObject(ref ssKFold);
          }
        }
      }
    }

    /// <summary>
    /// Resets the stepwise state: empties the collection, restarts at step 1, keeps only the first
    /// model summary case, clears the predictor lists and releases the fitted analysis.
    /// </summary>
    public void CleanUpStepwise() {
      this.Clear();
      Step = 1;
      if (ModelSummarySpreadsheet.NumberOfCases > 1)
      {
        ModelSummarySpreadsheet.DeleteCases(2, ModelSummarySpreadsheet.NumberOfCases);
      }
      ClearLists();
      if (pA != null)
      {
        CleanupAnalysisObject(ref pA);
      }
    }

    /// <summary>
    /// Copies the PMML deployment code text of the fitted analysis into oPmml. Returns false only
    /// when there is no analysis; an unlisted model type or a caught exception still returns true,
    /// with oPmml unchanged.
    /// </summary>
    public bool GetDeploymentCode(ref Object oPmml, EventArgs e)
    {
      if (pA == null)
      {
        return false;
      }
      MainViewModel Parameters = (MainViewModel)((ViewModelEventArgs)e).Parameters;
      StaDocuments pm = null;
      
      try
      {
        switch (Parameters.SMBAnalysisIdentifier)
        {
            case StepwiseAnalysisIdentifier.scLogisticRegression:
                pm = (StaDocuments)((STAVGLZ.GLZResults)pA.Dialog).CodeGeneratorPMML;
                break;

            case StepwiseAnalysisIdentifier.scCoxRegression:
                pm = (StaDocuments)((STACoxPH.CoxPHResults)pA.Dialog).CodeGeneratorPMML;
                break;

            case StepwiseAnalysisIdentifier.scLinearRegression:
                pm = (StaDocuments)((STAVGLM.GLMResults)pA.Dialog).CodeGeneratorPMML;
                break;

            case StepwiseAnalysisIdentifier.scBoostedTreeRegression:
                case StepwiseAnalysisIdentifier.scBoostedTreeClassification:
                pm = (StaDocuments)((STABTrees.BTreesResults)pA.Dialog).CodeGeneratorPMML;
                break;

            case StepwiseAnalysisIdentifier.scRandomForestRegression:
                case StepwiseAnalysisIdentifier.scRandomForestClassification:
                pm = (StaDocuments)((STARandomForest.RandomForestResults)pA.Dialog).CodeGeneratorPMML;
                break;

            default:
                return true;
        }

        // The first code generator document is read as a report, and its whole selected text
        // becomes the result.
        Report rpt = (Report)pm[1];

        rpt.SelectAll();
        oPmml = rpt.SelectionText;

      }
      catch (Exception x)
      {
        MessageBox.Show(x.Message);
      }
      return true;
    }

    /// <summary>
    /// Shows the same PMML documents as GetDeploymentCode, with the same return rule. Here only the
    /// presence of a workspace node decides where the output goes.
    /// </summary>
    public bool ShowDeploymentCode(EventArgs e)
    {
      if (pA == null)
      {
        return false;
      }

      MainViewModel Parameters = (MainViewModel)((ViewModelEventArgs)e).Parameters;
      StaDocuments pm = null;
      
      try
      {
        switch (Parameters.SMBAnalysisIdentifier)
        {
            case StepwiseAnalysisIdentifier.scLogisticRegression:
                pm = (StaDocuments)((STAVGLZ.GLZResults)pA.Dialog).CodeGeneratorPMML;
                break;

            case StepwiseAnalysisIdentifier.scCoxRegression:
                pm = (StaDocuments)((STACoxPH.CoxPHResults)pA.Dialog).CodeGeneratorPMML;
                break;

            case StepwiseAnalysisIdentifier.scLinearRegression:
                pm = (StaDocuments)((STAVGLM.GLMResults)pA.Dialog).CodeGeneratorPMML;
                break;

            case StepwiseAnalysisIdentifier.scBoostedTreeRegression:
                case StepwiseAnalysisIdentifier.scBoostedTreeClassification:
                pm = (StaDocuments)((STABTrees.BTreesResults)pA.Dialog).CodeGeneratorPMML;
                break;

            case StepwiseAnalysisIdentifier.scRandomForestRegression:
                case StepwiseAnalysisIdentifier.scRandomForestClassification:
                pm = (StaDocuments)((STARandomForest.RandomForestResults)pA.Dialog).CodeGeneratorPMML;
                break;

            default:
                return true;
        }

        if (Parameters.m_WorkspaceNode == null)
        {
          Parameters.App.RouteOutput2(pm, Parameters.StepwiseModelName, false, STATISTICA.Solution.Resources.StepwiseModelBuilder.SMBResource.ID_MODELRESULTS).Visible = true;
        }
        else
        {
          Parameters.m_WorkspaceNode.m_Results.Add(pm);
        }
      }
      catch (Exception x)
      {
        MessageBox.Show(x.Message);
      }
      return true;
    }

    /// <summary>
    /// True only for a non-empty string; null, other types and empty strings give false.
    /// </summary>
    private bool IsObjectStringSpecified(object o)
    {
      if (o != null && o is string && !String.IsNullOrEmpty(o as string))
        return true;

      return false;
    }
    /// <summary>
    /// On success, the values from the covariate dialog are stored with commas turned into spaces
    /// ("1,2" becomes "1 2"), and the survival plot is flagged for redrawing.
    /// </summary>
    public void GetCovariateValues(EventArgs e)
    {
      if (pA == null) { return; }
      MainViewModel Parameters = (MainViewModel)((ViewModelEventArgs)e).Parameters;
      // Any failure here, including pA not holding Cox results, is ignored so that the dialog step
      // still runs.
      try
      {
        ((STACoxPH.CoxPHResults)pA.Dialog).NumberOfCovariatePatterns = Parameters.NumberOfCovariatePatterns;
      }
      catch { }

      try
      {
        object oPta = pA;
        object clc = "";
        // The container window handle is passed as an int. A zero return is treated as success,
        // and only then is clc read.
        int hr = GrabCovariatesDialog(ref oPta, ref clc, Parameters.ContainerHWnD.ToInt32());

        if (hr == 0)
        {
          string cov = clc.ToString().Replace(',', ' ');
          Parameters.SpecifyCovariateValues = cov;
          Parameters.SurvivalPlotRedo = true;
        }
      }
      catch (Exception x)
      {
        MessageBox.Show(x.Message);
      }
    }

    /// <summary>
    /// Gives variables 3 up to, but not including, the last one six decimals. When
    /// ReFormatModelSummary is set, case names from case 2 on are blanked. A case whose first value
    /// equals the default missing-data value is shrunk to height 0.02, and the case after it is
    /// skipped: if case 2 matches, case 3 keeps its name and is not tested, and case 4 resumes.
    /// </summary>
    private void SetSummaryOptions()
    {
      for (int i = 3; i < ModelSummarySpreadsheet.NumberOfVariables; i++)
      {
        ModelSummarySpreadsheet.get_Variable(i).NumberFormat = "0.000000";
      }

      if (ReFormatModelSummary) {
        bool bContinue = true;
        ReFormatModelSummary = false;
        for(int i=2; i<=ModelSummarySpreadsheet.NumberOfCases;i++) {
          if (bContinue)
            ModelSummarySpreadsheet.set_CaseName(i, " ");
          else {
            bContinue = true;
            continue;
          }
          if(Funcs.GetDefaultMD()==ModelSummarySpreadsheet.get_Value(i,1)) {
            bContinue = false;
            ModelSummarySpreadsheet.set_CaseHeight(i, 0.02);
          }
          
        }
      }

      ModelSummarySpreadsheet.AutoFitVariables(true, true, true);
      ModelSummarySpreadsheet.InputSpreadsheet = false;
    }

    #endregion     
  }
}
