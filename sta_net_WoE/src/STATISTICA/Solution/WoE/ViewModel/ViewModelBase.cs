/*
 * Shared base for the WoE view models. It keeps a WoEViewModel reference and an IWoEEvents
 * interface, and neither of them is written during XML serialization. It also holds an internal
 * flag that selects which XML serialization set applies.
 */
using AlreRen.STATISTICA.NET.Include.ViewModel;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.STATISTICA.Solution.WoE.ViewModel
{
    [ComVisible(false)]
    [XmlType(Namespace = @"urn:AlreRen.STATISTICA.Solution.WoE.ViewModel")]
    [XmlRoot(Namespace = @"urn:AlreRen.STATISTICA.Solution.WoE.ViewModel")]
    public abstract class ViewModelBase : AlreRen.STATISTICA.NET.Include.ViewModel.ViewModelBase
    {
        private WoEViewModel _ParametersObject;
        private IWoEEvents _ModelInterface;

        [XmlIgnore]
        public static double BeginningVersion
        {
            get{return 1; }
        }

        [XmlIgnore]
        public static double LatestVersion
        {
            get { return 2; }
        }

        [XmlIgnore]
        public WoEViewModel ParametersObject
        {
            get
            {
                return _ParametersObject;
            }
            set
            {
                _ParametersObject = value;
            }
        }

        [XmlIgnore]
        public IWoEEvents ModelInterface
        {
            get { return _ModelInterface; }
            // Only derived classes can assign this, as ViewModelMainBase does through
            // WireCommands.
            protected set { _ModelInterface = value; }
        }

        [XmlIgnore]
        internal virtual XMLSerializationIdentifiers XMLSerializationFlag { get; set; } = XMLSerializationIdentifiers.xmlAll;

        /// <summary>
        /// Compares for equality rather than masking bits, so it returns true only when the stored
        /// flag is exactly the given value.
        /// </summary>
        internal bool IsFlagSet(XMLSerializationIdentifiers flag)
        {
            return XMLSerializationFlag == flag;
        }
    }
}
