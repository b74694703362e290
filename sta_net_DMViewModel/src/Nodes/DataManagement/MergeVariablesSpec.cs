/*
 * Stores the options of a merge of two inputs as boolean flags, most of them in groups where at
 * most one flag is true: the match-variable type, two sets of unmatched-case handling, and
 * multiple-case handling. In each group, setting a flag to true clears the others through their
 * own setters and then raises change notifications for every flag in the group; setting one to
 * false clears only that flag. Each ShouldSerialize method writes a flag to XML only when it is
 * true, so absent flags reload at their field initializers. The remaining flags are independent,
 * and their setters raise no change notification.
 */
using System;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
  public class MergeVariablesSpec : MergeSpecificationsBase
  {
    /// <summary>
    /// Match type group; Auto starts true, so an instance with no stored match flag resolves to
    /// Auto.
    /// </summary>
    public bool MatchVariablesNumeric
    {
      get { return m_bMatchVariablesNumeric; }
      set
      {
        // The other setters are called with false, which skips their if branch, so the calls
        // cannot recurse back here; going through the setters rather than the fields also raises
        // their notifications, so one change raises each group notification more than once.
        if (value == true)
        {
          MatchVariablesText = false;
          MatchVariablesAuto = false;
        }
        // The field is written after its siblings are cleared, so the notifications below report
        // the final state of all three.
        m_bMatchVariablesNumeric = value;
        OnPropertyChanged("MatchVariablesNumeric");
        OnPropertyChanged("MatchVariablesText");
        OnPropertyChanged("MatchVariablesAuto");
      }
    }
    public virtual bool ShouldSerializeMatchVariablesNumeric()
    {
      return MatchVariablesNumeric;
    }
    private bool m_bMatchVariablesNumeric = false;

    public bool MatchVariablesText
    {
      get { return m_bMatchVariablesText; }
      set
      {
        if (value == true)
        {
          MatchVariablesNumeric = false;
          MatchVariablesAuto = false;
        }
        m_bMatchVariablesText = value;
        OnPropertyChanged("MatchVariablesNumeric");
        OnPropertyChanged("MatchVariablesText");
        OnPropertyChanged("MatchVariablesAuto");
      }
    }
    public virtual bool ShouldSerializeMatchVariablesText()
    {
      return MatchVariablesText;
    }
    private bool m_bMatchVariablesText = false;

    public bool MatchVariablesAuto
    {
      get { return m_bMatchVariablesAuto; }
      set
      {
        if (value == true)
        {
          MatchVariablesNumeric = false;
          MatchVariablesText = false;
        }
        m_bMatchVariablesAuto = value;
        OnPropertyChanged("MatchVariablesNumeric");
        OnPropertyChanged("MatchVariablesText");
        OnPropertyChanged("MatchVariablesAuto");
      }
    }

    public virtual bool ShouldSerializeMatchVariablesAuto()
    {
      return MatchVariablesAuto;
    }
    private bool m_bMatchVariablesAuto = true;


    /// <summary>
    /// First unmatched-cases group of four options; FillMD starts true, so when no option is stored
    /// in the XML, FillMD is selected on load.
    /// </summary>
    public bool UnmatchedCasesFillMD
    {
      get { return m_bUnmatchedCasesFillMD; }
      set
      {
        if (value == true)
        {
          UnmatchedCasesDelete = false;
          UnmatchedCasesCartesian = false;
          UnmatchedCasesAbort = false;
        }
        m_bUnmatchedCasesFillMD = value;
        OnPropertyChanged("UnmatchedCasesFillMD");
        OnPropertyChanged("UnmatchedCasesDelete");
        OnPropertyChanged("UnmatchedCasesCartesian");
        OnPropertyChanged("UnmatchedCasesAbort");
      }
    }
    public virtual bool ShouldSerializeUnmatchedCasesFillMD()
    {
      return UnmatchedCasesFillMD;
    }
    private bool m_bUnmatchedCasesFillMD = true;

    public bool UnmatchedCasesDelete
    {
      get { return m_bUnmatchedCasesDelete; }
      set
      {
        if (value == true)
        {
          UnmatchedCasesFillMD = false;
          UnmatchedCasesCartesian = false;
          UnmatchedCasesAbort = false;
        }
        m_bUnmatchedCasesDelete = value;
        OnPropertyChanged("UnmatchedCasesFillMD");
        OnPropertyChanged("UnmatchedCasesDelete");
        OnPropertyChanged("UnmatchedCasesCartesian");
        OnPropertyChanged("UnmatchedCasesAbort");
      }
    }
    public virtual bool ShouldSerializeUnmatchedCasesDelete()
    {
      return UnmatchedCasesDelete;
    }
    private bool m_bUnmatchedCasesDelete = false;

    public bool UnmatchedCasesCartesian
    {
      get { return m_bUnmatchedCasesCartesian; }
      set
      {
        if (value == true)
        {
          UnmatchedCasesFillMD = false;
          UnmatchedCasesDelete = false;
          UnmatchedCasesAbort = false;
        }
        m_bUnmatchedCasesCartesian = value;
        OnPropertyChanged("UnmatchedCasesFillMD");
        OnPropertyChanged("UnmatchedCasesDelete");
        OnPropertyChanged("UnmatchedCasesCartesian");
        OnPropertyChanged("UnmatchedCasesAbort");
      }
    }
    public virtual bool ShouldSerializeUnmatchedCasesCartesian()
    {
      return UnmatchedCasesCartesian;
    }
    private bool m_bUnmatchedCasesCartesian = false;

    public bool UnmatchedCasesAbort
    {
      get { return m_bUnmatchedCasesAbort; }
      set
      {
        if (value == true)
        {
          UnmatchedCasesFillMD = false;
          UnmatchedCasesDelete = false;
          UnmatchedCasesCartesian = false;
        }
        m_bUnmatchedCasesAbort = value;
        OnPropertyChanged("UnmatchedCasesFillMD");
        OnPropertyChanged("UnmatchedCasesDelete");
        OnPropertyChanged("UnmatchedCasesCartesian");
        OnPropertyChanged("UnmatchedCasesAbort");
      }
    }
    public virtual bool ShouldSerializeUnmatchedCasesAbort()
    {
      return UnmatchedCasesAbort;
    }
    private bool m_bUnmatchedCasesAbort = false;
    /// <summary>
    /// Set Default value For Version 125
    /// </summary>
    internal void SetDefaultUnmatchedCasesValueFor125()
    {
      // Acts only when no option of the second group is selected; for example, a first group with
      // Delete true and an all-false second group ends with Delete2 true and the other three
      // false, while a second group that already has Abort2 true is left unchanged.
      if( UnmatchedCasesFillMD2 == false && UnmatchedCasesDelete2 == false && UnmatchedCasesCartesian2 == false && UnmatchedCasesAbort2 == false)
      {
        // The order of assignments does not matter: the single true value clears its siblings, and
        // the false assignments only clear flags that are already false. If the first group is
        // itself all false, the second stays all false.
        UnmatchedCasesFillMD2 = UnmatchedCasesFillMD;
        UnmatchedCasesDelete2 = UnmatchedCasesDelete;
        UnmatchedCasesCartesian2 = UnmatchedCasesCartesian;
        UnmatchedCasesAbort2 = UnmatchedCasesAbort;
      }
    }
    /// <summary>
    /// Second unmatched-cases group; every option starts false, and because false is never written
    /// to XML, a group saved with all four false reloads with all four false, which is the state
    /// SetDefaultUnmatchedCasesValueFor125 tests for.
    /// </summary>
    public bool UnmatchedCasesFillMD2
    {
      get { return m_bUnmatchedCasesFillMD2; }
      set
      {
        if (value == true)
        {
          UnmatchedCasesDelete2 = false;
          UnmatchedCasesCartesian2 = false;
          UnmatchedCasesAbort2 = false;
        }
        m_bUnmatchedCasesFillMD2 = value;
        OnPropertyChanged("UnmatchedCasesFillMD2");
        OnPropertyChanged("UnmatchedCasesDelete2");
        OnPropertyChanged("UnmatchedCasesCartesian2");
        OnPropertyChanged("UnmatchedCasesAbort2");
      }
    }
    public virtual bool ShouldSerializeUnmatchedCasesFillMD2()
    {
      return UnmatchedCasesFillMD2;
    }
    private bool m_bUnmatchedCasesFillMD2 = false;

    public bool UnmatchedCasesDelete2
    {
      get { return m_bUnmatchedCasesDelete2; }
      set
      {
        if (value == true)
        {
          UnmatchedCasesFillMD2 = false;
          UnmatchedCasesCartesian2 = false;
          UnmatchedCasesAbort2 = false;
        }
        m_bUnmatchedCasesDelete2 = value;
        OnPropertyChanged("UnmatchedCasesFillMD2");
        OnPropertyChanged("UnmatchedCasesDelete2");
        OnPropertyChanged("UnmatchedCasesCartesian2");
        OnPropertyChanged("UnmatchedCasesAbort2");
      }
    }
    public virtual bool ShouldSerializeUnmatchedCasesDelete2()
    {
      return UnmatchedCasesDelete2;
    }
    private bool m_bUnmatchedCasesDelete2 = false;

    public bool UnmatchedCasesCartesian2
    {
      get { return m_bUnmatchedCasesCartesian2; }
      set
      {
        if (value == true)
        {
          UnmatchedCasesFillMD2 = false;
          UnmatchedCasesDelete2 = false;
          UnmatchedCasesAbort2 = false;
        }
        m_bUnmatchedCasesCartesian2 = value;
        OnPropertyChanged("UnmatchedCasesFillMD2");
        OnPropertyChanged("UnmatchedCasesDelete2");
        OnPropertyChanged("UnmatchedCasesCartesian2");
        OnPropertyChanged("UnmatchedCasesAbort2");
      }
    }
    public virtual bool ShouldSerializeUnmatchedCasesCartesian2()
    {
      return UnmatchedCasesCartesian2;
    }
    private bool m_bUnmatchedCasesCartesian2 = false;

    public bool UnmatchedCasesAbort2
    {
      get { return m_bUnmatchedCasesAbort2; }
      set
      {
        if (value == true)
        {
          UnmatchedCasesFillMD2 = false;
          UnmatchedCasesDelete2 = false;
          UnmatchedCasesCartesian2 = false;
        }
        m_bUnmatchedCasesAbort2 = value;
        OnPropertyChanged("UnmatchedCasesFillMD2");
        OnPropertyChanged("UnmatchedCasesDelete2");
        OnPropertyChanged("UnmatchedCasesCartesian2");
        OnPropertyChanged("UnmatchedCasesAbort2");
      }
    }
    public virtual bool ShouldSerializeUnmatchedCasesAbort2()
    {
      return UnmatchedCasesAbort2;
    }
    private bool m_bUnmatchedCasesAbort2 = false;

    /// <summary>
    /// Two-option group for multiple cases; FillMD starts true, and setting either option to true
    /// clears the other.
    /// </summary>
    public bool MultipleCasesFillMD
    {
      get { return m_bMultipleCasesFillMD; }
      set
      {
        if (value == true)
          MultipleCasesCopyDown = false;
        m_bMultipleCasesFillMD = value;
        OnPropertyChanged("MultipleCasesFillMD");
        OnPropertyChanged("MultipleCasesCopyDown");
      }
    }
    public virtual bool ShouldSerializeMultipleCasesFillMD()
    {
      return MultipleCasesFillMD;
    }
    private bool m_bMultipleCasesFillMD = true;

    /// <summary>
    /// Setting CopyDown to false does not turn FillMD back on, so both can end up false.
    /// </summary>
    public bool MultipleCasesCopyDown
    {
      get { return m_bMultipleCasesCopyDown; }
      set
      {
        if (value == true)
          MultipleCasesFillMD = false;
        m_bMultipleCasesCopyDown = value;
        OnPropertyChanged("MultipleCasesFillMD");
        OnPropertyChanged("MultipleCasesCopyDown");
      }
    }
    public virtual bool ShouldSerializeMultipleCasesCopyDown()
    {
      return MultipleCasesCopyDown;
    }
    private bool m_bMultipleCasesCopyDown = false;

    /// <summary>
    /// Independent flag with no change notification, so a view bound to it is not refreshed when
    /// code sets it; the same holds for the four flags after it and for MatchLikeSQL.
    /// </summary>
    public bool DropMultiplesFile1 
    {
      get { return m_bDropMultiplesFile1; }
      set { m_bDropMultiplesFile1 = value; }

    }
    public virtual bool ShouldSerializeDropMultiplesFile1()
    {
      return DropMultiplesFile1;
    }
    private bool m_bDropMultiplesFile1 = false;

    public bool DropMultiplesFile2 
    {
      get { return m_bDropMultiplesFile2; }
      set { m_bDropMultiplesFile2 = value; }
    }
    public virtual bool ShouldSerializeDropMultiplesFile2()
    {
      return DropMultiplesFile2;
    }
    private bool m_bDropMultiplesFile2 = false;

    public bool PreserveInputOrder
    {
      get { return m_bPreserveInputOrder; }
      set { m_bPreserveInputOrder = value; }
    }
    public virtual bool ShouldSerializePreserveInputOrder()
    {
      return PreserveInputOrder;
    }
    private bool m_bPreserveInputOrder = false;

    /// <summary>
    /// The sorted-input flags for each input start false and are written to XML only when true.
    /// </summary>
    public bool File1DataIsSorted
    {
      get { return m_bFile1DataIsSorted; }
      set { m_bFile1DataIsSorted = value; }
    }
    public virtual bool ShouldSerializeFile1DataIsSorted()
    {
      return File1DataIsSorted;
    }
    private bool m_bFile1DataIsSorted = false;

    public bool File2DataIsSorted
    {
      get { return m_bFile2DataIsSorted; }
      set { m_bFile2DataIsSorted = value; }
    }
    public virtual bool ShouldSerializeFile2DataIsSorted()
    {
      return File2DataIsSorted;
    }
    private bool m_bFile2DataIsSorted = false;

    /// <summary>
    /// Excluded from XML, so it is true on every new or reloaded instance, whatever its value was
    /// when saved.
    /// </summary>
    [XmlIgnore()]
    public bool IsComplete
    {
      get { return m_bIsComplete; }
      set { m_bIsComplete = value; }
    }
    private bool m_bIsComplete = true;

    public bool MatchLikeSQL
    {
      get { return m_bMatchLikeSQL; }
      set { m_bMatchLikeSQL = value; }
    }
    public virtual bool ShouldSerializeMatchLikeSQL()
    {
      // Reads the field directly; the result equals MatchLikeSQL because its getter adds no logic.
      return m_bMatchLikeSQL;
    }
    private bool m_bMatchLikeSQL = false;
  }


}
