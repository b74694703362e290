namespace AlreRen.DataMinerNodes.View.HDFS
{
  /// <summary>
  /// One entry of a WebHDFS LISTSTATUS reply (a FileStatus object). The member names are those of
  /// the JSON fields, so the reply deserializes straight into it; type arrives as "FILE",
  /// "DIRECTORY" or "SYMLINK", and modificationTime in milliseconds since 1970.
  /// </summary>
  public class HdfsFileProperties
  {
    public enum FileType
    {
      FILE,
      DIRECTORY,
      SYMLINK
    }

    public string pathSuffix { get; set; }

    public FileType type { get; set; }

    public long length { get; set; }

    public string owner { get; set; }

    public string group { get; set; }

    public string permission { get; set; }

    public long modificationTime { get; set; }
  }
}
