/*
 * Routes the per-predictor WoE summary outputs of an analysis dialog (a table, crosstabulations,
 * graphs and log-odds plots) to the host application's output, within a cap on separate windows
 * and an optional grouping-method filter. ShowSummary is the event entry point. It makes sure
 * analysis results exist and picks the window cap from the output placement. It then either calls
 * ShowResultsForPredictor for continuous and categorical predictors or builds interaction results
 * and routes them as one collection. ShowResultsForPredictor points the dialog at the predictor,
 * then walks a fixed sequence of outputs, counting each one it fetches, routing those that pass
 * the cap and filter, and releasing each COM object. The running count it returns lets ShowSummary
 * warn when the cap was exceeded or nothing was produced.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using System.Runtime.InteropServices;

using AlreRen.STATISTICA.Solution.Resources.WoE;
using AlreRen.STATISTICA.Solution.WoE.ViewModel;

namespace AlreRen.STATISTICA.Solution.WoE.Model
{
  //===========================================================
  /// <summary>
  /// Fully implements the Model component of the solutions 
  /// Model-View-ViewModel design pattern. Provides methods for
  /// processing and retrieving analysis output.
  /// </summary>
  /// <remarks>
  /// The <c>WoEModel</c> is the Model component of the solution&apos;s
  /// Model-View-ViewModel design pattern. It contains all methods for analysing
  /// and displaying data for the solution. It forms part of the VBA interface
  /// that is used form the ActiveX version of the control. Users need not concern 
  /// themselves with this class. All function calls required by the
  /// solution are handled by other members of the design pattern. 
  /// </remarks>
  //===========================================================
  public partial class WoEModel : Model, NET.Include.View.IAnalysisDialog, IWoEEvents, IWoEWorkspaceEvents
  {
    /// <summary>
    /// Returns the running output count: the nOutputs passed in plus one for every output fetched
    /// from the dialog, whether or not it was routed. Outputs are routed only while the count stays
    /// within nIndividualWindows. The first output that pushes the count past the cap is counted,
    /// released and triggers an early return, so a returned value above the cap tells the caller
    /// that output was cut short.
    /// </summary>
    private int ShowResultsForPredictor(WoEViewSpecifications parameters, int i_SelectedPredictorID, int nIndividualWindows = int.MaxValue, int nOutputs = 0, GroupType selectedGrpType = GroupType.None)
    {
      // These defaults stand when the predictor index is out of range; an empty name also blocks
      // every output below.
      string selectedPredictorName = "";
      PredictorVarInfo.WoEVariableTypes variableType = PredictorVarInfo.WoEVariableTypes.NotDefined;
      bool unboundedIntervals = true;
      // An index outside Preds_List or null parameters skips all work, including the garbage
      // collection at the end, and returns nOutputs unchanged.
      if (parameters != null && i_SelectedPredictorID >= 0 && i_SelectedPredictorID < parameters.Preds_List.Count)
      {
        selectedPredictorName = parameters.Preds_List[i_SelectedPredictorID].Name;
        variableType= parameters.Preds_List[i_SelectedPredictorID].VarType;
        // The analysis-wide RulesUnboundedForContPreds setting is used only when Status is not
        // WoEMode.None and Version equals ViewModelBase.BeginningVersion; otherwise the
        // predictor's own UnboundedIntervals flag is used. The value matters only for continuous
        // predictors, where it picks which extra column is dropped from each table.
        unboundedIntervals = parameters.Status != WoEMode.None && parameters.Version == ViewModelBase.BeginningVersion ?  parameters.RulesUnboundedForContPreds : parameters.Preds_List[i_SelectedPredictorID].UnboundedIntervals;
        // When true, the custom crosstabulation and the custom WoE graph are fetched and counted,
        // and the WoE table keeps its custom group details.
        bool greatGraphForPredictor = parameters.WoEInfo.IsThereACustomGroupGraphForPredictor(selectedPredictorName);    
        #region WoE Summary Results
        // Nothing is routed without a results dialog and a non-empty predictor name, but the
        // garbage collection below still runs whenever the index was valid.
        if (WoEAnalysisResultsDialog != null && WoEAnalysisResultsDialog != null && selectedPredictorName != "")
        {
          // Shared by every TurnOffFlag call for this predictor through its ref parameter, so any
          // change TurnOffFlag makes to it carries over to later outputs; it starts at true on
          // each call of this method.
          bool turnOffUnitsOnAxis = true;
          // Set before any output property is read, so every table and graph fetched below is read
          // after the dialog has been pointed at this predictor.
          WoEAnalysisResultsDialog.WOEVariableSelection = selectedPredictorName;

          //Displaying the WoE table
          try
          {
            // If the property does not yield a Spreadsheet, the as-cast gives null, the next line
            // throws, and the empty catch skips this block without counting it; the same holds for
            // every block below.
            var xtab = WoEAnalysisResultsDialog.WOETable as global::STATISTICA.Spreadsheet;
            xtab.LoggingReason = Messages.ID_WOE_CREATINGOUTPUT;
            // The counter rises before the cap and filter checks, so an output that is filtered
            // out still uses up one slot.
            ++nOutputs;
            // The plain WoE table is shown only when no grouping method is selected; with a
            // selected method it is counted and released but never routed.
            if (nOutputs <= nIndividualWindows && selectedGrpType == GroupType.None)
            {
              // For continuous predictors three deletions run in order: columns 6 through 7, then
              // column 6 or column 7 depending on unboundedIntervals. Categorical predictors keep
              // every column. The same sequence recurs for each crosstabulation below.
              if (variableType == PredictorVarInfo.WoEVariableTypes.Continuous)
              {
                xtab.DeleteVariables(6, 7);
                if (unboundedIntervals)
                {
                  xtab.DeleteVariables(6, 6); //removing Unbounded Lower Limit Column 
                }
                else
                {
                  xtab.DeleteVariables(7, 7); //removing Unbounded Upper Limit Column 
                }
              }
              // Without a custom group graph the custom group details are stripped from the table;
              // the variable type is passed along so the removal can depend on it.
              if (!greatGraphForPredictor)
              {
                parameters.WoEInfo.RemoveCustomGroupDetails(xtab, variableType);
              }
              // Appending is off and the title joins the summary caption with the predictor name;
              // setting Visible on the returned document makes it appear.
              WoEAnalysisApplication.RouteOutput2(xtab, Messages.ID_WoE_ANALYSISTITLE, false /*append*/,
                Messages.ID_WOE_SUMMARY + selectedPredictorName, TurnOffFlag(ref turnOffUnitsOnAxis), false, System.Type.Missing, System.Type.Missing).Visible = true;
            }
            // Released whether or not it was routed, so the reference obtained from the dialog
            // property is dropped before the next output is fetched; an exception thrown earlier
            // in the block skips this release.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(xtab);
            xtab = null;
            // Example with a cap of 10: the output that raises nOutputs to 11 is not routed, is
            // released, and this check returns 11 to the caller.
            if (nOutputs > nIndividualWindows)
              return nOutputs;
          }
          catch { }

          //Displaying the Custom Cross tabulation
          if (greatGraphForPredictor)
          {
            try
            {
              // Fetched and counted only when the predictor has a custom group graph, so
              // predictors without one use one fewer slot before the cap.
              var customC = WoEAnalysisResultsDialog.CustomWOECrosstabulationNew as global::STATISTICA.Spreadsheet;
              customC.LoggingReason = Messages.ID_WOE_CREATINGOUTPUT;
              ++nOutputs;
              // From here on, each output is routed only when its grouping method matches
              // selectedGrpType or no method is selected. Custom outputs match GroupType.Custom,
              // unconstrained ones match NoRestrictions, linear ones match Monotone, quadratic
              // ones match OneMaxorMin, and cubic ones match OneMinandOneMax.
              if (nOutputs <= nIndividualWindows)
              {
                if (selectedGrpType == GroupType.Custom || selectedGrpType == GroupType.None)
                {
                  if (variableType == PredictorVarInfo.WoEVariableTypes.Continuous)
                  {
                    customC.DeleteVariables(6, 7);
                    if (unboundedIntervals)
                    {
                      customC.DeleteVariables(6, 6); //removing Unbounded Lower Limit Column 
                    }
                    else
                    {
                      customC.DeleteVariables(7, 7); //removing Unbounded Upper Limit Column 
                    }
                  }
                  var head = customC.Header;
                  // The custom split comments for this predictor are appended to the header only
                  // when the crosstabulation is actually routed.
                  head.Value += parameters.GetCustomSpitCommentsForPredictor(selectedPredictorName);
                  // With a selected grouping method the title uses the selected-group caption
                  // instead of the plain summary caption; every later output makes the same
                  // choice.
                  WoEAnalysisApplication.RouteOutput2(customC, Messages.ID_WoE_ANALYSISTITLE, false, /*append*/
                    ((selectedGrpType == GroupType.None) ? Messages.ID_WOE_SUMMARY : Messages.ID_WOE_SELECTEDGROUPSUMMARY) + selectedPredictorName, TurnOffFlag(ref turnOffUnitsOnAxis), false, System.Type.Missing, System.Type.Missing).Visible = true;
                }
              }
              System.Runtime.InteropServices.Marshal.ReleaseComObject(customC);
              customC = null;
              if (nOutputs > nIndividualWindows)
                return nOutputs;
            }
            catch { }
          }

          //Displaying the Unconstrained Cross tabulation
          try
          {
            // Each block from here repeats one pattern: fetch, count, check the cap, filter by
            // grouping method, strip columns for continuous predictors, route, release, then
            // return early once past the cap.
            var unconstrainedC = WoEAnalysisResultsDialog.UnconstrainedWOECrosstabulationNew as global::STATISTICA.Spreadsheet;
            unconstrainedC.LoggingReason = Messages.ID_WOE_CREATINGOUTPUT;
            ++nOutputs;
            if (nOutputs <= nIndividualWindows)
            {
              if (selectedGrpType == GroupType.NoRestrictions || selectedGrpType == GroupType.None)
              {
                if (variableType == PredictorVarInfo.WoEVariableTypes.Continuous)
                {
                  unconstrainedC.DeleteVariables(6, 7);
                  if (unboundedIntervals)
                  {
                    unconstrainedC.DeleteVariables(6, 6); //removing Unbounded Lower Limit Column 
                  }
                  else
                  {
                    unconstrainedC.DeleteVariables(7, 7); //removing Unbounded Upper Limit Column 
                  }
                }
                WoEAnalysisApplication.RouteOutput2(unconstrainedC, Messages.ID_WoE_ANALYSISTITLE, false, /* append */
                  ((selectedGrpType == GroupType.None) ? Messages.ID_WOE_SUMMARY : Messages.ID_WOE_SELECTEDGROUPSUMMARY) + selectedPredictorName, TurnOffFlag(ref turnOffUnitsOnAxis), false, System.Type.Missing, System.Type.Missing).Visible = true;

              }
            }
            System.Runtime.InteropServices.Marshal.ReleaseComObject(unconstrainedC);
            unconstrainedC = null;
            if (nOutputs > nIndividualWindows)
              return nOutputs;
          }
          catch { }

          //Displaying the Linear Cross tabulation
          try
          {
            var linearC = WoEAnalysisResultsDialog.LinearWOECrosstabulationNew as global::STATISTICA.Spreadsheet;
            linearC.LoggingReason = Messages.ID_WOE_CREATINGOUTPUT;
            ++nOutputs;
            if (nOutputs <= nIndividualWindows)
            {
              if (selectedGrpType == GroupType.Monotone || selectedGrpType == GroupType.None)
              {
                if (variableType == PredictorVarInfo.WoEVariableTypes.Continuous)
                {
                  linearC.DeleteVariables(6, 7);
                  if (unboundedIntervals)
                  {
                    linearC.DeleteVariables(6, 6); //removing Unbounded Lower Limit Column 
                  }
                  else
                  {
                    linearC.DeleteVariables(7, 7); //removing Unbounded Upper Limit Column 
                  }
                }
                WoEAnalysisApplication.RouteOutput2(linearC, Messages.ID_WoE_ANALYSISTITLE, false, /*append*/
                  ((selectedGrpType == GroupType.None) ? Messages.ID_WOE_SUMMARY : Messages.ID_WOE_SELECTEDGROUPSUMMARY) + selectedPredictorName, TurnOffFlag(ref turnOffUnitsOnAxis), false, System.Type.Missing, System.Type.Missing).Visible = true;

              }
            }
            System.Runtime.InteropServices.Marshal.ReleaseComObject(linearC);
            linearC = null;
            if (nOutputs > nIndividualWindows)
              return nOutputs;
          }
          catch { }

          //Displaying the Quadratic Cross tabulation
          try
          {
            var quadC = WoEAnalysisResultsDialog.QuadraticWOECrosstabulationNew as global::STATISTICA.Spreadsheet;
            quadC.LoggingReason = Messages.ID_WOE_CREATINGOUTPUT;
            ++nOutputs;
            if (nOutputs <= nIndividualWindows)
            {
              if (selectedGrpType == GroupType.OneMaxorMin || selectedGrpType == GroupType.None)
              {
                if (variableType == PredictorVarInfo.WoEVariableTypes.Continuous)
                {
                  quadC.DeleteVariables(6, 7);
                  if (unboundedIntervals)
                  {
                    quadC.DeleteVariables(6, 6); //removing Unbounded Lower Limit Column 
                  }
                  else
                  {
                    quadC.DeleteVariables(7, 7); //removing Unbounded Upper Limit Column 
                  }
                }
                WoEAnalysisApplication.RouteOutput2(quadC, Messages.ID_WoE_ANALYSISTITLE, false, /*append*/
                  ((selectedGrpType == GroupType.None) ? Messages.ID_WOE_SUMMARY : Messages.ID_WOE_SELECTEDGROUPSUMMARY) + selectedPredictorName, TurnOffFlag(ref turnOffUnitsOnAxis), false, System.Type.Missing, System.Type.Missing).Visible = true;
              }
            }
            System.Runtime.InteropServices.Marshal.ReleaseComObject(quadC);
            quadC = null;
            if (nOutputs > nIndividualWindows)
              return nOutputs;
          }
          catch { }

          //Displaying Cubic Cross tabulation
          try
          {
            var cubicC = WoEAnalysisResultsDialog.CubicWOECrosstabulationNew as global::STATISTICA.Spreadsheet;
            cubicC.LoggingReason = Messages.ID_WOE_CREATINGOUTPUT;
            ++nOutputs;
            if (nOutputs <= nIndividualWindows)
            {
              if (selectedGrpType == GroupType.OneMinandOneMax || selectedGrpType == GroupType.None)
              {
                if (variableType == PredictorVarInfo.WoEVariableTypes.Continuous)
                {
                  cubicC.DeleteVariables(6, 7);
                  if (unboundedIntervals)
                  {
                    cubicC.DeleteVariables(6, 6); //removing Unbounded Lower Limit Column 
                  }
                  else
                  {
                    cubicC.DeleteVariables(7, 7); //removing Unbounded Upper Limit Column 
                  }
                }
                WoEAnalysisApplication.RouteOutput2(cubicC, Messages.ID_WoE_ANALYSISTITLE, false, /*append*/
                  ((selectedGrpType == GroupType.None) ? Messages.ID_WOE_SUMMARY : Messages.ID_WOE_SELECTEDGROUPSUMMARY) + selectedPredictorName, TurnOffFlag(ref turnOffUnitsOnAxis), false, System.Type.Missing, System.Type.Missing).Visible = true;
              }
            }
            System.Runtime.InteropServices.Marshal.ReleaseComObject(cubicC);
            cubicC = null;
            if (nOutputs > nIndividualWindows)
              return nOutputs;
          }
          catch { }

          #region Graphs
          //Display the custom WoE graph
          if (greatGraphForPredictor)
          {
            try
            {
              // Graphs get no logging reason and no column removals; they only go through
              // counting, filtering, routing and release.
              var customWOEG = WoEAnalysisResultsDialog.CustomWOEGraph as SolteNor.Graph;
              ++nOutputs;
              if (nOutputs <= nIndividualWindows)
              {
                if (selectedGrpType == GroupType.Custom || selectedGrpType == GroupType.None)
                {
                  WoEAnalysisApplication.RouteOutput2(customWOEG, Messages.ID_WoE_ANALYSISTITLE, false,/*append*/
                    ((selectedGrpType == GroupType.None) ? Messages.ID_WOE_SUMMARY : Messages.ID_WOE_SELECTEDGROUPSUMMARY) + selectedPredictorName, TurnOffFlag(ref turnOffUnitsOnAxis), false, System.Type.Missing, System.Type.Missing).Visible = true;
                }
              }
              System.Runtime.InteropServices.Marshal.ReleaseComObject(customWOEG);
              customWOEG = null;
              if (nOutputs > nIndividualWindows)
                return nOutputs;
            }
            catch { }
          }

          //Displaying the unconstrained WoE graph
          try
          {
            var unconstrainedWOEG = WoEAnalysisResultsDialog.UnconstrainedWOEGraph as SolteNor.Graph;
            ++nOutputs;
            if (nOutputs <= nIndividualWindows)
            {
              if (selectedGrpType == GroupType.NoRestrictions || selectedGrpType == GroupType.None)
              {
                WoEAnalysisApplication.RouteOutput2(unconstrainedWOEG, Messages.ID_WoE_ANALYSISTITLE, false, /*append*/
                  ((selectedGrpType == GroupType.None) ? Messages.ID_WOE_SUMMARY : Messages.ID_WOE_SELECTEDGROUPSUMMARY) + selectedPredictorName, TurnOffFlag(ref turnOffUnitsOnAxis), false, System.Type.Missing, System.Type.Missing).Visible = true;
              }
            }
            System.Runtime.InteropServices.Marshal.ReleaseComObject(unconstrainedWOEG);
            unconstrainedWOEG = null;
            if (nOutputs > nIndividualWindows)
              return nOutputs;
          }
          catch { }

          //Displaying the linear WoE graph
          try
          {
            var linearWOEG = WoEAnalysisResultsDialog.LinearWOEGraph as SolteNor.Graph;
            ++nOutputs;
            if (nOutputs <= nIndividualWindows)
            {
              if (selectedGrpType == GroupType.Monotone || selectedGrpType == GroupType.None)
              {
                WoEAnalysisApplication.RouteOutput2(linearWOEG, Messages.ID_WoE_ANALYSISTITLE, false,  /*append*/
                  ((selectedGrpType == GroupType.None) ? Messages.ID_WOE_SUMMARY : Messages.ID_WOE_SELECTEDGROUPSUMMARY) + selectedPredictorName, TurnOffFlag(ref turnOffUnitsOnAxis), false, System.Type.Missing, System.Type.Missing).Visible = true;
              }
            }
            System.Runtime.InteropServices.Marshal.ReleaseComObject(linearWOEG);
            linearWOEG = null;
            if (nOutputs > nIndividualWindows)
              return nOutputs;
          }
          catch { }

          //Displaying the quadratic WoE graph
          try
          {
            var quadWOEG = WoEAnalysisResultsDialog.QuadraticWOEGraph as SolteNor.Graph;
            ++nOutputs;
            if (nOutputs <= nIndividualWindows)
            {
              if (selectedGrpType == GroupType.OneMaxorMin || selectedGrpType == GroupType.None)
              {
                WoEAnalysisApplication.RouteOutput2(quadWOEG, Messages.ID_WoE_ANALYSISTITLE, false, /*append*/
                  ((selectedGrpType == GroupType.None) ? Messages.ID_WOE_SUMMARY : Messages.ID_WOE_SELECTEDGROUPSUMMARY) + selectedPredictorName, TurnOffFlag(ref turnOffUnitsOnAxis), false, System.Type.Missing, System.Type.Missing).Visible = true;
              }
            }
            System.Runtime.InteropServices.Marshal.ReleaseComObject(quadWOEG);
            quadWOEG = null;
            if (nOutputs > nIndividualWindows)
              return nOutputs;
          }
          catch { }

          //Displaying the cubic WoE graph
          try
          {
            var cubicWOEG = WoEAnalysisResultsDialog.CubicWOEGraph as SolteNor.Graph;
            ++nOutputs;
            if (nOutputs <= nIndividualWindows)
            {
              if (selectedGrpType == GroupType.OneMinandOneMax || selectedGrpType == GroupType.None)
              {
                WoEAnalysisApplication.RouteOutput2(cubicWOEG, Messages.ID_WoE_ANALYSISTITLE, false,  /*append*/
                  ((selectedGrpType == GroupType.None) ? Messages.ID_WOE_SUMMARY : Messages.ID_WOE_SELECTEDGROUPSUMMARY) + selectedPredictorName, TurnOffFlag(ref turnOffUnitsOnAxis), false, System.Type.Missing, System.Type.Missing).Visible = true;
              }
            }
            System.Runtime.InteropServices.Marshal.ReleaseComObject(cubicWOEG);
            cubicWOEG = null;
            if (nOutputs > nIndividualWindows)
              return nOutputs;
          }
          catch { }

          //Displaying the logit plot
          if (parameters.WoESettings.NewLogoddsPlot)
          {
            try
            {
              // Routed whenever the cap allows, regardless of selectedGrpType; only its title
              // reflects the selected method.
              var newLogit = WoEAnalysisResultsDialog.LogOddsPlotNew as SolteNor.Graph;
              ++nOutputs;
              if (nOutputs <= nIndividualWindows)
              {
                WoEAnalysisApplication.RouteOutput2(newLogit, Messages.ID_WoE_ANALYSISTITLE, false, /*append*/
                  ((selectedGrpType == GroupType.None) ? Messages.ID_WOE_SUMMARY : Messages.ID_WOE_SELECTEDGROUPSUMMARY) + selectedPredictorName, TurnOffFlag(ref turnOffUnitsOnAxis), false, System.Type.Missing, System.Type.Missing).Visible = true;
              }
              System.Runtime.InteropServices.Marshal.ReleaseComObject(newLogit);
              newLogit = null;
              if (nOutputs > nIndividualWindows)
                return nOutputs;
            }
            catch { }
          }
          else
          {
            //Displaying the custom logit plot
            try
            {
              // Unlike the custom crosstabulation and custom WoE graph, this custom plot is
              // fetched and counted whether or not the predictor has a custom group graph; only
              // the Custom filter decides whether it is routed.
              var customLogit = WoEAnalysisResultsDialog.CustomLogOddsPlot as SolteNor.Graph;
              ++nOutputs;
              if (nOutputs <= nIndividualWindows)
              {
                if (selectedGrpType == GroupType.Custom || selectedGrpType == GroupType.None)
                {
                  WoEAnalysisApplication.RouteOutput2(customLogit, Messages.ID_WoE_ANALYSISTITLE, false, /*append*/
                    ((selectedGrpType == GroupType.None) ? Messages.ID_WOE_SUMMARY : Messages.ID_WOE_SELECTEDGROUPSUMMARY) + selectedPredictorName, TurnOffFlag(ref turnOffUnitsOnAxis), false, System.Type.Missing, System.Type.Missing).Visible = true;
                }
              }
              System.Runtime.InteropServices.Marshal.ReleaseComObject(customLogit);
              customLogit = null;
              if (nOutputs > nIndividualWindows)
                return nOutputs;
            }
            catch { }

            //Displaying the unconstrained logit plot
            try
            {
              var unconstrainedLogit = WoEAnalysisResultsDialog.UnconstrainedLogOddsPlot as SolteNor.Graph;
              ++nOutputs;
              if (nOutputs <= nIndividualWindows)
              {
                if (selectedGrpType == GroupType.NoRestrictions || selectedGrpType == GroupType.None)
                {
                  WoEAnalysisApplication.RouteOutput2(unconstrainedLogit, Messages.ID_WoE_ANALYSISTITLE, false, /*append*/
                    ((selectedGrpType == GroupType.None) ? Messages.ID_WOE_SUMMARY : Messages.ID_WOE_SELECTEDGROUPSUMMARY) + selectedPredictorName, TurnOffFlag(ref turnOffUnitsOnAxis), false, System.Type.Missing, System.Type.Missing).Visible = true;
                }
              }
              System.Runtime.InteropServices.Marshal.ReleaseComObject(unconstrainedLogit);
              unconstrainedLogit = null;
              if (nOutputs > nIndividualWindows)
                return nOutputs;
            }
            catch { }

            //Displaying the linear log oddds chart
            try
            {
              var linearLogit = WoEAnalysisResultsDialog.LinearLogOddsPlot as SolteNor.Graph;
              ++nOutputs;
              if (nOutputs <= nIndividualWindows)
              {
                if (selectedGrpType == GroupType.Monotone || selectedGrpType == GroupType.None)
                {
                  WoEAnalysisApplication.RouteOutput2(linearLogit, Messages.ID_WoE_ANALYSISTITLE, false, /*append*/
                    ((selectedGrpType == GroupType.None) ? Messages.ID_WOE_SUMMARY : Messages.ID_WOE_SELECTEDGROUPSUMMARY) + selectedPredictorName, TurnOffFlag(ref turnOffUnitsOnAxis), false, System.Type.Missing, System.Type.Missing).Visible = true;
                }
              }
              System.Runtime.InteropServices.Marshal.ReleaseComObject(linearLogit);
              linearLogit = null;
              if (nOutputs > nIndividualWindows)
                return nOutputs;
            }
            catch { }

            //Displaying the quadratic logit plot
            try
            {
              var quadLogodds = WoEAnalysisResultsDialog.QuadraticLogOddsPlot as SolteNor.Graph;
              ++nOutputs;
              if (nOutputs <= nIndividualWindows)
              {
                if (selectedGrpType == GroupType.OneMaxorMin || selectedGrpType == GroupType.None)
                {
                  WoEAnalysisApplication.RouteOutput2(quadLogodds, Messages.ID_WoE_ANALYSISTITLE, false,  /*append*/
                    ((selectedGrpType == GroupType.None) ? Messages.ID_WOE_SUMMARY : Messages.ID_WOE_SELECTEDGROUPSUMMARY) + selectedPredictorName, TurnOffFlag(ref turnOffUnitsOnAxis), false, System.Type.Missing, System.Type.Missing).Visible = true;
                }
              }
              System.Runtime.InteropServices.Marshal.ReleaseComObject(quadLogodds);
              quadLogodds = null;
              if (nOutputs > nIndividualWindows)
                return nOutputs;
            }
            catch { }

            //Displaying the cubic logit plot
            try
            {
              var cubicLogodds = WoEAnalysisResultsDialog.CubicLogOddsPlot as SolteNor.Graph;
              ++nOutputs;
              if (nOutputs <= nIndividualWindows)
              {
                if (selectedGrpType == GroupType.OneMinandOneMax || selectedGrpType == GroupType.None)
                {
                  WoEAnalysisApplication.RouteOutput2(cubicLogodds, Messages.ID_WoE_ANALYSISTITLE, false, /*append*/
                    ((selectedGrpType == GroupType.None) ? Messages.ID_WOE_SUMMARY : Messages.ID_WOE_SELECTEDGROUPSUMMARY) + selectedPredictorName, TurnOffFlag(ref turnOffUnitsOnAxis), false, System.Type.Missing, System.Type.Missing).Visible = true;
                }
              }
              System.Runtime.InteropServices.Marshal.ReleaseComObject(cubicLogodds);
              cubicLogodds = null;
              if (nOutputs > nIndividualWindows)
                return nOutputs;
            }
            catch { }
          }

          #endregion
        }

        #endregion

        // A forced full collection followed by waiting for pending finalizers lets wrappers that
        // were not released explicitly be finalized before returning, for example when an
        // exception skipped a ReleaseComObject call.
        System.GC.Collect();
        System.GC.WaitForPendingFinalizers();
      }

      return nOutputs;
      
    }

    /// <summary>
    /// Event handler that produces the summary for the predictor at Preds_SelectedIndex. The event
    /// arguments must be a ViewModelEventArgs whose Parameters is a WoEViewSpecifications, or the
    /// casts throw.
    /// </summary>
    public void ShowSummary(Object sender, EventArgs e)
    {
      var analysisParametersR = (WoEViewSpecifications)((ViewModelEventArgs)e).Parameters;
      if (analysisParametersR != null && WoEAnalysisApplication != null && WoEAnalysisInputSS != null)
      {

        // Results are computed on demand; if UpdateResults fails, the analysis is released through
        // the container and no output or message is shown.
        if (WoEAnalysis == null)
        {
          if (!UpdateResults(analysisParametersR.ParametersWoEViewModel))
          {
            this.WoEAnalysisContainer.ReleaseAnalysis(); 
            return; 
          }
        }

        // When a workspace node is set, the handler returns before producing any output or
        // message.
        if (analysisParametersR.ParametersWoEViewModel.m_WorkspaceNode != null)
        {
          return; 
        }

        var outputCount = 0;
        // int.MaxValue leaves the count uncapped, since no count from these paths can reach it.
        var numberOfIndividualWindows = int.MaxValue;
        // Placement scOutputToWindow limits output to 10 separate windows. Any other placement leaves the
        // count unlimited.
        if (WoEAnalysis.OutputOption.Placement == global::STATISTICA.AnalysisOutputPlacement.scOutputToWindow)
        {
          // Worked count when every output is available: a predictor without a custom group graph
          // yields 1 table, 4 crosstabulations and 4 graphs, which is 9. With NewLogoddsPlot the
          // combined plot makes 10, so all are shown with no warning. Without it the custom
          // log-odds plot becomes the 11th, which ends the run with 11.
          numberOfIndividualWindows = 10;
        }


        // Only continuous and categorical predictors go through ShowResultsForPredictor.
        // Interactions take a separate path, and any other variable type leaves the count at 0,
        // which ends in the no-results message.
        if (analysisParametersR.Preds_List[analysisParametersR.Preds_SelectedIndex].VarType == PredictorVarInfo.WoEVariableTypes.Continuous || analysisParametersR.Preds_List[analysisParametersR.Preds_SelectedIndex].VarType == PredictorVarInfo.WoEVariableTypes.Categorical)
        {
          // Called with a starting count of 0 and no grouping filter, so every output category is
          // eligible and the returned value is the whole count.
          outputCount += ShowResultsForPredictor(analysisParametersR, analysisParametersR.Preds_SelectedIndex, numberOfIndividualWindows);
        }
        else if (analysisParametersR.Preds_List[analysisParametersR.Preds_SelectedIndex].VarType == PredictorVarInfo.WoEVariableTypes.Interaction)
        {
          Dictionary<string, global::STATISTICA.StaDocCollection> d = null;
          // CreateInteractionsResults fills the dictionary by reference, keyed by predictor name.
          // A null or empty dictionary means nothing is routed and the count stays 0.
          CreateInteractionsResults(analysisParametersR, ref d);
          if (d != null && d.Count>0)
          {
            var x = d[analysisParametersR.Preds_List[analysisParametersR.Preds_SelectedIndex].Name];
            // The whole collection is routed in one call with no per-document cap. Each document
            // in it still adds to the count that is compared with the cap below. TurnOffFlag is
            // not used on this path.
            outputCount += x.Count;
            WoEAnalysisApplication.RouteOutput2(x, Messages.ID_WoE_ANALYSISTITLE, false, Messages.ID_WOE_SUMMARY + analysisParametersR.Preds_List[analysisParametersR.Preds_SelectedIndex].Name,
              false, false, System.Type.Missing, System.Type.Missing).Visible = true;
          }
        }
        // This warning can only appear under scOutputToWindow, because no count reaches
        // int.MaxValue; the cap is supplied as both format arguments of the message.
        if (outputCount > numberOfIndividualWindows)
        {
          Model.ShowErrorMessage(string.Format(Messages.ID_WOE_INDIVIDUALWINDOWSEXCEEDED, numberOfIndividualWindows, numberOfIndividualWindows), MessageBoxImage.Exclamation, MessageBoxButton.OK);
        }
        // Zero results when the variable type is not handled, the interaction dictionary is null
        // or empty, the dialog or predictor name was missing, or every output block failed before
        // being counted.
        if (outputCount == 0)
        {
          Model.ShowErrorMessage(Messages.ID_WOE_SHOWSUMMARY_NORESULTS, MessageBoxImage.Exclamation, MessageBoxButton.OK);
        }
      }
    }
  }
}
