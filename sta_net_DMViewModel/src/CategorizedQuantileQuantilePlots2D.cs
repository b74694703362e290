/*
 * Holds the settings for a categorized 2D quantile-quantile plot and checks them before the dialog
 * is accepted. Validate goes through the settings in a fixed order and throws
 * ValidateOnOKException at the first problem. That exception either names a UI method to open or
 * asks for the dialog to be shown again. Saving and loading use XML: SaveXMLViewModel serializes
 * the whole object, then lets each multiple-subset setting rewrite its own section. Copying and
 * saving defaults reuse that XML. The constructors create the shared Specifications object,
 * WireCommands connects it to this view model, and loading replaces it.
 */
using System;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel
{
  [Guid("c9e2a45e-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComVisible(true)]
  public class CategorizedQuantileQuantilePlots2D : GraphsViewModelMainBase, ICategorizedQuantileQuantilePlots2D
  {
    /// <summary>
    /// Returns the concrete Specifications through the base-typed property, so base code sees the
    /// same object as this class.
    /// </summary>
    [XmlIgnore]
	public override DataMiningAnalysis.Specifications QuickSpecifications 
	{
		get
		{
			return Specifications;
		}
	}
	/// <summary>
	/// Hides the base Specifications with the concrete type.
	/// </summary>
	public new  CategorizedQuantileQuantilePlots2DSpecifications Specifications { get; set; }
    
    /// <summary>
    /// Case and weight options are reported visible whatever the settings.
    /// </summary>
    [XmlIgnore]
    public override bool VisibleCase
    {
      get{return true;}
    }  

    [XmlIgnore]
    public override bool VisibleWeight
    {
      get{return true;}
    }  
    
    /// <summary>
    /// Returns true only when every check passes; otherwise it throws at the first failing check,
    /// so the order below decides which problem the user sees first.
    /// </summary>
    public override bool Validate()
    {   
      if(Specifications.FirstVariableString == null)
      {
        throw new ValidateOnOKException()
        {
          Action = DialogAction.CallUIMethod,
          UIEvent = new EventArgumentsForValidate()
          {
            MethodToCall = "event_SelectVariables"
          }
        };
      }

      // Codes take precedence over subsets: when both flags are set, only the category code is
      // checked.
      if (Specifications.XIntervalsCodes)
      {
        if (Specifications.SecondVariableCode == null)
        {
          throw new ValidateOnOKException()
          {
            Action = DialogAction.CallUIMethod,
            UIEvent = new EventArgumentsForValidate()
            {
              MethodToCall = "_Parameters__XCategorySelectFirstVariableCode"
            }
          };
        }
      }
      else if (Specifications.XIntervalsSubsets)
      {
        // A subset selection counts only if the object and its Conditions exist and the condition
        // array has at least one entry.
        if(Specifications.XMultipleSubsets == null || Specifications.XMultipleSubsets.Conditions == null || Specifications.XMultipleSubsets.MultipleSubsetConditionsArray.Length == 0)
        {
          throw new ValidateOnOKException()
          {
            Action = DialogAction.CallUIMethod,
          UIEvent = new EventArgumentsForValidate()
          {
            MethodToCall = "_Parameters__MultipleSubsetSelectionDialog"
          }
          };
        }
      }

      if (Specifications.YIntervalsCodes)
      {
        if (Specifications.ThirdVariableCode == null)
        {
          throw new ValidateOnOKException()
          {
            Action = DialogAction.CallUIMethod,
            UIEvent = new EventArgumentsForValidate()
            {
              MethodToCall = "_Parameters__YCategorySelectFirstVariableCode"
            }
          };
        }
      }
      else if (Specifications.YIntervalsSubsets)
      {
        if (Specifications.YMultipleSubsets == null || Specifications.YMultipleSubsets.Conditions == null || Specifications.YMultipleSubsets.MultipleSubsetConditionsArray.Length == 0)
        {
          throw new ValidateOnOKException()
          {
            Action = DialogAction.CallUIMethod,
            UIEvent = new EventArgumentsForValidate()
            {
              MethodToCall = "_Parameters__YMultipleSubsetSelectionDialog"
            }
          };
        }
      }
      
      if(Specifications.ProbabilityScale)
      {
        string numbers = Specifications.ProbabilityScaleText;
        
        if(String.IsNullOrEmpty(numbers))
        {
          throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_NOTENOUGHVALUESPROBABILITYSCALE)
          {
            Action = DialogAction.ShowDialogAgain
          };
        }

        // Values are separated by spaces, and empty tokens such as those from doubled spaces are
        // skipped. Each token must match the numeric pattern, parse as a double and be below 1.
        // For "0.05 0.5 0.95" all three pass, while "0.5 1" fails at 1 with the out-of-range
        // message.
        string[] res = numbers.Split(' ');
        numbers = numbers.Trim();
        foreach (string value in res)
        {
          if(!String.IsNullOrEmpty(value))
          {
            double parsed;
            if(!Regex.IsMatch(value, @"^[\+\-]?\d*[\.\,]?[Ee]?[\+\-]?\d*$") || !Double.TryParse(value, out parsed))
            {
              throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_INVALIDVALUE)
              {
                Action = DialogAction.ShowDialogAgain
              };
            }
            if(parsed >= 1)
            {
              throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_VALUEOUTOFRANGE)
              {
                Action = DialogAction.ShowDialogAgain
              };
            }
          }
        }
      }

      // Case label variable
      if(Specifications.CaseLabelTypeIndex == 1 && Specifications.CaseLabelVariableList == null)
      {
        throw new ValidateOnOKException(Resource.ERROR_GRAPHICS_CASELABELVARIABLENOTSELECTED)
        {
          Action = DialogAction.ShowDialogAgain
        };
      }

      // Boundary text is required only when boundary intervals and upper-boundary entry are both
      // on; X is checked before Y.
      if ((Specifications.XIntervalsBoundaries) && (Specifications.EnterUpperBoundary) && (Specifications.BoundaryText == null))
      {
        throw new ValidateOnOKException()
        {
          Action = DialogAction.CallUIMethod,
          UIEvent = new EventArgumentsForValidate()
          {
            MethodToCall = "_Parameters_GetHistogramBoundaryDialog"
          }
        };
      }
      
      if ((Specifications.YIntervalsBoundaries) && (Specifications.YEnterUpperBoundary) && (Specifications.YBoundaryText == null))
      {
        throw new ValidateOnOKException()
        {
          Action = DialogAction.CallUIMethod,
          UIEvent = new EventArgumentsForValidate()
          {
            MethodToCall = "_Parameters_YGetHistogramBoundaryDialog"
          }
        };
      }

      return true;
    }
    
    /// <summary>
    /// Creates Specifications so that a new instance starts with one; XmlSerializer also needs this
    /// parameterless constructor.
    /// </summary>
    public CategorizedQuantileQuantilePlots2D()
    {
      Specifications = new CategorizedQuantileQuantilePlots2DSpecifications();
    }

    /// <summary>
    /// Chains to the parameterless constructor first, so Specifications exists before WireCommands
    /// uses it.
    /// </summary>
    public CategorizedQuantileQuantilePlots2D(IModel model) : this()
    {
      WireCommands(model);
    }

    public override void WireCommands(IModel model)
    {
      // Base wiring runs before the specifications are wired to this view model.
      base.WireCommands(model);
      Specifications.WireCommands(this);
    }

    protected override object CreateCopyViewModel()
    {
      // Makes a deep copy by round-tripping through SaveXML, so the copy reflects the
      // multiple-subset XML edits.
      return Serialization.DeserializeObject<CategorizedQuantileQuantilePlots2D>(SaveXML());
    }

    protected override string SaveXMLViewModel()
    {
      if(Specifications != null)
      {
        Specifications.ParametersObject = this;
      }

      String str = Serialization.SerializeObject<CategorizedQuantileQuantilePlots2D>(this);
      // XML special modification for multiple subsets
      if (Specifications != null && Specifications.XMultipleSubsets != null)
        Specifications.XMultipleSubsets.ModifyXMLForMacroRecording(ref str, "CategorizedQuantileQuantilePlots2D/Specifications/XMultipleSubsets");
      
      // XML special modification for multiple subsets
      if(Specifications != null && Specifications.YMultipleSubsets != null)
        Specifications.YMultipleSubsets.ModifyXMLForMacroRecording(ref str, "CategorizedQuantileQuantilePlots2D/Specifications/YMultipleSubsets");
      // The returned string has had its X and then its Y subset sections rewritten, each found by
      // its path under the root element.
      return str;
    }
    protected override void LoadThisObject(object obj)
    {
      // obj must be a CategorizedQuantileQuantilePlots2D; after the base state loads, its
      // Specifications object is taken over by reference.
      base.LoadThisObject(obj);
      var support = obj as CategorizedQuantileQuantilePlots2D;
      Specifications = support.Specifications;
    }
    
    public override void LoadDefaultForNode(string xml)
    {
      // Only Specifications is taken from the XML, and the base state of this instance is left as
      // it is. SaveDefaultForNode writes the matching XML through SaveXML.
      var pc = Serialization.DeserializeObject<CategorizedQuantileQuantilePlots2D>(xml);
      Specifications = pc.Specifications;
    }

    public override string SaveDefaultForNode()
    {
      return SaveXML();
    }
  	
  }
}
