/*
 * Holds and validates the settings of a ternary 3D plot node, using the same construction, wiring,
 * copy and load pattern as the surface plot view model. The constructor creates
 * TernaryPlots3DSpecifications, and WireCommands passes this instance to it. Validation covers the
 * first variable, X categorization and case labels; there is no Y categorization check. Saving
 * links Specifications back to this instance, then serializes, then rewrites both the general and
 * the X-category multiple-subset sections of the XML for macro recording.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using AlreRen.STATISTICA.NET.Include.Command;

using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
  [ComVisible(true)]
  [Guid("c9e2a40e-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class TernaryPlots3D : GraphsViewModelMainBase, ITernaryPlots3D
  {
    #region [EXCLUDE] OLD FRAMEWORK
    [XmlIgnore]
    public override Specifications QuickSpecifications
    {
      get { return Specifications; }
    }

    public TernaryPlots3DSpecifications Specifications { get; set; }

    [XmlIgnore]
    public override bool VisibleCase
    {
      get { return true; }
    }
    [XmlIgnore]
    public override bool VisibleWeight
    {
      get { return true; }
    }
    #endregion


    #region methods
    /// <summary>
    /// The first failed check throws, so each OK attempt reports a single problem. When every check
    /// passes, the method returns true.
    /// </summary>
    public override bool Validate()
    {
      if (Specifications.FirstVariableString == null)
      {
        throw new AlreRen.DataMinerNodes.ViewModel.ValidateOnOKException()
        {
          Action = DialogAction.CallUIMethod,
          UIEvent = new EventArgumentsForValidate()
          {
            MethodToCall = "event_SelectVariables"
          }
        };
      }


      // Only X categorization is checked. Without a category variable only subsets mode passes,
      // and only when boundaries and codes are off; with a variable, codes mode also needs
      // FifthVariableCode.
      if (Specifications.HistXCatOn)
      {
        if (Specifications.XCategoryVariableList == null)
        {
          if (!Specifications.HistXCatSubsets)
          {
            throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYVARIABLENOTSELECTED)
            { Action = DialogAction.ShowDialogAgain };
          }
          if (Specifications.HistXCatBoundaries)
          {
            throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYBOUNDARIESNOTSELECTED)
            { Action = DialogAction.ShowDialogAgain };
          }
          if (Specifications.HistXCatCodes)
          {
            throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
            { Action = DialogAction.ShowDialogAgain };
          }
        }
        else
        {
          if (Specifications.HistXCatCodes && Specifications.FifthVariableCode == null)
          {
            throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CATEGORYCODENOTSELECTED)
            { Action = DialogAction.ShowDialogAgain };
          }
        }
      }    
      if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null)
      {
        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
        { Action = DialogAction.ShowDialogAgain };
      }
      return true;
    }
    #endregion

    #region constructor
    /// <summary>
    /// Is class constructor.
    /// </summary>
    public TernaryPlots3D()
      : base()
    {
      Specifications = new TernaryPlots3DSpecifications();
    }

    /// <summary>
    /// Constructors class with model
    /// </summary>
    /// <param name="model">IModel</param>
    public TernaryPlots3D(IModel model)
      : this()
    {
      WireCommands(model);
    }

    /// <summary>
    /// Wires Commands
    /// </summary>
    /// <param name="model">IModel</param>
    override public void WireCommands(IModel model)
    {
      base.WireCommands(model);
      Specifications.WireCommands(this);
    }

    #endregion

    #region load var
    protected override object CreateCopyViewModel()
    {
      return Serialization.DeserializeObject<TernaryPlots3D>(SaveXML());
    }
    protected override string SaveXMLViewModel()
    {
      // Links the specifications back here before serializing, which covers instances that never
      // ran WireCommands, such as those made by the parameterless constructor.
      if (Specifications != null)
        Specifications.ParametersObject = this;
      string sXml = (Serialization.SerializeObject<TernaryPlots3D>(this));
      // Both paths start at the TernaryPlots3D root element and must follow the serialized element
      // names. Each section is rewritten only when its object exists.
      if (Specifications != null && Specifications.MultipleSubsets != null)
        Specifications.MultipleSubsets.ModifyXMLForMacroRecording(ref sXml, "TernaryPlots3D/Specifications/MultipleSubsets");
      if (Specifications != null && Specifications.XCatMultipleSubsets != null)
        Specifications.XCatMultipleSubsets.ModifyXMLForMacroRecording(ref sXml, "TernaryPlots3D/Specifications/XCatMultipleSubsets");
      return sXml;

    }
    protected override void LoadThisObject(object obj)
    {
      base.LoadThisObject(obj);
      // obj must be a TernaryPlots3D, or the as-cast gives null and this line throws. Afterwards
      // both objects share the same specifications instance.
      Specifications = (obj as TernaryPlots3D).Specifications;
    }
    public override void LoadDefaultForNode(string xml)
    {
      // Only Specifications is taken from the XML; the base-class state of this instance is
      // unchanged.
      TernaryPlots3D obj = Serialization.DeserializeObject<TernaryPlots3D>(xml);
      Specifications = obj.Specifications;
    }

    public override string SaveDefaultForNode()
    {
      return SaveXML();
    }
    #endregion
  }
}
