using System.IO;
using System.Xml.Serialization;

namespace AlreRen.STATISTICA.Solution.ReportingTable.ViewModel
{
    /// <summary>
    /// Base of the reporting table's view models: property change
    /// notification from the maker's ViewModelBase, the XML serialization flag that decides how
    /// formats are written (plain for saving, quoted while recording a macro), and the hooks the
    /// dialog overrides (Close, UnhandledException, XML).
    /// </summary>
    public abstract class ViewModel : AlreRen.STATISTICA.NET.Include.ViewModel.ViewModelBase
    {
        private int m_XMLSerializationFlag = (int)XMLSerializationIdentifiers.xmlAll;

        /// <summary>Bit set of XMLSerializationIdentifiers.</summary>
        [XmlIgnore]
        public int XMLSerializationFlag
        {
            get { return m_XMLSerializationFlag; }
            set { m_XMLSerializationFlag = value; }
        }

        /// <summary>True only when every bit of flag is set.</summary>
        public bool IsFlagSet(XMLSerializationIdentifiers flag)
        {
            return (XMLSerializationFlag & (int)flag) == (int)flag;
        }

        /// <summary>The object as XML, as the XmlSerializer of its own type writes it.</summary>
        public virtual string XML()
        {
            using (StringWriter w = new StringWriter())
            {
                new XmlSerializer(GetType()).Serialize(w, this);
                return w.ToString();
            }
        }

        /// <summary>Called when the host closes the dialog.</summary>
        public virtual void Close()
        {
        }

        /// <summary>An exception the view did not handle; the dialog hands it to its model.</summary>
        public virtual void UnhandledException(object sender, object additionalparameter)
        {
        }
    }

    /// <summary>Bits of ViewModel.XMLSerializationFlag.</summary>
    public enum XMLSerializationIdentifiers
    {
        xmlAll = 1,
        xmlDefaultSettings = 2,
        xmlrecordMacro = 4
    }
}
