/*
 * Keeps spreadsheet contents as text in a temporary file and exposes them as UTF-8
 * Deflate-compressed bytes. setSTATISTICASpreadsheet fills the text from a live STATISTICA
 * spreadsheet in column format, and getSTATISTICASpreadsheet creates a new spreadsheet in a given
 * application and imports the text back in the same format. ByteSize holds the UTF-8 length that
 * the compressed setter needs, so it must be set before compressed bytes are assigned.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Diagnostics;
using System.Text;
using STATISTICA;
using System.Xml.Serialization;

using AlreRen.STATISTICA.NET.Include.Support; //Helper

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{
    public class SerializedSpreadsheet
    {
        /// <summary>
        /// Gets and sets the string tat contains the contents of
        /// the spreadsheet
        /// </summary>
        [XmlIgnore]
        public string SpreadsheetString {
            get
            {
                if (System.IO.File.Exists(FilePath))
                {
                    using (var fsSource = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
                    using (TextReader tr = new StreamReader(fsSource))
                    {
                        return tr.ReadToEnd();
                    }
                }
                return null;
            }
            set {
                // The old file is deleted first, so null clears the stored contents; ByteSize
                // changes only for a non-null value.
                if (System.IO.File.Exists(FilePath))
                    System.IO.File.Delete(FilePath);
                    if (value != null)
                        using (TextWriter tw = new StreamWriter(File.Open(FilePath, FileMode.Create)))
                        {
                            tw.Write(value);
                            UTF8Encoding utf8Encoder = new UTF8Encoding();
                            // ByteSize counts UTF-8 bytes rather than characters, to match the
                            // compressed form: "é" is one character but 2 bytes.
                            ByteSize = utf8Encoder.GetBytes(value).Length;
                        }

                 }
        }
  
        public long ByteSize { get; set; }
        /// <summary>
        /// Returns a compressed version of the spreadsheet contents
        /// as a byte array
        /// </summary>
        public byte[] ZippedSpreadsheetString{
      // Returns null when there is no text, the text is empty, or compression throws, in which
      // case the message is traced.
      get {
        string text = SpreadsheetString;
        byte[] source = text == null ? null : new UTF8Encoding().GetBytes(text);
        if (source != null)
        {
          if (source.Length != 0)
          {
            try
            {
              MemoryStream ms = new MemoryStream();
              // leaveOpen keeps the MemoryStream usable after Close flushes the compressed data,
              // and it is rewound before being read out.
              using (DeflateStream ds = new DeflateStream(ms, CompressionMode.Compress, true))
              {
                ds.Write(source, 0, source.Length);
                ds.Close();
                ms.Position = 0;
                return Funcs.ReadAllBytesFromStream(ms, ms.Length);
              }
            }
            catch (System.Exception e)
            {
              Trace.WriteLine(e.Message);
            }
          }
        }
        return null;
      }
      // Decompresses using ByteSize as the expected UTF-8 length, then stores the decoded text
      // through SpreadsheetString, which rewrites the file.
      set{
        if (value != null)
        {
          if (value.Length != 0)
          {
            MemoryStream ms = new MemoryStream();
            ms.Write(value, 0, value.Length);
            ms.Position = 0;
            DeflateStream ds = new DeflateStream(ms, CompressionMode.Decompress);
            System.Text.Encoding enc = new System.Text.UTF8Encoding();
                SpreadsheetString = enc.GetString(Funcs.ReadAllBytesFromStream(ds, ByteSize));
          }
        }
      }
    }



    /// <summary>
    /// Read-only path, created lazily under the singleton's temporary directory on first access.
    /// </summary>
    private AutoFileDeleter m_PathToFile;
    [XmlIgnore]
    public string FilePath 
    {
    get {
            if (m_PathToFile == null)
              m_PathToFile = new AutoFileDeleter(SingletonObject.SingletonObjectInstance.TemporaryDirectory + @"\" + Guid.NewGuid().ToString() + ".tmp");
            return m_PathToFile.FilePath;
        }
    }


        /// <summary>
        /// Returns null when no text is stored; otherwise returns a newly created spreadsheet
        /// filled by importing the text.
        /// </summary>
        public object getSTATISTICASpreadsheet(_Application application)
        {
            string sString = SpreadsheetString;            
            if (sString != null)
            {
                Spreadsheet spreadsheet = application.Spreadsheets.New(Type.Missing) as Spreadsheet;
                (spreadsheet as _Spreadsheet).ImportData(FileFormat.ftColumnsInCol, sString);
                return spreadsheet;
            }
            return null;
        }

        public void setSTATISTICASpreadsheet(ref Spreadsheet value)
        {
            // Uses the same ftColumnsInCol format that getSTATISTICASpreadsheet imports, so a
            // stored spreadsheet can be recreated.
            SpreadsheetString = (value as _Spreadsheet).get_ContentData(FileFormat.ftColumnsInCol) as string;
        }
        }
}
