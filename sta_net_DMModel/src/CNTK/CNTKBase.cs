/*
 * Provides a shared base for CNTK data miner analysis nodes and a regression node built on it. The
 * base's variable-selection handler reopens a modal dialog until the user cancels or picks a valid
 * set of variables. Edit works on a copy of the view model, so the stored parameters change only
 * when the dialog is accepted. Execution is handed to CNTKSupport together with this node and its
 * parameters. The regression subclass supplies its COM identity, a fresh view model for new
 * parameters and the typed view of the current ones.
 */
using Window = System.Windows.Window;
using STATISTICADataMiner;
using AlreRen.DataMinerNodes.Model.Support;
using AlreRen.DataMinerNodes.ViewModel;
using AlreRen.DataMinerNodes.ViewModel.CNTK;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using System;
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.View.CNTK;
using STATISTICA=global::STATISTICA;
using System.Windows.Interop;
using STATISTICA;
using AlreRen.DataMinerNodes.View;
using System.Windows;
using System.Resources;

namespace AlreRen.DataMinerNodes.Model.CNTK
{
  [ComVisible(false)]
  public abstract class CNTKBase : DataMinerModelBase
  {
    public STATISTICADataMiner.DMNodePlacement Placement
    {
      get { return STATISTICADataMiner.DMNodePlacement.scDMPlacementAnalysis; }
    }
    public override void event_SelectVariables(object sender, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs e)
    {
      // The event payload must be the analysis Specifications, otherwise this cast throws before
      // anything else happens.
      AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications specifications = (AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications)e.Parameters;
      bool bIsInDBDataWithSQLQuery = false;
      InputSpreadsheet inputSpreadsheet;
      // Selection needs at least one connected input; without one an error is shown and the
      // specifications stay as they were.
      if (DataMinerHelper.GetInputDataSourceCount(this.ThisNodePtr) > 0)
      {
        try
        {
          // Any failure while reading the structure of input 1 is handled the same way as a null
          // result.
          inputSpreadsheet = DataMinerHelper.GetInputDatasetStructure2(this.ThisNodePtr, 1, out bIsInDBDataWithSQLQuery);
        }
        catch (Exception) { inputSpreadsheet = null; }
        if (inputSpreadsheet == null)
        {
          ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
          return;
        }

        int numberOfVariables = inputSpreadsheet.NumberOfVariables;
        // The current selections are passed by reference so the dialog opens with them preselected
        // and writes the user's choice back into the same objects.
        object passVariableInfo_Dependent = specifications.FirstVariableString;
        object passVariableInfo_Predictor = specifications.ThirdVariableString;

        // The dialog is owned by the native handle of the window that contains the element raising
        // the event.
        var windowHelper = new WindowInteropHelper(ModelBase.FindParent<Window>((FrameworkElement)sender));
        System.IntPtr hwndDlg = windowHelper.Handle;
        // The loop reopens the dialog after a confirmed but invalid selection and leaves when the
        // dialog is cancelled or a valid selection is accepted.
        do
        {
          // The dependent list takes exactly one variable, restricted to categorical or continuous
          // by the analysis kind; the predictor list accepts 1 up to the number of input
          // variables.
          if (DataMinerHelper.VarSelDialog2(this.ThisNodePtr, 1, (int)hwndDlg, base.FLAGFOR_VARIABLE_DIALOG, false, null, 
                                      Resource.ID_VARIABLESELECTION_TITLE,
                                      Resource.ID_VARIABLESELECTION_FIRST_DEPENDENT,
                                        (int)(specifications.IsClassificationAnalysis ? VARSELECT_V1.MustBeCategorical : VARSELECT_V1.MustBeContinuous), 1,
                                        1, ref passVariableInfo_Dependent,
                                      Resource.ID_VARIABLESELECTION_FIRST_CONTINUOUSPREDICTOR, (int)VARSELECT_V3.NoDefaultRequired, 1, numberOfVariables,
                                        ref passVariableInfo_Predictor) == true)
          {
            // A selection is kept only with exactly one dependent and at least one predictor; for
            // example, two dependents and three predictors send the user back to the dialog.
            if(passVariableInfo_Dependent != null && this.NumberOfVariablesSpecifiedBy(passVariableInfo_Dependent) == 1 && this.NumberOfVariablesSpecifiedBy(passVariableInfo_Predictor) > 0)
            {
              specifications.ResetDisplayOnVariableSelection();
              specifications.FirstVariableString = passVariableInfo_Dependent as string;
              specifications.ThirdVariableString = passVariableInfo_Predictor as string;
              // When the dependent is not returned as a string its stored code is cleared as well,
              // so the two do not disagree.
              if (specifications.FirstVariableString == null)
                specifications.FirstVariableCode = null;
              break;
            }
            continue;
          }
          break;
        } while (true);
      }
      else
      {
        ModelBase.ShowErrorMessage(ErrorMessages.UnableToGetSpreadsheetStructure);
        return;
      }
    }
    protected override void Edit(out bool bChangesMade, out bool bOutputDatasetChanged)
    {
      bChangesMade = false;
      bOutputDatasetChanged = false;

      // The dialog edits a copy, so cancelling leaves Parameters untouched; WireCommands binds the
      // copy's commands to this node.
      AlreRen.DataMinerNodes.ViewModel.DataMiningViewModelMainBase storedParams = (ViewModelForCNTK as ViewModelMainBase).CreateCopy() as AlreRen.DataMinerNodes.ViewModel.DataMiningViewModelMainBase;
      storedParams.WireCommands(this);

      WindowBaseForNode view = new View.CNTK.CNTKClassification();
      view.DataContext = storedParams;
      bool? bResult = view.ShowDialog(this.HWNDParent, this);
      // A null result, meaning the window closed without a result, is treated the same as cancel.
      if (bResult != null && (bool)bResult)
      { 
        this.Parameters = (AlreRen.DataMinerNodes.ViewModel.DataMiningViewModelMainBase)view.DataContext;
        bChangesMade = true;
        bOutputDatasetChanged = true;
      }
      else
      {
        bOutputDatasetChanged = false;
      }
    }

