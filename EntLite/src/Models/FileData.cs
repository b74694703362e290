/*
 * Holds a file's raw bytes together with the FileID of the file they belong to.
 */
namespace EntLite.Models
{
    public class FileData 
    {
        public int FileID { get; set; }
        public byte[] Data { get; set; }
    }
}
