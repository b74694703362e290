/*
 * Holds one log entry's text, level, item, item type and extended info.
 */
namespace SYRANIX
{
  public class CLogItem
  {
    public string LogEntry;
    public CLogger.eLOG_LEVEL LogLevel;
    public string Item;
    public string ItemType;
    public string ExtendedInfo;
  }
}
