/*
 * Keeps a graph image as bytes in a temporary file and exposes it raw through Source and
 * Deflate-compressed through ZippedGraph. When ResourceFileName is set, Source instead renders
 * that text as a red-on-white image. FilePath lazily builds a unique .tmp path under the
 * singleton's temporary directory and wraps it in an AutoFileDeleter. ByteSize holds the
 * uncompressed length, and the ZippedGraph setter uses it to size the decompression buffer, so
 * ByteSize must be set before compressed bytes are assigned.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

using AlreRen.STATISTICA.NET.Include.Support; //Helper

namespace AlreRen.STATISTICA.Solution.StepwiseModelBuilder.Models
{   
    public class SerializedGraph
    {
        /// <summary>
        /// GDI call that frees the HBITMAP handle which GetHbitmap creates below.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);



        ///
        /// Converts a text string to an image
        /// and returns the image as a byte array
        ///
        ///The string to convert to an image
        public static byte[] CreatImagebytesFromString(string sImageText)
        { 
            // This 1x1 bitmap only supplies a Graphics object for measuring the text; it is
            // replaced by a bitmap of the measured size.
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(1,1);
            int Width = 0;
            int Height = 0;
            string FontFamily = "Arial";
            int BaseRenderTextSize = 20;
            System.Drawing.Font fntImageText = new System.Drawing.Font(FontFamily, BaseRenderTextSize, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);	
            // Create a graphics object to measure the text's width and height.
			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bmp);
			//  This is where the bitmap size is determined. 
			Width = (int)graphics.MeasureString(sImageText,fntImageText).Width; 
			// Both measures are cast to int, which truncates, so a measured width of 152.7 becomes
			// a 152-pixel-wide bitmap.
			Height = (int)graphics.MeasureString(sImageText,fntImageText).Height; 
			// Create the bmpImage again with the correct size for the text and font. 
			bmp = new System.Drawing.Bitmap(bmp,new System.Drawing.Size(Width,Height)); 
 			
			// Add the colors to the new bitmap.
			System.Drawing.Graphics gbmp = System.Drawing.Graphics.FromImage(bmp);
			gbmp.Clear(System.Drawing.Color.White);  
			gbmp.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;		
			// The background is cleared to white, and anti-aliasing is enabled for the text drawn
			// next.
			gbmp.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;				

			// Draw the text onto the image.
			gbmp.DrawString(sImageText,fntImageText,new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(255, 0, 0)),0,0);		
			
			// Flush all graphics changes to the bitmap
			gbmp.Flush();   
            // Return the image as array of bytes
            if (bmp != null)
            {
                // The GDI bitmap is converted to a WPF BitmapSource and BMP-encoded; the finally
                // block frees the handle even if the conversion throws.
                IntPtr hBitmap = bmp.GetHbitmap();
                try
                {
                    return GetImageBytes(System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(hBitmap, IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions()));
                }
                finally
                {
                    DeleteObject(hBitmap);
                }
            }
            else
                return null;
       }

        /// <summary>
        /// Allocates exactly bytesize bytes and fills them from the stream until full or until Read
        /// returns 0. If the stream ends early, the rest of the array stays zero but still has full
        /// length.
        /// </summary>
        public static byte[] ReadAllBytesFromStream(Stream stream, long bytesize)
        {
            int chunckSize = 1000;
            byte[] outputbyte = new byte[bytesize];
              int result, total = 0;
              do {
                // Each read asks for the smaller of 1000 and the bytes remaining: for bytesize
                // 2500 the requests are 1000, 1000, then 500.
                result = stream.Read(outputbyte, total, (int)((total + chunckSize) > bytesize ? (bytesize - total) : chunckSize));

                if (result == 0)
                  break;

                total += result;
              } while (total < bytesize);
            return outputbyte;
        }


        /// <summary>
        /// Encodes the image as BMP into memory; a null source yields null.
        /// </summary>
        public static byte[] GetImageBytes(System.Windows.Media.Imaging.BitmapSource bitmapSource)
        {
            byte[] returnarray = null;
            if (bitmapSource != null)
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    System.Windows.Media.Imaging.BmpBitmapEncoder encoder = new System.Windows.Media.Imaging.BmpBitmapEncoder();
                    encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bitmapSource));
                    encoder.Save(stream);
                    returnarray = stream.ToArray();
                }
            }

            return returnarray;
        }




        /// <summary>
        /// When non-null, Source renders this text as an image instead of reading the file.
        /// </summary>
        private string m_ResourceFileName = null;
        public string ResourceFileName
        {
            get {
                return m_ResourceFileName;
            }
            set {
                m_ResourceFileName = value;
            }
        }
        /// <summary>
        /// Uncompressed byte length; set by the Source setter and the FilePath setter and read by
        /// the ZippedGraph setter.
        /// </summary>
        public long ByteSize { get; set; }
      public byte[] Source{
            get {
                if (this.m_ResourceFileName != null)
                {
                    string dashedLine = "    ";
                    // The text is a composite format string: {0} becomes four spaces and {1} a
                    // newline, so "A{1}{0}B" renders as "A" over "    B"; a stray brace makes
                    // string.Format throw a FormatException.
                    return CreatImagebytesFromString(string.Format(this.m_ResourceFileName, dashedLine, Environment.NewLine));
                }
                else if (System.IO.File.Exists(FilePath))
                {                    
                    using (var fsSource = new FileStream(FilePath, FileMode.Open, FileAccess.Read))
                    using (BinaryReader br = new BinaryReader(fsSource))
                    {
                        FileInfo fi = new FileInfo(FilePath);
                        // The whole file is read in one call, with its length cast to int.
                        return br.ReadBytes((int)fi.Length);
                    }
                }
                return null;
            }
            // The old file is deleted first, so assigning null leaves no file and the getter then
            // returns null; ByteSize is only updated for a non-null value.
            set {
                if (System.IO.File.Exists(FilePath))
                    System.IO.File.Delete(FilePath);
                if (value != null)
                    using (BinaryWriter br = new BinaryWriter(File.Open(FilePath, FileMode.Create)))
                    {
                        br.Write(value);
                        ByteSize = value.Length;
                    }
            }
       }

         /// <summary>
         /// True only when the image comes from the file; false for rendered text.
         /// </summary>
         public bool Stretch
            {
                get { 
                if (ResourceFileName == null) {
                    return true;
                }
                return false;
                }
            }
      

      /// <summary>
      /// Compresses Source with Deflate. It returns null for a missing or empty source, or when
      /// compression throws, in which case the message is traced.
      /// </summary>
      public byte[] ZippedGraph{
      get {
        byte[] source = Source;
        if (source != null)
        {
          if (source.Length != 0)
          {
            try
            {
              MemoryStream ms = new MemoryStream();
              // leaveOpen is true so the MemoryStream stays readable after Close flushes the final
              // compressed block.
              using (DeflateStream ds = new DeflateStream(ms, CompressionMode.Compress, true))
              {
                ds.Write(source, 0, source.Length);
                ds.Close();
                // Rewinds to the start so the whole compressed buffer is copied out.
                ms.Position = 0;
                return ReadAllBytesFromStream(ms, ms.Length);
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
      // Decompresses into Source using ByteSize as the expected length: a smaller ByteSize
      // truncates the output, and a larger one pads it with zero bytes. Null or empty input is
      // ignored.
      set{
        if (value != null)
        {
          if (value.Length != 0)
          {
            MemoryStream ms = new MemoryStream();
            ms.Write(value, 0, value.Length);
            ms.Position = 0;
            DeflateStream ds = new DeflateStream(ms, CompressionMode.Decompress);
            Source = ReadAllBytesFromStream(ds, ByteSize);
          }
        }
      }
    }

        private AutoFileDeleter m_PathToFile;
        /// <summary>
        /// The getter creates the path on first use. After that the setter no longer adopts a file,
        /// because it only acts while no path exists.
        /// </summary>
        public string FilePath {
            get {
                if (m_PathToFile == null)
                  m_PathToFile = new AutoFileDeleter(SingletonObject.SingletonObjectInstance.TemporaryDirectory + @"\" + Guid.NewGuid().ToString() + ".tmp");
                return m_PathToFile.FilePath;
            }
            set {
                // An existing file is taken over, and its length becomes ByteSize; a missing file
                // or an already-assigned path leaves everything unchanged.
                if (m_PathToFile == null && System.IO.File.Exists(value))
                {
                    m_PathToFile = new AutoFileDeleter(value);
                    FileInfo fi = new FileInfo(value);
                    ByteSize = fi.Length;
                }
             }
        }
    }

}
