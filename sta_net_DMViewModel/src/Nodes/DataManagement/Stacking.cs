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
    [Guid("c9e2a322-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Stacking : ViewModelMainBase, IStacking
    {
        public StackingSpecifications Specifications { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public Stacking()
        {
            Specifications = new StackingSpecifications();
        }

        /// <summary>
        /// Constructor used when creating new nodes.
        /// </summary>
        public Stacking(IModel model)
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
            Specifications.WireCommands(this);
        }

        //copy function override

        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<Stacking>(this.SaveXML());
        }

        //serialization override

        protected override string SaveXMLViewModel()
        {
            // The flag is pushed down first, because the specification's getters switch on it.
            if (Specifications != null) Specifications.XMLSerializationFlag = XMLSerializationFlag;


            return Serialization.SerializeObject<Stacking>(this);
        }

        //this object load function

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // The specification object is shared with the loaded object, not copied.
            this.Specifications = (obj as Stacking).Specifications;
        }

        public override void LoadDefaultForNode(string xml)
        {
            Stacking defaultNode = Serialization.DeserializeObject<Stacking>(xml);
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
            // Null or empty variables are refused before the model is asked.
            if ((Specifications.Variables == null) || (Specifications.Variables.Length == 0))
                throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);

            // An InvalidOperationException from the range check is swallowed and OK goes ahead.
            try
            {
                // Checks the variables are within datasheet range
                if (!ModelInterface.ValidateVariableList(1, Specifications.Variables))
                    throw new ValidateOnOKException(Resource.INVALID_VARIABLE_SELECTION);
            }
            catch (System.InvalidOperationException)
            {
            }

            return true;
        }
    }
}
