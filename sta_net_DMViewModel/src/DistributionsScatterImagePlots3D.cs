/*
 * Holds the settings for one image entry of the 3D scatter image plot: the case it belongs to, the
 * image file, how images are updated and how they are sized. While the macro-recording flag is
 * set, text values come back wrapped in double quotes, so the recorded XML carries them as string
 * literals. The three size options share one integer field. Each of their setters raises change
 * notices for all three options and for the enabled state of the numeric size fields, so bound
 * radio buttons and inputs stay in step.
 */
using System.Runtime.InteropServices;
using System;
using System.Xml.Serialization;
using System.Windows;
using SolteNor;

using AlreRen.DataMinerNodes.ViewModel.Nodes.Graphs;
using AlreRen.STATISTICA.NET.Include.Support;
using AlreRen.STATISTICA.NET.Include.Command;

namespace AlreRen.DataMinerNodes.ViewModel
{
    /////////////////////////////////////////////////////////////
    //DEFINITION OF NODES FOR LIST ON EACH WIZARD ADD CHART PAGE

    [Guid("c9e2a4ef-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class DistributionsScatterImagePlots3D : ViewModelBase, IDisplay3DImagesList
    {
        /// <summary>
        /// The getter is fixed and the setter discards its value. The setter exists only so the
        /// property is read/write, which XmlSerializer needs before it writes the property as an
        /// attribute. The text matches the typeofclass value that the plot view model adds when it
        /// records the entry list as a macro.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public string typeofclass
        {
            get { return "DistributionsScatterImagePlots3D"; }
            set { }
        }

        /// <summary>
        /// Same pattern as typeofclass: it is always written as true, and any value read back on
        /// load is ignored.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public bool createnewobject
        {
            get { return true; }
            set { }
        }

        private string m_sImageFileName;
        public string ImageFileName
        {
            // Example: with the macro flag set, a stored C:\img\a.png is returned as
            // "C:\img\a.png" including the quotes; otherwise the stored text is returned
            // unchanged.
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", m_sImageFileName);
                }
                else
                {
                    return m_sImageFileName;
                }
            }
            set
            {
                // The preview is updated first, and its setter calls Replace on the value, so a
                // null file name throws there before the field changes.
                ImagePreview = value;
                m_sImageFileName = value;
                OnPropertyChanged("ImageFileName");
            }
        }

        /// <summary>
        /// Defaults to T1 until the specifications fill in real case names from the model.
        /// </summary>
        private string m_sCaseNames = "T1";
        public string CaseNames
        {
            get
            {
                if (IsFlagSet(XMLSerializationIdentifiers.xmlrecordMacro))
                {
                    return string.Format("\"{0}\"", m_sCaseNames);
                }
                else
                {
                    return m_sCaseNames;
                }
            }
            set
            {
                m_sCaseNames = value;
                OnPropertyChanged("CaseNames");
            }
        }

        private ImageUpdate m_ImageUpdate;
        public ImageUpdate ImageUpdate
        {
            get
            {
                return m_ImageUpdate;
            }
            set
            {
                m_ImageUpdate = value;
                OnPropertyChanged("ImageUpdate");
            }
        }
        /// <summary>
        /// Maps the update mode to a list index for the UI: All is 0, NotAll is 1 and
        /// SelectedMarker is 2. Reading any other enum value, or writing any other index, throws.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int ImageUpdateIndex
        {
            get
            {
                switch (ImageUpdate)
                {
                    case ImageUpdate.All: return 0;
                    case ImageUpdate.NotAll: return 1;
                    case ImageUpdate.SelectedMarker: return 2;
                    default: throw new Exception();
                }
            }
            set
            {
                switch (value)
                {
                    case 0: ImageUpdate = ImageUpdate.All; break;
                    case 1: ImageUpdate = ImageUpdate.NotAll; break;
                    case 2: ImageUpdate = ImageUpdate.SelectedMarker; break;
                    default: throw new Exception();
                }
                // Both names are raised because the index and the enum are two views of the same
                // field.
                OnPropertyChanged("ImageUpdateIndex");
                OnPropertyChanged("ImageUpdate");
            }
        }


        /// <summary>
        /// Default custom width and height, used when the specified size is chosen.
        /// </summary>
        int m_iImageHorizontalSize = 2;
        int m_iImageVerticalSize = 2;
        /// <summary>
        /// Size mode shared by the three Use...Size properties: 1 is common, 2 is native and 3 is
        /// specified; it starts as common.
        /// </summary>
        int m_iImageSize = 1;

        public bool UseCommonSize
        {
            get
            {
                return m_iImageSize == 1;
            }
            set
            {
                // Assigning false leaves the mode as it is. The choice changes only when another
                // option is set true, as in a radio group.
                if (value) m_iImageSize = 1;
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
                return m_iImageSize == 2;
            }
            set
            {
                if (value) m_iImageSize = 2;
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
                return m_iImageSize == 3;
            }
            set
            {
                if (value) m_iImageSize = 3;
                OnPropertyChanged("UseSpecifiedSize");
                OnPropertyChanged("UseCommonSize");
                OnPropertyChanged("UseNativeSize");
                OnPropertyChanged("SizeNumericControlsEnabled");
            }
        }

        private ImageSize m_ImageSizeOption;
        public ImageSize ImageSizeOption
        {
            get
            {
                return m_ImageSizeOption;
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
                return m_bTransparentBackground;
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
                return m_iImageHorizontalSize;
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
                return m_iImageVerticalSize;
            }
            set
            {
                m_iImageVerticalSize = value;
                OnPropertyChanged("ImageVerticalSize");
            }
        }

        /// <summary>
        /// The width and height inputs are enabled for common and specified size and disabled for
        /// native size. The setter ignores its value and only prompts bindings to re-read.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool SizeNumericControlsEnabled
        {
            get
            {
                if (UseNativeSize)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            set
            {
                OnPropertyChanged("SizeNumericControlsEnabled");
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string ImagePreview
        {
            get
            {
                return m_sImagePreview;
            }
            set
            {
                // Backslashes become forward slashes for use as a preview source, so C:\img\a.png
                // turns into C:/img/a.png.
                m_sImagePreview = value.Replace(@"\", "/");
                OnPropertyChanged("ImagePreview");
            }
        }
        string m_sImagePreview = "";
    }
}
