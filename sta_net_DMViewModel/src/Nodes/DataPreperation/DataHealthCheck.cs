using System.Runtime.InteropServices;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DataPreperation
{
    /// <summary>
    /// View model of the data health check node; sta_net_DMModel reads its Specifications.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class DataHealthCheck : DataMiningViewModelMainBase, IDataHealthCheck
    {
        public DataHealthCheck()
        {
            Specifications = new DataHealthCheckSpec();
        }

        [System.Xml.Serialization.XmlIgnore]
        public override DataMiningAnalysis.Specifications QuickSpecifications
        {
            get { return Specifications; }
        }

        public DataHealthCheckSpec Specifications { get; set; }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
        }
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<DataHealthCheck>(SaveXML());
        }
        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject(this);
        }
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            Specifications = (obj as DataHealthCheck).Specifications;
        }
        public override void LoadDefaultForNode(string xml)
        {
            Specifications = Serialization.DeserializeObject<DataHealthCheck>(xml).Specifications;
        }
        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
    }
}
