/*
 * A COM-visible node view model that owns one EnterpriseDataConfigurationSpecifications object and
 * moves it through XML. Saving serializes the whole object. Copying, loading defaults and loading
 * from another instance each replace the Specifications. Command wiring passes from this view
 * model down into its specifications.
 */
namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataManagement
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using AlreRen.STATISTICA.NET.Include.Command;
    using AlreRen.DataMinerNodes.ViewModel.Support;
    using AlreRen.DataMinerNodes.ViewModel;
    using System.Xml.Serialization;
    using System.Windows;
    using Serialization = AlreRen.DataMinerNodes.ViewModel.Serialization;
    
    [Guid("c9e2a331-3d45-11d4-9ff4-00c04fa0d540")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class EnterpriseDataConfiguration : ViewModelMainBase, IEnterpriseDataConfiguration
    {
        private EnterpriseDataConfigurationSpecifications _specifications;
        
        public EnterpriseDataConfigurationSpecifications Specifications
        {
            get               
            {
                return this._specifications;
            }
            set
            {
                this._specifications = value;
            }
        }
        
        /// <summary>
        /// Creates the specifications first, so they exist by the time the model constructor wires
        /// commands.
        /// </summary>
        public EnterpriseDataConfiguration()
        {
            this.Specifications = new EnterpriseDataConfigurationSpecifications();
        }
        
        public EnterpriseDataConfiguration(IModel model) : this()
        {
            this.WireCommands(model);
        }
        
        /// <summary>
        /// Base wiring runs first, then the specifications are wired with this object as their
        /// parameters object.
        /// </summary>
        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            this.Specifications.WireCommands(this);
        }
        
        protected override object CreateCopyViewModel()
        {
            // Copies by round-tripping through SaveXML, so the copy holds only what serialization
            // writes.
            return Serialization.DeserializeObject<EnterpriseDataConfiguration>(this.SaveXML());
        }
        
        protected override string SaveXMLViewModel()
        {
            // Hands this object's serialization flag to the nested specifications so they
            // serialize in the same mode.
            if (this.Specifications != null)
            {
                this.Specifications.XMLSerializationFlag = this.XMLSerializationFlag;
            }
            return Serialization.SerializeObject<EnterpriseDataConfiguration>(this);
        }
        
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // obj must be an EnterpriseDataConfiguration. Its Specifications reference is taken
            // over rather than copied, so both objects share it afterwards.
            this.Specifications = (obj as EnterpriseDataConfiguration).Specifications;
        }
        
        public override void LoadDefaultForNode(string xml)
        {
            EnterpriseDataConfiguration dataObject = Serialization.DeserializeObject<EnterpriseDataConfiguration>(xml);
            // Only Specifications is taken from the XML, and no other state is applied.
            this.Specifications = dataObject.Specifications;
        }
        
        public override string SaveDefaultForNode()
        {
            return this.SaveXML();
        }
    }
}
