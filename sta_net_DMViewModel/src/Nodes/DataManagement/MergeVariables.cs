/*
 * Binds a merge node to its specification object and handles copying, saving, loading and
 * validating it. The default constructor creates the specification, the model constructor then
 * wires commands, and WireCommands passes this node down so the specification is wired to the same
 * owner. Copies are made by saving to XML and reading it back, and Validate checks the four
 * variable lists before returning.
 */
using System.Runtime.InteropServices;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
  /// <summary>
  /// Specifications for a merge operation.
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2a2ae-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class MergeVariablesSpecifications : MergeVariablesSpec, IMergeVariablesSpecifications
  {
  }
  /// <summary>
  /// STATISTICA Merge
  /// </summary>
  [ComVisible(true)]
  [Guid("c9e2a2b0-3d45-11d4-9ff4-00c04fa0d540")]
  [ClassInterface(ClassInterfaceType.None)]
  public class MergeVariables : ViewModelMainBase, IMergeVariables
  {
    public MergeVariablesSpecifications Specifications { get; set; }
    /// <summary>
    /// For compatibily of macro
    /// </summary>
    public bool AllowInvalidOutputVariables { get; set; }
    /// <summary>
    /// AllowInvalidOutputVariables is left out of the XML when the xmlrecordMacro flag is set and
    /// is written in every other case.
    /// </summary>
    public bool ShouldSerializeAllowInvalidOutputVariables() { return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro); }

    public MergeVariables()
    {
      Specifications = new MergeVariablesSpecifications();
    }
    public MergeVariables(IModel model)
      : this()
    {
      WireCommands(model);
    }

    public override void WireCommands(IModel model)
    {
      base.WireCommands(model);
      Specifications.WireCommands(this);
    }
    /// <summary>
    /// Set Default value for 125 version
    /// </summary>
    public void SetDefaultsFor125Version()
    {
      Specifications.SetDefaultUnmatchedCasesValueFor125();
    }

    protected override object CreateCopyViewModel()
    {
      return Serialization.DeserializeObject<MergeVariables>(SaveXML());
    }

    protected override string SaveXMLViewModel()
    {
      if (null != Specifications)
        Specifications.XMLSerializationFlag = this.XMLSerializationFlag;
      
      return Serialization.SerializeObject<MergeVariables>(this);
    }
    protected override void LoadThisObject(object obj)
    {
      base.LoadThisObject(obj);
      // Takes over the loaded object's Specifications instance itself; obj must be a
      // MergeVariables, because the as-cast gives null for any other type and this line then
      // throws.
      Specifications = (obj as MergeVariables).Specifications;
      AllowInvalidOutputVariables = (obj as MergeVariables).AllowInvalidOutputVariables;
    }
    public override void LoadDefaultForNode(string xml)
    {
      MergeVariables model = Serialization.DeserializeObject<MergeVariables>(xml);
      // Only Specifications is taken from the saved defaults; AllowInvalidOutputVariables and the
      // node's other properties keep their current values.
      Specifications = model.Specifications;
    }
    public override string SaveDefaultForNode()
    {
      return SaveXML();
    }

    public override bool Validate()
    {
      // Each of the four variable lists must hold at least one entry; a null or empty list throws
      // instead of returning false, so Validate either throws or returns true.
      if (Specifications.File1Variables == null || Specifications.File1Variables.Length == 0)
        throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
      if (Specifications.File2Variables == null || Specifications.File2Variables.Length == 0)
        throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
      if (Specifications.Match1Variables == null || Specifications.Match1Variables.Length == 0)
        throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
      if (Specifications.Match2Variables == null || Specifications.Match2Variables.Length == 0)
        throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);

      // An InvalidOperationException raised by any of these checks is swallowed, and Validate then
      // goes on to return true.
      try
      {
        // The number passed matches the 1 or 2 in each list's name, and each list is checked
        // through its short macro text.
        if (!ModelInterface.ValidateVariableList(1, Specifications.File1VariableDisplay.ShortMacroText))
          throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
        if (!ModelInterface.ValidateVariableList(2, Specifications.File2VariableDisplay.ShortMacroText))
          throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
        if (!ModelInterface.ValidateVariableList(1, Specifications.Match1VariableDisplay.ShortMacroText))
          throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
        if (!ModelInterface.ValidateVariableList(2, Specifications.Match2VariableDisplay.ShortMacroText))
          throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
      }
      catch (System.InvalidOperationException)
      {
      }

      return true;
    }

    public override int GetCurrentSubVersion()
    {
      return SubversionCommon.SUBVERSION_2;
    }
  }
}
