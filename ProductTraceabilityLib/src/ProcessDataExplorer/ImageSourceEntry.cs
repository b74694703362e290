/*
 * Decodes raw icon bytes into a WPF ImageSource tagged with the icon's id and type, from explicit
 * values or from a Client.IconEntry. ICO, BMP, JPG and PNG all take the same BitmapDecoder path
 * and keep the first frame. Any other type leaves Source null. PTImageManager builds one entry per
 * icon id.
 */
using System;

using TalreRix;
using System.Windows.Media;
using System.IO;
using System.Windows.Media.Imaging;

namespace ProcessDataExplorer
{
    using Client = AlreRen.BatchGenealogy.Client;

    public class ImageSourceEntry
    {
        public ImageSourceEntry() { }
        public ImageSourceEntry(int nId, int nType, byte[] bytes)
        {
            Init(nId, nType, bytes);
        }

        public ImageSourceEntry(Client.IconEntry entry)
        {
            Init(entry.Id, (int)entry.Type, entry.Bytes);
        }

        /// <summary>
        /// Id and Type are set before decoding, so they are filled even for an unknown type.
        /// BitmapCacheOption.OnLoad decodes the whole image while the stream is still open, which
        /// lets the using block dispose the MemoryStream right after. Null bytes make the
        /// MemoryStream constructor throw.
        /// </summary>
        protected void Init(int nId, int nType, byte[] bytes)
        {
            Id = nId;
            Type = (IconType)nType;
            switch( Type )
            {
                case IconType.swcICO :
                    {
                        using (MemoryStream ms = new MemoryStream(bytes))
                        {
                            BitmapDecoder decode = BitmapDecoder.Create(ms, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                            // Only the first frame is kept, so an icon file holding several sizes
                            // yields whichever image is stored first.
                            Source = decode.Frames[0];
                        }
                    }
                    break;
                case IconType.swcBMP:
                    {
                        using (MemoryStream ms = new MemoryStream(bytes))
                        {
                            BitmapDecoder decode = BitmapDecoder.Create(ms, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                            Source = decode.Frames[0];
                        }
                    }
                    break;

                case IconType.swcJPG:
                    {
                        using (MemoryStream ms = new MemoryStream(bytes))
                        {
                            BitmapDecoder decode = BitmapDecoder.Create(ms, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                            Source = decode.Frames[0];
                        }
                    }
                    break;

                case IconType.swcPNG:
                    {
                        using (MemoryStream ms = new MemoryStream(bytes))
                        {
                            BitmapDecoder decode = BitmapDecoder.Create(ms, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                            Source = decode.Frames[0];
                        }
                    }
                    break;

                // Unrecognized types leave Source at null.
                default:
                    break;
            }
        }

        public ImageSource Source { get; set; }
        public int Id { get; set; }
        public IconType Type { get; set; }
    }
}
