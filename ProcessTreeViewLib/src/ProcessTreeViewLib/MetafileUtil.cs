using AlreRen.BatchGenealogy.Client;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;
using System.Windows;
using System.Windows.Controls;

namespace ProcessTreeViewLib
{
	/// <summary>
	/// Turns a WPF render into a System.Drawing bitmap and then into enhanced metafile bits for the
	/// clipboard.
	/// </summary>
	public class MetafileUtil
	{
		/// <summary>
		/// Convert the given WPF Bitmap and add it to the data object as an 
		/// enhanced metafile.
		/// </summary>
		public static bool AddMetafileToDataObject(DataObject dataObj, RenderTargetBitmap wpfBitmap)
		{
			bool retVal = true;
			Bitmap systemDrawingBitmap = null;
			MemoryStream metafileStream = null;

			try
			{
				systemDrawingBitmap = MakeSystemDrawingBitmap(wpfBitmap);
				metafileStream = MakeMetafileStream(systemDrawingBitmap);
				dataObj.SetData(DataFormats.EnhancedMetafile, metafileStream);
				// The data object now holds the stream, so it must stay open.
				metafileStream = null;
			}
			catch
			{}
			finally
			{
				if (systemDrawingBitmap != null)
					systemDrawingBitmap.Dispose();
				if (metafileStream != null)
					metafileStream.Dispose();
			}
			return retVal;
		}

		/// <summary>
		/// Convert the given WPF Bitmap to an enhanced metafile and return it
		/// </summary>
		public static MemoryStream MakeMetafileStream(RenderTargetBitmap wpfBitmap)
		{
			Bitmap systemDrawingBitmap = null;
			MemoryStream metafileStream = null;

			try
			{
				systemDrawingBitmap = MakeSystemDrawingBitmap(wpfBitmap);
				// If any step throws, this returns null; otherwise the caller owns and must
				// dispose the stream.
				metafileStream = MakeMetafileStream(systemDrawingBitmap);
			}
			catch
			{}
			finally
			{
				if (systemDrawingBitmap != null)
					systemDrawingBitmap.Dispose();
			}
			return metafileStream;
		}

		/// <summary>
		/// Convert from WPF BitmapSource to System.Drawing.Bitmap.
		/// </summary>
		public static Bitmap MakeSystemDrawingBitmap(RenderTargetBitmap wpfBitmap)
		{
			// The encoder saves to a Stream, so a MemoryStream is used.

			BitmapEncoder encoder = new BmpBitmapEncoder();
			// BMP encoding gives bytes that the System.Drawing Bitmap constructor can decode.
			encoder.Frames.Add(BitmapFrame.Create(wpfBitmap));

			MemoryStream tempStream = new MemoryStream();
			encoder.Save(tempStream);

			Bitmap tempBitmap = new Bitmap(tempStream);
			tempStream.Close();
			tempStream.Dispose();

			return tempBitmap;
		}

		/// <summary>
		/// Convert the given System.Drawing.Bitmap to a Stream of enhanced metafile bits.
		/// </summary>
		public static MemoryStream MakeMetafileStream(Bitmap image)
		{
			// A MemoryStream to store the metafile.
			MemoryStream stream = new MemoryStream();

			// The reference graphics only supplies the device context that sets the metafile's
			// resolution and size.
			using (Graphics referenceGraphics = Graphics.FromImage(image))
			{
				// Get the hdc from the reference graphics object.
				IntPtr hdc = referenceGraphics.GetHdc();
				// Will contain our generated image.
				using (Metafile metafile = new Metafile(stream, hdc))
				{
					// Must release the device context.
					referenceGraphics.ReleaseHdc(hdc);

					// A new graphics object for drawing on the metafile.
					using (Graphics metafileGraphics = Graphics.FromImage(metafile))
					{
						// Actually draw something.
						metafileGraphics.DrawImage(image, 0, 0);
					}
				}
			}
			return stream;
		}
	}
}
