using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml;

namespace GenericCodeNode
{
    /// <summary>
    /// The node's options tab: inputs it needs and takes, whether it hands a dataset downstream,
    /// its help and icon ids, and whether the dialog shows the parameters only.
    /// Used by GCNData and GCNView; the layout follows CodePageData.
    /// </summary>
    [ComVisible(true), Guid("3B0F8E61-2C7D-4F5A-9B1E-6A4C2D8E0F17"), ClassInterface(ClassInterfaceType.None)]
    public class OptionsPageData : GCNTab, INotifyPropertyChanged, IGCNOptionsPageData
    {
        private bool m_bRequiresInput = true;
        private bool m_bHasOutputDataset;
        private int m_iHelpId;
        private int m_iIconId;
        private int m_iMaxNumberOfInputs = 1;
        private int m_iMinInputsValue;
        private bool m_bParametersMode;
        // kept as a flag, shown as a Visibility only to the options template
        private bool m_bSpecialControlsVisible;

        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        public OptionsPageData()
            : base()
        {
        }

        public bool RequiresInput
        {
            get { return m_bRequiresInput; }
            set { m_bRequiresInput = value; Changed("RequiresInput"); }
        }

        public bool HasOutputDataset
        {
            get { return m_bHasOutputDataset; }
            set { m_bHasOutputDataset = value; Changed("HasOutputDataset"); }
        }

        public int HelpId
        {
            get { return m_iHelpId; }
            set { m_iHelpId = value; Changed("HelpId"); }
        }

        public int IconId
        {
            get { return m_iIconId; }
            set { m_iIconId = value; Changed("IconId"); }
        }

        public int MaxNumberOfInputs
        {
            get { return m_iMaxNumberOfInputs; }
            set { m_iMaxNumberOfInputs = value; Changed("MaxNumberOfInputs"); }
        }

        public int MinInputsValue
        {
            get { return m_iMinInputsValue; }
            set { m_iMinInputsValue = value; Changed("MinInputsValue"); }
        }

        public bool ParametersMode
        {
            get { return m_bParametersMode; }
            set { m_bParametersMode = value; Changed("ParametersMode"); }
        }

        /// <summary>
        /// The options that only SHIFT+CTRL+H shows (GCNView); not saved.
        /// </summary>
        public System.Windows.Visibility SpecialControlsVisibility
        {
            get { return m_bSpecialControlsVisible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed; }
            set
            {
                m_bSpecialControlsVisible = value == System.Windows.Visibility.Visible;
                PropertyChanged(this, new PropertyChangedEventArgs("SpecialControlsVisibility"));
            }
        }

        void Changed(string propertyName)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            ObjectChanged = true;
        }

        #region IXmlSerializable implementation
        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteElementString("RequiresInput", XmlConvert.ToString(m_bRequiresInput));
            writer.WriteElementString("HasOutputDataset", XmlConvert.ToString(m_bHasOutputDataset));
            writer.WriteElementString("HelpId", XmlConvert.ToString(m_iHelpId));
            writer.WriteElementString("IconId", XmlConvert.ToString(m_iIconId));
            writer.WriteElementString("MaxNumberOfInputs", XmlConvert.ToString(m_iMaxNumberOfInputs));
            writer.WriteElementString("MinInputsValue", XmlConvert.ToString(m_iMinInputsValue));
            writer.WriteElementString("ParametersMode", XmlConvert.ToString(m_bParametersMode));
        }

        /// <summary>
        /// Reads the elements in the order WriteXml writes them.
        /// </summary>
        public override void ReadXml(XmlReader reader)
        {
            reader.ReadToDescendant("RequiresInput");
            RequiresInput = reader.ReadElementContentAsBoolean("RequiresInput", "");
            HasOutputDataset = reader.ReadElementContentAsBoolean("HasOutputDataset", "");
            HelpId = reader.ReadElementContentAsInt("HelpId", "");
            IconId = reader.ReadElementContentAsInt("IconId", "");
            MaxNumberOfInputs = reader.ReadElementContentAsInt("MaxNumberOfInputs", "");
            MinInputsValue = reader.ReadElementContentAsInt("MinInputsValue", "");
            ParametersMode = reader.ReadElementContentAsBoolean("ParametersMode", "");

            ObjectChanged = false;
        }
        #endregion

        public override string GetXmlKeyStart()
        {
            return "OptionsPage";
        }

        public override string GetXamlTemplate()
        {
            return "OptionsPageTemplate.xaml";
        }
    }
}
