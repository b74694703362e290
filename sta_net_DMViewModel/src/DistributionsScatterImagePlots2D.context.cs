/*
 * Holds the image settings for one case of a 2D scatter image plot: the image file, the case name
 * it belongs to, how the image is updated, how it is sized and whether its background is
 * transparent. Each setter raises a change notification so bound controls refresh. Three size
 * flags share one mode field, so exactly one of them reads true at a time. While macro recording
 * is flagged, ImageFileName is returned wrapped in double quotes.
 * ScatterImagePlots2DSpecifications keeps one such entry per case name, and ScatterImagePlots2D
 * writes that list into recorded macros.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.STATISTICA.NET.Include;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /// <summary>
    /// Exposed to COM with a fixed GUID and no generated class interface, so COM clients reach it
    /// through the interfaces it implements.
    /// </summary>
    [ComVisibleAttribute(true)]
    [GuidAttribute("c9e2a4e3-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public class DistributionsScatterImagePlots2D : ViewModelBase, IDisplayImagesList
    {
        /// <summary>
        /// XmlSerializer writes only public read-write properties, so the empty setter lets this
        /// fixed class tag be emitted as an attribute; any value read back is discarded.
        /// createnewobject below follows the same pattern and is always true.
        /// </summary>
        [XmlAttribute]
        public string typeofclass { get { return ("DistributionsScatterImagePlots2D"); } set { } }
        [XmlAttribute]
        public bool createnewobject { get { return (true); } set { } }

        private string m_sImageFileName = null;
        public string ImageFileName
        {
            get
            {
                
                // When the recording flag is set, the stored name is wrapped in quotes, e.g. a
                // stored a.png is returned as "a.png" with the quote characters included;
                // otherwise the raw value, which may be null, is returned.
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                    return (String.Format("\"{0}\"", m_sImageFileName));
                else
                    return (m_sImageFileName);
            }
            set
            {
                // The preview is set first, and its setter calls Replace on the value, so a null
                // value throws there and the stored name stays unchanged.
                this.ImagePreview = value;
                m_sImageFileName = value;
                OnPropertyChanged("ImageFileName");
            }
        }

        private string m_sCaseNames = "T1";
        public string CaseNames
        {
            get
            {
                return (m_sCaseNames);
            }
            set
            {
                m_sCaseNames = value;
                OnPropertyChanged("CaseNames");
            }
        }

        private SolteNor.ImageUpdate m_ImageUpdate;
        public SolteNor.ImageUpdate ImageUpdate
        {
            get
            {
                return (m_ImageUpdate);
            }
            set
            {
                m_ImageUpdate = value;
                OnPropertyChanged("ImageUpdate");
            }
        }

        [XmlIgnore]
        public int ImageUpdateIndex
        {
            get
            {
                // Maps the update mode to its position in the selection list: Automatic 0, Manual
                // 1, NoUpdate 2; any other enum value throws.
                switch (ImageUpdate)
                {
                    case (SolteNor.ImageUpdate.Automatic):
                        return (0);
                    case SolteNor.ImageUpdate.Manual:
                        return (1);
                    case SolteNor.ImageUpdate.NoUpdate:
                        return (2);
                    default:
                        throw new Exception();
                }
            }
            set
            {
                // Reverse mapping, e.g. 1 selects Manual; an index outside 0 to 2 throws before
                // anything is stored or notified.
                switch (value)
                {
                    case 0:
                        ImageUpdate = SolteNor.ImageUpdate.Automatic;
                        break;
                    case 1:
                        ImageUpdate = SolteNor.ImageUpdate.Manual;
                        break;
                    case 2:
                        ImageUpdate = SolteNor.ImageUpdate.NoUpdate;
                        break;
                    default:
                        throw new Exception();
                }
                // Both names are raised because the index and the enum are two views of the same
                // field.
                OnPropertyChanged("ImageUpdateIndex");
                OnPropertyChanged("ImageUpdate");
            }
        }

        private int m_iImageHorizontalSize = 2;
        private int m_iImageVerticalSize = 2;
        /// <summary>
        /// Size mode shared by UseCommonSize (1), UseNativeSize (2) and UseSpecifiedSize (3); it
        /// starts in common mode.
        /// </summary>
        private int m_iImageSize = 1;

        public bool UseCommonSize
        {
            get
            {
                return (m_iImageSize == 1);
            }
            set
            {
                // Assigning false leaves the mode as it is, so the flags behave like radio
                // buttons; e.g. UseSpecifiedSize = true stores 3 and this getter then reads false.
                // All four dependent names are raised because they all derive from the mode.
                if (value == true)
                    m_iImageSize = 1;

                OnPropertyChanged("UseCommonSize");
                OnPropertyChanged("UseNativeSize");
                OnPropertyChanged("UseSpecifiedSize");
                OnPropertyChanged("SizeNumericControlsEnabled");
            }
        }

        public bool UseNativeSize
        {
            get
            {
                return (m_iImageSize == 2);
            }
            set
            {
                if (value == true)
                    m_iImageSize = 2;

                OnPropertyChanged("UseNativeSize");
                OnPropertyChanged("UseCommonSize");
                OnPropertyChanged("UseSpecifiedSize");
                OnPropertyChanged("SizeNumericControlsEnabled");
            }
        }

        public bool UseSpecifiedSize
        {
            get
            {
                return (m_iImageSize == 3);
            }
            set
            {
                if (value == true)
                    m_iImageSize = 3;

                OnPropertyChanged("UseSpecifiedSize");
                OnPropertyChanged("UseCommonSize");
                OnPropertyChanged("UseNativeSize");
                OnPropertyChanged("SizeNumericControlsEnabled");
            }
        }

        private SolteNor.ImageSize m_ImageSizeOption;
        public SolteNor.ImageSize ImageSizeOption
        {
            get
            {
                return (m_ImageSizeOption);
            }
            set
            {
                m_ImageSizeOption = value;
                OnPropertyChanged("ImageSizeOption");
            }
        }

        private bool m_bTransparentBackground;
        public bool TransparentBackground
        {
            get
            {
                return (m_bTransparentBackground);
            }
            set
            {
                m_bTransparentBackground = value;
                OnPropertyChanged("TransparentBackground");
            }
        }

        public int ImageHorizontalSize
        {
            get
            {
                return (m_iImageHorizontalSize);
            }
            set
            {
                m_iImageHorizontalSize = value;
                OnPropertyChanged("ImageHorizontalSize");
            }
        }

        public int ImageVerticalSize
        {
            get
            {
                return (m_iImageVerticalSize);
            }
            set
            {
                m_iImageVerticalSize = value;
                OnPropertyChanged("ImageVerticalSize");
            }
        }

        [XmlIgnore]
        public bool SizeNumericControlsEnabled
        {
            get
            {
                // The flags for control = Volatile Disabled and Readonly Enabled
                // Width and Height numeric updown controls
                if (UseNativeSize)
                    return (false); 
                else
                    return (true);
            }
            set
            {
                // The setter ignores its value and only raises the notification, so a binding can
                // ask for a refresh.
                OnPropertyChanged("SizeNumericControlsEnabled");
            }
        }

        private string m_sImagePreview = "";
        [XmlIgnore]
        public string ImagePreview
        {
            get
            {
                return (m_sImagePreview);
            }
            // e.g. C:\img\a.png is stored as C:/img/a.png; the value must not be null because
            // Replace is called on it directly.
            set
            {
                // WPF doesn't like '\'
                // Fixing it here for imagesource.
                m_sImagePreview = value.Replace('\\', '/');
                OnPropertyChanged("ImagePreview");
            }
        }
    }
}
