/*
 * Holds a read-only FileStream opened with FileShare.None, which keeps other processes from
 * opening the file while the stream stays open, plus a flag that ProjectLock reads as its lock
 * state.
 */
namespace AlreRen.DataMinerRecipe.Core
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class FileProperty
    {
        #region DataMembers
        private bool m_FileOpen = false;
        private System.IO.FileStream m_FileStream = null;

        #endregion

        #region construct
        public FileProperty()
        {
            
        }

        public bool OpenFile(string filename)
        {
            // A missing file returns false and leaves any earlier stream and the flag untouched.
            if (!System.IO.File.Exists(filename))
                return false;

            // Closing the earlier stream first releases its file before the next open, so one
            // instance holds at most one handle.
            if (m_FileStream != null)
                m_FileStream.Close();
            try
            {
                m_FileStream = new System.IO.FileStream(filename,System.IO.FileMode.Open,
                                                System.IO.FileAccess.Read, System.IO.FileShare.None);
            }
            catch (System.Exception ex)
            {
            }
            m_FileOpen = true;

            return true;            
        }

        /// <summary>
        /// Closes the Filestream obj
        /// </summary>
        public void CloseFile()
        {
            // Only the stream is closed; IsLock keeps its value until it is set through the
            // property.
            if (m_FileStream != null)
                m_FileStream.Close();
        }
        #endregion

        #region Properties
        public bool IsLock
        {
            set
            {
                m_FileOpen = value;
            }
            get
            {
                return m_FileOpen;
            }
        }

        public System.IO.FileStream FileStream
        {
            get
            {
                return m_FileStream;
            }
            set
            {
                m_FileStream = value;
            }
        }
        #endregion

    }// end of class FIleProperty
}
