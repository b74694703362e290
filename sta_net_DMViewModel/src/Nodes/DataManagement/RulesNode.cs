using System;
using System.Runtime.InteropServices;
using AlreRen.STATISTICA.NET.Include.Command;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    /// <summary>
    /// ComVisible Interface for data access to the node
    /// </summary>
    [ComVisible(true)]
    [Guid("c9e2a31d-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RulesNode : ViewModelMainBase, IRules
    {
        public RulesSpecifications Specifications { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public RulesNode()
        {
            Specifications = new RulesSpecifications();
        }

        /// <summary>
        /// Constructor used when creating new nodes.
        /// </summary>
        public RulesNode(IModel model)
            : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// Set up the event binding.  Called on new and deserialize.
        /// </summary>
        /// <param name="model"></param>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            // Must run after base.WireCommands so that the specification can reach ModelInterface.
            Specifications.WireCommands(this);
        }

        public override bool Validate()
        {   // Called before OK button click processing.
            // An InvalidOperationException from the check is swallowed, so validation then passes.
            try
            {   // Checks the variables are within datasheet range
                // ShortMacroText is used here, while Subset checks
                // File1VariableDisplay.ShortMacroText and Stacking checks the Variables string.
                if (!ModelInterface.ValidateVariableList(1, Specifications.CopyVariableDisplay.ShortMacroText))
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }
            catch (System.InvalidOperationException)
            {
            }
            // Returns true unless a ValidateOnOKException was thrown.
            return true;
        }

        //copy function override

        protected override object CreateCopyViewModel()
        {
            // A copy is made through an XML round trip, so [XmlIgnore] members such as Modified
            // and the commands are not copied.
            return Serialization.DeserializeObject<RulesNode>(this.SaveXML());
        }

        //serialization override

        protected override string SaveXMLViewModel()
        {

            // The node's flag must reach the specification before serializing, or the Rules and
            // VariablesToCopy getters would pick the wrong form.
            if (Specifications != null) Specifications.XMLSerializationFlag = XMLSerializationFlag;


            return Serialization.SerializeObject<RulesNode>(this);
        }

        //this object load function

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // The loaded object's specification is taken as it is, not copied.
            this.Specifications = (obj as RulesNode).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            RulesNode defaultNode = Serialization.DeserializeObject<RulesNode>(xml);
            this.Specifications = defaultNode.Specifications;
        }

        public override String SaveDefaultForNode()
        {
            return SaveXML();
        }
    }
}
