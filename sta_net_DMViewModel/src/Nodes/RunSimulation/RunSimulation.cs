/*
 * The Run Simulation node's main view model. It owns one RunSimulationSpecs, which is created in
 * the constructor and also exposed as QuickSpecifications. Copies, saves and node defaults all go
 * through XML serialization of the whole object. Loading replaces the Specifications reference.
 */
using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.RunSimulation
{
    [Guid("c9e2a36a-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class RunSimulation : DataMiningViewModelMainBase, IRunSimulation
    {
        #region constructor
        public RunSimulation()
        {
            Specifications = new RunSimulationSpecs();
        }
        #endregion

        #region properties
        /// <summary>
        /// Returns the same object as Specifications. XmlIgnore keeps it from being serialized
        /// twice.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get
            {
                return Specifications;
            }
        }
        public RunSimulationSpecs Specifications
        {
            get;
            set;
        }

        #endregion

        #region methods
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }
        /// <summary>
        /// Makes an independent copy by saving this object to XML and deserializing it into a new
        /// RunSimulation.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<RunSimulation>(SaveXML());
        }
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject(this);
        }
        /// <summary>
        /// obj must be a RunSimulation; otherwise `as` yields null and the member access throws.
        /// The loaded object's Specifications instance is taken over by reference.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            Specifications = (obj as RunSimulation).Specifications;
        }
        /// <summary>
        /// Of the deserialized node, only its specifications are applied to this object.
        /// </summary>
        public override void LoadDefaultForNode(string xml)
        {
            RunSimulation obj = Serialization.DeserializeObject<RunSimulation>(xml);
            Specifications = obj.Specifications;
        }
        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
        #endregion
    }
}
