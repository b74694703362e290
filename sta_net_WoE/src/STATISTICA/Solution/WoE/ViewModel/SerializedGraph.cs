/*
 * Keeps graph image bytes either as a named resource or in a temporary file, and exposes them in
 * compressed form for XML serialization. Source reads from the resource when ResourceFileName is
 * set, and otherwise from the file at FilePath. That file path is created lazily under the
 * temporary directory and held by an AutoFileDeleter. ZippedGraph deflates Source when read and
 * inflates into Source when set, using ByteSize as the expected length, so ByteSize must already
 * be set when ZippedGraph is assigned.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.IO.Compression;
using System.Diagnostics;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.WoE.ViewModel.Support;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    public class SerializedGraph
    {
        private string m_ResourceFileName;
        private AutoFileDeleter m_PathToFile;
        public string ResourceFileName { get { return m_ResourceFileName; } set { m_ResourceFileName = value; } }
        public Int64 ByteSize { get; set; }

        [XmlIgnore]
        public byte[] Source
        {
            get
            {
                // A resource name takes precedence; the file is read only when no name is set.
                if ( ResourceFileName != null)
                {
                    return WoEInfo.CreatImagebytesFromString(ResourceFileName);
                }
                else
                {
                    if (File.Exists(FilePath))
                    {
                        using (System.IO.FileStream fs = new System.IO.FileStream(FilePath, FileMode.Open, FileAccess.Read))
                        {
                            using (System.IO.BinaryReader br = new System.IO.BinaryReader(fs))
                            {
                                Int64 fileLength = new FileInfo(FilePath).Length;
                                // Reads the whole file; the length is cast to int, so the file
                                // must fit in an int-sized array.
                                return br.ReadBytes((int)fileLength);
                            }
                        }
                    }
                }
                return null;
            }
            set
            {
                // Any previous file is removed first, so assigning null clears the stored image
                // and leaves ByteSize unchanged.
                if (File.Exists(FilePath))
                    File.Delete(FilePath);
                if (value != null)
                {
                    using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(File.Open(FilePath, FileMode.Create)))
                    {
                       
                       bw.Write(value);
                       ByteSize = value.Length;
                    }
                }
            }
        }

        [XmlIgnore]
        public bool Stretch { get { return ResourceFileName == null; } }
        
       
        public byte[] ZippedGraph
        {
            get
            {
                byte[] bytes = Source;
                if (bytes != null && bytes.Length != 0)
                {

                    try
                    {
                        System.IO.MemoryStream ms = new System.IO.MemoryStream();//create in memorystream
                        // leaveOpen is true, so closing the deflate stream flushes the last block
                        // without closing ms, which is then rewound and read in full.
                        System.IO.Compression.DeflateStream gZipStream = new System.IO.Compression.DeflateStream(ms, System.IO.Compression.CompressionMode.Compress, true);
                        gZipStream.Write(bytes, 0, bytes.Length);
                        gZipStream.Close();//flush the remaining bytes to ms
                        ms.Position = 0;
                        return Funcs.ReadAllBytesFromStream(ms, ms.Length);
                    }
                    catch (Exception ex)
                    {
                        // A compression failure is only traced, and the getter then returns null.
                        Trace.WriteLine(ex.Message);
                    }
                }
                return null;
            }
            set
            {
                if (value != null && value.Length != 0)
                {

                    System.IO.MemoryStream ms_input = new System.IO.MemoryStream();
                    ms_input.Write(value, 0, value.Length);
                    ms_input.Position = 0;
                    System.IO.Compression.DeflateStream gZipStream = new System.IO.Compression.DeflateStream(ms_input, System.IO.Compression.CompressionMode.Decompress);
                    // ByteSize holds the uncompressed length recorded when the bytes were last
                    // written, so it tells the reader how many bytes to pull from the inflater.
                    Source = Funcs.ReadAllBytesFromStream(gZipStream,ByteSize);
                }
            }
        }
        //Added for WoE
        [XmlIgnore]
        public string FilePath
        {
            get
            {
                if (m_PathToFile == null)
                {
                        // Each instance gets its own GUID-named .tmp path in the shared temporary
                        // directory; the file itself appears only when Source is set.
                        m_PathToFile = new AutoFileDeleter(SingletonObject.SingletonObjectInstance.TemporaryDirectory + "\\"+Guid.NewGuid().ToString() + ".tmp");
                        
                }
                return m_PathToFile.FilePath;
            }
            set
            {
                // An existing file is adopted only if no path has been chosen yet and the file
                // exists, and ByteSize then takes its length; otherwise the assignment is ignored.
                if (m_PathToFile == null && File.Exists(value))
                {
                    m_PathToFile = new AutoFileDeleter(value);
                    ByteSize = new FileInfo(value).Length;
                }
            }
        }
    }

}
