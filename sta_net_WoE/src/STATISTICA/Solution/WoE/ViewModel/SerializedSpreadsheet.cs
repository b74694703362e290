using System;
using System.IO;
using System.Linq;
using System.Text;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.Solution.WoE.ViewModel.Support;
using System.Xml.Serialization;
using STATISTICA;
using System.IO.Compression;
using System.Diagnostics;
// Stores the spreadsheet as a temporary file to limit the amount of memory consumption.
namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    /// <summary>
    /// Saves a spreadsheet as a temporary file to prevent intensive memory access issues during serialization.
    /// </summary>
    public class SerializedSpreadsheet
    {
        AutoFileDeleter m_PathToFile = null;
        /// <summary>
        /// Get/Set the current spreadsheet object. Note: Set/Value will initialize, Save the spreadsheet to a different temp file replacing the current one and delete it.
        /// </summary>
        [XmlIgnore]
        public string SpreadsheetString
        {
            get
            {
                if (File.Exists(FilePath) == true)
                {
                    using (FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
                    {
                        using (TextReader sheetstream = new StreamReader(fs))
                        {
                            string stringvalue = sheetstream.ReadToEnd();
                            return stringvalue;
                        }
                    }
                }
                return null;
            }
            set
            {
                if (File.Exists(FilePath))
                    File.Delete(FilePath);
                if (value != null)
                {
                    using (TextWriter sheetstream = new StreamWriter(System.IO.File.Open(FilePath, FileMode.Create)))
                    {
                        sheetstream.Write(value);
                        System.Text.UTF8Encoding densityStringencoding = new System.Text.UTF8Encoding();
                        // ByteSize counts UTF-8 bytes, not characters: "abc" gives 3 and "é" gives
                        // 2. The ZippedSpreadsheetString setter uses it as the decompressed
                        // length.
                        ByteSize = densityStringencoding.GetBytes(value).LongLength;
                    }
                }
            }
        }

        /// <summary>
        /// Byte size of the string stored.
        /// </summary>
        public long ByteSize { get; set; } = 0;
        /// <summary>
        /// read from the spreadsheet and serialize.
        /// </summary>
        public byte[] ZippedSpreadsheetString
        {
            get
            {
                string spreadsheetstring = SpreadsheetString;
                if (spreadsheetstring == null)
                    return null;
                System.Text.Encoding densityStringencoding = new System.Text.UTF8Encoding();
                byte[] bytestrarray = densityStringencoding.GetBytes(spreadsheetstring);
                // An empty string gives null, so empty content is not saved.
                if (bytestrarray != null && bytestrarray.Length > 0)
                {
                    try
                    {
                        MemoryStream outmemstream = new MemoryStream();
                        // Write all the data we want to compress to the out memory stream byte buffer
                        DeflateStream compStream = new DeflateStream(outmemstream, CompressionMode.Compress, true);
                        compStream.Write(bytestrarray, 0, bytestrarray.Length);
                        // Close flushes the last deflate block. leaveOpen true keeps outmemstream
                        // readable afterwards, and Position is rewound before reading.
                        compStream.Close();

                        outmemstream.Position = 0;
                        // Get the compressed byte buffer
                        byte[] outbytes = Funcs.ReadAllBytesFromStream(outmemstream, outmemstream.Length);
                        return outbytes;
                    }
                    catch (Exception exception)
                    {
                        // Compression errors are only traced, and the getter then returns null.
                        Trace.WriteLine(exception.Message);
                    }
                }
                return null;
            }
            set
            {
                // Null or empty input leaves the current file unchanged. The setter reads exactly
                // ByteSize bytes, so ByteSize must already be restored from the same save;
                // XmlSerializer writes it first because it is declared first.
                if (value != null && value.Length > 0)
                {
                    MemoryStream mem = new MemoryStream();
                    mem.Write(value, 0, value.Length);
                    mem.Position = 0;
                    DeflateStream insideStream = new DeflateStream(mem, CompressionMode.Decompress);
                    System.Text.Encoding densityStringencoding = new System.Text.UTF8Encoding();
                    this.SpreadsheetString = densityStringencoding.GetString(Funcs.ReadAllBytesFromStream(insideStream, ByteSize));
                }
            }
        }
        /// <summary>
        /// Get/Set the path to the temporary file containing the spreadsheet.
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
        /// As the spreadsheet objects (container of a points dataset) may be huge, the spreadsheet is kept in a temporary file.
        /// This creates a new spreadsheet from the contents of that temporary file.
        /// </summary>
        /// <returns></returns>
        public object getSTATISTICASpreadsheet(global::STATISTICA._Application application)
        {
            string tempstring;

            tempstring = SpreadsheetString;
            if (tempstring != null)
            {
                // Each call creates a new spreadsheet in application from the wjournal text, and
                // the caller owns it. Returns null when there is no file.
                Spreadsheet spreadsheet = application.Spreadsheets.New() as Spreadsheet;
                ((_Spreadsheet)spreadsheet).ImportData(FileFormat.wjournal, tempstring);
                return spreadsheet;
            }
            return null;
        }

        /// <summary>
        /// Used to Save the spreadsheet to a temporary file
        /// </summary>
        /// <param name="value"></param>
        public void setSTATISTICASpreadsheet(ref global::STATISTICA.Spreadsheet value)
        {
            // Stores the wjournal content as text; SpreadsheetString updates ByteSize as well.
            SpreadsheetString = (value.get_ContentData(FileFormat.wjournal) as string);
        }
    } // SerializedSpreadsheet
}
