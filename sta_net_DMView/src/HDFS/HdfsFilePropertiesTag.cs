/*
 * Holds a node's own file properties together with a list of its child entries, and lets callers
 * find, rename or remove children by their path suffix. Three wrapper classes nest down to that
 * same list type, so a parsed response yields a child list directly. ChildProps must be set before
 * any lookup method is called.
 */
using System.Collections.Generic;

namespace AlreRen.DataMinerNodes.View.HDFS
{
  public class HdfsTreeTag
  {
    public HdfsTreeTag(HdfsFileProperties props)
    {
      MyProps = props;
    }

    #region Properties
    public HdfsFileProperties MyProps { get; private set; }

    public HdfsFileStatus ChildProps { get; set; }
    #endregion

    #region Public methods
    /// <summary>
    /// Removes only the first child that is a plain file with this name; with no match, Find yields
    /// null and Remove returns false without throwing.
    /// </summary>
    public void ClearFile(string sFileName)
    {
      ChildProps.Remove(ChildProps.Find(x => x.pathSuffix == sFileName && x.type== HdfsFileProperties.FileType.FILE));
    }
    /// <summary>
    /// Renames only the first child with this name, whatever its type; an unknown name changes
    /// nothing.
    /// </summary>
    public void RenameChildProp(string sOldName, string sNewName)
    {
      var fFound = FindChild(sOldName);
      if (fFound != null)
      {
        fFound.pathSuffix = sNewName;
      }
    }

    public HdfsFileProperties FindChild(string sName)
    {
      return ChildProps.Find(x => x.pathSuffix == sName);
    }

    /// <summary>
    /// Narrows the match by type, so a file and a folder that share a name can be told apart.
    /// </summary>
    public HdfsFileProperties FindChild(string sName, HdfsFileProperties.FileType fileType)
    {
      return ChildProps.Find(x => x.pathSuffix == sName && x.type == fileType);
    }
    #endregion
  }

  public class HdfsFileStatusResponse
  {
    public HdfsFileStatuses FileStatuses { get; set; }
  }

  public class HdfsFileStatuses
  {
    public HdfsFileStatus FileStatus { get; set; }
  }

  public class HdfsFileStatus:List<HdfsFileProperties>
  {
  }
}
