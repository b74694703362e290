/*
 * Wraps the PIAFData node, which owns a specification object, wires it to itself and persists both
 * through XML. Saving first copies the node's serialization flag onto the specification, a copy is
 * produced by saving and reloading XML, and loading takes over the saved specification instance.
 * The definition counts as complete once the specification's Settings string is non-empty, and
 * that decides the text shown for editing parameters.
 */
using System.Runtime.InteropServices;
using System;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
  /// <summary>
  /// Class <c>PIAFData</c> specification dialog.
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2affd-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class PIAFSpecifications : PIAFSpec, IPIAFSpecifications
  {    
  }

  /// <summary>
  /// PI AF Connector
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2afff-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class PIAFData : STATISTICADialogBased, IPIAF
  {
    public PIAFSpecifications Specifications { get; set; }
    public PIAFData() 
    {
      Specifications = new PIAFSpecifications();
    }
    
    public PIAFData(IModel model) : this()
    {
      WireCommands(model);
    }

    #region Properties
    /// <summary>
    /// HelpId is a fixed value with no setter and is kept out of the XML.
    /// </summary>
    [XmlIgnore]
    public override int HelpId { get { return 8241; }}
    #endregion

    #region Result
    public override void WireCommands(IModel model)
    {
      base.WireCommands(model);
      this.Specifications.WireCommands(this);
    }

    protected override object CreateCopyViewModel()
    {
      return Serialization.DeserializeObject<PIAFData>(SaveXML());
    }

    protected override string SaveXMLViewModel()
    {
      if (null != Specifications)
        Specifications.XMLSerializationFlag = this.XMLSerializationFlag;
      
      return Serialization.SerializeObject<PIAFData>(this);
    }
    protected override void LoadThisObject(object obj)
    {
      base.LoadThisObject(obj);
      Specifications = (obj as PIAFData).Specifications;
    }
    public override void LoadDefaultForNode(string xml)
    {
      PIAFData model = Serialization.DeserializeObject<PIAFData>(xml);
      Specifications = model.Specifications;
    }
    public override string SaveDefaultForNode()
    {
      return SaveXML();
    }
    #endregion

    #region Dialog
    [XmlIgnore]
    public bool IsDefinitionComplete
    {
      get
      {
        // Null and empty Settings both count as incomplete.
        return !String.IsNullOrEmpty(Specifications.Settings);
      }
    }

    public override string EditParametersDisplayText
    {
      get
      {
        // A null display text is returned while the definition is incomplete.
        return IsDefinitionComplete ? Resource.RESOURCE_DISPLAY_SELECTED : null;
      }
    }
    #endregion
  }
}
