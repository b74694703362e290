using System;
using System.Linq;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// ComVisible Interface for data access to the node
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a2ab-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Subset : ViewModelMainBase, ISubset
    {
        public SubsetSpecifications Specifications { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public Subset()
        {
            Specifications = new SubsetSpecifications();
        }

        /// <summary>
        /// Saving normally writes this value into Specifications.Version.
        /// </summary>
        private int LatestVersion { get { return 2; } }

        /// <summary>
        /// Constructor 
        /// </summary>
        public Subset(bool bVersion)
        {
            // Does not chain to this(); bVersion false leaves the field's initial value 1.
            Specifications = new SubsetSpecifications();
            if (bVersion)
            {
                // True stamps the latest version at once, before anything is saved.
                Specifications.Version = LatestVersion;
            }
        }

        /// <summary>
        /// Constructor used when creating new nodes.
        /// </summary>
        public Subset(IModel model)
            : this()
        {
            // The default constructor runs first, so the specification exists before it is wired.
            WireCommands(model);
        }

        /// <summary>
        /// Set up the event binding.  Called on new and deserialize.
        /// </summary>
        /// <param name="model"></param>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

        /// <summary>
        /// Parses string between its US and native representation.
        /// </summary>
        /// <param name="bParseToUS">if true to import string from native representation and parse to US</param>
        public void Parse(bool bParseToUS)
        {
            Specifications.Parse(bParseToUS);
        }

        //copy function override

        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<Subset>(this.SaveXML());
        }

        //serialization override

        protected override string SaveXMLViewModel()
        {
            // The flag is pushed down so that the specification's getters and ShouldSerialize
            // methods use the same mode.
            if (Specifications != null) Specifications.XMLSerializationFlag = XMLSerializationFlag;

            // If we're not doing a copy and we are saving we should increment the version number.
            if (!IsFlagSet(XMLSerializationIdentifiers.xmlCopying) &&
                IsFlagSet(XMLSerializationIdentifiers.xmlSaving))
            {
                // Copies keep the version they had, and only a real save, not a copy, moves it up
                // to LatestVersion.
                Specifications.Version = LatestVersion;
            }

            return Serialization.SerializeObject<Subset>(this);
        }

        //this object load function

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // The loaded object's specification is shared, not copied.
            this.Specifications = (obj as Subset).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            Subset defaultNode = Serialization.DeserializeObject<Subset>(xml);
            // Keeps the version stored in the default XML.
            this.Specifications = defaultNode.Specifications;
        }

        public override String SaveDefaultForNode()
        {
            return SaveXML();
        }

        /// <summary>
        /// Called when OK button clicked to allow validation of no modal data input.
        /// 
        /// Generally you shouldn't call Base in your implemenation, because we don't really allow
        /// variables to be empty.
        /// </summary>
        /// <returns></returns>
        public override bool Validate()
        {
            // File1Variables comes from MergeSpecificationsBase, and null or empty is refused.
            if ((Specifications.File1Variables == null) || (Specifications.File1Variables.Length == 0))
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);

            // An InvalidOperationException from the check is swallowed, so validation passes.
            try
            {
                // Checks the variables are within datasheet range
                if (!ModelInterface.ValidateVariableList(1, Specifications.File1VariableDisplay.ShortMacroText))
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }
            catch (System.InvalidOperationException)
            {
            }

            return true;
        }
    }
}
