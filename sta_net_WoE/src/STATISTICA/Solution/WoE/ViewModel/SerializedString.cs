using System;
using System.IO;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.WoE.ViewModel.Support;
using System.Xml.Serialization;
using STATISTICA;
using System.IO.Compression;
// Stores the XML string as a file to limit the amount of memory consumption.
namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    /// <summary>
    /// Saves a string value as temporary file to prevent serialization issues.
    /// </summary>
    public class SerializedString
    {
        /// <summary>
        /// Each instance gets its own temp file, named by a new GUID the first time FilePath is
        /// read. The string is kept only in that file, not in memory.
        /// </summary>
        AutoFileDeleter m_PathToFile = null;
        /// <summary>
        /// Get/Set the current string value stored in the temporary file.
        /// </summary>
        [XmlIgnore]
        public string StringValue
        {
            get
            {
                if (File.Exists(FilePath) == true)
                {
                    using (FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
                    {
                        using (TextReader xmlstream = new StreamReader(fs))
                        {
                            string stringvalue = xmlstream.ReadToEnd();
                            return stringvalue;
                        }
                    }
                }
                return null;
            }
            set
            {
                // Setting null deletes the file, and the getter then returns null. An empty string
                // leaves an empty file and reads back as empty.
                if (File.Exists(FilePath))
                    File.Delete(FilePath);
                if (value != null)
                {
                    using (TextWriter xmlstream = new StreamWriter(System.IO.File.Open(FilePath, FileMode.Create)))
                    {
                        xmlstream.Write(value);
                    }
                }
            }
        }

        /// <summary>
        /// Serialized form of the string value.
        /// </summary>
        public string SavedString
        {
            get {
                // This is the member XmlSerializer writes and reads, so loading settings writes
                // the value straight into a new temp file.
                return (this.StringValue);
            }
            set
            {
                this.StringValue = value;
            }
        }
        /// <summary>
        /// Get/Set the path to the temporary file containing the XML string.
        /// </summary>
        [XmlIgnore]
        public string FilePath
        {
            get
            {
                if (m_PathToFile == null)
                {
                    m_PathToFile = new AutoFileDeleter(SingletonObject.SingletonObjectInstance.TemporaryDirectory + "\\" + System.Guid.NewGuid().ToString() + ".tmp");
                }
                return (m_PathToFile.FilePath);
            }
        }

        /// <summary>
        /// Get the string stored in the temporary file.
        /// </summary>
        /// <returns></returns>
        public string getSerializedString()
        {
            return (this.StringValue);
        }

        /// <summary>
        /// Store the string in the temporary file.
        /// </summary>
        /// <param name="value"></param>
        public void setSerializedString(string value)
        {
            this.StringValue = value;
        }
    } // SerializedString
}
