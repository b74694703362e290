using System.IO;

namespace AlreRen.STATISTICA.NET.Include.Support
{
    /// <summary>
    /// Owns a temporary file path: the file is deleted on DeleteFile, or when the owner is
    /// collected.
    /// </summary>
    public class AutoFileDeleter
    {
        private readonly string m_FilePath;

        public AutoFileDeleter(string filePath)
        {
            m_FilePath = filePath;
        }

        ~AutoFileDeleter()
        {
            DeleteFile();
        }

        public string FilePath
        {
            get { return m_FilePath; }
        }

        public void DeleteFile()
        {
            try
            {
                if (m_FilePath != null && File.Exists(m_FilePath))
                    File.Delete(m_FilePath);
            }
            catch (IOException)
            {
            }
            catch (System.UnauthorizedAccessException)
            {
            }
        }
    }
}
