using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    [ComVisible(true), Guid("c9e2a3c4-3d45-11d4-9ff4-00c04fa0d540"), ClassInterface(ClassInterfaceType.None)]
    public class VariableFormatNode : ViewModelMainBase, IVariableFormat
    {
        /// <summary>
        /// Gets the node's set of specifications.
        /// </summary>
        public VariableFormatSpecifications Specifications { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public VariableFormatNode()
        {
            Specifications = new VariableFormatSpecifications();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="model">The node's build object.</param>
        public VariableFormatNode(IModel model)
            : this()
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
        /// The copy goes through the node's own XML, so only serialized settings are carried over.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<VariableFormatNode>(SaveXML());
        }

        /// <seealso cref="ViewModelMainBase.SaveXMLViewModel"/>
        protected override string SaveXMLViewModel()
        {
            // Set serialization flags to restore panel sizes upon load
            if (Specifications != null)
            {
                // Passes the macro-recording flag to the specifications before they are
                // serialized.
                Specifications.XMLSerializationFlag = XMLSerializationFlag;
            }

            return Serialization.SerializeObject(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // The loaded object's specifications are shared by reference.
            Specifications = (obj as VariableFormatNode).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            VariableFormatNode objVariableFormatNodeViewModel = Serialization.DeserializeObject<VariableFormatNode>(xml);
            Specifications = objVariableFormatNodeViewModel.Specifications;
        }


        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
    }
}