    public override void ExecuteModelBase(IDMNodeHelper DataMiner, DataMinerNode pThisNode, object inputDescriptorArray, StaDocCollection pResultsDocs,
                                          out InputDescriptor ppOutputData)
    {
      // The parameters are passed as ICNTKDefinitions; an as-cast yields null if the view model
      // does not implement it.
      CNTKSupport AccessCNTK = new CNTKSupport(pThisNode.Application);
      AccessCNTK.ExecuteModel(this, Parameters as ICNTKDefinitions, DataMiner, pThisNode, inputDescriptorArray, pResultsDocs, out ppOutputData);
    }

    /// <summary>
    /// Each concrete node returns its Parameters typed as its own view model; Edit copies from
    /// this.
    /// </summary>
    public abstract AlreRen.DataMinerNodes.ViewModel.DataMiningViewModelMainBase ViewModelForCNTK { get; }

  }

  [ComVisible(true)]
  [Guid("c9e2a0be-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class CNTKRegression : CNTKBase, IModelUnitTesting, STATISTICADataMiner.IDMNode, AlreRen.DataMinerNodes.ViewModel.CNTK.ICNTKCallsIntoCNTKModel
  {
    public string CLSID
    {
      get { return "{c9e2a0be-3d45-11d4-9ff4-00c04fa0d540}"; }
    }

    public override AlreRen.DataMinerNodes.ViewModel.ViewModelMainBase NewParameters
    {
      get { return new AlreRen.DataMinerNodes.ViewModel.CNTK.CNTKRegression(); }
    }

    public override AlreRen.DataMinerNodes.ViewModel.DataMiningViewModelMainBase ViewModelForCNTK
    {
      get {return (AlreRen.DataMinerNodes.ViewModel.CNTK.CNTKRegression)Parameters; }
    }
    public string[] DependentVariableCodes(object val, AlreRen.DataMinerNodes.ViewModel.ViewModelEventArgs viewModelEventArgs)
    {
      return null;
    }
  }
}
