/*
 * A network analytics node's view model that holds one Specifications object and one Results
 * object and hands them to the base class through the QuickSpecifications and BaseResults
 * overrides. Copies are made by writing the node to XML and reading that XML back into a new
 * instance. Loading from another instance or from default XML replaces both child objects. Wiring
 * goes from the base to Specifications and then to Results, and both children receive this node.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.NetworkAnalytics
{
    [ComVisible(true),
    Guid("c9e2a343-3d45-11d4-9ff4-00c04fa0d540"),
    ClassInterface(ClassInterfaceType.None)]
    public class NetworkAnalytics : DataMiningViewModelMainBase, INetworkAnalytics
    {
        /// <summary>
        /// Both children are created here so the forwarding overrides never see null; XmlSerializer
        /// also needs this parameterless constructor to rebuild copies.
        /// </summary>
        public NetworkAnalytics()
        {
            Specifications = new NetworkAnalyticsSpecifications();
            Results = new NetworkAnalyticsResults();
        }

        /// <summary>
        /// XmlIgnore keeps the same object from being written twice, since it is already serialized
        /// under Specifications.
        /// </summary>
        [XmlIgnore()]
        public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Specifications QuickSpecifications { get { return Specifications; } }

        [XmlIgnore()]
        public override AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis.Results BaseResults { get { return Results; } }

        public NetworkAnalyticsSpecifications Specifications { get; set; }

        public NetworkAnalyticsResults Results { get; set; }

        [XmlIgnore()]
        public override bool VisibleCase { get { return false; } }

        [XmlIgnore()]
        public override bool VisibleWeight { get { return false; } }

        /// <summary>
        /// Chaining to this() first ensures WireCommands finds both children already created.
        /// </summary>
        public NetworkAnalytics(IModel model) : this()
        {
            WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }

        internal override object ObjectCopyFor(XMLSerializationIdentifiers flag)
        {
            object copy = base.ObjectCopyFor(flag);
            // Only a NetworkAnalytics copy gets the flag passed to its Results; a null copy or a
            // copy of another type is returned unchanged.
            if (copy != null && copy is NetworkAnalytics)
            {
                (copy as NetworkAnalytics).Results.SetXMLSerializationFlag(flag);
            }
            return copy;
        }

        private NetworkAnalytics Deserialize(string xml)
        {
            return Serialization.DeserializeObject<NetworkAnalytics>(xml);
        }

        /// <summary>
        /// This is a deep copy by XML round trip, so members marked XmlIgnore come back with
        /// constructor defaults.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            string xml = SaveXML();
            return Deserialize(xml);
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject(this);
        }

        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            // The children are shared by reference and not copied; if obj is not a
            // NetworkAnalytics, the as-cast yields null and this throws.
            Specifications = (obj as NetworkAnalytics).Specifications;
            Results = (obj as NetworkAnalytics).Results;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Only the two children are taken from the deserialized node; this node's base-class
            // state stays as it was.
            NetworkAnalytics copy = Serialization.DeserializeObject<NetworkAnalytics>(xml);
            Specifications = copy.Specifications;
            Results = copy.Results;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }

        /// <summary>
        /// Returning false makes XmlSerializer omit OutputDocumentTypeString.
        /// </summary>
        public override bool ShouldSerializeOutputDocumentTypeString() { return false; }
    }
}
