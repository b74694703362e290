/*
 * Defines a COM-visible view model for a generic node whose only setting is a control-language
 * string; its results type has no members. Unlike the classification and regression models, it
 * derives from ViewModelMainBase and hides case and weight selection. Its children are never wired
 * to it. Copying, saving and node defaults serialize the whole view model to XML, and loading
 * swaps in the deserialized Specifications and Results.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.CNTK
{
    [ComVisible(true)]
    [Guid("CA0BFD8F-BE52-4B88-9521-54E3219CE7E0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CNTKGeneric : ViewModelMainBase, ICNTKDefinitionGeneric, ICNTKDefinitionBase
    {
        public CNTKGenericSpecifications Specifications { get; set; }

        public CNTKGenericResults Results { get; set; }

        /// <summary>
        /// Both children exist from construction, so ControlLanguage can read Specifications
        /// without a null check.
        /// </summary>
        public CNTKGeneric()
        {
            Results = new CNTKGenericResults();
            Specifications = new CNTKGenericSpecifications();
        }

        /// <summary>
        /// This constructor runs the parameterless one first, so Specifications and Results are
        /// set after it runs.
        /// </summary>
        public CNTKGeneric(IModel model) : this()
        {
            WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // no additional specs to connect right now
        }

        [XmlIgnore]
        public override bool VisibleCase
        {
            get { return false; }
        }

        [XmlIgnore]
        public override bool VisibleWeight
        {
            get { return false; }
        }

        #region Limited Declaration Support

        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<CNTKGeneric>(SaveXML());
        }
        
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);

            // References are shared, not cloned. An obj of another type makes the as-cast null,
            // and this line throws.
            Specifications = (obj as CNTKGeneric).Specifications;
            Results = (obj as CNTKGeneric).Results;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Only the two children come from the XML; base-class state is not loaded.
            var loaded = Serialization.DeserializeObject<CNTKGeneric>(xml);
            Specifications = loaded.Specifications;
            Results = loaded.Results;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        #endregion

        /// <summary>
        /// This is a read-through to Specifications and is XmlIgnore, because the value is already
        /// saved inside Specifications. It throws if Specifications has been set to null.
        /// </summary>
        [XmlIgnore]
        public string ControlLanguage => Specifications.ControlLanguage;
    }

    /// <summary>
    /// Holds no settings; it exists so the view model has a Results object to serialize and swap.
    /// </summary>
    public class CNTKGenericResults : ViewModelBase
    {
    }

    public class CNTKGenericSpecifications : ViewModelBase
    {
        private string m_sControlLanguage;

        public string ControlLanguage
        {
            get { return m_sControlLanguage; }
            set
            {
                // The value is stored before the notification, so listeners read the new value.
                m_sControlLanguage = value;
                OnPropertyChanged("ControlLanguage");
            }
        }
    }
}
