/*
 * ReportingTableNode is a dialog-based node that keeps its macro text and lazily obtains
 * reporting-table parameters from the model, holding them until Save. Copies and saved defaults go
 * through XML serialization, so only serialized state carries over: MacroText and whatever the
 * base class writes. SBDADataImport bundles default settings for a delimited data import.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;

using AlreRen.DataMinerNodes;
using AlreRen.DataMinerNodes.ViewModel.Support;


namespace AlreRen.DataMinerNodes.ViewModel
{
  [Guid("c9e2a14c-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
  public class ReportingTableNode : STATISTICADialogBased, IReportingTableNode
  {
    private string m_MacroText;

    public string MacroText
    {
      get { return m_MacroText; }
      set { m_MacroText = value; }
    }

    public bool ShouldSerializeMacroText()
    {
      // MacroText is left out of the XML whenever the macro-recording flag is set.
      return !IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro);
    }

    private object m_ReportingTableParameters = null;

    [XmlIgnore]
    public object ReportingTableParametersObject
    {
      get { return m_ReportingTableParameters; }
    }

    public object ReportingTableParameters(object dataminernode)
    {
      // Fetched once from the model and cached. Later calls return the cached object, whatever
      // dataminernode they pass, until Save clears it.
      if (ModelInterface != null && (ModelInterface as IReportingTableModel) != null && m_ReportingTableParameters == null)
      {
        m_ReportingTableParameters = (ModelInterface as IReportingTableModel).ReportingTableMacroParameter(dataminernode);
      }
      return m_ReportingTableParameters;
    }

    public void Save()
    {
      // The model is saved only when parameters were fetched. The cache is cleared in every case,
      // so the next request fetches again.
      if (ModelInterface != null && (ModelInterface as IReportingTableModel) != null && m_ReportingTableParameters != null)
      {
        (ModelInterface as IReportingTableModel).Save();
      }
      m_ReportingTableParameters = null;
    }

    [XmlIgnore]
    public override bool VisibleOption
    {
      // Always reports true; assignments still reach the base class but do not change this getter.
      get
      {
        return true;
      }

      set
      {
        base.VisibleOption = value;
      }
    }

    #region Base ViewModel
    [XmlIgnore]
    override public string EditParametersDisplayText
    {
      get
      {
        if (MacroText == null)
          return null;
        else
          return AlreRen.DataMinerNodes.ViewModel.Support.Resource.RESOURCE_DISPLAY_SELECTED;
      }

    }

    #endregion Base ViewModel

    #region Serialization

    private void ShallowCopy(ReportingTableNode obj)
    {
      this.MacroText = obj.MacroText;
    }

    protected override object CreateCopyViewModel()
    {
      // Deep copy by XML round trip. The cached parameters are not part of the XML, so the copy
      // starts without them.
      return Serialization.DeserializeObject<ReportingTableNode>(this.SaveXML());
    }

    protected override string SaveXMLViewModel()
    {
      return Serialization.SerializeObject<ReportingTableNode>(this);
    }

    protected override void LoadThisObject(object obj)
    {
      base.LoadThisObject(obj);
      // obj must be a ReportingTableNode, otherwise the cast yields null and ShallowCopy throws.
      ShallowCopy(obj as ReportingTableNode);
    }

    public override void LoadDefaultForNode(string xml)
    {
      // Only MacroText is taken from the default XML; base-class state is left as it is.
      ReportingTableNode temp = Serialization.DeserializeObject<ReportingTableNode>(xml);
      this.ShallowCopy(temp);
    }

    public override string SaveDefaultForNode()
    {
      return this.SaveXML();
    }

    #endregion Serialization
  } // end of main class ReportingTableNode

  class SBDADataImport
  {
    internal VariableDelimiterOption m_SelectedVariableDelimiterOption
              = VariableDelimiterOption.Comma;
    internal bool m_OtherVarDelimiterMatchAll = false;
    /// <summary>
    /// These are verbatim strings, so they hold a backslash followed by letters, not tab or
    /// line-break characters.
    /// </summary>
    internal string m_OtherVarDelimiterString = @"\t";

    internal CaseDelimiterOption m_SelectedCaseDelimiterOption
              = CaseDelimiterOption.Linefeed;
    internal bool m_OtherCaseDelimiterMatchAll = false;
    internal string m_OtherCaseDelimiterString = @"\r\n";

    internal bool m_MaxNumberofCasesToImport = true;
    internal int m_Val_MaxNumberofCasesToImport = 1000;

    internal bool m_TakeVarNamesFromFirstRow = false;

    internal bool m_NumberofLeadingCaseToSkip = false;
    internal int m_Val_NumberofLeadingCaseToSkip = 0;

    internal bool m_DecimalSeparator = false;
    internal string m_strDecimalSeparator = @".";

    internal bool m_MissingDataText = false;
    internal string m_strMissingDataText = @".";

    internal bool m_SkipBlankLines = true;
  }
}
