using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a327-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class Unstacking : ViewModelMainBase, IUnstacking
    {
        /// <summary>
        /// Gets the node's set of specifications.
        /// </summary>
        public UnstackingSpecifications Specifications { get; set; }

        // Additional properties to access to the static resources from the WPF app (used by the node GUI)
        [XmlIgnore]
        public Array MultipleIDTypeList { get { return Enum.GetValues(typeof(MultipleIDType)); } }

        [XmlIgnore]
        public Array AggregateTypeList { get { return Enum.GetValues(typeof(AggregateType)); } }

        /// <summary>
        /// Constructor
        /// </summary>
        public Unstacking()
        {
            // The constructor always creates a specifications object, so the XML deserializer and
            // the copy path find a non-null instance before any saved values are set.
            Specifications = new UnstackingSpecifications();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="model">The node's build object.</param>
        public Unstacking(IModel model) : this()
        {
            WireCommands(model);
        }

        /// <summary>
        /// Wires the object with its parent and any additional objects of interest.
        /// </summary>
        /// <param name="model">The parent object.</param>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }

        /// <summary>
        /// The copy is made by a round trip through the node's own XML, so only serialized members
        /// reach the copy and [XmlIgnore] members such as commands are not wired on it.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<Unstacking>(SaveXML());
        }

        /// <seealso cref="ViewModelMainBase.SaveXMLViewModel"/>
        protected override string SaveXMLViewModel()
        {
            // Set serialization flags to restore panel sizes upon load
            if (Specifications != null)
            {
                // The specifications object reads this flag in its getters, so it must be copied
                // before serializing or macro quoting would not apply.
                Specifications.XMLSerializationFlag = XMLSerializationFlag;
            }

            return Serialization.SerializeObject(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // The specifications instance is taken over by reference from the loaded object, not
            // copied.
            Specifications = (obj as Unstacking).Specifications;
        }

        /// <summary>
        /// Only the specifications are taken from the default XML; base-class state of this node is
        /// left as it is.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            Unstacking objUnstackingNodeViewModel = Serialization.DeserializeObject<Unstacking>(xml);
            Specifications = objUnstackingNodeViewModel.Specifications;
        }


        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        /// <summary>
        /// Validate method.  
        /// </summary>
        public override bool Validate()
        {
            // Validation of the null values and variable count before launching Unstacking node calculations
            if (Specifications.ColumnVariables == null || Specifications.ColumnVariables.Length == 0)
            {
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }
            if (Specifications.ValueVariables == null || Specifications.ValueVariables.Length == 0)
            {
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }
            // An InvalidOperationException from the model check is swallowed and validation then
            // returns true.
            try
            {
                
                if (!ModelInterface.ValidateVariableList(1, Specifications.RowVariables))
                {
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
                }
                if (!ModelInterface.ValidateVariableList(1, Specifications.ColumnVariables))
                {
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
                } 
                if (!ModelInterface.ValidateVariableList(1, Specifications.ValueVariables))
                {
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
                }
            }
            catch (InvalidOperationException)
            {
            }
            return true;
        }
    }
}
