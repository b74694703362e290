/*
 * Provides a COM-visible view model for a two-dimensional categorized line plot analysis, which
 * keeps its settings in a separate specifications object. Before an analysis runs, Validate checks
 * those settings and raises ValidateOnOKException either to call a named UI method or to show the
 * dialog again. The view model saves itself as XML and rewrites the subset sections of that XML.
 * Copying and loading node defaults both deserialize such XML and take its Specifications.
 * WireCommands runs the base wiring first and then hands this view model to the specifications.
 */
using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using AlreRen.DataMinerNodes.ViewModel.Support;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.DataMinerNodes.ViewModel.Nodes;
using System.Xml.Serialization;


namespace AlreRen.DataMinerNodes.ViewModel
{
  /// <summary>
  /// Adds only a COM identity and the interface to CategorizedLinePlots2DSpec; all settings come
  /// from the base class.
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2a425-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class CategorizedLinePlots2DSpecifications : CategorizedLinePlots2DSpec, ICategorizedLinePlots2DSpecifications
  {
    public CategorizedLinePlots2DSpecifications()
    {
    }
  }

  [ComVisible(true)]
  [Guid("c9e2a427-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class CategorizedLinePlots2D : GraphsViewModelMainBase, ICategorizedLinePlots2D
  {
    [System.Xml.Serialization.XmlIgnore]
    public override DataMiningAnalysis.Specifications QuickSpecifications
    {
      // Returns the same object as Specifications, so it is null whenever Specifications is.
      get { return Specifications; }
    }

    public CategorizedLinePlots2DSpecifications Specifications
    {
      get;
      set;
    }

    [System.Xml.Serialization.XmlIgnore]
    public override bool VisibleCase
    {
      get { return true; }
    }

    [System.Xml.Serialization.XmlIgnore]
    public override bool VisibleWeight
    {
      get { return true; }
    }


    /// <summary>
    /// validates input values before making an analysis, some values may need to be set by UI in the case of analysis input
    /// </summary>
    /// <returns></returns>
    public override Boolean Validate()
    {
      // Make sure that user specified two or three (if y-variable Category boxes checkec) variables
      if (Specifications.FirstVariableString == null || Specifications.SecondVariableString == null || (Specifications.YCategoriesOn && Specifications.ThirdVariableString == null))
      {
        // A missing first or second variable, or a missing third one when Y categories are on,
        // makes the UI run its variable selection method instead of showing an error text.
        throw new ValidateOnOKException()
        {
          Action = DialogAction.CallUIMethod,
          UIEvent = new EventArgumentsForValidate { MethodToCall = "event_SelectVariables" }
        };
      }

      // Select a column with case labels, when 'Wmith Case Labels' label type is selected
      if (Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null)
      {
        // Case label type index 1 needs a case label variable list; without one the dialog is
        // shown again with an error message.
        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
        {
          Action = DialogAction.ShowDialogAgain
        };
      }

      // Need values for interval boundaries
      if (Specifications.XIntervalsBoundaries && Specifications.EnterUpperBoundary && Specifications.BoundaryText == null)
      {
        // Entered upper boundaries for X intervals need boundary text, so the UI opens its
        // boundary dialog.
        throw new ValidateOnOKException()
        {
          Action = DialogAction.CallUIMethod,
          UIEvent = new EventArgumentsForValidate { MethodToCall = "_Parameters_GetHistogramBoundaryDialog" }
        };
      }
      // Same check for the Y axis, which calls its own boundary method.
      if (Specifications.YIntervalsBoundaries && Specifications.YEnterUpperBoundary && Specifications.YBoundaryText == null)
      {
        throw new ValidateOnOKException()
        {
          Action = DialogAction.CallUIMethod,
          UIEvent = new EventArgumentsForValidate { MethodToCall = "_Parameters_YGetHistogramBoundaryDialog" }
        };
      }

      // Failures are reported only by exceptions, so this method never returns false.
      return true;
    }

    public CategorizedLinePlots2D()
    {
      // Creating Specifications here gives both deserialization and the dialog constructor a
      // non-null object to start from.
      Specifications = new CategorizedLinePlots2DSpecifications();
    }

    /// <summary>
    /// Use this constructor for Dialog
    /// </summary>
    /// <param name="model"></param>
    public CategorizedLinePlots2D(IModel model)
      : this()
    {
      WireCommands(model);
    }

    #region -- Base members implementation --

    public override void WireCommands(IModel model)
    {
      base.WireCommands(model);
      Specifications.WireCommands(this);
    }

    protected override object CreateCopyViewModel()
    {
      // Copies by a round trip through SaveXML, so the copy holds only what serialization writes.
      return Serialization.DeserializeObject<CategorizedLinePlots2D>(SaveXML());
    }


    protected override string SaveXMLViewModel()
    {
      if (Specifications != null)
      {
        // Gives the specifications a back reference to this view model before it is serialized.
        Specifications.ParametersObject = this;
      }

      string xml = Serialization.SerializeObject(this);
      if (Specifications != null)
      {
        if (Specifications.XMultipleSubsets != null)
        {
          // Each subset object that is present rewrites its own section of the XML, found by this
          // path, for macro recording.
          Specifications.XMultipleSubsets.ModifyXMLForMacroRecording(ref xml,
            "CategorizedLinePlots2D/Specifications/XMultipleSubsets");
        }
        if (Specifications.YMultipleSubsets != null)
        {
          Specifications.YMultipleSubsets.ModifyXMLForMacroRecording(ref xml,
            "CategorizedLinePlots2D/Specifications/YMultipleSubsets");
        }
      }
      return xml;
    }

    protected override void LoadThisObject(object obj)
    {
      base.LoadThisObject(obj);
      var temp = (obj as CategorizedLinePlots2D);
      // Takes the other object's Specifications reference, so both objects then share one
      // specifications instance.
      Specifications = temp.Specifications;
    }

    public override void LoadDefaultForNode(string xml)
    {
      var temp = Serialization.DeserializeObject<CategorizedLinePlots2D>(xml);
      // Only Specifications is taken from the node default; the base state is left unchanged.
      Specifications = temp.Specifications;
    }

    public override string SaveDefaultForNode()
    {
      // Node defaults use the same XML as SaveXML, which LoadDefaultForNode reads back.
      return SaveXML();
    }
    #endregion
  }
}
