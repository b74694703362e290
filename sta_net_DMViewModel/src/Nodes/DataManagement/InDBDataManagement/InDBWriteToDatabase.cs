/*
 * Node view model for the in-database write-back step. It owns an
 * InDBWriteToDatabaseSpecifications object and wires it back to this node, so the specification
 * can reach the model through this node. Copies and stored defaults go through XML serialization.
 * Before serializing, the node's serialization flag is pushed down to the specifications, so their
 * getters know whether to quote strings for macro recording.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement.InDBDataManagement
{
    [ComVisible(true), Guid("8cccdf22-7ea5-47e4-aa04-a70c3da45c34"), ClassInterface(ClassInterfaceType.None)]
    public class InDBWriteToDatabase : ViewModelMainBase, IInDBWriteToDatabase
    {
        /// <summary>
        /// Gets the node's set of specifications.
        /// </summary>
        public InDBWriteToDatabaseSpecifications Specifications { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public InDBWriteToDatabase()
        {
            Specifications = new InDBWriteToDatabaseSpecifications();
         }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="model">The node's build object.</param>
        public InDBWriteToDatabase(IModel model) : this()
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
            // Runs after base.WireCommands so that, by the time the specification uses this node
            // as its ParametersObject, the node's ModelInterface is already set.
            Specifications.WireCommands(this);
        }

        protected InputDescriptorInfo InputDescriptor
        {
            get
            {
                InputDescriptorInfo returnValue = null;
                // Gives null when there is no model interface, or when the returned information is
                // not an InputDescriptorInfo.
                if (ModelInterface != null) { returnValue = ModelInterface.GetInformation(ModelInformationType.GetInputDescriptor, null) as InputDescriptorInfo; }
                return returnValue;
            }
        }



        protected override object CreateCopyViewModel()
        {
            // The copy is rebuilt from the saved XML, so only serialized members carry over;
            // XmlIgnore members such as the commands start unset.
            return Serialization.DeserializeObject<InDBWriteToDatabase>(SaveXML());
        }

        /// <seealso cref="ViewModelMainBase.SaveXMLViewModel"/>
        protected override string SaveXMLViewModel()
        {
            // Set serialization flags to restore panel sizes upon load
            if (Specifications != null)
            {
                // Copies the flag so that the string getters in the specification see the same
                // macro-recording state during serialization.
                Specifications.XMLSerializationFlag = XMLSerializationFlag;
            }

            return Serialization.SerializeObject(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // obj must be an InDBWriteToDatabase; the loaded node's specifications object replaces
            // this one.
            Specifications = (obj as InDBWriteToDatabase).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            InDBWriteToDatabase obj = Serialization.DeserializeObject<InDBWriteToDatabase>(xml);
            // Only Specifications is taken from the default XML; the other state of this node is
            // left as it was.
            Specifications = obj.Specifications;
        }


        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        
    }
}
