/*
 * Acts as the COM-visible view model for a two-dimensional variables line plot, owning one
 * LinePlotsVariables2DSpecifications object that carries its settings. Validate checks those
 * settings before the dialog is accepted and throws ValidateOnOKException, either to reopen
 * variable selection or to show the dialog again. Copying, saving defaults and loading all go
 * through XML serialization of the whole view model, with Specifications written as its own
 * element.
 */
using System;
using System.Xml.Serialization;
using System.Windows;
using System.Runtime.InteropServices;
using STATISTICA;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
  [ComVisible(true)]
  [Guid("c9e2a27c-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class LinePlotsVariables2D : GraphsViewModelMainBase, ILinePlotsVariables2D
  {
    /// <summary>
    /// Exposes the same Specifications instance under the base type; XmlIgnore keeps it from being
    /// written a second time.
    /// </summary>
    [XmlIgnore]
    public override Specifications QuickSpecifications
    {
      get
      {
        return Specifications;
      }
    }
  
    public LinePlotsVariables2DSpecifications Specifications { get; set; }

    [XmlIgnore]
    public override bool VisibleCase
    {
      get
      {
        return true;
      }
    }

    [XmlIgnore]
    public override bool VisibleWeight
    {
      get
      {
        return true;
      }
    }
      
    /// <summary>
    /// Checks run in order, and the first failure throws, so a missing first variable is reported
    /// before anything else. GraphTypesIndex 2 and 3 both need a second variable, and index 3 also
    /// allows at most one first variable. Returns true only when every check passes.
    /// </summary>
    public override bool Validate()
    {
      if (Specifications.FirstVariableString == null)
      {
        throw new ValidateOnOKException
        {
          Action = DialogAction.CallUIMethod,
          UIEvent = new EventArgumentsForValidate {MethodToCall = "event_SelectVariables"}
        };
      }

      if (Specifications.GraphTypesIndex == 2 && Specifications.SecondVariableString == null)
      {
        throw new ValidateOnOKException
        {
          Action = DialogAction.CallUIMethod,
          UIEvent = new EventArgumentsForValidate { MethodToCall = "event_SelectVariables" }
        };
      }

      // The checks below run only for the statistic graph.
      if (Specifications.GraphTypesIndex == 3)
      {
        if (Specifications.FirstVariablesCount > 1)
        {
          throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_TOOMANYVARIABLESSELECTEDFIRSTGROUP)
          {
            Action = DialogAction.ShowDialogAgain
          };
        }

        if (Specifications.GraphTypesIndex == 3 && Specifications.SecondVariableString == null)
        {
          throw new ValidateOnOKException
          {
            Action = DialogAction.CallUIMethod,
            UIEvent = new EventArgumentsForValidate { MethodToCall = "event_SelectVariables" }
          };
        }
      }

      // Case-label type index 1 requires a chosen case-label variable list.
      if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null)
         throw new ValidateOnOKException(Support.Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED) { Action = DialogAction.ShowDialogAgain };          
      return true;
    }

    /// <summary>
    /// Creates the specifications without wiring them; the IModel constructor adds the wiring.
    /// </summary>
    public LinePlotsVariables2D()
    {
      Specifications = new LinePlotsVariables2DSpecifications();
    }

    public LinePlotsVariables2D(IModel model)
      : this()
    {
      WireCommands(model);
    }

    /// <summary>
    /// Base wiring runs first, then the specifications receive this view model as their
    /// ParametersObject.
    /// </summary>
    public override void WireCommands(IModel model)
    {
      base.WireCommands(model);
      Specifications.WireCommands(this);
      
    }

    /// <summary>
    /// Builds the copy by writing this object to XML and reading it back, so the copy holds only
    /// what the save writes.
    /// </summary>
    protected override object CreateCopyViewModel()
    {
      string xml = SaveXML();
      LinePlotsVariables2D LinePlotsVariables2DToReturn = Serialization.DeserializeObject<LinePlotsVariables2D>(xml);
      return LinePlotsVariables2DToReturn;
    }

    /// <summary>
    /// Points the specifications back at this owner before serializing. The two paths passed to
    /// ModifyXMLForMacroRecording follow the element names produced for this class and its
    /// Specifications property, so renaming either one means updating these strings.
    /// </summary>
    protected override string SaveXMLViewModel()
    {
      if (Specifications != null)
      {
        Specifications.ParametersObject = this;
      }
      string returnString = Serialization.SerializeObject<LinePlotsVariables2D>(this);
      if (Specifications != null && Specifications.XCatMultipleSubsets != null) 
      {
        Specifications.XCatMultipleSubsets.ModifyXMLForMacroRecording(ref returnString, "LinePlotsVariables2D/Specifications/XCatMultipleSubsets");
      }
      if (Specifications != null && Specifications.YCatMultipleSubsets != null)
      {
        Specifications.YCatMultipleSubsets.ModifyXMLForMacroRecording(ref returnString, "LinePlotsVariables2D/Specifications/YCatMultipleSubsets");
      }
      return returnString;
    }

    /// <summary>
    /// obj must be a LinePlotsVariables2D; otherwise the as-cast gives null and reading
    /// Specifications throws. The Specifications reference is taken over, not duplicated.
    /// </summary>
    protected override void LoadThisObject(object obj) 
    {
      base.LoadThisObject(obj);
      Specifications = (obj as LinePlotsVariables2D).Specifications;
    }

    /// <summary>
    /// Only Specifications is taken from the XML; all other state of this object stays as it was.
    /// </summary>
    public override void LoadDefaultForNode(string xml)
    {
      LinePlotsVariables2D LinePlotsVariables2DToReturn = Serialization.DeserializeObject<LinePlotsVariables2D>(xml);
      Specifications = LinePlotsVariables2DToReturn.Specifications;
    }

    public override string SaveDefaultForNode()
    {
      return SaveXML();
    }

  }
}
