/*
 * Holds three flags for how text labels are merged, kept like a radio-button group: setting any
 * one to true clears the other two through their own setters, and every setter raises change
 * notifications for all three so bound views refresh together. Setting a flag to false clears only
 * that flag, so the group can end up with none selected. Each ShouldSerialize method lets
 * XmlSerializer write a flag only when it is true, so a flag absent from the XML keeps its field
 * initializer on load; MergeText starts true, so a group saved with all three false reloads with
 * MergeText selected.
 */
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
  public class MergeTextLabelsSpec : MergeSpecificationsBase
  {
    public bool MergeTextLabelsModeReplaceText
    {
      get { return m_bMergeTextLabelsModeReplaceText; }
      set
      {
        if (value == true)
        {
          MergeTextLabelsModeRemoveText = false;
          MergeTextLabelsModeMergeText = false;
        }
        m_bMergeTextLabelsModeReplaceText = value;
        OnPropertyChanged("MergeTextLabelsModeReplaceText");
        OnPropertyChanged("MergeTextLabelsModeRemoveText");
        OnPropertyChanged("MergeTextLabelsModeMergeText");
      }
    }
    public virtual bool ShouldSerializeMergeTextLabelsModeReplaceText()
    {
      return MergeTextLabelsModeReplaceText;
    }
    private bool m_bMergeTextLabelsModeReplaceText = false;

    public bool MergeTextLabelsModeRemoveText
    {
      get { return m_bMergeTextLabelsModeRemoveText; }
      set
      {
        if (value == true)
        {
          MergeTextLabelsModeReplaceText = false;
          MergeTextLabelsModeMergeText = false;
        }
m_bMergeTextLabelsModeRemoveText = value;
        OnPropertyChanged("MergeTextLabelsModeReplaceText");
        OnPropertyChanged("MergeTextLabelsModeRemoveText");
        OnPropertyChanged("MergeTextLabelsModeMergeText");
      }
    }
    public virtual bool ShouldSerializeMergeTextLabelsModeRemoveText()
    {
      return MergeTextLabelsModeRemoveText;
    }
    private bool m_bMergeTextLabelsModeRemoveText = false;

    public bool MergeTextLabelsModeMergeText
    {
      get { return m_bMergeTextLabelsModeMergeText; }
      set
      {
        if (value == true)
        {
          MergeTextLabelsModeReplaceText = false;
          MergeTextLabelsModeRemoveText = false;
        }
        m_bMergeTextLabelsModeMergeText = value;
        OnPropertyChanged("MergeTextLabelsModeReplaceText");
        OnPropertyChanged("MergeTextLabelsModeRemoveText");
        OnPropertyChanged("MergeTextLabelsModeMergeText");
      }
    }
    public virtual bool ShouldSerializeMergeTextLabelsModeMergeText()
    {
      return MergeTextLabelsModeMergeText;
    }
    private bool m_bMergeTextLabelsModeMergeText = true;

    /// <summary>
    /// Marked XmlIgnore, so it is never written to XML and every new or deserialized instance
    /// starts with true.
    /// </summary>
    [XmlIgnore()]
    public bool IsComplete
    {
      get { return m_bIsComplete; }
      set { m_bIsComplete = value; }
    }
    private bool m_bIsComplete = true;
  }
}
