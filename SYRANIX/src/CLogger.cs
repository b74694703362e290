/*
 * Collects log entries, each stamped with the item description and image key current when it was
 * added. Those are set through CurrentItemObject or CurrentItem/CurrentItemType, and the
 * AddToLog2/AddToLog3 variants swap them in only for one entry. Debug-level entries are kept only
 * while modLogging.g_DebugLogging is on. GetLogText renders all entries as lines of text.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SYRANIX
{
  public class CLogger
  {
    public enum eLOG_LEVEL: int
    {
      LOG_LEVEL_INFO = 1,
      LOG_LEVEL_WARNING = 2,
      LOG_LEVEL_ERROR = 3,
      LOG_LEVEL_DEBUG = 4
    }

    /// <summary>
    /// A Microsoft.VisualBasic.Collection, so every index passed to the accessors below starts at
    /// 1.
    /// </summary>
    private Collection m_LogItems;
    /// <summary>
    /// Last entry added; AddToLogExtended attaches extended info to it.
    /// </summary>
    private CLogItem m_CurrentLogItem;
    private string m_Item;
    private string m_ItemType;
    private string m_CurrentOperation;
    private object m_ItemObject;
    private ImageList m_ImageList;
    
/// <summary>
/// The image list is handed to modSupport.GetImageKey when item types are derived from objects.
/// </summary>
public CLogger(ImageList oImageList = null)
    {
      m_LogItems = new Collection();
      {
        m_ImageList = oImageList;
      }
    }

    public Collection LogItems
    {
      get
      {
        return m_LogItems;
      }
    }

    public string CurrentOperation
    {
      set
      {
        m_CurrentOperation = value;
      }
    }

    public ImageList ImageList
    {
      set
      {
        m_ImageList = value;
      }
      get
      {
        return m_ImageList;
      }
    }

    /// <summary>
    /// A null value leaves the previous item description and type in place.
    /// </summary>
    public object CurrentItemObject
    {
      set
      {
        if (value is not null)
        {
          m_Item = modSupport.GetItemDescription(value);
          m_ItemType = modSupport.GetImageKey(value, m_ImageList);
        }
      }
      get
      {
        return m_ItemObject;
      }
    }

    public string CurrentItem
    {
      get
      {
        return m_Item;
      }
      set
      {
        m_Item = value;
      }
    }

    public string CurrentItemType
    {
      get
      {
        return m_ItemType;
      }
      set
      {
        m_ItemType = value;
      }
    }

    public int Count
    {
      get
      {
        return m_LogItems.Count;
      }
    }

    /// <summary>
    /// Exposed under the name LogEntry; the index is 1-based like the collection.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("LogEntry")]
    public string this[int Index]
    {
      get
      {
        return ((CLogItem) m_LogItems[Index]).LogEntry;
      }
    }

    public eLOG_LEVEL get_LogLevel(int Index)
    {
      return ((CLogItem) m_LogItems[Index]).LogLevel;
    }

    public string get_LogItem(int Index)
    {
      return ((CLogItem) m_LogItems[Index]).Item;
    }

    /// <summary>
    /// Returns the item description string, the same as get_LogItem.
    /// </summary>
    public string get_LogItemObject(int index)
    {
      return get_LogItem(index);
    }

    public string get_LogItemType(int Index)
    {
      return ((CLogItem) m_LogItems[Index]).ItemType;
    }

    public string get_ExtendedInfo(int Index)
    {
      return ((CLogItem) m_LogItems[Index]).ExtendedInfo;
    }
    
    /// <summary>
    /// The message comes from Information.Err().Description, so callers must first call
    /// ProjectData.SetProjectError. Line breaks become "; " so each entry stays on one line, and
    /// \r\n is replaced first so that one CRLF yields one "; " rather than two.
    /// </summary>
    public void AddException(Exception ex, eLOG_LEVEL LogLevel = eLOG_LEVEL.LOG_LEVEL_ERROR)
    {
      string exceptionMessage;
      // When an operation is set, it replaces %1 in the resource text; otherwise a generic prefix
      // is used.
      if (Operators.CompareString(m_CurrentOperation, "", true) != 0)
        exceptionMessage = Strings.Replace(My.Resources.Resources.str192, "%1", m_CurrentOperation, 1, -1, Microsoft.VisualBasic.CompareMethod.Text) + " " + Information.Err().Description;
      else
        exceptionMessage = My.Resources.Resources.str193 + " " + Information.Err().Description;
      exceptionMessage = Strings.Replace(exceptionMessage, "\r\n", "; ", 1, -1, Microsoft.VisualBasic.CompareMethod.Text);
      exceptionMessage = Strings.Replace(exceptionMessage, "\r", "; ", 1, -1, Microsoft.VisualBasic.CompareMethod.Text);
      exceptionMessage = Strings.Replace(exceptionMessage, "\n", "; ", 1, -1, Microsoft.VisualBasic.CompareMethod.Text);
      AddToLog(exceptionMessage, LogLevel);
      // Stack frames are logged only in debug logging, at the same level as the message, and any
      // failure while dumping them is swallowed.
      if (modLogging.g_DebugLogging)
      {
        // Dump exception callstack
        try
        {
          var oSt = new System.Diagnostics.StackTrace(ex, true);
          var st_count = oSt.FrameCount;
          for (var debugLevel = 0; debugLevel <= st_count; debugLevel++)
          {
            if (oSt.GetFrame(debugLevel).ToString() is not null)
              AddToLog(oSt.GetFrame(debugLevel).ToString(), LogLevel);
          }
        }
        catch (Exception exc)
        {
          ProjectData.SetProjectError(exc);
          ProjectData.ClearProjectError();
        }
      }
    }

    /// <summary>
    /// Uses the exception held by the VB error object and logs it at error level.
    /// </summary>
    public void AddException(ErrObject oError)
    {
      AddException(oError.GetException(), eLOG_LEVEL.LOG_LEVEL_ERROR);
    }

    public bool AddToLog(string sTxt, eLOG_LEVEL LogLevel)
    {
      // Returns false when a debug entry is dropped, so AddToLogExtended does not attach info to
      // the previous entry.
      if (LogLevel == eLOG_LEVEL.LOG_LEVEL_DEBUG & !modLogging.g_DebugLogging)
        return false;
      var oItem = new CLogItem();
      oItem.Item = m_Item;
      oItem.ItemType = m_ItemType;
      oItem.LogLevel = LogLevel;
      oItem.LogEntry = sTxt;
      m_LogItems.Add(oItem, null, null, null);
      m_CurrentLogItem = oItem;
      return true;
    }

    /// <summary>
    /// Swaps in the given item and type for this one entry, then restores the previous ones.
    /// </summary>
    public void AddToLog2(string sTxt, eLOG_LEVEL LogLevel, string sItem, string sItemType)
    {
      string myItem = CurrentItem;
      string myItemType = CurrentItemType;
      CurrentItem = sItem;
      CurrentItemType = sItemType;
      AddToLog(sTxt, LogLevel);
      CurrentItem = myItem;
      CurrentItemType = myItemType;
    }

    public void AddToLog3(string sTxt, eLOG_LEVEL LogLevel, object oItem)
    {
      string sItem = modSupport.GetItemDescription(oItem);
      string sItemType = modSupport.GetImageKey(oItem, m_ImageList);
      AddToLog2(sTxt, LogLevel, sItem, sItemType);
    }

    public void AddToLogExtended(string sTxt, eLOG_LEVEL LogLevel, string sExtendedInfo)
    {
      if (AddToLog(sTxt, LogLevel))
        m_CurrentLogItem.ExtendedInfo = sExtendedInfo;
    }

    /// <summary>
    /// Each line reads "LEVEL (Type: Item): text", or "LEVEL (Item): text" when the item type is
    /// empty.
    /// </summary>
    public string GetLogText()
    {
      var sb = new System.Text.StringBuilder();
      IEnumerator _ForEachEnumerator0 = LogItems.GetEnumerator();
      while (_ForEachEnumerator0.MoveNext())
      {
        CLogItem Item = (CLogItem) _ForEachEnumerator0.Current;
        {
          string ItemName;
          if (Operators.CompareString(Item.ItemType, "", true) != 0)
            ItemName = Item.ItemType + ": " + Item.Item;
          else
          {
            ItemName = Item.Item;
          }

          sb.AppendLine(GetLogLevelText(Item.LogLevel) + " (" + ItemName + "): " + Item.LogEntry);
        }
      }

      if (_ForEachEnumerator0 is IDisposable)
        (_ForEachEnumerator0 as IDisposable)?.Dispose();
      return sb.ToString();
    }

    private string GetLogLevelText(eLOG_LEVEL LogLevel)
    {
      switch (LogLevel)
      {
        case eLOG_LEVEL.LOG_LEVEL_INFO:
          {
            return "INFO";
          }

        case eLOG_LEVEL.LOG_LEVEL_WARNING:
          {
            return "WARNING";
          }

        case eLOG_LEVEL.LOG_LEVEL_ERROR:
          {
            return "ERROR";
          }

        case eLOG_LEVEL.LOG_LEVEL_DEBUG:
          {
            return "DEBUG";
          }

        // Any value outside the four levels is shown as INFO.
        default:
          {
            return "INFO";
          }
      }
    }
  }
}
