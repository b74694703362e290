/*
 * Top-level view model for the distribution fitting node, holding one specifications object and
 * one results object. The parameterless constructor creates both. The IModel constructor then
 * wires commands through the base, specifications and results in that order, passing this instance
 * to each child. Copying, saving and node defaults all use XML serialization of the whole object,
 * so Specifications and Results are replaced with deserialized instances rather than changed in
 * place.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using AlreRen.DataMinerNodes.ViewModel.DataMiningAnalysis;
using AlreRen.STATISTICA.NET.Include;
using AlreRen.STATISTICA.NET.Include.Support;

namespace AlreRen.DataMinerNodes.ViewModel.Nodes.DistFitting
{
    [ComVisible(true)]
    [Guid("c9e2a492-3d45-11d4-9ff4-00c04fa0d540")]
    [ClassInterface(ClassInterfaceType.None)]
    public class DistributionFitting : DataMiningViewModelMainBase, IDistributionFitting
    {
        public override bool ShouldSerializeOutputDocumentTypeString()
        {
            return false;
        }

        /// <summary>
        /// The quick view uses the same Specifications instance.
        /// </summary>
        [XmlIgnore]
        public override Specifications QuickSpecifications
        {
            get
            {
                return Specifications;
            }
        }

        [XmlIgnore]
        public override bool VisibleCase
        {
            get
            {
                return true;
            }
        }

        [XmlIgnore]
        public override bool VisibleWeight
        {
            get
            {
                return true;
            }
        }

        // Define DistributionFittingSpecifications Object:
        public DistributionFittingSpecifications Specifications { get; set; }

        // Define DistributionFittingResults Object:
        public DistributionFittingResults Results { get; set; }

        public DistributionFitting()
        {
            Specifications = new DistributionFittingSpecifications();
            Results = new DistributionFittingResults();
        }

        public DistributionFitting(IModel model)
            : this()
        {
            WireCommands(model);
        }

        public override void WireCommands(IModel model)
        {
            base.WireCommands(model);
            Specifications.WireCommands(this);
            Results.WireCommands(this);
        }

        /// <summary>
        /// Makes a copy by saving this object to XML and deserializing a new instance from it.
        /// </summary>
        protected override object CreateCopyViewModel()
        {
            return Serialization.DeserializeObject<DistributionFitting>(SaveXML());
        }

        protected override string SaveXMLViewModel()
        {
            return Serialization.SerializeObject<DistributionFitting>(this);
        }

        /// <summary>
        /// Takes both child objects from obj by reference after the base load, so obj must be a
        /// DistributionFitting.
        /// </summary>
        protected override void LoadThisObject(object obj)
        {
            base.LoadThisObject(obj);
            Specifications = (obj as DistributionFitting).Specifications;
            Results = (obj as DistributionFitting).Results;
        }

        public override void LoadDefaultForNode(string xml)
        {
            // Replaces only the two child objects with those parsed from xml, without the base
            // load that LoadThisObject performs.
            DistributionFitting Default = Serialization.DeserializeObject<DistributionFitting>(xml);
            Specifications = Default.Specifications;
            Results = Default.Results;
        }

        public override string SaveDefaultForNode()
        {
            return SaveXML();
        }
    }
}
